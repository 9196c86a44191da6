/*
 * Paints the control through an offscreen bitmap of its own size: subclasses draw into it by
 * overriding OnPaintBuffer, and the finished image is copied to the screen in one DrawImage call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public class DoubleBufferControl : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Bitmap b = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    // The buffer's Graphics gets the original clip rectangle.
                    PaintEventArgs args = new PaintEventArgs(g, e.ClipRectangle);
                    this.OnPaintBuffer(args);
                    e.Graphics.DrawImage(b, 0, 0);
                }
            }
            base.OnPaint(e);
        }

        protected virtual void OnPaintBuffer(PaintEventArgs args)
        {
        }
    }
}
