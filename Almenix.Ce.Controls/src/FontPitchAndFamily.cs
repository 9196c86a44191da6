namespace Almenix.Ce.Controls
{
    using System;

    /// <summary>
    /// Low nibble holds the pitch and high nibble the family, so one of each is OR-ed into a single
    /// byte. DEFAULT_PITCH and FF_DONTCARE are both zero, so testing for them with HasFlag is
    /// always true.
    /// </summary>
    [Flags]
    public enum FontPitchAndFamily : byte
    {
        // Pitch
        /// <summary>
        /// The default pitch, which is implementation-dependent.
        /// </summary>
        DEFAULT_PITCH = 0,
        /// <summary>
        /// The fixed pitch.
        /// </summary>
        FIXED_PITCH = 1,
        /// <summary>
        /// The variable pitch.
        /// </summary>
        VARIABLE_PITCH = 2,

        // Family
        /// <summary>
        /// Do not care about font family.
        /// </summary>
        FF_DONTCARE = 0,
        /// <summary>
        /// Fonts with variable stroke width, with serifs. MS Serif is an example.
        /// </summary>
        FF_ROMAN = 1 << 4, // 00010000 (16)
        /// <summary>
        /// Fonts with variable stroke width, without serifs. MS Sans Serif is an example.
        /// </summary>
        FF_SWISS = 2 << 4, // 00100000 (32)
        /// <summary>
        /// Fonts with constant stroke width, with or without serifs. Font Courier New is an example.
        /// </summary>
        FF_MODERN = 3 << 4, // 00110000 (48)
        /// <summary>
        /// Fonts designed to look like handwriting. Script and Cursive are examples.
        /// </summary>
        FF_SCRIPT = 4 << 4, // 01000000 (64)
        /// <summary>
        /// Novelty fonts. Old English is an example.
        /// </summary>
        FF_DECORATIVE = 5 << 4 // 01010000 (80)
    };
}
