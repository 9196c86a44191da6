/*
 * Holds one chart series as scaled integer points and draws it, with a legend box, into the plot
 * area of its X axis. AddPoint turns each DataPoint into a PointL scaled by
 * OxRollingChart.ScaleFactor. It stores NaN values as gap markers and drops the oldest point once
 * the buffer passes ChartPointBufferLimit. Draw reads the Minimum and Maximum of both axes and the
 * X axis Region, draws the legend box to the right of that region, then maps points to pixels and
 * draws each unbroken run as a polyline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Almenix.Ce.Controls
{
    public class Series
    {
        /// <summary>
        /// Shared by every Series. Each AddPoint removes at most one point, so lowering the limit
        /// shrinks an existing buffer only one point per call.
        /// </summary>
        public static int ChartPointBufferLimit = 6000;

        #region Fields
        private readonly Axis _x1Axis;
        private readonly Axis _y1Axis;
        #endregion

        #region Properties
        /// <summary>
        /// Draw reads Unit and ValueStr from this, so it must be set before the first Draw.
        /// </summary>
        public Almenix.Opr.Instrumentation.Channel LinkedChannel { get; set; }
        /// <summary>
        /// Chooses this series' legend slot: the boxes stack 50 pixels apart, starting 10 pixels
        /// from the top.
        /// </summary>
        public int Index { get; set; }
        public Color LineColor { get; set; }
        public Color MarkerColor { get; set; }
        public bool UseAntialiasing { get; set; }
        public bool UseMarker { get; set; }
        public String Name { get; set; }
        public String ChannelName { get; set; }
        public String ChannelUnit { get; set; }
        /// <summary>
        /// Kept in insertion order; Draw sorts a filtered copy instead of reordering this list.
        /// </summary>
        private List<PointL> calcPoints { get; set; }

        #endregion

        public Series(string name, Axis x1Axis, Axis y1Axis)
        {
            this.Name = name;
            this._x1Axis = x1Axis;
            this._y1Axis = y1Axis;

            this.calcPoints = new List<PointL>();
        }

        public void AddPoint(DataPoint point)
        {
            // A NaN reading still gets its real time as X, so it sorts into place among the other
            // points and breaks the line there instead of being dropped.
            if (Double.IsNaN(point.Value))
            {
                this.calcPoints.Add(new PointL { 
                    X = (long)(point.CreateDate.ToOADate() * OxRollingChart.ScaleFactor), 
                    Y = Int64.MinValue, 
                    IsSetToEmpty = true
                });
            }
            else
            {
                this.calcPoints.Add(new PointL
                {
                    X = (long)(point.CreateDate.ToOADate() * OxRollingChart.ScaleFactor),
                    Y = (long)(point.Value * OxRollingChart.ScaleFactor)
                });
            }
            // Trims from the front, so the newest readings are kept and the count stays at the
            // limit once it is reached.
            if (this.calcPoints.Count > ChartPointBufferLimit)
            {
                this.calcPoints.RemoveAt(0);
            }
        }

        public List<PointL> Points
        {
            // Returns the live buffer itself, so changes made by a caller show up in the next
            // Draw.
            get { return this.calcPoints; }
        }

        public void Draw(Graphics graphics)
        {
            /*
             * Kai kurie skaiciai tokie kaip x ir y min ir max reiksmes nesvarbu kokiu mastu priverstinai turi buti intigeriai
             * pagrindine prieastis kodel Buvo pakeista i integerius skaiciavimai buvo netikslus. Net kai buvo naudojami float tipai.
             * 
             * 
             * 
             * Zemiau esancioje formuluoje skaiciuojamas X taskas is duomenu.
             * Skaiciuojas  pagal Tiesini lygti
             * X = ax + b
             * Dar vadinaams Tiesios lygtimi (angl. straight line equation)
             * 
             * Kur bendru atvejtu a yra (tasku desiniej pusej aibej minimumu ir maximuma paibej saugantys kintamieji):
             * 
             * \frac{x2 - x1}{y2 - y1}
             * 
             * kur 
             * 
             * y1 = min x value (max x value)
             * y2 = max x value ( min x value)
             * 
             * x1 = min x pixel
             * x2 = max x pixel
             * 
             * b yra:
             * 
             * = x2 - ay2
             * 
             */
            Rectangle region = this._x1Axis.Region;
            // duomenu Min ir max reiksmes
            double min = this._x1Axis.Minimum * OxRollingChart.ScaleFactor;
            double max = this._x1Axis.Maximum * OxRollingChart.ScaleFactor;

            // The pixel mapping divides by xDiff and yDiff, so each axis needs Maximum greater
            // than Minimum; equal values give a ratio that is not finite.
            double xDiff = max - min;

            double yMin = this._y1Axis.Minimum * OxRollingChart.ScaleFactor;
            double yMax = this._y1Axis.Maximum * OxRollingChart.ScaleFactor;
            double yDiff = yMax - yMin;

            using (Pen blackPen = new Pen(Color.Black, 1f))
            using (Pen linePen = new Pen(this.LineColor, 2.0f))
            using (Brush grayBrush = new SolidBrush(Color.DarkGray))
            using (Brush blackBrush = new SolidBrush(Color.Black))
            using (Brush lightBrush = new SolidBrush(Color.Gainsboro))
            using (Brush chartBrush = new SolidBrush(this.LineColor))
            using (Font drawFont = new Font("Tahoma", 16, FontStyle.Bold))
            using (Font titleFont = new Font("Tahoma", 9, FontStyle.Regular))
            using (Font unitFont = new Font("Tahoma", 9, FontStyle.Regular))
            {
                // Drops points earlier than the X axis Minimum, along with any point whose X is 0,
                // and sorts by time. This makes late-arriving readings still draw in time order.
                List<PointL> points = this.Points.Where(x => x.X >= this._x1Axis.Minimum * OxRollingChart.ScaleFactor && x.X != 0).OrderBy(x => x.X).ToList();

                // The legend is clipped to a 100-pixel column starting 5 pixels right of the plot
                // area.
                Rectangle legendArea = new Rectangle(region.Left + region.Width + 5, 10, 100, region.Height);
                graphics.Clip = new Region(legendArea);


                // Each box is 46 pixels tall inside a 50-pixel slot. For example, Index 2 fills y
                // from 110 to 156, with a 16-pixel light header for the channel name.
                graphics.FillRectangle(chartBrush, region.Left + region.Width + 5, 10 + this.Index * 50, 100, 46);
                graphics.FillRectangle(lightBrush, region.Left + region.Width + 5, 10 + this.Index * 50, 100, 16);
                graphics.DrawString(this.ChannelName, titleFont, blackBrush, region.Left + region.Width + 5 + 5, 11 + this.Index * 50);

                // The unit is right-aligned 5 pixels inside the box, using a width measured with
                // the title font; the large value below is right-aligned the same way.
                SizeF unitSize = graphics.MeasureString(this.LinkedChannel.Unit, titleFont);
                graphics.DrawString(this.ChannelUnit, unitFont, blackBrush, (int)(region.Left + region.Width + 5 + 100 - unitSize.Width - 5), 11 + this.Index * 50);
                SizeF valueSize = graphics.MeasureString(this.LinkedChannel.ValueStr, drawFont);
                graphics.DrawString(this.LinkedChannel.ValueStr, drawFont, grayBrush, (int)(region.Left + region.Width + 5 - 5 + 100 - valueSize.Width), 30 + this.Index * 50);

                graphics.DrawRectangle(blackPen, region.Left + region.Width + 5, 10 + this.Index * 50, 100, 46);

                // limit in drawing area
                int xRecStart = region.Left;
                // Matches the Axis layout: the plot area lies above the X axis baseline, from Top
                // minus Height down to Top.
                int yRecStart = region.Top - region.Height;
                int xRecEnd = region.Width;
                int yRecEnd = region.Height;

                graphics.Clip = new Region(new Rectangle(xRecStart, yRecStart, xRecEnd, yRecEnd));

                List<List<Point>> lines = new List<List<Point>>();
                List<Point> drawPoints = new List<Point>();

                // Every reading is plotted as it comes. A gap marker ends the current run.
                foreach (PointL point in points)
                {
                    // A gap marker closes the current run and starts a new one, so the line is not
                    // drawn across missing data.
                    if (point == PointL.Empty || point.IsSetToEmpty)
                    {
                        // A run of a single point is discarded, since a polyline needs at least
                        // two points.
                        if (drawPoints.Count > 1)
                        {
                            lines.Add(drawPoints);
                        }
                        drawPoints = new List<Point>();
                        continue;
                    }

                    Point current = new Point();
                    // For example, with min 0, max 1000, a region Left of 50 and a Width of 400, a
                    // point with X 250 maps to 50 + 400 × 0.25 = 150.
                    current.X = (int)(xRecStart + (xRecEnd * ((point.X - min) / xDiff)));
                    // The Y axis is inverted for screen space: yMin lands on Region.Top and yMax
                    // lands Height pixels above it. For example, with a range of 0 to 100 and a
                    // Height of 200, a value of 25 maps to Top minus 50.
                    current.Y = (int)((yRecStart + yRecEnd) - ((yRecEnd * (point.Y - yMin) / yDiff)));

                    drawPoints.Add(current);
                }

                // Flushes the last run, which has no gap marker after it to close it.
                if (drawPoints.Count > 1)
                {
                    lines.Add(drawPoints);
                }

                foreach (List<Point> line in lines)
                {
                    graphics.DrawLines(linePen, line.ToArray());
                }
            }
        }
    }
}
