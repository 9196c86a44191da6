/*
 * Draws a text label with one of nine alignments, an optional border and an optionally auto-sized
 * font. Every property setter repaints, even when the value is unchanged. When fitting is on,
 * OnPaint replaces Font with one returned by GetAppropriateFont whenever the control size differs
 * from the size last fitted.
 */
using System.Drawing;
using System.Windows.Forms;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public class OxLabel:Control
    {
        int _borderSize;
        Color _borderColor = Color.Black;
        /// <summary>
        /// Control size at the last fit. Starting at 0×0 makes the first paint of a non-empty
        /// control fit the font.
        /// </summary>
        Size _fittedSize = new Size(0, 0);

        bool _fitTextToControl;
        ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;

        public OxLabel()
        {
            Text = "Label1";
        }

        public string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        public ItemAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                Invalidate();
            }
        }


        public int BorderSize
        {
            get { return _borderSize; }
            set
            {
                _borderSize = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }

        }

        public bool FitTextToControl
        {
            get { return _fitTextToControl; }
            set
            {
                _fitTextToControl = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (FitTextToControl)
            {
                // The font is refitted only when the size changes, so changing Text, or turning
                // FitTextToControl back on, at the same size keeps the current font.
                if (_fittedSize.Width != Width || _fittedSize.Height != Height)
                {
                    Font fittedFont = e.Graphics.GetAppropriateFont(10, 150, new Size
                    {
                        Width = ClientRectangle.Size.Width,
                        Height = ClientRectangle.Size.Height
                    }, this.Text, Font, out _);
                    _fittedSize = new Size(Width, Height);
                    // The fitted font replaces Font itself, so the measuring and drawing below use
                    // it, and later fits start from it.
                    Font = fittedFont;
                }
            }

            SizeF textSize = e.Graphics.MeasureString(Text, Font);
            float xPos = 0;
            float yPos = 0;

            // Rows: y is 2 for top, centered for middle, and 2 px above the bottom edge for
            // bottom. With Height 30 and text height 14 these give 2, 8 and 14.
            if (TextAlignment == ItemAlignment.TopCenter || TextAlignment == ItemAlignment.TopLeft || TextAlignment == ItemAlignment.TopRight)
            {
                yPos = 2;
            }
            else if (TextAlignment == ItemAlignment.MiddleCenter || TextAlignment == ItemAlignment.MiddleLeft || TextAlignment == ItemAlignment.MiddleRight)
            {
                yPos = (this.Height - textSize.Height) / 2;
            }
            else if (TextAlignment == ItemAlignment.BottomCenter || TextAlignment == ItemAlignment.BottomLeft || TextAlignment == ItemAlignment.BottomRight)
            {
                // Bottom and right alignment keep a 2 px inset, like top and left alignment.
                yPos = Height - textSize.Height-2;
            }


            // Columns work the same way: with Width 100 and text width 40, x is 2, 30 or 58.
            if (TextAlignment == ItemAlignment.TopLeft || TextAlignment == ItemAlignment.MiddleLeft || TextAlignment == ItemAlignment.BottomLeft)
            {
                xPos = 2;
            }
            else if (TextAlignment == ItemAlignment.TopCenter || TextAlignment == ItemAlignment.MiddleCenter || TextAlignment == ItemAlignment.BottomCenter)
            {
                xPos = (this.Width - textSize.Width) / 2;
            }
            else if (TextAlignment == ItemAlignment.TopRight || TextAlignment == ItemAlignment.MiddleRight || TextAlignment == ItemAlignment.BottomRight)
            {
                xPos = Width - textSize.Width-2;
            }


            using (SolidBrush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, xPos, yPos);
            // Drawn after the text so it lies on top; Width-1 and Height-1 keep the right and
            // bottom edges inside the control.
            if (_borderSize > 0)
            {
                using (Pen pen = new Pen(BorderColor, _borderSize))
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width-1, Height-1));
            }




            // Called last, so Paint event handlers draw over the label.
            base.OnPaint(e);
        }
    }
}
