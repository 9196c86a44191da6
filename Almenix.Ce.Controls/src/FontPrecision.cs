namespace Almenix.Ce.Controls
{
    public enum FontPrecision : byte
    {

        /// <summary>
        /// Specifies the default font mapper behavior.
        /// </summary>
        OUT_DEFAULT_PRECIS = 0,
        /// <summary>
        /// The requested height is compared to the font sizes available in the metafile
        /// only. If the requested and selected (a computation of the size on the actual
        /// device) heights are the same, then the height of the font that was recorded into the
        /// metafile is used. This rule is useful when any metafile/device is used. In
        /// this case, the world-to-physical transformation is assumed to be the same for the
        /// metafile and for the physical device; taking of the font into account is
        /// irrelevant because EnumFontFamilies queried all of the available sizes in all of
        /// the available device resolutions.
        /// </summary>
        OUT_STRING_PRECIS = 1,
        /// <summary>
        /// Values are plain codes, not flags; choose exactly one.
        /// </summary>
        OUT_CHARACTER_PRECIS = 2,
        /// <summary>
        /// When a font does not exist, this value forces Windows to map to a default font.
        /// OUT_CHARACTER_PRECIS and OUT_STROKE_PRECIS must be combined with OUT_DEFAULT_PRECIS to
        /// ensure that a font match is found.
        /// </summary>
        OUT_STROKE_PRECIS = 3,
        /// <summary>
        /// Prefers TrueType fonts when several fonts share the name.
        /// </summary>
        OUT_TT_PRECIS = 4,
        OUT_DEVICE_PRECIS = 5,
        OUT_RASTER_PRECIS = 6,
        /// <summary>
        /// Limits the choice to TrueType fonts only.
        /// </summary>
        OUT_TT_ONLY_PRECIS = 7,
        OUT_OUTLINE_PRECIS = 8,
        /// <summary>
        /// The comment here says a missing font may show as rectangles.
        /// </summary>
        OUT_SCREEN_OUTLINE_PRECIS = 9, // shows an error if there is no font for windows 2000 or XP. Might lead to see rectangles.
        OUT_PS_ONLY_PRECIS = 10
    }
}
