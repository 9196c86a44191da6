/*
 * Draws a live, time-based chart inside a WinForms panel: four axes placed around the ChartOffset
 * rectangle, with named series drawn on top. Callers register series by name and call
 * InitializeAxis to build the axes and set the value limits. On each paint, both time axes are
 * re-anchored so they end at the current clock time and start VisibleChartLength seconds earlier,
 * and both value axes are reset from MinY and MaxY. The frame is drawn into an offscreen bitmap
 * and copied to the screen in one step, and the default background painting is suppressed. A
 * non-empty ErrorMessage replaces the whole chart with centred text, and any exception raised
 * while drawing is written to debug output and swallowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// Owns the axes and the series dictionary, recomputes the visible time window on every paint
    /// and hands the drawing to each Axis and Series in a fixed order.
    /// </summary>
    public class OxRollingChart : Panel
    {
        #region Static - Data Types

        public static readonly double ScaleFactor = 1000000000.0;

        #endregion

        #region Series

        /// <summary>
        /// Gets the list of data series the chart contains.
        /// </summary>
        /// <value>The list of data series.</value>
        [Browsable(false)]
        public Dictionary<string, Series> Series
        {
            get
            {
                // Returns the live dictionary, keyed by series name, so changes made through it
                // take effect immediately and skip the duplicate-name check in AddSeries. Calling
                // Add on it with an existing name throws.
                return this._seriesList;
            }
        }

        #endregion

        #region Axis

        /// <summary>
        /// Gets the bottom horizontal axis that graphs time values.
        /// </summary>
        /// <value>The bottom horizontal axis.</value>
        [Browsable(false)]
        public Axis X1Axis
        {
            get
            {
                // InitializeAxis replaces this field with a new instance, so an Axis reference
                // obtained before that call no longer affects what is drawn.
                return this._x1Axis;
            }
        }

        /// <summary>
        /// Gets the top horizontal axis that graphs time values.
        /// </summary>
        /// <value>The top horizontal axis.</value>
        [Browsable(false)]
        public Axis X2Axis
        {
            get
            {
                return this._x2Axis;
            }
        }

        /// <summary>
        /// Gets the left vertical axis that graphs the series values.
        /// </summary>
        /// <value>The left vertical axis.</value>
        [Browsable(false)]
        public Axis Y1Axis
        {
            get
            {
                return this._y1Axis;
            }
        }

        /// <summary>
        /// Gets the right vertical axis that graphs the series values.
        /// </summary>
        /// <value>The right vertical axis.</value>
        [Browsable(false)]
        public Axis Y2Axis
        {
            get
            {
                return this._y2Axis;
            }
        }

        /// <summary>
        /// Gets or sets the minimum time for the chart.
        /// </summary>
        /// <value>The time minimum.</value>
        [Browsable(false)]
        public DateTime MinX { get; set; }

        /// <summary>
        /// Gets or sets the maximum time for the chart.
        /// </summary>
        /// <value>The time maximum.</value>
        [Browsable(false)]
        public DateTime MaxX { get; set; }

        /// <summary>
        /// Gets or sets the minimum value for the chart.
        /// </summary>
        /// <value>The value minimum.</value>
        [Browsable(false)]
        public double MinY { get; set; }

        /// <summary>
        /// Gets or sets the maximum value for the chart.
        /// </summary>
        /// <value>The value maximum.</value>
        [Browsable(false)]
        public double MaxY { get; set; }

        /// <summary>
        /// Gets or sets the visible chart length.
        /// </summary>
        /// <value>The length of the visible chart.</value>
        [Browsable(false)]
        public int VisibleChartLength { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets an error message.
        /// </summary>
        /// <value>The error message.</value>
        [Browsable(false)]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the color of the panel's background.
        /// </summary>
        /// <value>The color of the panel's background.</value>
        [Browsable(false)]
        public Color PanelBackground { get; set; }

        /// <summary>
        /// Gets or sets the color of the chart's background.
        /// </summary>
        /// <value>The color of the chart's background.</value>
        [Browsable(false)]
        public Color ChartBackground { get; set; }

        /// <summary>
        /// Gets or sets the offset of the chart.
        /// </summary>
        /// <value>The chart offset.</value>
        [Browsable(false)]
        public Rectangle ChartOffset
        {
            get
            {
                return this._chartOffset;
            }
            set
            {
                // Repaints only when the rectangle actually changes. The axes copy their regions
                // from ChartOffset only inside InitializeAxis, so a later change here moves the
                // chart background fill but leaves the axes where they were until InitializeAxis
                // runs again.
                if (this._chartOffset != value)
                {
                    this._chartOffset = value;
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Keyed by series name. Each series is drawn on every paint, in the dictionary's
        /// enumeration order.
        /// </summary>
        private readonly Dictionary<string, Series> _seriesList = new Dictionary<string, Series>();

        /// <summary>
        /// Bare axes that PaintChart still updates and draws until InitializeAxis replaces all four
        /// with configured instances.
        /// </summary>
        private Axis _x1Axis = new Axis();
        private Axis _y1Axis = new Axis();
        private Axis _x2Axis = new Axis();
        private Axis _y2Axis = new Axis();


        private Rectangle _chartOffset;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OxRollingChart"/> class.
        /// </summary>
        public OxRollingChart()
        {
            // Assigned through the property so the setter's change check and Invalidate run. With
            // these defaults the plot area spans x 50 to 530 and y 10 to 410, and the time window
            // is 60 seconds.
            this.ChartOffset = new Rectangle(50, 10, 480, 400);
            this.PanelBackground = Color.Gainsboro;
            this.ChartBackground = Color.LightGray;
            this.VisibleChartLength = 60;
        }

        #endregion

        #region Series and Axis Initializers

        /// <summary>
        /// Gets the series.
        /// </summary>
        /// <param name="seriesName">Name of the series.</param>
        /// <returns></returns>
        public Series GetSeries(string seriesName)
        {
            // Returns null rather than throwing for an unknown name. A null name still throws from
            // the dictionary lookup.
            if (!this._seriesList.ContainsKey(seriesName))
            {
                return null;
            }
            return this._seriesList[seriesName];
        }

        /// <summary>
        /// Initializes the axis.
        /// </summary>
        /// <param name="minX">The minimum X.</param>
        /// <param name="maxX">The maximum X.</param>
        /// <param name="minY">The minimum Y.</param>
        /// <param name="maxY">The maximum Y.</param>
        /// <param name="visibleChartLength">Length of the visible chart.</param>
        public void InitializeAxis(DateTime minX, DateTime maxX, double minY, double maxY, int visibleChartLength)
        {
            // MinY and MaxY are copied onto the value axes again on every paint. MinX and MaxX
            // only seed the time axes here, because PaintChart overwrites the time range from the
            // current clock each time.
            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
            this.VisibleChartLength = visibleChartLength;

            // Bottom time axis, with limits stored as OLE Automation dates (days as a double). Its
            // region starts at ChartOffset.Bottom, so with the default offset it is (50, 410, 480,
            // 400). Grid lines, ticks and labels are all enabled, and labels sit on the Plus side
            // at offset 10.
            this._x1Axis = new Axis
            {
                DataType = typeof(DateTime),
                Visible = true,
                LeftToRight = false,
                MinorTicks = 60,
                MajorTicks = 6,
                Minimum = minX.ToOADate(),
                Maximum = maxX.ToOADate(),
                Region = new Rectangle(this.ChartOffset.Left, this.ChartOffset.Bottom, this.ChartOffset.Width, this.ChartOffset.Height),
                Vertical = false,
                MajorGridSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MinorGridSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.WhiteSmoke,
                    LineStrength = 1
                },
                MajorTickSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 5
                },
                MinorTickSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.WhiteSmoke,
                    LineStrength = 1,
                    Offset = 3
                },
                LabelSettings = new TextSettings
                {
                    Color = Color.Black,
                    Font = new Font("Arial", 7.5F, FontStyle.Regular),
                    Visible = true,
                    Placement = PlacementMethod.Plus,
                    Offset1 = 10
                },
                AxisLineSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.Black,
                    LineStrength = 1
                },
                RequiresRedraw = true
            };
            // Left value axis, whose region equals the chart rectangle. It draws the major and
            // minor grid and ticks, and places labels on the Minus side at offset -40, toward the
            // left margin.
            this._y1Axis = new Axis
            {
                DataType = typeof(double),
                Visible = true,
                Vertical = true,
                MinorTicks = 50,
                MajorTicks = 10,
                Minimum = minY,
                Maximum = maxY,
                Region = new Rectangle(this.ChartOffset.Left, this.ChartOffset.Top, this.ChartOffset.Width, this.ChartOffset.Height),
                MajorGridSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MinorGridSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.WhiteSmoke,
                    LineStrength = 1
                },
                MajorTickSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 5
                },
                MinorTickSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.WhiteSmoke,
                    LineStrength = 1,
                    Offset = 3
                },
                LabelSettings = new TextSettings
                {
                    Color = Color.Black,
                    Font = new Font("Arial", 7.5F, FontStyle.Regular),
                    Visible = true,
                    Placement = PlacementMethod.Minus,
                    Offset1 = -40
                },
                AxisLineSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.Black,
                    LineStrength = 1
                },
                RequiresRedraw = true
            };
            // Top time axis, whose region height is ChartOffset.Top rather than the chart height,
            // so the default offset gives (50, 10, 480, 10). Grid, ticks and labels are disabled,
            // leaving only its axis line.
            this._x2Axis = new Axis
            {
                DataType = typeof(DateTime),
                Visible = true,
                LeftToRight = false,
                MinorTicks = 60,
                MajorTicks = 6,
                Minimum = minX.ToOADate(),
                Maximum = maxX.ToOADate(),
                Region = new Rectangle(this.ChartOffset.Left, this.ChartOffset.Top, this.ChartOffset.Width, this.ChartOffset.Top),
                Vertical = false,
                MajorGridSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MinorGridSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MajorTickSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 5
                },
                MinorTickSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 3
                },
                LabelSettings = new TextSettings
                {
                    Color = Color.Black,
                    Font = new Font("Arial", 7.5F, FontStyle.Regular),
                    Visible = false,
                    Placement = PlacementMethod.Minus,
                    Offset1 = -30
                },
                AxisLineSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.Black,
                    LineStrength = 1
                },
                RequiresRedraw = true
            };
            // Right value axis, whose region starts at ChartOffset.Right, which gives (530, 10,
            // 480, 400) by default. As on the top axis, only the axis line is enabled.
            this._y2Axis = new Axis
            {
                DataType = typeof(double),
                Visible = true,
                Vertical = true,
                MinorTicks = 50,
                MajorTicks = 10,
                Minimum = minY,
                Maximum = maxY,
                Region = new Rectangle(this.ChartOffset.Right, this.ChartOffset.Top, this.ChartOffset.Width, this.ChartOffset.Height),
                MajorGridSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MinorGridSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1
                },
                MajorTickSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 5
                },
                MinorTickSettings = new DrawableSettings
                {
                    Enabled = false,
                    LineColor = Color.LightGray,
                    LineStrength = 1,
                    Offset = 3
                },
                LabelSettings = new TextSettings
                {
                    Color = Color.Black,
                    Font = new Font("Arial", 7.5F, FontStyle.Regular),
                    Visible = false,
                    Placement = PlacementMethod.Plus,
                    Offset1 = 10
                },
                AxisLineSettings = new DrawableSettings
                {
                    Enabled = true,
                    LineColor = Color.Black,
                    LineStrength = 1
                },
                RequiresRedraw = true
            };
        }

        /// <summary>
        /// Adds the series.
        /// </summary>
        /// <param name="series">The series.</param>
        public void AddSeries(Series series)
        {
            // A series whose name is already registered is silently ignored, so the first one
            // added under a name is kept. A null series or a null name throws.
            if (!this._seriesList.ContainsKey(series.Name))
            {
                this._seriesList.Add(series.Name, series);
            }
        }

        /// <summary>
        /// Adds the series.
        /// </summary>
        /// <param name="seriesArray">The series array.</param>
        public void AddSeries(Series[] seriesArray)
        {
            // Applies the same first-wins rule to each element in turn, so if two entries in the
            // array share a name, only the earlier one is added.
            foreach (Series s in seriesArray)
            {
                if (!this._seriesList.ContainsKey(s.Name))
                {
                    this._seriesList.Add(s.Name, s);
                }
            }
        }

        /// <summary>
        /// Clears the series.
        /// </summary>
        public void ClearSeries()
        {
            // Does not invalidate the control, so the removed series stay on screen until the next
            // paint.
            this._seriesList.Clear();
        }

        #endregion

        #region overrides

        /// <summary>
        /// Handles the <see cref="E:Paint" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything is drawn into an offscreen bitmap the size of the control and copied
            // once, so a partly drawn frame never reaches the screen.
            using (var bmp = new Bitmap(Width, Height))
            {

                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    graphics.Clear(Color.White);
                    this.PaintChart(graphics);
                    // The copy happens even if PaintChart caught an exception, so whatever was
                    // drawn before the failure is shown.
                    e.Graphics.DrawImage(bmp, 0, 0);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:PaintBackground" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #endregion

        #region Paint

        /// <summary>
        /// Paints the chart.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        private void PaintChart(Graphics graphics)
        {
            try
            {
                // Drawing order matters: panel background first, then either the error text or the
                // chart background, then the axes, then the series on top.
                graphics.Clear(this.PanelBackground);
                if (!string.IsNullOrEmpty(this.ErrorMessage))
                {
                    this.CreateErrorMessage(graphics);
                    // Returns early so that no axes or series are drawn over the error text.
                    return;
                }

                using (SolidBrush chartBrush = new SolidBrush(this.ChartBackground))
                    graphics.FillRectangle(chartBrush, this.ChartOffset);

                // Reads the clock once so the two time axes get exactly the same range. If the
                // current time is T and VisibleChartLength is 60, both axes run from T minus 60
                // seconds to T, which is a width of 60/86400, about 0.000694, in OLE Automation
                // days.
                DateTime dtNow = DateTime.Now;
                this._x1Axis.Minimum = dtNow.AddSeconds(-this.VisibleChartLength).ToOADate();
                this._x1Axis.Maximum = dtNow.ToOADate();
                // Reapplied on every paint, so changes to MinY or MaxY show on the next repaint
                // without calling InitializeAxis again.
                this._y1Axis.Minimum = this.MinY;
                this._y1Axis.Maximum = this.MaxY;

                this._x2Axis.Minimum = dtNow.AddSeconds(-this.VisibleChartLength).ToOADate();
                this._x2Axis.Maximum = dtNow.ToOADate();
                this._y2Axis.Minimum = this.MinY;
                this._y2Axis.Maximum = this.MaxY;


                // Axes are drawn before the series so that the series lines sit on top of the
                // grid.
                this._x1Axis.Draw(graphics);
                this._y1Axis.Draw(graphics);
                this._x2Axis.Draw(graphics);
                this._y2Axis.Draw(graphics);

                foreach (KeyValuePair<string, Series> series in this._seriesList)
                {
                    // Each series draws itself onto the same Graphics. An exception from one
                    // series stops the loop, so later series are not drawn in that frame.
                    series.Value.Draw(graphics);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and discarded, so a drawing failure never reaches the
                // WinForms paint loop. The only trace it leaves is the debug output.
                Debug.WriteLine("Graph ex: " + ex);
            }
        }

        /// <summary>
        /// Creates the error message.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        private void CreateErrorMessage(Graphics graphics)
        {
            // The empty check is repeated here, so the method draws nothing when the message is
            // null or empty, even if called directly.
            if (string.IsNullOrEmpty(this.ErrorMessage)) return;
            using (Pen pen = new Pen(Color.LightGray, 3F))
            {
                using (Font font = new Font("Tahoma", 18, FontStyle.Bold))
                {
                    using (Brush brush = new SolidBrush(Color.Black))
                    {
                        // Centres the text in the client area, with coordinates truncated to whole
                        // pixels. For example, a client width of 600 and a text width of 200 give
                        // x = (600 - 200) / 2 = 200.
                        SizeF sz = graphics.MeasureString(this.ErrorMessage, font);
                        graphics.DrawString(this.ErrorMessage, font, brush, (int)((this.ClientRectangle.Width - sz.Width) / 2F), (int)((this.ClientRectangle.Height - sz.Height) / 2F));
                    }
                }
            }
        }

        #endregion
    }
}
