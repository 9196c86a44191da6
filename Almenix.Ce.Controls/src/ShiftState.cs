/*
 * Shift key states Off, On and Locked, valued 0 to 2; Off is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum ShiftState
    {
        Off = 0,

        On = 1,

        Locked = 2
    }
}
