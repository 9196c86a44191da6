/*
 * Top, middle and bottom positions use separate bit groups (1 to 4, 16 to 64, 256 to 1024);
 * OxCalendar.GetLocation matches single values only.
 */
namespace Almenix.Ce.Controls
{
    using System;

    [Flags]
    public enum ItemAlignment
    {
        None = 0,
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }
}
