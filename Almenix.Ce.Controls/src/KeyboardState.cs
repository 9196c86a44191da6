/*
 * Three keyboard layout states with fixed values 0 to 2; Alphanumeric is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum KeyboardState
    {
        Alphanumeric = 0,

        Symbol1 = 1,

        Symbol2 = 2
    }
}
