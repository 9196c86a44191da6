/*
 * Draws a button-like control entirely by hand: it fills a rounded rectangle in BackColor, adds an
 * optional ForeColor frame, then places an image and text by their alignments. Each appearance
 * setter calls Invalidate, and mouse press and release do too, so OnPaint redraws from current
 * state. OnPaint hands positioning to the public static GetLocation, which computes the top-left
 * of a box inside the client area from an alignment and a padding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public sealed class OxRoundedButton : Control
    {
        /// <summary>
        /// Frame width in pixels for the pen in OnPaint; zero or a negative value draws no frame.
        /// </summary>
        private int _border;
        private Image _buttonImage;
        /// <summary>
        /// Corner radius; OnPaint doubles it and caps the result to the outline's shorter side, and
        /// a value of zero or less gives square corners.
        /// </summary>
        private int _radius;
        private ItemAlignment _textAlign = ItemAlignment.MiddleRight;
        private ItemAlignment _imageAlign = ItemAlignment.MiddleLeft;

        public OxRoundedButton()
        {
            Size = new Size(50, 22);
            // This assigns the class's own Padding property declared below, not Control.Padding.
            Padding = new Padding();
            BackColor = SystemColors.Control;

            _textAlign = ItemAlignment.MiddleRight;
            _imageAlign = ItemAlignment.MiddleLeft;
        }

        public int Border
        {
            get { return _border; }
            set
            {
                _border = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return _buttonImage; }
            set
            {
                _buttonImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Auto-property that hides Control.Padding; only GetLocation reads it, and unlike the
        /// other setters it does not call Invalidate, so a change shows at the next repaint.
        /// </summary>
        public Padding Padding { get; set; }

        public ItemAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                Invalidate();
            }
        }

        public ItemAlignment ImageAlign
        {
            get { return _imageAlign; }
            set
            {
                _imageAlign = value;
                Invalidate();
            }
        }

        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Declared with new, so this setter and its repaint run only when Text is set through an
        /// OxRoundedButton reference; setting it through a Control reference goes straight to
        /// base.Text.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Same rule as Text: only an OxRoundedButton reference reaches this setter; OnPaint reads
        /// Enabled to pick the text brush.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                Invalidate();
            }
        }

        public int Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Fills the button's rounded outline with BackColor over the parent's colour, draws a
        /// Border wide frame in ForeColor, then Image and Text where their alignments place them.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            // Clearing to the parent's colour makes the corners outside the rounded path blend
            // into the parent; with no parent the control's own BackColor is used.
            gr.Clear(Parent != null ? Parent.BackColor : BackColor);
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Taking one pixel off width and height keeps the right and bottom edges of the path
            // inside the drawable pixels.
            Rectangle outline = new Rectangle(0, 0, Width - 1, Height - 1);
            // Example: Radius 15 on the default 50x22 button gives an outline of 49x21 and a
            // diameter of min(30, 21) = 21.
            int diameter = Math.Min(_radius * 2, Math.Min(outline.Width, outline.Height));

            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            using (var backBrush = new SolidBrush(BackColor))
            using (var foreBrush = new SolidBrush(Enabled ? ForeColor : Color.Gainsboro))
            {
                if (diameter > 0)
                {
                    // Four quarter arcs go clockwise from the top-left corner (start angles 180,
                    // 270, 0, 90); the path joins them with straight edges and CloseFigure seals
                    // the shape.
                    path.AddArc(outline.Left, outline.Top, diameter, diameter, 180, 90);
                    path.AddArc(outline.Right - diameter, outline.Top, diameter, diameter, 270, 90);
                    path.AddArc(outline.Right - diameter, outline.Bottom - diameter, diameter, diameter, 0, 90);
                    path.AddArc(outline.Left, outline.Bottom - diameter, diameter, diameter, 90, 90);
                    path.CloseFigure();
                }
                else
                {
                    // A diameter of zero or less, from Radius 0 or below, gives a plain rectangle.
                    path.AddRectangle(outline);
                }

                gr.FillPath(backBrush, path);

                if (_border > 0)
                {
                    using (var pen = new Pen(ForeColor, _border))
                    {
                        gr.DrawPath(pen, path);
                    }
                }

                if (_buttonImage != null)
                {
                    // The image is placed against ClientSize, not the shrunken outline, and drawn
                    // at its own pixel size without scaling.
                    Point imageLocation = GetLocation(ClientSize, _buttonImage.Size, _imageAlign, Padding);
                    gr.DrawImage(_buttonImage, imageLocation.X, imageLocation.Y, _buttonImage.Width, _buttonImage.Height);
                }

                if (!string.IsNullOrEmpty(Text))
                {
                    // MeasureString returns a SizeF; Size.Ceiling rounds it up so the whole string
                    // fits the placement maths.
                    Point textLocation = GetLocation(ClientSize, Size.Ceiling(gr.MeasureString(Text, Font)), _textAlign, Padding);
                    gr.DrawString(Text, Font, foreBrush, textLocation.X, textLocation.Y);
                }
            }
        }

        #region Drawing utilities

        /// <summary>
        /// Returns the top-left of an inner box inside an outer box; padding applies only on the
        /// edge the alignment hugs, centring ignores it, and the result goes negative when the
        /// inner box is larger.
        /// </summary>
        public static Point GetLocation(Size outerSize, Size innerSize, ItemAlignment alignment, Padding padding)
        {
            int left;
            if (alignment == ItemAlignment.MiddleLeft ||
                alignment == ItemAlignment.BottomLeft ||
                alignment == ItemAlignment.TopLeft)
            {
                left = padding.Left;
            }
            else if (alignment == ItemAlignment.MiddleCenter ||
                    alignment == ItemAlignment.BottomCenter ||
                    alignment == ItemAlignment.TopCenter)
            {
                left = (outerSize.Width - innerSize.Width) / 2;
            }
            else
            {
                // Any alignment not listed above ends up here; e.g. outer width 50, inner 30 and
                // padding.Right 2 give left 18.
                left = outerSize.Width - innerSize.Width - padding.Right;
            }

            int top;
            if (alignment == ItemAlignment.TopCenter ||
                alignment == ItemAlignment.TopLeft ||
                alignment == ItemAlignment.TopRight)
            {
                top = padding.Top;
            }
            else if (alignment == ItemAlignment.MiddleCenter ||
                    alignment == ItemAlignment.MiddleLeft ||
                    alignment == ItemAlignment.MiddleRight)
            {
                // Integer division truncates: outer height 22 and inner height 15 give top 3.
                top = (outerSize.Height - innerSize.Height) / 2;
            }
            else
            {
                top = outerSize.Height - innerSize.Height - padding.Bottom;
            }

            return new Point(left, top);
        }

        #endregion
    }
}
