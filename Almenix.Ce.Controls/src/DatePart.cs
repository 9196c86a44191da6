/*
 * Pairs a screen rectangle with a value and part type, and tests whether a point lands in it.
 */
using System.Drawing;

namespace Almenix.Ce.Controls
{
    class DatePart
    {
        public Rectangle Rect { get; set; }
        public object Value { get; set; }
        public DatePartType DatePartType { get; set; }

        public bool Hit(Point point)
        {
            // All four edges count as hits, so a point at x = Left + Width still returns true,
            // unlike Rectangle.Contains.
            return (point.X >= Rect.Left && point.Y >= Rect.Top &&
                point.X <= (Rect.Left + Rect.Width) &&
                point.Y <= (Rect.Top + Rect.Height));
        }
    }
}
