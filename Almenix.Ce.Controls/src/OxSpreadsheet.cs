/*
 * Draws a Rows by Columns grid of cells, filled in row-major order from the channel list passed to
 * UpdateChannels. Each cell shows the channel's name at the top left inside a gray border, and its
 * value in large centred text. Painting draws into an off-screen bitmap cleared to white, then
 * copies it to the screen in one call. Rows and Columns repaint when they change. UpdateChannels
 * does not repaint, so a new list shows only on the next paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{
    public class OxSpreadsheet : Panel
    {
        private List<string[]> _values;
        private int _rows = 2;
        private int _columns = 4;

        /// <summary>
        /// Cell r, c shows the channel at index r * Columns + c. Channels past Rows * Columns are
        /// not drawn, and cells with no channel stay blank.
        /// </summary>
        private List<Channel> _channelList = new List<Channel>();

        public OxSpreadsheet()
        {
            Values = new List<string[]>();
            _channelList = new List<Channel>();
        }

        /// <summary>
        /// Setting the same value does nothing; a new value repaints. It must stay above zero
        /// because PaintControl divides Height by it.
        /// </summary>
        public int Rows
        {
            get { return _rows; }
            set
            {
                if (_rows != value)
                {
                    _rows = value;
                    Invalidate();
                }
            }
        }

        public int Columns
        {
            get { return _columns; }
            set
            {
                if (_columns != value)
                {
                    _columns = value;
                    Invalidate();
                }
            }
        }

        private List<string[]> Values
        {
            get { return _values; }
            set
            {
                //update only if value is different
                if (_values != value)
                {
                    _values = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Left empty because OnPaint covers the whole area with its own white bitmap, so a
        /// separate erase is not needed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the caller's list itself and does not repaint. A null list leaves every cell
        /// blank.
        /// </summary>
        public void UpdateChannels(List<Channel> channelList)
        {
            _channelList = channelList;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var bm = new Bitmap(Width, Height))
            {
                using (Graphics gr = Graphics.FromImage(bm))
                {
                    gr.Clear(Color.White);
                    PaintControl(gr);
                    e.Graphics.DrawImage(bm, 0, 0);
                }
            }
        }
        
        private void PaintControl(Graphics gr)
        {
            //Draw Values
            int cellWidth = Width / Columns;
            // With the default 2 rows and 4 columns on a 400 by 101 control, cells are 100 by 50.
            // Integer division drops the remainder, so the bottom pixel row here is never covered
            // by a cell.
            int cellHeight = Height / Rows;

            using (Pen borderPen = new Pen(Color.Gray, 1))
            using (Pen noBorderPen = new Pen(Color.Gray, 0))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            using (SolidBrush fillBrush = new SolidBrush(Color.White))
            using (Font font = new Font("Tahoma", 10, FontStyle.Regular))
            using (Font numFont = new Font("Tahoma", 20, FontStyle.Regular))
            {
                for (int r = 0; r < Rows; r++)
                {
                    for (int c = 0; c < Columns; c++)
                    {
                        // In a 4-column grid, row 1, column 2 maps to index 6.
                        Int32 index = r * Columns + c;
                        if (_channelList != null && _channelList.Count > index)
                        {
                            // The name pass draws the cell border. Because fillBack is false,
                            // fillBrush is never read.
                            DrawText(gr, _channelList[index].Name,
                                new Rectangle(c * cellWidth, r * cellHeight, cellWidth, cellHeight),
                                borderPen, textBrush, fillBrush, font,
                                ItemAlignment.TopLeft, false);
                            // A zero-width pen makes DrawText skip the border, so the name pass's
                            // border is not drawn twice. The null fill brush is never touched
                            // because fillBack is false.
                            DrawText(gr, _channelList[index].Value.ToString(CultureInfo.InvariantCulture),
                                new Rectangle(c * cellWidth, r * cellHeight, cellWidth, cellHeight),
                                noBorderPen, textBrush,null, numFont,
                                ItemAlignment.MiddleCenter, false);
                        }
                    }
                }
            }
        }

        private void DrawText(Graphics gr, string text, Rectangle outerRect, Pen borderPen, Brush brush, SolidBrush fillBrush, Font font, ItemAlignment textAlign, bool fillBack)
        {
            if (fillBack)
            {
                gr.FillRectangle(fillBrush, outerRect.Left, outerRect.Top, outerRect.Width, outerRect.Height);
            }
            if (borderPen.Width != 0)
            {
                gr.DrawRectangle(borderPen, outerRect.Left, outerRect.Top, outerRect.Width, outerRect.Height);
            }
            SizeF textSize = gr.MeasureString(text, font);
            // Uses a 1-pixel padding on every side, which only the left, right, top and bottom
            // alignments apply.
            Point location = GetLocation(new SizeF(outerRect.Width, outerRect.Height), textSize, textAlign, new Padding(1, 1, 1, 1));
            gr.DrawString(text, font, brush, outerRect.X + location.X, outerRect.Y + location.Y);
        }

        /// <summary>
        /// Left alignments take the left padding, centred ones ignore padding and split the spare
        /// space evenly, and the rest sit against the right edge minus the right padding; the
        /// vertical choice works the same way. For text 40 wide in a cell 100 wide with padding 1,
        /// TopLeft gives x 1, MiddleCenter gives 30, and right alignments give 59.
        /// </summary>
        public static Point GetLocation(SizeF outerSize, SizeF textSize, ItemAlignment alignment, Padding padding)
        {
            int x;
            if (alignment == ItemAlignment.BottomLeft || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.TopLeft)
            {
                x = padding.Left;
            }
            else if (alignment == ItemAlignment.BottomCenter || alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.TopCenter)
            {
                // Text wider than the cell gives a negative offset, so it starts left of the cell
                // and spills out on both sides.
                x = (Int32)((outerSize.Width - textSize.Width) / 2f);
            }
            else
            {
                x = (Int32)(outerSize.Width - textSize.Width - padding.Right);
            }

            int y;
            if (alignment == ItemAlignment.TopCenter || alignment == ItemAlignment.TopLeft || alignment == ItemAlignment.TopRight)
            {
                y = padding.Top;
            }
            else if (alignment == ItemAlignment.MiddleCenter || alignment == ItemAlignment.MiddleLeft || alignment == ItemAlignment.MiddleRight)
            {
                y = (Int32)((outerSize.Height - textSize.Height) / 2f);
            }
            else
            {
                y = (Int32)(outerSize.Height - textSize.Height - padding.Bottom);
            }

            return new Point(x, y);
        }
    }
}
