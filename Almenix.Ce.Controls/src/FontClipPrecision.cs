namespace Almenix.Ce.Controls
{
    public enum FontClipPrecision : byte
    {
        /// <summary>
        /// Use the standard clipping (the default).
        /// </summary>
        CLIP_DEFAULT_PRECIS = 0,

        /// <summary>
        /// Not supported in Windows NT.
        /// Exclude the rest of any character that is partially clipped at a boundary.
        /// </summary>
        CLIP_CHARACTER_PRECIS = 1,

        /// <summary>
        /// Not supported in Windows NT.
        /// Exclude only those characters that are completely outside the boundaries.  Characters that are partially inside a boundary are included (the rest of the character is clipped).
        /// </summary>
        CLIP_STROKE_PRECIS = 2,

        /// <summary>
        /// A precision value used in clipping character output precision.<br />
        /// Values that must be combined with a previous CLIP_*_PRECIS value.
        /// </summary>
        CLIP_MASK = 0xf, // 00001111
        /// <summary>
        /// The values from here on are bit flags in the high nibble, meant to be OR-ed with one of
        /// the low-nibble values below CLIP_MASK.
        /// </summary>
        CLIP_LH_ANGLES = 1 << 4, //00010000 (16)
        CLIP_TT_ALWAYS = 2 << 4, // 00100000 (32)
        /// <summary>
        /// Bits 6 and 7 are further flags that can be combined the same way.
        /// </summary>
        CLIP_DFA_DISABLE = 64,
        CLIP_EMBEDDED = 128
    }
}
