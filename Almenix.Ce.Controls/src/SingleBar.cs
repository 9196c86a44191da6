/*
 * Draws a vertical bar gauge for the panel's LinkedChannel. The gauge has a ticked scale, a bar
 * filled in proportion to the channel value, markers for the value and two alarm levels, a title
 * band above and a value-and-unit band below. OnPaint hands the control's Graphics to PaintBar,
 * which builds everything in an off-screen bitmap and copies it in one call. PaintBar first
 * creates a channel with six registers when none is linked, then derives the layout from
 * PartPercentiles, lets PaintTics draw the scale and uses DrawTriangle for the markers. Each
 * appearance setter repaints through InvokeEx only when its value changes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{
    public class SingleBar : ChannelDisplayPanel
    {
        private Color _emptyBarColor = Color.White;
        private Color _filledBarColor = Color.Red;
        private int _majorTicks = 5;
        private int _minorTicks = 5;
        private Color _tickColor = Color.Black;
        private Color _titleBackColor = Color.Black;
        private Color _valueBackColor = Color.Black;
        /// <summary>
        /// Layout in percent: index 0 is the bar's left edge as a share of Width, and indexes 2 and
        /// 3 are the heights of the top and bottom bands as shares of Height. PaintBar needs at
        /// least four entries.
        /// </summary>
        private int[] _percentiles = {60, 20, 8, 10};

        public Color EmptyBarColor
        {
            get { return _emptyBarColor; }
            set
            {
                if (_emptyBarColor != value)
                {
                    _emptyBarColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color FilledBarColor
        {
            get { return _filledBarColor; }
            set
            {
                if (_filledBarColor != value)
                {
                    _filledBarColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public int MajorTicks
        {
            get { return _majorTicks; }
            set
            {
                if (_majorTicks != value)
                {
                    _majorTicks = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public int MinorTicks
        {
            get { return _minorTicks; }
            set
            {
                if (_minorTicks != value)
                {
                    _minorTicks = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color TickColor
        {
            get { return _tickColor; }
            set
            {
                if (_tickColor != value)
                {
                    _tickColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color TitleBackColor
        {
            get { return _titleBackColor; }
            set
            {
                if (_titleBackColor != value)
                {
                    _titleBackColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color ValueBackColor
        {
            get { return _valueBackColor; }
            set
            {
                if (_valueBackColor != value)
                {
                    _valueBackColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        /// <summary>
        /// The array is compared by reference, so writing into the current array does not repaint;
        /// a new array must be assigned.
        /// </summary>
        public int[] PartPercentiles
        {
            get { return _percentiles; }
            set
            {
                if (_percentiles != value)
                {
                    _percentiles = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        /// <summary>
        /// Left empty because PaintBar fills the whole client area with BackColor itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private void PaintBar(Graphics graphics)
        {
            // When no channel is linked, one is created and assigned, with registers at addresses
            // 0 to 5. Register 1 is set to 50 and registers 4 and 5 to 0 and 100. It stays linked
            // for later paints.
            if (LinkedChannel == null)
            {
                LinkedChannel = new Channel
                {
                    Name = "T_CH",
                    Address = 0,
                    ChannelId = 0,
                    ChannelStatus = ChannelStatus.Default,
                    ChannelType = ChannelType.AnalogInput,
                    CreateDate = DateTime.Now,
                    Unit = "°C"
                };

                LinkedChannel.RegisterList.Add(0, new Register
                {
                    Address = 0,
                    Channel = LinkedChannel,
                    Name = "DP1",
                    Minimum = 0,
                    Maximum = 3,
                    ApplicationLogicType = RegisterApplicationLogicType.Reserved,
                    IsFixedDecimalPoint = true,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2
                });
                LinkedChannel.RegisterList.Add(1, new Register
                {
                    Address = 1,
                    Channel = LinkedChannel,
                    Name = "PV",
                    Minimum = 0,
                    Maximum = Int16.MaxValue,
                    ApplicationLogicType = RegisterApplicationLogicType.Reserved,
                    IsFixedDecimalPoint = false,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2});
                LinkedChannel.RegisterList.Add(2, new Register
                {
                    Address = 2,
                    Channel = LinkedChannel,
                    Name = "SDP",
                    Minimum = 0,
                    Maximum = 3,
                    ApplicationLogicType = RegisterApplicationLogicType.Mandatory,
                    IsFixedDecimalPoint = true,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2
                });
                LinkedChannel.RegisterList.Add(3, new Register
                {
                    Address = 3,
                    Channel = LinkedChannel,
                    Name = "S1T",
                    Minimum = 0,
                    Maximum = 15,
                    ApplicationLogicType = RegisterApplicationLogicType.Mandatory,
                    IsFixedDecimalPoint = true,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2
                });
                LinkedChannel.RegisterList.Add(4, new Register
                {
                    Address = 4,
                    Channel = LinkedChannel,
                    Name = "S1LL",
                    Minimum = -32000,
                    Maximum = 32000,
                    ApplicationLogicType = RegisterApplicationLogicType.Mandatory,
                    IsFixedDecimalPoint = false,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2
                });
                LinkedChannel.RegisterList.Add(5, new Register
                {
                    Address = 5,
                    Channel = LinkedChannel,
                    Name = "S1HL",
                    Minimum = -32000,
                    Maximum = 32000,
                    ApplicationLogicType = RegisterApplicationLogicType.Mandatory,
                    IsFixedDecimalPoint = false,
                    DecimalPoint = 0,
                    DecimalPointRegisterAddress = 2
                });

                LinkedChannel.RegisterList[1].Value = 50;
                LinkedChannel.RegisterList[4].Value = 0;
                LinkedChannel.RegisterList[5].Value = 100;
            }

            // The unit text uses ValueFont's family at a fixed 8 pt.
            using (var fontUnit = new Font(ValueFont.Name, 8, FontStyle.Regular))
            using (Bitmap bitmap = (new Bitmap(Width, Height)))
            {
                using (SolidBrush emptyBrush = new SolidBrush(EmptyBarColor))
                using (SolidBrush filledBrush = new SolidBrush(FilledBarColor))
                using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                using (SolidBrush foreBrush = new SolidBrush(ValueForeColor))
                using (SolidBrush valueBackBrush = new SolidBrush(ValueBackColor))
                using (SolidBrush titleBrush = new SolidBrush(TitleColor))
                using (SolidBrush titleBackBrush = new SolidBrush(TitleBackColor))
                using (Pen pen = new Pen(BorderColor, BorderSize))
                using (Pen borderPen = new Pen(BorderColor, BorderSize + 3))
                {
                    using Graphics gr = Graphics.FromImage(bitmap);
                    gr.FillRectangle(backBrush, ClientRectangle);
                    gr.DrawRectangle(pen, ClientRectangle);

                    // With Width 100, Height 200 and the default {60, 20, 8, 10}, integer division
                    // gives barLeft 60, a top band of 16, a bottom band of 20, bar width 25 and
                    // bar height 164.
                    int barLeft = this.Width * PartPercentiles[0] / 100;
                    int topPartHeight = this.Height * PartPercentiles[2] / 100;
                    int bottomPartHeight = this.Height * PartPercentiles[3] / 100;
                    int barWidth = this.Width / 4;
                    int barHeight = this.Height - (topPartHeight + bottomPartHeight);

                    // The scale is drawn first, to the left of barLeft.
                    PaintTics(gr, barHeight, barLeft, topPartHeight);

                    decimal minimum = LinkedChannel.Minimum;
                    decimal maximum = LinkedChannel.Maximum;

                    // A zero range would divide by zero in the scaling below. In that case, or
                    // when the channel is in Error status, only an empty bar, the title, the value
                    // text and the border are drawn, with no unit or markers, and the method
                    // returns early.
                    if ((maximum - minimum) == 0 || LinkedChannel.ChannelStatus == ChannelStatus.Error)
                    {
                        gr.FillRectangle(emptyBrush, barLeft, topPartHeight, barWidth, barHeight);
                        gr.FillRectangle(filledBrush, barLeft, 0, barWidth, 0);
                        gr.DrawRectangle(pen, barLeft, topPartHeight, barWidth, barHeight);

                        if (!String.IsNullOrEmpty(Title))
                        {
                            SizeF titleStrSize = gr.MeasureString(Title, TitleFont);
                            gr.FillRectangle(titleBackBrush, 2, 2, Width - 4, topPartHeight - 10);
                            gr.DrawString(Title, TitleFont, titleBrush, (Width  - titleStrSize.Width) / 2, 3);
                        }

                        SizeF errValueStrSize = gr.MeasureString(LinkedChannel.ValueStr, ValueFont);
                        gr.FillRectangle(valueBackBrush, 2, this.Height - bottomPartHeight + 10, Width - 4, Height - 4);
                        gr.DrawString(LinkedChannel.ValueStr, ValueFont, foreBrush, (Width - errValueStrSize.Width) / 2, this.Height - bottomPartHeight + 15);

                        gr.DrawRectangle(borderPen, ClientRectangle);
                        graphics.DrawImage(bitmap, 0, 0);
                        return;
                    }
                    // Only the lower end is clamped: a value below the minimum counts as zero.
                    decimal value = LinkedChannel.Value - minimum < 0 ? 0 : LinkedChannel.Value - minimum;

                    // Scaling to pixels: minimum 0, maximum 100, value 50 and bar height 164 give
                    // adjustedValue 82 and valueShift 16 + 82 = 98, so the fill runs from y 98
                    // down to the bar bottom at 180.
                    decimal adjustedValue = value * barHeight / (maximum - minimum);
                    int valueShift = topPartHeight + (barHeight - (int)adjustedValue);
                    // The alarm markers are placed on the same scale, offset by the minimum as the
                    // value is.
                    int alarmLowerLevel = topPartHeight + (barHeight - (int)((LowerAlarmAdjusted - minimum) * barHeight / (maximum - minimum)));
                    int alarmHighLevel = topPartHeight + (barHeight - (int)((HigherAlarmAdjusted - minimum) * barHeight / (maximum - minimum)));

                    gr.FillRectangle(emptyBrush, barLeft, topPartHeight, barWidth, barHeight);
                    // The filled part grows upward from the bar bottom; the empty rectangle drawn
                    // first shows above it.
                    gr.FillRectangle(filledBrush, barLeft, valueShift, barWidth, (int) adjustedValue);


                    gr.DrawRectangle(pen, barLeft, topPartHeight, barWidth, barHeight);
                    gr.FillPolygon(new SolidBrush(Color.Black), new System.Drawing.Point[] { new Point(barLeft + barWidth, valueShift) });

                    // All markers point at the bar's right edge: gray for the value, red for the
                    // lower alarm and yellow for the upper alarm. They are drawn in that order, so
                    // later ones cover earlier ones where they overlap.
                    DrawTriangle(gr, Color.Gray, Color.Gray, new Point(barLeft + barWidth, valueShift), 12);
                    DrawTriangle(gr, Color.Red, Color.Red, new Point(barLeft + barWidth, alarmLowerLevel), 12);
                    DrawTriangle(gr, Color.Yellow, Color.Yellow, new Point(barLeft + barWidth, alarmHighLevel), 12);




                    if (!String.IsNullOrEmpty(Title))
                    {
                        SizeF titleStrSize = gr.MeasureString(Title, TitleFont);
                        // The title band starts 2 px in and is 10 px shorter than the top band;
                        // the title is centered horizontally at y 3.
                        gr.FillRectangle(titleBackBrush, 2, 2, Width - 4, topPartHeight - 10);
                        gr.DrawString(Title, TitleFont, titleBrush, (Width - titleStrSize.Width) / 2, 3);
                    }

                    SizeF valueStrSize = gr.MeasureString(LinkedChannel.ValueStr, ValueFont);
                    SizeF unitStrSize = gr.MeasureString(LinkedChannel.Unit, fontUnit);
                    // The value text sits 8 px and the unit 29 px below the top of the bottom
                    // band, and both are centered horizontally.
                    gr.FillRectangle(valueBackBrush, 2, Height - bottomPartHeight + 10, Width - 4, Height - 4);
                    gr.DrawString(LinkedChannel.ValueStr, ValueFont, foreBrush, (Width - valueStrSize.Width) / 2, this.Height - bottomPartHeight + 8);
                    gr.DrawString(LinkedChannel.Unit, fontUnit, foreBrush, (Width - unitStrSize.Width) / 2, this.Height - bottomPartHeight + 29);

                    // The wider border pen is drawn last, over the whole client rectangle, so it
                    // frames everything drawn before it.
                    gr.DrawRectangle(borderPen, ClientRectangle);
                    graphics.DrawImage(bitmap, 0, 0);
                }
            }
        }

        /// <summary>
        /// Draws MajorTicks + 1 labelled major ticks from top down to top + barHeight, followed by
        /// MinorTicks minor ticks after every major tick except the last. Integer division means
        /// MajorTicks of zero, or MinorTicks of zero, throws DivideByZeroException.
        /// </summary>
        private void PaintTics(Graphics gr, int barHeight, int left, int top)
        {
            using (Pen pen = new Pen(this.TickColor))
            using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
            {
                // A bar height of 164 with five major ticks gives 32 px steps, and 32 / 5 gives 6
                // px minor steps.
                int mainTickSize = barHeight / this.MajorTicks;
                int additionalTickSize = mainTickSize / this.MinorTicks;

                for (var i = 0; i <= this.MajorTicks; i++)
                {
                    // The last tick is pinned to the bar bottom so integer truncation leaves no
                    // gap: with 32 px steps the ticks fall at 0, 32, 64, 96, 128 and 164 rather
                    // than 160.
                    var tickPosY = (i == this.MajorTicks) ? top + barHeight : top + (i) * mainTickSize;
                    gr.DrawLine(pen, left - 10, tickPosY, left + 2, tickPosY);

                    decimal realRange = (LinkedChannel.Maximum - LinkedChannel.Minimum) ;
                    decimal realTickSize = (realRange / MajorTicks );

                    // Labels descend from Maximum at the top tick to Minimum at the bottom: with
                    // range 0–100 and five major ticks, i = 0 gives 100 and i = 5 gives 0.
                    // DecimalPoint sets the number of digits, so 1 formats as "f1".
                    String tickLabel = (LinkedChannel.Minimum + ((MajorTicks - i) * realTickSize)).ToString("f" + DecimalPoint);
                    SizeF tickTextSize = gr.MeasureString(tickLabel, font);
                    // The label ends where the tick line starts, 10 px left of the bar, and is
                    // raised 6 px to sit roughly centered on the tick.
                    gr.DrawString(tickLabel, font, new SolidBrush(TickColor), left - 10 - tickTextSize.Width, tickPosY - 6);


                    if (i == this.MajorTicks)
                        break;
                    for (var j = 0; j < this.MinorTicks; j++)
                    {
                        // Minor ticks start at the major tick itself (j = 0) and reach only 5 px
                        // left of the bar instead of 10.
                        var additionalTickPos = tickPosY + j * additionalTickSize;
                        gr.DrawLine(pen, left - 5, additionalTickPos, left + 2, additionalTickPos);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a triangle whose tip is leftPoint and whose base is size pixels to the right and
        /// size pixels tall. Size 12 at (85, 98) gives (85, 98), (97, 92) and (97, 104).
        /// </summary>
        private void DrawTriangle(Graphics gr, Color fillColor, Color borderColor, Point leftPoint, int size)
        {
            Point[] points = new Point[3];
            points[0] = new Point(leftPoint.X, leftPoint.Y);
            points[1] = new Point(leftPoint.X + size, leftPoint.Y - size / 2);
            points[2] = new Point(leftPoint.X + size, leftPoint.Y + size / 2);

            gr.FillPolygon(new SolidBrush(fillColor), points);
            gr.DrawPolygon(new Pen(borderColor, 2), points);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // All drawing is done by PaintBar.
            PaintBar(e.Graphics);
        }
    }
}
