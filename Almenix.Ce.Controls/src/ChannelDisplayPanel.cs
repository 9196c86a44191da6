/*
 * A Windows Forms panel that holds the display state of one measurement channel: title, unit,
 * value, range, alarm thresholds, fonts and colours. Nearly every setter stores its value and
 * calls InvokeEx with Invalidate only when the value really differs, so repeated assignments cause
 * no redraw. Two protected DrawIntoRegion overloads place text or an image inside a rectangle
 * using a nine-way ItemAlignment with a 2-pixel margin. OnMouseDown and OnMouseUp share a
 * timestamp field so that a left press held longer than one second raises MouseLongPressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using Almenix.Opr.Resources;

namespace Almenix.Ce.Controls
{
    public class ChannelDisplayPanel : Panel
    {
        /// <summary>
        /// Number of fractional digits; it divides the raw alarm thresholds by a power of ten and
        /// builds the "N" format used by MinimumStr and MaximumStr.
        /// </summary>
        private decimal _decimalPoint = 0;
        private decimal _higherAlarm = 75;
        private decimal _lowerAlarm = 25;
        private Font _alarmFont = new Font("Tahoma", 16f, FontStyle.Bold);
        private Font _titleFont = new Font("Tahoma", 12f, FontStyle.Bold);
        private Font _unitFont = new Font("Tahoma", 10f, FontStyle.Bold);
        private Font _valueFont = new Font("Tahoma", 14f, FontStyle.Bold);
        private Color _titleColor = Color.Black;
        private Color _valueForeColor = Color.Black;
        private Color _totalizerForeColor = Color.Black;
        private bool _alarm1Enabled;
        private bool _alarm2Enabled;
        private bool _isAlarmActive = false;
        private Padding _borderStatus;
        private decimal _minimum = 0;
        private decimal _maximum = 100;
        /// <summary>
        /// Starts at decimal.MinValue; firstUpdate makes the first Value assignment repaint even if
        /// it equals this starting value.
        /// </summary>
        private decimal _value = decimal.MinValue;
        private Color _borderColor = Color.Black;
        private float _borderSize = 1f;
        private string _channelName = "Test-01";
        private string _channelUnit = "°C";
        /// <summary>
        /// Channel status seen at the last repainting Value assignment; Value compares against it
        /// to repaint when only the status changed.
        /// </summary>
        private ChannelStatus _lastStatus;
        private bool firstUpdate = true;

        public bool IsAlarmActive
        {
            get { return _isAlarmActive; }
            set
            {
                if (_isAlarmActive != value)
                {
                    _isAlarmActive = value;
                    // Invalidate runs only on a real change, so setting the same flag repeatedly
                    // causes no redraw.
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }

        public Padding BorderStatus
        {
            get { return _borderStatus; }
            set
            {
                if (_borderStatus != value)
                {
                    _borderStatus = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        /// <summary>
        /// Private backing property for LinkedChannel; the public setter neither compares nor
        /// invalidates, so assigning a channel does not repaint by itself.
        /// </summary>
        private Channel _linkedChannel
        {
            get;
            set;
        }

        public Channel LinkedChannel
        {
            get
            {
                return _linkedChannel;
            }
            set
            {
                _linkedChannel = value;
            }
        }

        public decimal Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                if (_minimum != value)
                {
                    _minimum = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public decimal Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                if (_maximum != value)
                {
                    _maximum = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public decimal Value
        {
            get
            {
                return _value;
            }
            set
            {
                // && binds tighter than ||, so this repaints on the first call, on a new value, or
                // when a linked channel's status differs from _lastStatus even though the value is
                // unchanged.
                if (firstUpdate || _value != value || LinkedChannel != null && _lastStatus != LinkedChannel.ChannelStatus)
                {
                    firstUpdate = false;
                    // The status is recorded on every accepted update, so an unchanged value with
                    // an unchanged status is skipped next time.
                    if (LinkedChannel != null) _lastStatus = LinkedChannel.ChannelStatus;
                    _value = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public float BorderSize
        {
            get
            {
                return _borderSize;
            }
            set
            {
                // Float comparison uses a 0.01 tolerance: going from 1.0 to 1.005 is ignored and
                // keeps the old size, while going to 1.02 is stored and repaints.
                if (Math.Abs(_borderSize - value) > 0.01f)
                {
                    _borderSize = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public string Title
        {
            get
            {
                return _channelName;
            }
            set
            {
                // Static string.Equals is an ordinal, case-sensitive comparison that accepts null
                // on either side, so clearing the title to null still counts as a change.
                if (!string.Equals(_channelName, value))
                {
                    _channelName = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public string ChannelUnit
        {
            get
            {
                return _channelUnit;
            }
            set
            {
                if (!string.Equals(_channelUnit, value))
                {
                    _channelUnit = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Font ValueFont
        {
            get
            {
                return _valueFont;
            }
            set
            {
                // A null font is ignored and the previous font stays in use, so drawing code never
                // receives a null from this property.
                if (value != null)
                {
                    _valueFont = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Font TitleFont
        {
            get
            {
                return _titleFont;
            }
            set
            {
                if (value != null)
                {
                    _titleFont = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Font UnitFont
        {
            get
            {
                return _unitFont;
            }
            set
            {
                if (value != null)
                {
                    _unitFont = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public Color TitleColor
        {
            get
            {
                return _titleColor;
            }
            set
            {
                if (_titleColor != value)
                {
                    _titleColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public Color ValueForeColor
        {
            get
            {
                return _valueForeColor;
            }
            set
            {
                if (_valueForeColor != value)
                {
                    _valueForeColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public Color TotalizerForeColor
        {
            get
            {
                return _totalizerForeColor;
            }
            set
            {
                if (_totalizerForeColor != value)
                {
                    _totalizerForeColor = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public Font AlarmFont
        {
            get
            {
                return _alarmFont;
            }
            set
            {
                if (_alarmFont != null)
                {
                    _alarmFont = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public decimal LowerAlarm
        {
            get
            {
                return _lowerAlarm;
            }
            set
            {
                if (_lowerAlarm != value)
                {
                    _lowerAlarm = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public decimal HigherAlarm
        {
            get
            {
                return _higherAlarm;
            }
            set
            {
                if (_higherAlarm != value)
                {
                    _higherAlarm = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public decimal DecimalPoint
        {
            get
            {
                return _decimalPoint;
            }
            set
            {
                // Values above 3 are only reported to debug output; they are still stored and used
                // for scaling and formatting.
                if (value > 3) System.Diagnostics.Debug.WriteLine("Geçersiz DP");
                if (_decimalPoint != value)
                {
                    _decimalPoint = value;
                    this.InvokeEx(x => x.Invalidate());
                }
            }
        }

        public decimal HigherAlarmAdjusted
        {
            get
            {
                // The raw threshold is scaled down by 10^DecimalPoint: HigherAlarm 750 with
                // DecimalPoint 1 gives 75.0; with the defaults (75, 0) it stays 75.
                return HigherAlarm / (decimal)Math.Pow(10, (double)DecimalPoint);
            }
        }

        public decimal LowerAlarmAdjusted
        {
            get
            {
                return LowerAlarm / (decimal)Math.Pow(10, (double)DecimalPoint);
            }
        }

        public string MinimumStr
        {
            get
            {
                // Reads the linked channel's range, not this panel's Minimum, so LinkedChannel
                // must be set or this throws NullReferenceException; with DecimalPoint 2 the
                // format is "N2", giving group separators and two decimals in the current culture.
                return LinkedChannel.Minimum.ToString("N" + DecimalPoint);
            }
        }

        public string MaximumStr
        {
            get
            {
                // Same rule as MinimumStr: needs LinkedChannel and formats the channel's own
                // Maximum with DecimalPoint fractional digits.
                return LinkedChannel.Maximum.ToString("N" + DecimalPoint);
            }
        }

        public bool Alarm1Enabled
        {
            get
            {
                return _alarm1Enabled;
            }
            set
            {
                if (_alarm1Enabled != value)
                {
                    _alarm1Enabled = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        public bool Alarm2Enabled
        {
            get
            {
                return _alarm2Enabled;
            }
            set
            {
                if (_alarm2Enabled != value)
                {
                    _alarm2Enabled = value;
                    this.InvokeEx(x => x.Invalidate());
                }

            }
        }

        /// <summary>
        /// Measures the text with the given font, works out its top-left position inside region
        /// from textAlign, optionally fills the whole region with the back colour, then draws the
        /// string.
        /// </summary>
        protected void DrawIntoRegion(Graphics gr, Rectangle region, bool fitTextToControl, ItemAlignment textAlign, Font defaultFont, Font textFont, Color textForeColor, Color textBackColor, bool fillBackground, string text)
        {
            SizeF textSize = gr.MeasureString(text, textFont);
            float x = 0f;
            float y = 0f;

            // Vertical placement: Top rows sit 2 pixels below region.Top, Middle rows are centred,
            // Bottom rows end 2 pixels above the bottom; a value matching no group leaves y at 0,
            // the panel's origin rather than the region's.
            if (textAlign == ItemAlignment.TopCenter || textAlign == ItemAlignment.TopLeft ||
                textAlign == ItemAlignment.TopRight)
            {
                y = region.Top + 2;
            }
            else if (textAlign == ItemAlignment.MiddleCenter || textAlign == ItemAlignment.MiddleLeft ||
                     textAlign == ItemAlignment.MiddleRight)
            {
                // Example: Top 10, Height 40, text height 16 gives y = 10 + (40 - 16) / 2 = 22.
                y = region.Top + (region.Height - textSize.Height) / 2f;
            }
            else if (textAlign == ItemAlignment.BottomCenter || textAlign == ItemAlignment.BottomLeft ||
                     textAlign == ItemAlignment.BottomRight)
            {
                y = region.Top + region.Height - textSize.Height - 2;
            }

            // Horizontal placement follows the same scheme with Left, Center and Right columns and
            // the same 2-pixel margin.
            if (textAlign == ItemAlignment.TopLeft || textAlign == ItemAlignment.MiddleLeft ||
                textAlign == ItemAlignment.BottomLeft)
            {
                x = region.Left + 2;
            }
            else if (textAlign == ItemAlignment.TopCenter || textAlign == ItemAlignment.MiddleCenter ||
                     textAlign == ItemAlignment.BottomCenter)
            {
                x = region.Left + (region.Width - textSize.Width) / 2f;
            }
            else if (textAlign == ItemAlignment.TopRight || textAlign == ItemAlignment.MiddleRight ||
                     textAlign == ItemAlignment.BottomRight)
            {
                x = region.Left + region.Width - textSize.Width - 2;
            }

            using (SolidBrush foreBrush = new SolidBrush(textForeColor))
            using (SolidBrush backBrush = new SolidBrush(textBackColor))
            {
                // The background is filled before the text is drawn, so the text ends up on top;
                // both brushes are disposed by the using blocks.
                if (fillBackground)
                {
                    gr.FillRectangle(backBrush, region.Left, region.Top, region.Width, region.Height);
                }
                gr.DrawString(text, textFont, foreBrush, x, y);
            }
        }

        /// <summary>
        /// Image counterpart of the text overload, using the bitmap's pixel Width and Height in
        /// integer arithmetic; an image larger than the region is placed partly outside it.
        /// </summary>
        protected void DrawIntoRegion(Graphics gr, Rectangle region, ItemAlignment imageAlign, Image image)
        {
            var x = 0;
            var y = 0;

            if (imageAlign == ItemAlignment.TopCenter || imageAlign == ItemAlignment.TopLeft ||
                imageAlign == ItemAlignment.TopRight)
            {
                y = region.Top + 2;
            }
            else if (imageAlign == ItemAlignment.MiddleCenter || imageAlign == ItemAlignment.MiddleLeft ||
                     imageAlign == ItemAlignment.MiddleRight)
            {
                // Integer division truncates: region Top 0, Height 101 and image height 50 give y
                // = 51 / 2 = 25.
                y = region.Top + (region.Height - image.Height) / 2;
            }
            else if (imageAlign == ItemAlignment.BottomCenter || imageAlign == ItemAlignment.BottomLeft ||
                     imageAlign == ItemAlignment.BottomRight)
            {
                y = region.Top + region.Height - image.Height - 2;
            }

            if (imageAlign == ItemAlignment.TopLeft || imageAlign == ItemAlignment.MiddleLeft ||
                imageAlign == ItemAlignment.BottomLeft)
            {
                x = region.Left + 2;
            }
            else if (imageAlign == ItemAlignment.TopCenter || imageAlign == ItemAlignment.MiddleCenter ||
                     imageAlign == ItemAlignment.BottomCenter)
            {
                x = region.Left + (region.Width - image.Width) / 2;
            }
            else if (imageAlign == ItemAlignment.TopRight || imageAlign == ItemAlignment.MiddleRight ||
                     imageAlign == ItemAlignment.BottomRight)
            {
                x = region.Left + region.Width - image.Width - 2;
            }

            gr.DrawImage(image, x, y);
        }

        /// <summary>
        /// DateTime.MaxValue means no press is being timed: Now minus MaxValue is a large negative
        /// span, so OnMouseUp cannot raise the long-press event.
        /// </summary>
        DateTime _mouseDownDateTime = DateTime.MaxValue;

        /// <summary>
        /// Drops any pending press timing, so the next mouse up will not count as a long press.
        /// </summary>
        public void ResetMouseDown()
        {
            _mouseDownDateTime = DateTime.MaxValue;
        }

        /// <summary>
        /// Raised from OnMouseUp when a left-button press lasted over one second.
        /// </summary>
        public event EventHandler MouseLongPressed;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts timing; other buttons leave the stored timestamp as
                // it was.
                _mouseDownDateTime = DateTime.Now;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Example: a left press at 10:00:00.000 released at 10:00:01.200 gives 1200 ms, which
            // is over 1000, so the event fires; a 900 ms press does not.
            if ((DateTime.Now - _mouseDownDateTime).TotalMilliseconds > 1000)
            {
                if (MouseLongPressed != null) MouseLongPressed(this, EventArgs.Empty);
            }
            base.OnMouseUp(e);
        }

    }
}
