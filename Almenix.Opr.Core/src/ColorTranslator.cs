using System.Drawing;
using System.Globalization;

namespace Almenix.Opr.Core
{
    /// <summary>
    /// Converts colours to and from the text stored in the settings database: the name of a named
    /// colour, otherwise "#AARRGGBB".
    /// </summary>
    public static class ColorTranslator
    {
        public static string ToString(Color c)
        {
            return c.IsNamedColor ? c.Name : "#" + c.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
        }

        public static Color ToColor(string s)
        {
            return s.StartsWith("#")
                ? Color.FromArgb(int.Parse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                : Color.FromName(s);
        }
    }
}
