/*
 * A panel that shows a channel's title, process value, SET1 value and unit, with areas sized as
 * percentages of the control. Each paint builds the whole view in an off-screen bitmap and then
 * copies it to the screen. When no channel is linked, as in the designer, PaintChannelView creates
 * a sample channel, fills its registers through TemporaryInitializeChannel and assigns it to
 * LinkedChannel, so later paints reuse it. Property setters store the new value and invalidate the
 * control to trigger a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Almenix.Opr.Instrumentation;
using Almenix.Opr.Instrumentation.Serializers;
using System.Collections.Generic;

namespace Almenix.Ce.Controls
{
    public class ModbusChannelView : ChannelDisplayPanel
    {
        private bool _fitTextToControl = false;
        private ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;
        private ItemAlignment _titleAlignment = ItemAlignment.MiddleLeft;


        private Color _valueBackColor = Color.Black;
        private Color _titleBackColor = Color.Black;
        /// <summary>
        /// These are four percentages, not pixels. By default the value area starts at 40% of the
        /// width and 20% of the height, and spans 40% of the width and 50% of the height.
        /// </summary>
        private Rectangle _valueOffsetsPercentage = new Rectangle(40, 20, 40, 50);

        public bool FitTextToControl
        {
            get => _fitTextToControl;
            set
            {
                _fitTextToControl = value;
                Invalidate();
            }
        }

        public ItemAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                Invalidate();
            }
        }

        public ItemAlignment TitleAlignment
        {
            get => _titleAlignment;
            set
            {
                _titleAlignment = value;
                Invalidate();
            }
        }

        public Color ValueBackColor
        {
            get => _valueBackColor;

            set
            {
                if (_valueBackColor != value)
                {
                    _valueBackColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color TitleBackColor
        {
            get => _titleBackColor;

            set
            {
                if (_titleBackColor != value)
                {
                    _titleBackColor = value;
                    Invalidate();
                }
            }
        }

        public Rectangle ValueOffsetsPercentage
        {
            get => _valueOffsetsPercentage;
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
        /// Skipped because PaintChannelView clears its full-size bitmap with ValueBackColor and
        /// copies it over the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //nothing to paint
        }

       
        /// <summary>
        /// Replaces the channel's registers with exactly two, keyed by address: 1 is PV with range
        /// 0..32767, and 11 is SET1 with range -32000..32000. Both take their decimal point from
        /// register 2. Any existing registers are cleared, and a null channel throws
        /// ArgumentNullException.
        /// </summary>
        public void TemporaryInitializeChannel(Channel channel)
        {
            if(channel == null)
                throw new ArgumentNullException("channel");

            if (channel.RegisterList != null)
                channel.RegisterList.Clear();
            else
                channel.RegisterList = new Dictionary<byte, Register>();

            channel.RegisterList.Add(1, new Register { Address = 1, Channel = channel, Name = "PV", Minimum = 0, Maximum = 32767, ApplicationLogicType = RegisterApplicationLogicType.PV, IsFixedDecimalPoint = false, DecimalPoint = 0, DecimalPointRegisterAddress = 2 });
            channel.RegisterList.Add(11, new Register { Address = 11, Channel = channel, Name = "SET1", Minimum = -32000, Maximum = 32000, ApplicationLogicType = RegisterApplicationLogicType.Set1, IsFixedDecimalPoint = false, DecimalPoint = 0, DecimalPointRegisterAddress = 2 });

            // Both registers get the same flags: input type, readable, writable, and marked for
            // update.
            foreach (var register in channel.RegisterList)
            {
                register.Value.ModbusChannelType = ModbusChannelType.Input;
                register.Value.CanRead = true;
                register.Value.CanWrite = true;
                register.Value.UpdateRequired = true;
            }
        }

        private void PaintChannelView(Graphics graphics)
        {
            using (Pen borderPen = new Pen(BorderColor, BorderSize))
            {
                using (var bmp = new Bitmap(Width, Height))
                {
                    using var gr = Graphics.FromImage(bmp);
                    gr.Clear(ValueBackColor);

                    //for the designer mode, create a temporary channel object
                    if (LinkedChannel == null)
                    {
                        // Assigning LinkedChannel keeps this sample channel, so this block only
                        // runs while no channel is linked.
                        LinkedChannel = new Channel
                        {
                            Name = "CH1",
                            ChannelSettings = new ChannelSettingsForModbusInput(),
                            Unit= "°C",
                            Alarm1State = true,
                            Alarm2State = false,
                            ChannelStatus = ChannelStatus.Good,
                            Description = "Test Channel",
                            AutoTuneActive = true,
                            RegisterList = new Dictionary<byte, Register>(),
                            ChannelType = ChannelType.Modbus_Input_NoPoU
                        };

                        this.TemporaryInitializeChannel(LinkedChannel);

                        // These indexers need the keys that TemporaryInitializeChannel adds.
                        // Called before it, they would throw KeyNotFoundException.
                        LinkedChannel.RegisterList[1].Value = 888;
                        LinkedChannel.RegisterList[11].Value = 99;

                    }

                    int titleOffsetLeft = 0;
                    // The title band runs from the top down to where the value area starts. With
                    // Height 100 and Top 20, it is 20 px tall.
                    int titleOffsetTop = (Height * ValueOffsetsPercentage.Top) / 100;
                    int titleX = titleOffsetLeft + 2; //leave a small space from top left most corner of control
                    int titleY = 0; //always from the top of the control
                    int titleW = Width;

                    // "(AT)" is appended to the title while auto-tune is active on the channel.
                    DrawIntoRegion(gr, new Rectangle(titleX, titleY, titleW, titleOffsetTop), false, TitleAlignment, TitleFont, TitleFont, TitleColor, TitleBackColor, true, Title + (LinkedChannel != null && LinkedChannel.AutoTuneActive ? "(AT)" : string.Empty));

                    //value part

                    int valueX = (Width * ValueOffsetsPercentage.Left) / 100;
                    int valueY = (Height * ValueOffsetsPercentage.Top) / 100;
                    int valueW = (Width * ValueOffsetsPercentage.Width) / 100;
                    // PV takes the upper half of the value area. The percentage is taken with
                    // integer division before halving. With Height 101 and 50%, 5050/100 = 50, and
                    // 50 * 0.5 gives 25 px.
                    int valueH = (int)((Height * ValueOffsetsPercentage.Height) / 100 * 0.5);

                    using Font pvFont = new Font(ValueFont.Name, ValueFont.Size * 0.7f, ValueFont.Style);
                    using Font set1Font = new Font(ValueFont.Name, ValueFont.Size * 0.5f, ValueFont.Style);

                    Rectangle pvRect = new Rectangle(valueX, valueY, valueW, valueH);
                    // PV is drawn at 0.7 of ValueFont's size, right-aligned. Whether it is fitted
                    // to its rectangle depends on FitTextToControl. "ERR" is shown only when no
                    // channel is linked.
                    DrawIntoRegion(gr, pvRect, this.FitTextToControl, ItemAlignment.MiddleRight, pvFont, pvFont, ValueForeColor, ValueBackColor, true, LinkedChannel == null ? "ERR" : LinkedChannel.ValueStr);

                    int set1X = valueX;
                    // SET1 starts right under PV, at valueY + valueH. With Height 100 that is 20 +
                    // 25 = 45, and its 25 px height ends at 70, the bottom of the value area. It
                    // is always fitted, at half the ValueFont size.
                    int set1Y = ((Height * ValueOffsetsPercentage.Top) / 100) + (int)((Height * ValueOffsetsPercentage.Height) / 100 * 0.5);
                    int set1W = valueW;
                    int set1H = (int)((Height * ValueOffsetsPercentage.Height) / 100 * 0.5);

                    Rectangle set1Rect = new Rectangle(set1X, set1Y, set1W, set1H);
                    DrawIntoRegion(gr, set1Rect, true, ItemAlignment.MiddleRight, set1Font, set1Font, TotalizerForeColor, ValueBackColor, true, LinkedChannel != null ? LinkedChannel.GetRegValueStr(RegisterNames.Set1) : string.Empty);

                    int unitW = (int)gr.MeasureString(ChannelUnit, UnitFont).Width;

                    // The unit is right-aligned 10 px from the right edge. Its rectangle takes the
                    // measured text width as its width.
                    int unitX = Width - unitW - 10;
                    int unitY = 3;
                    // The unit keeps a 3 px margin above and below inside the title band. With
                    // Height 100 the band is 20 px, so the unit spans y 3 to 17, 14 px tall.
                    int unitH = ((Height * ValueOffsetsPercentage.Top) / 100) - 6;
                    DrawIntoRegion(gr, new Rectangle(unitX, unitY, unitW, unitH), false, ItemAlignment.MiddleRight, UnitFont, UnitFont, TitleColor, TitleBackColor, true, ChannelUnit);

                    PrintBorder(gr, this.BorderStatus, borderPen);

                    // Copying the finished bitmap in one call means the partly drawn layers never
                    // appear on screen.
                    graphics.DrawImage(bmp, 0, 0); //this will decrease flickering
                }
            }
        }

        /// <summary>
        /// Only Bottom and Right of borderStatus are checked, and only the value 1 draws a line.
        /// Each line sits 2 px inside the client edge.
        /// </summary>
        private void PrintBorder(Graphics gr, Padding borderStatus, Pen borderPen)
        {
            if (borderStatus == null)
                return;

            if (borderStatus.Bottom == 1)
                gr.DrawLine(borderPen, 0, this.ClientRectangle.Height - 2, this.ClientRectangle.Width, this.ClientRectangle.Height - 2);

            if (borderStatus.Right == 1)
                gr.DrawLine(borderPen, this.ClientRectangle.Width - 2, 0, this.ClientRectangle.Width - 2, this.ClientRectangle.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so the whole appearance comes from PaintChannelView.
            PaintChannelView(e.Graphics);
        }
    }
}
