/*
 * Produces greyscale copies of bitmaps by drawing them through a colour matrix.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Almenix.Opr.Core
{
    public static class Drawing
    {
        /// <summary>
        /// Returns a greyscale copy of the source image.
        /// </summary>
        public static Bitmap ConvertToGrayscale(Bitmap source)
        {
            var result = new Bitmap(source.Width, source.Height);

            // The rows hold the weights for the source red, green and blue: every output channel
            // gets 0.3 R + 0.59 G + 0.11 B, so pure red 255 becomes a grey of about 76, and alpha
            // passes through unchanged.
            var matrix = new ColorMatrix(new[]
            {
                new[] { .3f, .3f, .3f, 0, 0 },
                new[] { .59f, .59f, .59f, 0, 0 },
                new[] { .11f, .11f, .11f, 0, 0 },
                new[] { 0f, 0, 0, 1, 0 },
                new[] { 0f, 0, 0, 0, 1 }
            });

            using (var attributes = new ImageAttributes())
            using (Graphics gr = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                gr.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height,
                    GraphicsUnit.Pixel, attributes);
            }

            // The caller owns the returned bitmap; the source is not changed.
            return result;
        }
    }
}
