/*
 * Draws a two-state control with an optional frame, a state image and a caption, and keeps its
 * Checked flag. OxCheckControl holds the state and appearance properties, and each setter repaints
 * through Invalidate. It paints everything into an off-screen bitmap that is copied to the screen
 * in one step. Changing Checked raises CheckStateChanged through the virtual OnCheckStateChanged
 * before the repaint is requested, and OxRadioButton uses that hook to clear its siblings.
 * OxCheckBox only adds the click behaviour, flipping Checked on each click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// Base of OxCheckBox and OxRadioButton: draws CheckImage or UncheckImage and the text, each
    /// placed by its alignment, framed at least 2 px wide while checked, and raises
    /// CheckStateChanged on every change of Checked.
    /// </summary>
    public abstract class OxCheckControl : Control
    {
        /// <summary>
        /// Frame width in pixels; zero hides the frame unless the control is checked.
        /// </summary>
        private int _border;
        private bool _checked;
        private Image _checkImage;
        private Image _uncheckImage;
        private ItemAlignment _textAlign = ItemAlignment.MiddleRight;
        private ItemAlignment _imageAlign = ItemAlignment.MiddleLeft;
        private Color _borderColor = Color.Black;

        public event EventHandler<EventArgs> CheckStateChanged;

        protected OxCheckControl()
        {
            this.Size = new Size(50, 22);
            this.BackColor = SystemColors.Control;
        }

        public int Border
        {
            get { return _border; }
            set
            {
                if (_border != value)
                {
                    _border = value;
                    Invalidate();
                }
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Only a real change raises CheckStateChanged, so assigning the current value is
                // silent; this also keeps OxRadioButton siblings that are already unchecked from
                // raising the event again.
                if (_checked != value)
                {
                    _checked = value;
                    OnCheckStateChanged();
                    Invalidate();
                }
            }
        }

        public Image CheckImage
        {
            get { return _checkImage; }
            set
            {
                // Images are replaced and repainted on every assignment, with no equality check.
                _checkImage = value;
                Invalidate();
            }
        }

        public Image UncheckImage
        {
            get { return _uncheckImage; }
            set
            {
                _uncheckImage = value;
                Invalidate();
            }
        }

        public ItemAlignment ImageAlign
        {
            get { return _imageAlign; }
            set
            {
                if (_imageAlign != value)
                {
                    _imageAlign = value;
                    Invalidate();
                }
            }
        }

        public ItemAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                if (_textAlign != value)
                {
                    _textAlign = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// OxRadioButton overrides this to uncheck its siblings when it becomes checked, and then
        /// calls this base method to raise the event.
        /// </summary>
        protected virtual void OnCheckStateChanged()
        {
            if (CheckStateChanged != null)
            {
                CheckStateChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The pen width is at least 2 while checked: Border 0 gives no frame when unchecked
            // and a 2 px frame when checked, while Border 3 gives 3 px either way.
            using (Bitmap bitmap = new Bitmap(this.Width, this.Height))
            using (Graphics gr = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(this.BorderColor, Checked ? Math.Max(2, this.Border) : this.Border))
            using (SolidBrush fontBrush = new SolidBrush(this.ForeColor))
            {
                gr.Clear(this.BackColor);

                if (Border > 0 || Checked)
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges of the frame inside
                    // the client area.
                    gr.DrawRectangle(pen, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                }

                Image image = Checked ? CheckImage : UncheckImage;
                if (image != null)
                {
                    Point position = ControlUtils.GetLocation(ClientRectangle.Size, image.Size, _imageAlign, Padding.Empty);
                    gr.DrawImage(image, position.X, position.Y, image.Width, image.Height);
                }

                if (!string.IsNullOrEmpty(Text))
                {
                    SizeF textSize = gr.MeasureString(Text, Font);
                    // The pen width is passed as padding so the text is laid out inside the frame;
                    // the measured float size is truncated to whole pixels.
                    Point position = ControlUtils.GetLocation(ClientRectangle.Size, new Size((int)textSize.Width, (int)textSize.Height), _textAlign, new Padding((int)pen.Width));
                    gr.DrawString(Text, Font, fontBrush, position.X, position.Y);
                }

                e.Graphics.DrawImage(bitmap, 0, 0);
            }
        }
    }

    /// <summary>
    /// A check box: a click toggles Checked.
    /// </summary>
    public class OxCheckBox : OxCheckControl
    {
        protected override void OnClick(EventArgs e)
        {
            // Checked flips before base.OnClick, so CheckStateChanged fires first and Click
            // handlers already see the new state.
            Checked = !Checked;
            base.OnClick(e);
        }
    }
}
