/*
 * Character-set codes stored in one byte, so every value lies in 0 to 255. The members are not in
 * numeric order, which has no effect on their values. HANGEUL_CHARSET and HANGUL_CHARSET both hold
 * 129, so they are the same value, and converting 129 back to a name can give either one.
 */
namespace Almenix.Ce.Controls
{
    public enum FontCharSet : byte
    {
        #region ANSI_CHARSET
        ANSI_CHARSET = 0,
        #endregion
        #region DEFAULT_CHARSET
        DEFAULT_CHARSET = 1,
        #endregion
        #region SYMBOL_CHARSET
        SYMBOL_CHARSET = 2,
        #endregion
        #region SHIFTJIS_CHARSET
        SHIFTJIS_CHARSET = 128,
        #endregion
        #region HANGEUL_CHARSET
        HANGEUL_CHARSET = 129,
        #endregion
        #region HANGUL_CHARSET
        /// <summary>
        /// Same value as HANGEUL_CHARSET, so comparisons cannot tell the two apart, and a switch
        /// cannot list both as separate case labels because C# rejects duplicate case values.
        /// </summary>
        HANGUL_CHARSET = 129,
        #endregion
        #region GB2312_CHARSET
        GB2312_CHARSET = 134,
        #endregion
        #region CHINESEBIG5_CHARSET
        CHINESEBIG5_CHARSET = 136,
        #endregion
        #region OEM_CHARSET
        OEM_CHARSET = 255,
        #endregion
        #region JOHAB_CHARSET
        JOHAB_CHARSET = 130,
        #endregion
        #region HEBREW_CHARSET
        HEBREW_CHARSET = 177,
        #endregion
        #region ARABIC_CHARSET
        ARABIC_CHARSET = 178,
        #endregion
        #region GREEK_CHARSET
        GREEK_CHARSET = 161,
        #endregion
        #region TURKISH_CHARSET
        TURKISH_CHARSET = 162,
        #endregion
        #region VIETNAMESE_CHARSET
        VIETNAMESE_CHARSET = 163,
        #endregion
        #region THAI_CHARSET
        THAI_CHARSET = 222,
        #endregion
        #region EASTEUROPE_CHARSET
        EASTEUROPE_CHARSET = 238,
        #endregion
        #region RUSSIAN_CHARSET
        RUSSIAN_CHARSET = 204,
        #endregion
        #region MAC_CHARSET
        MAC_CHARSET = 77,
        #endregion
        #region BALTIC_CHARSET
        BALTIC_CHARSET = 186
        #endregion
    }
}
