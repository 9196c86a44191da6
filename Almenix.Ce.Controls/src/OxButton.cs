/*
 * Draws a push button entirely by hand, with a border, an optional image and multi-line text, and
 * raises Click itself. A mouse press sets a pushed flag and repaints. The mouse release clears the
 * flag and raises Click only if the press began on this control and the pointer is still inside
 * it. Each paint is built in an off-screen bitmap by PaintButton, whose look depends on the pushed
 * flag, Enabled, Border, BorderColor, the two alignments and Padding. Most property setters
 * repaint only when the value actually changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public class OxButton:Control
    {
        private int _border;
        /// <summary>
        /// True between mouse down and mouse up; PaintButton uses it to choose between the released
        /// and pressed look.
        /// </summary>
        private bool _pushed;
        private Image _buttonImage;
        /// <summary>
        /// Set on mouse down and cleared on every mouse up, so a mouse up without a matching press
        /// on this control raises no Click.
        /// </summary>
        private bool _mouseDownExists;

        private ItemAlignment _textAlign=ItemAlignment.MiddleRight;
        private ItemAlignment _imageAlign = ItemAlignment.MiddleLeft;
        private Color _borderColor=Color.Black;
        public OxButton()
        {
            this.Size = new System.Drawing.Size(50, 22);
            Padding = new Padding();
            this.BackColor = SystemColors.Control;
            _textAlign = ItemAlignment.MiddleRight;
            _imageAlign = ItemAlignment.MiddleLeft;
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

        public Image Image
        {
            get { return _buttonImage; }
            set
            {
                if(_buttonImage != value)
                { 
                    this._buttonImage = value; 
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base Padding with a plain auto-property. ControlUtils.GetLocation receives
        /// this value when it places the image and the text, but setting it does not repaint.
        /// </summary>
        public new Padding Padding { get; set; }

        public ItemAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                if (_textAlign != value)
                {
                    _textAlign = value;
                    this.Invalidate();
                }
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

        public DialogResult DialogResult { get; set; }

        public new string Text
        {
            get { return base.Text; }
            set
            {
                if (base.Text != value)
                {

                    base.Text = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base Enabled so that toggling it repaints. When it is false, PaintButton
        /// switches to Gainsboro pens and brush and draws a grayscale image.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                if (base.Enabled != value)
                {
                    base.Enabled = value;
                    this.Invalidate();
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
                    this._borderColor = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Records that the press began here and requests the pressed look before the MouseDown
            // event is raised.
            _mouseDownExists = true;
            this._pushed = true;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this._pushed = false;
            this.Invalidate();
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // first; releasing outside the button cancels the click. Click is raised through
            // base.OnClick because this class's own OnClick override is empty.
            if (ClientRectangle.Contains(PointToClient(MousePosition)) && _mouseDownExists)
            {
                base.OnClick(EventArgs.Empty);
            }

            // Cleared after the check, so the next Click needs a fresh press.
            _mouseDownExists = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Empty override, so DoubleClick handlers attached to this control are not invoked from
        /// here.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {

        }
        /// <summary>
        /// Empty, so clicks the framework routes through OnClick raise nothing; the Click event
        /// comes only from OnMouseUp.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole frame is drawn into a bitmap of the control's size and copied with one
            // DrawImage, so partly drawn frames never reach the screen.
            using (Bitmap bitmap = new Bitmap(this.Width, this.Height))
            using (Graphics gr = Graphics.FromImage(bitmap))
            {
                gr.Clear(this.BackColor);
                PaintButton(gr);
                e.Graphics.DrawImage(bitmap, 0, 0);
            }
        }

        Bitmap ConvertToGrayscale(Bitmap bitmap)
        {
            // In the designer a disabled button still shows its image in colour; at run time
            // Drawing.ConvertToGrayscale supplies the disabled image.
            if (Site != null && Site.DesignMode)
                return bitmap;
            else
                return Drawing.ConvertToGrayscale(bitmap);

        }

        private void PaintButton(Graphics gr)
        {
            // Only the name, size and style of the control font are used; the drawing font is
            // replaced below by pushedFont or releasedFont.
            Font font = this.Font;

            System.Drawing.Point position = new Point();
            using (Pen pen = new Pen(this.BorderColor, this.Border))
            using (Pen disabledPen = new Pen(Color.Gainsboro, this.Border))
            using (Pen pushedPen = new Pen(Color.Gray, 2))
            using (SolidBrush fontBrush = new SolidBrush(this.ForeColor))
            using (SolidBrush disabledFontBrush = new SolidBrush(Color.Gainsboro))
            using (Font pushedFont = new Font(font.Name, font.Size, font.Style))
            using (Font releasedFont = new Font(font.Name, font.Size - 1, font.Style))
            {
                // Released: the border is inset so its right and bottom edges stay inside the
                // client area, and the font is one point smaller. Pushed: the full client
                // rectangle gets the border, plus a gray two-pixel inner frame and the full-size
                // font, so the text seems to grow when pressed. A control font of one point or
                // less makes the releasedFont constructor throw.
                if (!this._pushed)
                {
                    gr.DrawRectangle(Enabled ? pen : disabledPen, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                    font = releasedFont;
                }
                else
                {
                    gr.DrawRectangle(Enabled ? pen : disabledPen, this.ClientRectangle);
                    gr.DrawRectangle(pushedPen, 1, 1, this.ClientRectangle.Width-2, this.ClientRectangle.Height - 2);
                    font = pushedFont;
                }

                if (Image != null)
                {
                    using ImageAttributes imageAttributes = new ImageAttributes();
                    // The colour of the image's top-left pixel becomes transparent. This cast and
                    // the ones below require Image to be a Bitmap.
                    imageAttributes.SetColorKey(((Bitmap)Image).GetPixel(0, 0), ((Bitmap)Image).GetPixel(0, 0));

                    Size imageSize = Image.Size;
                    position = ControlUtils.GetLocation(ClientRectangle.Size, imageSize, _imageAlign, this.Padding);

                    // When disabled, a grayscale copy is drawn at the same position and size.
                    gr.DrawImage(Enabled ? Image : ConvertToGrayscale((Bitmap)Image),
                                    new Rectangle(position.X, position.Y, Image.Width, Image.Height), 0, 0,
                                    Image.Width, Image.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                if (!string.IsNullOrEmpty(Text))
                {
                    // Splitting on both '\r' and '\n' and dropping empty pieces handles any line
                    // ending. "A\r\nB" gives ["A", "B"], and blank lines disappear.
                    string[] textToWrite = Text.Split('\n', '\r').Where(x=>!String.IsNullOrEmpty(x)).ToArray();
                    if (textToWrite.Length > 0)
                    {
                        // The whole Text is measured as one block and placed by TextAlign; each
                        // line is then positioned inside that block.
                        SizeF blockSize = gr.MeasureString(Text, font);
                        Size strSize = new Size((int)blockSize.Width, (int)blockSize.Height);
                        position = ControlUtils.GetLocation(ClientRectangle.Size, strSize, _textAlign, this.Padding);

                        // With two or more lines the whole stack is raised by 8 px.
                        int yShift = textToWrite.Length > 1 ? 8 : 0;
                        for (int i = 0; i < textToWrite.Length; i++)
                        {
                            string text = textToWrite[i];
                            SizeF textSize = gr.MeasureString(text, font);
                            Size lineSize=new Size((int)textSize.Width, (int)textSize.Height);

                            // For each line only the column of TextAlign matters: left, center or
                            // right within the block, vertically in the middle. Any other value
                            // falls back to left.
                            ItemAlignment alignment = ItemAlignment.MiddleLeft;

                            if (_textAlign == ItemAlignment.TopLeft || _textAlign == ItemAlignment.MiddleLeft ||
                                _textAlign == ItemAlignment.BottomLeft)
                            {
                                alignment = ItemAlignment.MiddleLeft;
                            }
                            else if (_textAlign == ItemAlignment.TopCenter || _textAlign == ItemAlignment.MiddleCenter || _textAlign == ItemAlignment.BottomCenter)
                            {
                                alignment = ItemAlignment.MiddleCenter;
                            }
                            else if (_textAlign == ItemAlignment.TopRight || _textAlign == ItemAlignment.MiddleRight || _textAlign == ItemAlignment.BottomRight)
                            {
                                alignment = ItemAlignment.MiddleRight;
                            }

                            Point textLocation = ControlUtils.GetLocation(strSize, lineSize, alignment, new Padding(0, 0, -3, 0));


                            // Line i is drawn at the block position, plus its offset inside the
                            // block, plus i line heights, minus yShift.
                            gr.DrawString(text, font, Enabled ? fontBrush : disabledFontBrush, position.X + textLocation.X, position.Y + textLocation.Y + i*lineSize.Height - yShift);
                        }

                    }
                }
            }
        }
    }
}
