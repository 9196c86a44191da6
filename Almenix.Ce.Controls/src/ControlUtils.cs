/*
 * Maps an ItemAlignment value to drawing placement for text and items. One method builds a
 * StringFormat for text drawing, and the other computes the top-left point of an inner size placed
 * within an outer size. Both methods split the value into a column (Left, Center or Right) and a
 * row (Top, Middle or Bottom), and decide each axis on its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public class ControlUtils
    {
        public static StringFormat GetStringFormat(ItemAlignment alignment)
        {
            // The caller owns the returned StringFormat, which is disposable. If the value matches
            // none of the nine named alignments, neither branch chain runs and both properties
            // keep their default values.
            StringFormat stringFormat = new StringFormat();
            // Horizontal alignment 
            if (alignment == ItemAlignment.BottomLeft || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.TopLeft)
                stringFormat.Alignment = StringAlignment.Near;
            else if (alignment == ItemAlignment.BottomCenter || alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.TopCenter)
                stringFormat.Alignment = StringAlignment.Center;
            else if (alignment == ItemAlignment.BottomRight || alignment == ItemAlignment.MiddleRight || alignment == ItemAlignment.TopRight)
                stringFormat.Alignment = StringAlignment.Far;
            // Vertical alignment   
            if (alignment == ItemAlignment.TopCenter || alignment == ItemAlignment.TopLeft || alignment == ItemAlignment.TopRight)
                stringFormat.LineAlignment = StringAlignment.Near;
            else if (alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.MiddleRight)
                stringFormat.LineAlignment = StringAlignment.Center;
            else if (alignment == ItemAlignment.BottomCenter || alignment == ItemAlignment.BottomLeft || alignment == ItemAlignment.BottomRight)
                stringFormat.LineAlignment = StringAlignment.Far;

            return stringFormat;
        }

        /// <summary>
        /// Padding applies only on the edge the item hugs, and centering ignores it. For example,
        /// with outer width 206, inner width 40 and Padding.Right 5, right alignment gives 206-40-5
        /// = 161, and center gives 166/2 = 83. Integer division drops the odd pixel. If the inner
        /// size is larger than the outer size, the result is negative.
        /// </summary>
        public static Point GetLocation(Size outerSize, Size innerSize, ItemAlignment alignment, Padding padding)
        {
            int left;
            // Horizontal alignment 
            if (alignment == ItemAlignment.BottomLeft || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.TopLeft)
                left = padding.Left;
            else if (alignment == ItemAlignment.BottomCenter || alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.TopCenter)
                left = (outerSize.Width - innerSize.Width)/2;
            else
                left = (outerSize.Width - innerSize.Width)-padding.Right;
            // Vertical alignment   
            int top;
            // Unlike GetStringFormat, any value that is not Top or Middle falls through to the
            // bottom branch, just as the horizontal chain treats unmatched values as right.
            if (alignment == ItemAlignment.TopCenter || alignment == ItemAlignment.TopLeft || alignment == ItemAlignment.TopRight)
                top = padding.Top;
            else if (alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.MiddleRight)
                top = (outerSize.Height - innerSize.Height) / 2;
            else
                top = (outerSize.Height - innerSize.Height) - padding.Bottom;
            // return point
            return new Point(left, top);
        }
    }
}
