/*
 * Paints a channel tile. It has a title strip across the top, the linked channel's value in a box
 * placed by percentages, the unit text at the top right, an "AT" badge when the first raw coil is
 * set, and optional right and bottom border lines. Every part is drawn into an off-screen bitmap,
 * which is copied to the control in one DrawImage call. OnPaintBackground does nothing, so no
 * separate erase happens before that copy. Each property setter stores its value and requests a
 * repaint. The color and offset setters skip the repaint when the value is unchanged.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


namespace Almenix.Ce.Controls
{
    public class VirtualChannelView : ChannelDisplayPanel
    {
        private bool _fitTextToControl = false;
        private ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;
        private ItemAlignment _titleAlignment = ItemAlignment.MiddleLeft;
        private Color _titleBackColor = Color.Black;
        private Color _valueBackColor = Color.Black;
        /// <summary>
        /// Read as percentages of the control size rather than pixels: X is the value box's left, Y
        /// is both its top and the title strip's height, and Width and Height size the box. On a
        /// 200x100 control the defaults give a 20 px title and a value box at (80, 20) measuring
        /// 80x50.
        /// </summary>
        private Rectangle _valueOffsetsPercentage = new Rectangle(40, 20, 40, 50);

        /// <summary>
        /// Passed to DrawIntoRegion only for the value text.
        /// </summary>
        public bool FitTextToControl
        {
            get { return _fitTextToControl; }
            set
            {
                _fitTextToControl = value;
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

        public ItemAlignment TitleAlignment
        {
            get { return _titleAlignment; }
            set
            {
                _titleAlignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the title background color.
        /// </summary>
        public Color TitleBackColor
        {
            get { return _titleBackColor; }
            set
            {
                if (_titleBackColor != value)
                {
                    _titleBackColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the value background color.
        /// </summary>
        public Color ValueBackColor
        {
            get { return _valueBackColor; }
            set
            {
                if (_valueBackColor != value)
                {
                    _valueBackColor = value;
                    // Unlike the other setters, this one requests the repaint through InvokeEx
                    // rather than calling Invalidate directly.
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Rectangle ValueOffsetsPercentage
        {
            get { return _valueOffsetsPercentage; }
            set
            {
                if (_valueOffsetsPercentage != value)
                {
                    _valueOffsetsPercentage = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Left empty because the bitmap is cleared to ValueBackColor and covers the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private void PaintChannelView(Graphics graphics)
        {
            // to prevent flickering out bitmap and draw into it
            using (var borderPen = new Pen(BorderColor, BorderSize))
            using (var bmp = new Bitmap(Width, Height))
            {
                // Disposed at the end of the enclosing block, before the bitmap it draws into.
                using var gr = Graphics.FromImage(bmp);

                //main canvas ------------------------------------------------------------------------
                // ------------------------------------------------------------------------------------
                gr.Clear(ValueBackColor);

                // channel title -----------------------------------------------------------------------
                // -------------------------------------------------------------------------------------
                var left = 0;
                var top = 0;

                // draw title
                int titleHeight = (Height * ValueOffsetsPercentage.Top) / 100;
                // The rectangle starts 2 px in but keeps the full Width, so its right edge runs
                // past the bitmap. "(AT)" is appended while the linked channel's auto-tune is
                // active.
                var titleRect = new Rectangle(left + 2, top, Width, titleHeight);

                DrawIntoRegion(gr, titleRect, false, TitleAlignment, TitleFont, TitleFont,
                    TitleColor, TitleBackColor, true, Title + (LinkedChannel != null && LinkedChannel.AutoTuneActive ? "(AT)" : string.Empty));

                // channel value ----------------------------------------------------------------------
                // ------------------------------------------------------------------------------------
                // draw channel val

                var valLeft = (Width*ValueOffsetsPercentage.Left)/100;
                // Reuses the Top percentage, so the value box starts directly below the title
                // strip.
                var valTop = (Height*ValueOffsetsPercentage.Top)/100;
                var valWidth = (Width*ValueOffsetsPercentage.Width)/100;
                var valHeight = (Height*ValueOffsetsPercentage.Height)/100;

                var valRect = new Rectangle(valLeft, valTop, valWidth, valHeight);

                // The value is always right-aligned, and "ERR" is shown when no channel is linked.
                DrawIntoRegion(gr, valRect, FitTextToControl,
                    ItemAlignment.MiddleRight, ValueFont, ValueFont,
                    ValueForeColor, ValueBackColor, true, LinkedChannel == null ? "ERR" : LinkedChannel.ValueStr);

                // channel unit -----------------------------------------------------------------------
                // ------------------------------------------------------------------------------------
                // draw channel unit
                var unitLeft = Width - 70;
                // The unit box is a fixed 60 px wide, sits 70 px from the right edge and is inset
                // 3 px above and below within the title strip. With Height 100 and Top 20, it is
                // (Width-70, 3, 60, 14).
                var unitTop = 3;
                var unitWidth = 60;
                var unitHeight = Height*ValueOffsetsPercentage.Top/100 - 6;

                var unitRect = new Rectangle(unitLeft, unitTop, unitWidth, unitHeight);
                DrawIntoRegion(gr, unitRect, false, ItemAlignment.MiddleRight, UnitFont, UnitFont,
                    TitleColor, TitleBackColor, true, ChannelUnit);

                // Реле -----------------------------------------------------------------------
                // ------------------------------------------------------------------------------------
                // draw relays

                if (LinkedChannel != null && LinkedChannel.RawCoils != null && LinkedChannel.RawCoils.Length > 0)
                {
                    // The badge is a square whose side equals the title height, placed at the
                    // bottom left. With Height 100 and Top 20 it spans y 84 to 104, so its lower 4
                    // px fall outside the bitmap.
                    if (LinkedChannel.RawCoils[0])
                    {
                        left = 0;
                        top = Height - (Height*ValueOffsetsPercentage.Top/100) + 4;
                        unitWidth = Height*ValueOffsetsPercentage.Top/100;
                        unitHeight = Height*ValueOffsetsPercentage.Top/100;

                        var at = new Rectangle(left, top, unitWidth, unitHeight);
                        DrawIntoRegion(gr, at, true, ItemAlignment.MiddleCenter, AlarmFont, AlarmFont,
                            ValueForeColor, ValueBackColor, true, "AT");
                    }

                }

                // The border is drawn last so it lies over the other parts, then the finished
                // bitmap is copied at the origin.
                PrintBorder(gr, BorderStatus, borderPen);
                graphics.DrawImage(bmp, 0, 0);
            }
        }

        private void PrintBorder(Graphics gr, Padding borderStatus, Pen borderPen)
        {

            // borders
            if (borderStatus == null)
                return;

            // A side gets a line only when its Padding value is exactly 1. The line is moved
            // inward by the pen width, truncated to an integer, so it stays inside the client
            // area; with a 2 px pen and height 100, the bottom line lies at y 98.
            if (BorderStatus.Bottom == 1)
            {
                gr.DrawLine(borderPen, 0, ClientRectangle.Height - (int)borderPen.Width, ClientRectangle.Width,
                    ClientRectangle.Height - (int)borderPen.Width);
            }
            if (BorderStatus.Right == 1)
            {
                gr.DrawLine(borderPen, ClientRectangle.Width - (int)borderPen.Width, 0,
                    ClientRectangle.Width - (int)borderPen.Width, ClientRectangle.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintChannelView(e.Graphics);
        }
    }
}
