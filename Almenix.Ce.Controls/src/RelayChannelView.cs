/*
 * Paints a channel tile: a title band, the channel's value text, and below that either the alarm's
 * set and delay values or the time left until a scheduled alarm, depending on the alarm trigger
 * type. Everything is drawn first into an off-screen bitmap the size of the control, which is then
 * copied onto the screen in one DrawImage. Background erasing is switched off because that bitmap
 * supplies the whole picture. Each colour has a normal and an alarm form, chosen on every paint by
 * IsAlarmActive. Most setters repaint only when the value really changes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{
    public class RelayChannelView : ChannelDisplayPanel, IAlarmable
    {
        bool _fitTextToControl = false;
        private ItemAlignment _textAlignment = ItemAlignment.MiddleCenter;
        private ItemAlignment _titleAlignment = ItemAlignment.MiddleLeft;
        private Color _valueBackColor = Color.Black;
        private Color _titleBackColor = Color.Black;
        /// <summary>
        /// The fields are percentages of the control's size, not pixels: Left and Width of its
        /// width, Top and Height of its height. On a 200x100 control the defaults give a value box
        /// of (80, 20, 80, 50).
        /// </summary>
        private Rectangle _valueOffsetsPercentage = new Rectangle(40, 20, 40, 50);

        private Color _setValueColor = Color.Orange;
        private Color _delayValueColor = Color.Orange;
        private Color _alarmValueBackColor = Color.Red;
        private Color _alarmValueForeColor = Color.Black;
        private Color _alarmValueTitleBackColor = Color.Red;
        private Color _alarmValueTitleForeColor = Color.Black;

        private decimal _alarmSetValue;
        private decimal _alarmDelayValue;
        private string _constantValueToShow;
        /// <summary>
        /// Flipped on every paint while a scheduled alarm is overdue, so the warning icon shows on
        /// alternate paints.
        /// </summary>
        private bool blinkOn = false;

        public bool FitTextToControl
        {
            get { return _fitTextToControl; }
            // This setter and the two alignment setters repaint even when the value is unchanged;
            // the setters further down compare first.
            set { _fitTextToControl = value; Invalidate(); } 
        }

        public ItemAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; Invalidate(); }
        }

        public ItemAlignment TitleAlignment
        {
            get { return _titleAlignment; }
            set { _titleAlignment = value; Invalidate(); }

        }

        public Color ValueBackColor
        {
            get { return _valueBackColor; }
            set
            {
                if (_valueBackColor != value)
                {
                    _valueBackColor = value;
                    // Unlike its sibling setters, this one repaints through the InvokeEx extension
                    // rather than calling Invalidate directly.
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
                    Invalidate();
                }
            }
        }

        public decimal AlarmSetValue 
        {
            get { return _alarmSetValue; }
            set
            {
                if (_alarmSetValue != value)
                {
                    _alarmSetValue = value;
                    Invalidate();
                }
            }
        }

        public decimal AlarmDelayValue 
        {
            get { return _alarmDelayValue; }
            set
            {
                if (_alarmDelayValue != value)
                {
                    _alarmDelayValue = value;
                    Invalidate();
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

        public Color SetValueColor
        {
            get { return _setValueColor; }
            set
            {
                if (_setValueColor != value)
                {
                    _setValueColor = value;
                    Invalidate();
                }
            }
        }

        public Color DelayValueColor
        {
            get { return _delayValueColor; }
            set
            {
                if (_delayValueColor != value)
                {
                    _delayValueColor = value;
                    Invalidate();
                }
            }
        }

        public Color AlarmValueBackColor
        {
            get { return _alarmValueBackColor; }
            set
            {
                if (_alarmValueBackColor != value)
                {
                    _alarmValueBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color AlarmValueForeColor
        {
            get { return _alarmValueForeColor; }
            set
            {
                if (_alarmValueForeColor != value)
                {
                    _alarmValueForeColor = value;
                    Invalidate();
                }
            }
        }

        public Color AlarmValueTitleBackColor
        {
            get { return _alarmValueTitleBackColor; }
            set
            {
                if (_alarmValueTitleBackColor != value)
                {
                    _alarmValueTitleBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color AlarmValueTitleForeColor
        {
            get { return _alarmValueTitleForeColor; }
            set
            {
                if (_alarmValueTitleForeColor != value)
                {
                    _alarmValueTitleForeColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// When this is non-empty, the value box shows it in place of the linked channel's
        /// ValueStr.
        /// </summary>
        public string ConstantValueToShow
        {
            get { return _constantValueToShow; }
            set
            {
                if (_constantValueToShow != value)
                {
                    _constantValueToShow = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Left empty so no background is erased; PaintChannelView copies a bitmap of full control
        /// size on top.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// More than one day adds an unpadded day count before the clock part, e.g. 1 day 2:03:04
        /// gives "1g-02:03:04"; otherwise only hours, minutes and seconds are formatted. Callers
        /// pass a span that is not negative.
        /// </summary>
        private string GetAlarmStr(TimeSpan span)
        {
            if (span.TotalDays > 1)
                return $"{span.Days:D}g-{span.Hours:D2}:{span.Minutes:D2}:{span.Seconds:D2}";
            
            return $"{span.Hours:D2}:{span.Minutes:D2}:{span.Seconds:D2}";
        }
        private void PaintChannelView(Graphics graphics)
        {
            using (Pen borderPen = new Pen(BorderColor, BorderSize))
            {
                // Drawing into this bitmap and copying it once at the end avoids showing a
                // half-drawn tile.
                using (Bitmap buffer = new Bitmap(Width, Height))
                {
                    using Graphics gr = Graphics.FromImage(buffer);

                    gr.Clear(IsAlarmActive ? AlarmValueBackColor : ValueBackColor);

                    int offsetXBase = 0;
                    int offsetYBase = 0;

                    // The title band is as tall as the value box's top offset, so the value box
                    // starts right under it; at height 100 with Top 20 both are 20.
                    var titleHeight = Height * ValueOffsetsPercentage.Top / 100;

                    DrawIntoRegion(gr, new Rectangle(offsetXBase, offsetYBase,
                    Width, titleHeight), false, TitleAlignment, TitleFont, TitleFont,
                    IsAlarmActive ? AlarmValueTitleForeColor : TitleColor,
                    IsAlarmActive ? AlarmValueTitleBackColor : TitleBackColor, true, Title);

                    var left = Width * ValueOffsetsPercentage.Left / 100;
                    var top = Height * ValueOffsetsPercentage.Top / 100;
                    var width = Width * ValueOffsetsPercentage.Width / 100;
                    var height = Height * ValueOffsetsPercentage.Height / 100;

                    // The value text is always right-aligned inside its box.
                    DrawIntoRegion(gr, new Rectangle(left, top, width, height), FitTextToControl,
                    ItemAlignment.MiddleRight, ValueFont, ValueFont,
                    IsAlarmActive ? AlarmValueForeColor : ValueForeColor,
                    IsAlarmActive ? AlarmValueBackColor : ValueBackColor, true,
                    String.IsNullOrEmpty(ConstantValueToShow) ? (LinkedChannel != null ? LinkedChannel.ValueStr : String.Empty) : ConstantValueToShow);

                    if ((LinkedChannel != null) && (LinkedChannel.ChannelSettings != null))
                    {
                        // The cast expects the linked channel's settings to be a
                        // ChannelSettingsForAlarmOutput; any other type makes it throw here,
                        // outside the try below.
                        if (((ChannelSettingsForAlarmOutput)LinkedChannel.ChannelSettings).Alarms.TriggerType == AlarmTriggerType.Value)
                        {
                            var setLeft = offsetXBase;
                            // With both base offsets at zero this is just titleHeight, so SET sits
                            // directly under the title band: on 200x100 its box is (0, 20, 50,
                            // 20).
                            var setTop = offsetYBase + titleHeight + offsetYBase;
                            var setWidth = Width / 4;
                            var setHeight = Height / 5;

                            DrawIntoRegion(gr, new Rectangle(setLeft, setTop, setWidth, setHeight), false,
                            ItemAlignment.MiddleLeft, UnitFont, UnitFont, SetValueColor,
                            IsAlarmActive ? AlarmValueBackColor : ValueBackColor, true, "SET: " + AlarmSetValue);

                            var delayLeft = offsetXBase;
                            // DLY takes the bottom fifth: on 200x100 its box is (0, 80, 50, 20).
                            var delayTop = Height * 4 / 5 - offsetYBase;
                            var delayWidth = Width / 4;
                            var delayHeight = Height / 5;

                            DrawIntoRegion(gr, new Rectangle(delayLeft, delayTop, delayWidth, delayHeight), false,
                            ItemAlignment.MiddleLeft, UnitFont, UnitFont, DelayValueColor,
                            IsAlarmActive ? AlarmValueBackColor : ValueBackColor, true,
                            "DLY: " + AlarmDelayValue);
                        }
                        else
                        {
                            try
                            {
                                // Picks the alarm whose schedule Start is latest; on a tie the
                                // later item in the list wins. An empty list or a null
                                // ScheduledAlarmSettings throws, the catch below handles it, and
                                // nothing is drawn for the countdown.
                                var latestAlarm = ((ChannelSettingsForAlarmOutput)LinkedChannel.ChannelSettings).Alarms.AlarmList.Aggregate((x, y) => (x.ScheduledAlarmSettings.Start > y.ScheduledAlarmSettings.Start) ? x : y);

                                if(latestAlarm != null)
                                {
                                    string strRemaining = string.Empty;
                                    
                                    if (latestAlarm.RemainingTimeToNextRun.HasValue)
                                    {
                                        // A negative remaining time is overdue; it is negated so
                                        // GetAlarmStr formats its size, and the branch at the icon
                                        // draw tells the two cases apart.
                                        if (latestAlarm.RemainingTimeToNextRun.Value.TotalSeconds >= 0)
                                        {
                                            strRemaining = GetAlarmStr(latestAlarm.RemainingTimeToNextRun.Value);
                                        }
                                        else
                                        {
                                            strRemaining = GetAlarmStr(latestAlarm.RemainingTimeToNextRun.Value.Negate());
                                        }
                                    }
                                   
                                    // With no remaining time at all the string stays empty and
                                    // neither countdown nor icon is drawn.
                                    if(!string.IsNullOrEmpty(strRemaining))
                                    {
                                        var setLeft = offsetXBase;
                                        var setTop = Height * 4 / 5 - offsetYBase;
                                        var setWidth = Width / 4;
                                        var setHeight = Height / 5;

                                        // The text starts 28 pixels in so it clears the 24x24 icon
                                        // drawn at the left of the same box.
                                        DrawIntoRegion(gr, new Rectangle(setLeft + 28, setTop, setWidth, setHeight), false,
                                        ItemAlignment.MiddleLeft, UnitFont, UnitFont, SetValueColor,
                                        IsAlarmActive ? AlarmValueBackColor : ValueBackColor, true, strRemaining);

                                        // A non-negative remaining time shows a steady icon.
                                        if (latestAlarm.RemainingTimeToNextRun.HasValue && (latestAlarm.RemainingTimeToNextRun.Value.TotalSeconds >= 0))
                                            DrawIntoRegion(gr, new Rectangle(setLeft, setTop, setWidth, setHeight), ItemAlignment.MiddleLeft, Properties.Resources.Alert_01_24x24);
                                        else
                                        {
                                            // When overdue, the second icon is drawn only when
                                            // blinkOn is true, so it blinks at whatever rate the
                                            // control gets repainted.
                                            blinkOn = !blinkOn;
                                            if(blinkOn)
                                                DrawIntoRegion(gr, new Rectangle(setLeft, setTop, setWidth, setHeight), ItemAlignment.MiddleLeft, Properties.Resources.Alert_02_24x24);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Paint errors in the countdown are only written to the debug
                                // output; the rest of the tile still gets drawn.
                                Debug.WriteLine("ScheduledAlarmSettings paint error");
                            }
                        }
                    }

                    DrawIntoRegion(gr, new Rectangle(0, 0, offsetXBase, titleHeight), false,
                    ItemAlignment.MiddleCenter, AlarmFont, AlarmFont, TitleBackColor,
                    TitleBackColor, true, String.Empty);

                    // Border lines go on last so they sit on top of every region.
                    PrintBorder(gr, BorderStatus, borderPen);

                    // The finished bitmap is copied at the origin in one step, covering the whole
                    // client area.
                    graphics.DrawImage(buffer, 0, 0);
                }
            }
        }


        /// <summary>
        /// Only a side whose value is exactly 1 gets a line; 0, 2 or any other value draws nothing
        /// there. Left and Top are never read.
        /// </summary>
        private void PrintBorder(Graphics gr, Padding borderStatus, Pen borderPen)
        {
            if (borderStatus == null)
                return;

            // The line sits two pixels above the bottom edge, e.g. y = 98 at height 100, so a
            // wider pen still stays inside the control.
            if (borderStatus.Bottom == 1)
                gr.DrawLine(borderPen, 0, ClientRectangle.Height - 2, ClientRectangle.Width,
                    ClientRectangle.Height - 2);

            if (borderStatus.Right == 1)
                gr.DrawLine(borderPen, ClientRectangle.Width - 2, 0, ClientRectangle.Width - 2,
                    ClientRectangle.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint runs first, so the tile is drawn on top of anything the Paint event
            // handlers drew.
            base.OnPaint(e);
            PaintChannelView(e.Graphics);
        }
    }
}
