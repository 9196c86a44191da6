namespace Almenix.Ce.Controls
{
    public enum FontQuality : byte
    {
        /// <summary>
        /// Quality is not important.
        /// </summary>
        DEFAULT_QUALITY = 0,
        /// <summary>
        /// Appearance of the font does not matter.
        /// </summary>
        DRAFT_QUALITY = 1,
        /// <summary>
        /// Character quality of the font is important.
        /// </summary>
        PROOF_QUALITY = 2,
        /// <summary>
        /// Turns off antialiasing for the font.
        /// </summary>
        NONANTIALIASED_QUALITY = 3,
        /// <summary>
        /// Text is anti-aliased if the font supports it.
        /// </summary>
        ANTIALIASED_QUALITY = 4,
        /// <summary>
        /// If set, text is rendered (when possible) using ClearType antialiasing method.
        /// </summary>
        CLEARTYPE_QUALITY = 5,
        /// <summary>
        /// Values are exclusive codes; the byte holds just one of them.
        /// </summary>
        CLEARTYPE_NATURAL_QUALITY = 6
    }
}
