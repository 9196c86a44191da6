/*
 * Draws one chart axis with GDI+: evenly spaced minor and major grid lines and ticks across
 * Region, optional value labels, and the axis line. Draw is the entry point. It does nothing until
 * Visible is true. It then calls DrawMinorGrid and DrawMajorGrid, draws the labels, and draws the
 * axis line last so that it lies over the grid. On a horizontal axis Region.Top is the baseline
 * and the plot area reaches Height pixels above it; Series maps and clips its points to that same
 * area. A vertical axis runs from Region.Top down to Region.Bottom.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Almenix.Ce.Controls
{   
    /// <summary>
    /// Minimum and Maximum are read here and also by Series, which multiplies them by
    /// OxRollingChart.ScaleFactor, so both must be in the same unit as the plotted data. On a
    /// horizontal axis that unit is OLE Automation dates, because its labels are always built with
    /// DateTime.FromOADate.
    /// </summary>
    public class Axis : IDrawable
    {
        internal bool _requiresRedraw;
        internal bool _visible;
        internal DrawableSettings _majGridSettings;
        internal DrawableSettings _minGridSettings;
        internal DrawableSettings _majTickSettings;
        internal DrawableSettings _minTickSettings;
        internal DrawableSettings _axLineSettings;
        internal TextSettings _labelSettings;
        /// <summary>
        /// Both counts are interval counts, not line counts: the loops run from index 0 through the
        /// count, so 5 major ticks draw 6 tick marks.
        /// </summary>
        internal int _majorTicks;
        internal int _minorTicks;

        /// <summary>
        /// Only a vertical axis reads this. A value of double prints numbers and DateTime prints
        /// dates; any other type, including the null the constructor leaves, draws no vertical
        /// labels.
        /// </summary>
        internal Type _dataType;
        internal double _minimum;
        internal double _maximum;

        /// <summary>
        /// For a horizontal axis only Left, Width and Top position the drawing, and the grid
        /// extends Height pixels upward from Top. For a vertical axis, ticks and grid run downward
        /// from Top over Height pixels.
        /// </summary>
        internal Rectangle _region;
        internal bool _vertical;

        /// <summary>
        /// Only chooses between the two horizontal label formulas; it is not read for vertical
        /// axes.
        /// </summary>
        internal bool _leftToRight;

        /// <summary>
        /// Visible, LeftToRight and DataType keep their defaults of false, false and null, so a new
        /// axis draws nothing until Visible is set. Labels also stay hidden until
        /// LabelSettings.Visible is set.
        /// </summary>
        public Axis()
        {               
            this.MajorTicks = 5;
            this.MinorTicks = 25;
            this.Vertical = false;
            
            this.MajorGridSettings = new DrawableSettings { Enabled = true, LineColor = Color.Snow, LineStrength = 5};
            this.MinorGridSettings = new DrawableSettings { Enabled = true, LineColor = Color.Blue, LineStrength = 1 };
            this.MajorTickSettings = new DrawableSettings { Enabled = true, LineColor = Color.Green, LineStrength = 1, Offset = 4 };
            this.MinorTickSettings = new DrawableSettings { Enabled = true, LineColor = Color.Brown, LineStrength = 1, Offset = 4 };
            this.LabelSettings = new TextSettings { Font = new Font("Arial", 7.5f, FontStyle.Regular), Visible=false};
            this.AxisLineSettings = new DrawableSettings { Enabled = true, LineColor = Color.Gray, LineStrength = 2 };
        }

        public bool RequiresRedraw
        {
            get { return this._requiresRedraw; }
            set { this._requiresRedraw = value; }
        }

        public bool Visible
        {
            get { return this._visible; }
            set { this._visible = value; }
        }

        public DrawableSettings MajorGridSettings
        {
            get { return this._majGridSettings; }
            set { this._majGridSettings = value; }
        }

        public DrawableSettings MinorGridSettings
        {
            get { return this._minGridSettings; }
            set { this._minGridSettings = value; }
        }

        public DrawableSettings MajorTickSettings
        {
            get { return this._majTickSettings; }
            set { this._majTickSettings = value; }
        }

        public DrawableSettings MinorTickSettings
        {
            get { return this._minTickSettings; }
            set { this._minTickSettings = value; }
        }

        public DrawableSettings AxisLineSettings
        {
            get { return this._axLineSettings; }
            set { this._axLineSettings = value; }
        }

        public TextSettings LabelSettings
        {
            get { return this._labelSettings; }
            set { this._labelSettings = value; }
        }

        public int MajorTicks
        {
            get { return this._majorTicks; }
            set { this._majorTicks = value; }
        }

        public int MinorTicks
        {
            get { return this._minorTicks; }
            set { this._minorTicks = value; }
        }

        public Type DataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        public double Minimum
        {
            get { return this._minimum; }
            internal set { this._minimum = value; }
        }

        public double Maximum
        {
            get { return this._maximum; }
            internal set { this._maximum = value; }
        }

        public Rectangle Region
        {
            get { return this._region; }
            set { this._region = value; }
        }
        /// <summary>
        /// Defines wether the Axis will be a horizontal axis or a vertical one.
        /// </summary>
        public bool Vertical
        {
            get { return this._vertical; }
            set { this._vertical = value; }
        }

        public bool LeftToRight
        {
            get { return this._leftToRight; }
            set { this._leftToRight = value; }
        }

        private void DrawMinorGrid(Graphics gr)
        {
            // Skips all work when neither grid lines nor ticks would be drawn; otherwise the loop
            // runs and each kind is checked on its own.
            if (!this.MinorGridSettings.Enabled && !this.MinorTickSettings.Enabled)
            {
                return;
            }
            // Both operands are ints, so the pixel step is truncated before it becomes a float.
            // For example, width 510 with 25 minor ticks gives 20, not 20.4, so the last tick
            // lands 10 pixels short of the region edge. A count of zero throws
            // DivideByZeroException.
            float tickPos = (this.Vertical ? this.Region.Height : this.Region.Width) / this.MinorTicks;

            // create pen
            using (Pen gridPen = new Pen(this.MinorGridSettings.LineColor, this.MinorGridSettings.LineStrength))
            // Create pen.
            using (Pen tickPen = new Pen(this.MinorTickSettings.LineColor, this.MinorTickSettings.LineStrength))
            {
                // Draw grid seperators
                for (int i = 0; i <= this.MinorTicks; i++)
                {
                    if (!this.Vertical)
                    {
                        if (this.MinorGridSettings.Enabled)
                        {
                            // The first and last indices are skipped for grid lines because they
                            // sit on the region edges. Each line runs from the top of the plot
                            // area down to Offset pixels past the axis.
                            if (i > 0 && i < this.MinorTicks)
                                gr.DrawLine(gridPen, (int)(this.Region.Left + i * tickPos), this.Region.Top - this.Region.Height, (int)(this.Region.Left + i * tickPos), this.Region.Top + this.MinorTickSettings.Offset);
                        }

                        if (this.MinorTickSettings.Enabled)
                        {
                            // Ticks are drawn at every index, including both ends, centred on the
                            // baseline and reaching Offset pixels to either side.
                            gr.DrawLine(tickPen, (int)(this.Region.Left + i * tickPos), this.Region.Top - this.MinorTickSettings.Offset, (int)(this.Region.Left + i * tickPos), this.Region.Top + this.MinorTickSettings.Offset);
                        }
                    }
                    else
                    {
                        if (this.MinorGridSettings.Enabled)
                        {
                            // A vertical grid line starts Offset pixels left of the axis and runs
                            // across the full region width.
                            if (i > 0 && i < this.MinorTicks)
                                gr.DrawLine(gridPen, this.Region.Left - this.MinorTickSettings.Offset, (int)(this.Region.Top + i * tickPos), this.Region.Left + this.Region.Width, (int)(this.Region.Top + i * tickPos));
                        }

                        if (this.MinorTickSettings.Enabled)
                        {
                            gr.DrawLine(tickPen, this.Region.Left - this.MinorTickSettings.Offset, (int)(this.Region.Top + i * tickPos), this.Region.Left + this.MinorTickSettings.Offset, (int)(this.Region.Top + i * tickPos));
                        }
                    }
                }
            }
        }

        private void DrawMajorGrid(Graphics gr)
        {
            // Uses the same truncating int division as the minor grid, so major and minor ticks
            // line up only when the width divides evenly by both counts.
            float tickPos = (this.Vertical ? this.Region.Height : this.Region.Width) / this.MajorTicks;
            // create pen
            using (Pen gridPen = new Pen(this.MajorGridSettings.LineColor, this.MajorGridSettings.LineStrength))
            {
                // Draw grid seperators
                for (int i = 0; i <= this.MajorTicks; i++)
                {
                    if (!this.Vertical)
                    {
                        if (this.MajorGridSettings.Enabled)
                        {
                            if (i > 0 && i < this.MajorTicks)
                                gr.DrawLine(gridPen, (int)(this.Region.Left + i * tickPos), this.Region.Top - this.Region.Height, (int)(this.Region.Left + i * tickPos), this.Region.Top + this.MajorTickSettings.Offset);
                        }

                        if (this.MajorTickSettings.Enabled)
                            gr.DrawLine(gridPen, (int)(this.Region.Left + i * tickPos), this.Region.Top - this.MajorTickSettings.Offset, (int)(this.Region.Left + i * tickPos), this.Region.Top + this.MajorTickSettings.Offset);
                    }
                    else
                    {
                        if (this.MajorGridSettings.Enabled)
                        {
                            if (i > 0 && i < this.MajorTicks)
                                gr.DrawLine(gridPen, this.Region.Left - this.MajorTickSettings.Offset, (int)(this.Region.Top + i * tickPos), this.Region.Left + this.Region.Width, (int)(this.Region.Top + i * tickPos));
                        }

                        if (this.MajorTickSettings.Enabled)
                            gr.DrawLine(gridPen, this.Region.Left - this.MajorTickSettings.Offset, (int)(this.Region.Top + i * tickPos), this.Region.Left + this.MajorTickSettings.Offset, (int)(this.Region.Top + i * tickPos));
                    }
                }
            }
        }

        public void Draw(Graphics gr)
        {
            if (!this.Visible)
            {
                return;
            }

            // tickPos is the step in pixels between major ticks, while tickSize and majorTickDelta
            // below are the same step in data units.
            float tickPos = (this.Vertical ? this.Region.Height : this.Region.Width) / this.MajorTicks;

            double start = this.Minimum;
            double end = this.Maximum;
            float tickSize = (float)((Maximum - Minimum) / MajorTicks * 1.0);
            // Diapasonas
            double range = this.Maximum - this.Minimum;
            // For example, Minimum 45000 and Maximum 45001 as OLE dates with 5 major ticks give a
            // delta of 0.2 days, so labels are 4.8 hours apart.
            double majorTickDelta = range / this.MajorTicks;

            // create pen
            using (Pen axisPen = new Pen(this.AxisLineSettings.LineColor, this.AxisLineSettings.LineStrength))
            // create string drawing font.
            using (Font drawFont = new Font("Arial", 7.5f, FontStyle.Regular))
            using (SolidBrush valueBrush = new SolidBrush(this.LabelSettings.Color))
            {

                // draw grid.
                this.DrawMinorGrid(gr);
                // Grid lines are drawn before labels and the axis line, so those are painted over
                // the grid rather than hidden by it.
                this.DrawMajorGrid(gr);

                // add numbering to the coordinate system
                for (int i = 0; i <= this.MajorTicks; i++)
                {
                    // Visibility is checked inside the loop, so the loop still runs through every
                    // index when labels are hidden but draws nothing.
                    if (!this.LabelSettings.Visible)
                    {
                        continue;
                    }

                    if (!this.Vertical)
                    {
                        if (LeftToRight)
                        {
                            // Counts up from Minimum, so the first label shows Minimum and the
                            // last shows Maximum, as Series plots them.
                            DateTime date = DateTime.FromOADate(start + i * majorTickDelta);
                            string label = date.ToString("dd.MM.yy\r\nHH:mm:ss");
                            // The x position is shifted 20 pixels left so the two-line date
                            // roughly centres on its tick. Offset1 places the label below the
                            // baseline.
                            gr.DrawString(label, drawFont, valueBrush, (int)(this.Region.Left + i * tickPos) - 20, this.Region.Top + this.LabelSettings.Offset1);
                        }
                        else
                        {
                            // Counts back from Maximum: i equal to MajorTicks gives Maximum, and i
                            // equal to 0 gives Maximum minus the whole range, which is Minimum.
                            DateTime date = DateTime.FromOADate(end - (this.MajorTicks - i) * majorTickDelta);
                            string label = date.ToString("dd.MM.yy\r\nHH:mm:ss");
                            gr.DrawString(label, drawFont, valueBrush, (int)(this.Region.Left + i * tickPos) - 20, this.Region.Top + this.LabelSettings.Offset1);
                        }
                    }
                    else
                    {
                        if (this.DataType == typeof(double))
                        {
                            // The top label shows Maximum and the bottom one Minimum.
                            double value = start + (this.MajorTicks - i) * tickSize;
                            // The rounding precision comes from the value's order of magnitude.
                            // For example, 1234.5 gives floor(log10) of 3 and is rounded to 3
                            // decimals, while 0.0456 gives -2 and is rounded to 2 decimals,
                            // printing 0.05.
                            int decimals = (int)Math.Abs(System.Math.Floor(System.Math.Log10(System.Math.Abs(value))));
                            // Values of magnitude 0.001 or less are printed unrounded, so the
                            // decimals worked out from their logarithm, which is not finite for
                            // zero, are never used.
                            if (System.Math.Abs(value) > 0.001)
                            {
                                value = System.Math.Round(value, decimals);
                            }
                            // Invariant culture always prints a dot as the decimal separator. The
                            // label is raised by the tick offset so that it sits beside its tick.
                            gr.DrawString(value.ToString(CultureInfo.InvariantCulture), drawFont, valueBrush, this.Region.Left + this.LabelSettings.Offset1, this.Region.Top + i * tickPos - this.MajorTickSettings.Offset);
                        }
                        else if (this.DataType == typeof(DateTime))
                        {
                            // Uses the same top-down order as numeric labels: index 0 at
                            // Region.Top shows Maximum, and the last index shows Minimum.
                            string label = DateTime.FromOADate(start + (this.MajorTicks - i) * tickSize).ToString("dd.MM.yy\r\nHH:mm:ss");
                            gr.DrawString(label, drawFont, valueBrush, this.Region.Left + this.LabelSettings.Offset1, this.Region.Top + i * tickPos - this.MajorTickSettings.Offset);
                        }
                    }
                }

                // Drawn last, after the grids and labels.
                if (this.AxisLineSettings.Enabled)
                {
                    if (!this.Vertical)
                    {
                        gr.DrawLine(axisPen, this.Region.Left, this.Region.Top, this.Region.Right, this.Region.Top);
                    }
                    else
                    {
                        gr.DrawLine(axisPen, this.Region.Left, this.Region.Top, this.Region.Left, this.Region.Bottom);
                    }
                }
            }
        }
    }
}
