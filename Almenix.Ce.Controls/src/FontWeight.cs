/*
 * Weights rise in steps of 100, from FW_THIN at 100 to FW_HEAVY at 900; FW_DONTCARE is 0 and is
 * the default value.
 */
namespace Almenix.Ce.Controls
{
    public enum FontWeight
    {
        FW_DONTCARE = 0,
        FW_THIN = 100,
        FW_EXTRALIGHT = 200,
        FW_LIGHT = 300,
        FW_NORMAL = 400,
        FW_MEDIUM = 500,
        FW_SEMIBOLD = 600,
        FW_BOLD = 700,
        FW_EXTRABOLD = 800,
        FW_HEAVY = 900
    }
}
