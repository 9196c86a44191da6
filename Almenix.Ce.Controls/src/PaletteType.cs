/*
 * Thirteen colour palettes with explicit values 0 to 12, so each keeps its number even if the
 * members are reordered; Berry is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum PaletteType
    {
        Berry = 0,

        Bright = 1,

        BrightPastel = 2,

        Chocolate = 3,


        EarthTones = 4,

        Excel = 5,

        Fire = 6,

        GreyScale = 7,

        Light = 8,

        Pastel = 9,


        SeaGreen = 10,

        SemiTransparent = 11,

        Dark = 12,
    }
}
