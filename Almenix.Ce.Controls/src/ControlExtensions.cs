/*
 * Picks a font size that fits text into a layout box, scaling the given font by the tighter of the
 * height and width ratios and clamping to the given range.
 */
using System.Drawing;

namespace Almenix.Ce.Controls
{
    public static class ControlExtensions
    {
        public static Font GetAppropriateFont(this Graphics g, float minFontSize, float maxFontSize
            , Size layoutSize, string text, Font font, out SizeF extent)
        {
            if (maxFontSize == minFontSize) font = new Font(font.Name, minFontSize, font.Style);

            extent = g.MeasureString(text, font);

            if (maxFontSize <= minFontSize) return font;

            // Example: a 100x20 box and a 200x10 extent at 10pt give ratios 2 and 0.5, so 5pt,
            // which is then raised to the minimum.
            float hRatio = layoutSize.Height / extent.Height;
            float wRatio = layoutSize.Width / extent.Width;
            float ratio = (hRatio < wRatio ? hRatio : wRatio);
            float newSize = font.Size * ratio;

            if (newSize < minFontSize) newSize = minFontSize;
            else if (newSize > maxFontSize) newSize = maxFontSize;

            font = new Font(font.Name, (float)System.Math.Round(newSize, 0), font.Style);
            extent = g.MeasureString(text, font);
            return font;
        }
    }
}
