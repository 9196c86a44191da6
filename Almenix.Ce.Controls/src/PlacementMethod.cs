/*
 * Flags where Zero means none set; Plus and Minus are separate bits, so both together give 3.
 */
namespace Almenix.Ce.Controls
{
    using System;

    [Flags]
    public enum PlacementMethod
    {
        Zero = 0,
        Plus = 1,
        Minus = 2,
    }
}
