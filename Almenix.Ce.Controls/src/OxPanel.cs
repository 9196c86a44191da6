/*
 * A panel that draws an optional border over its normal painting and repaints whenever its border
 * or opacity settings change.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public class OxPanel : Panel
    {
        private Color _borderColor = Color.Black;
        private int _borderSize = 0;
        private int _opacity = 100;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A size of 0 or less draws no border. The rectangle ends at Width - 1 and Height - 1
            // because DrawRectangle also covers its right and bottom edge pixels.
            if (_borderSize > 0)
                using (Pen pen = new Pen(BorderColor, _borderSize))
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                // Unlike BorderSize, assigning the same colour still invalidates.
                _borderColor = value;
                Invalidate();
            }
        }

        public int BorderSize
        {
            get => _borderSize;
            set
            {
                if (_borderSize != value)
                {
                    _borderSize = value;
                    Invalidate();
                }
            }
        }

        public int Opacity
        {
            get => _opacity;
            set
            {
                if (_opacity != value)
                {
                    _opacity = value;
                    Invalidate();
                }
            }
        }
    }
}
