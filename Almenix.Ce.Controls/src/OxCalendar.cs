/*
 * Draws a day, month or twelve-year page of a calendar and turns mouse clicks into date selection
 * and page changes. Each paint clears and refills a list of cell rectangles tagged with their date
 * part and value, and OnMouseDown hit-tests a click against that list for the page currently
 * shown, so clicks only work on what was last painted. Two dates are kept: the selected date,
 * which is the committed choice, and the pre-selected date, which decides which month or year
 * range is on screen. Clicking the title moves up from days to months to years, and clicking a
 * cell moves back down.
 */
namespace Almenix.Ce.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Almenix.Ce.Controls;
    using Almenix.Opr.Core;
    using Almenix.Opr.Resources;

    public class OxCalendar : OxPanel
    {
        /// <summary>
        /// Hit-test cells from the last paint; each Paint method clears the list first, so it only
        /// ever holds the cells of one page.
        /// </summary>
        private readonly List<DatePart> _datePartList = new List<DatePart>();
        /// <summary>
        /// Committed choice; the day page highlights the cell that equals its date part.
        /// </summary>
        private DateTime _selectedDateTime = DateTime.Today;
        /// <summary>
        /// Browsing position: its year and month choose what a page shows, while its day is never
        /// used for drawing.
        /// </summary>
        private DateTime _preSelectedDateTime = DateTime.Today;

        public DateTime SelectedDateTime
        {
            get => _selectedDateTime;
            set
            {
                // An equal value returns early so nothing is repainted; DateTime equality compares
                // ticks, so the same day with a different time still counts as a change.
                if (_selectedDateTime == value)
                {
                    return;
                }

                _selectedDateTime = value;

                SuspendLayout();
                Invalidate();
                ResumeLayout();
            }
        }

        public DateTime PreSelectedDateTime
        {
            get => _preSelectedDateTime;
            set
            {
                // Like SelectedDateTime, a change only invalidates the control; the page is
                // rebuilt on the next paint.
                if (_preSelectedDateTime == value)
                {
                    return;
                }

                _preSelectedDateTime = value;

                SuspendLayout();
                Invalidate();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Handles one click by branching on the page shown. Within a page both the cell check and
        /// the header checks run, but the header controls sit above the cell area, so a click
        /// normally hits only one of them.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var mPoint = new Point(e.X, e.Y);

            if (CalendarPage == DatePartType.Day)
            {
                // Day cells carry their whole date, so a click on a greyed day of the previous or
                // next month selects that day in its own month.
                DatePart datePart = _datePartList.FirstOrDefault(x => x.DatePartType == DatePartType.Day && InRectangle(mPoint, x.Rect));
                if (datePart != null)
                {
                    SelectedDateTime = (DateTime)datePart.Value;
                    // Moves the browsed month to the clicked day, so clicking a greyed day of the
                    // next month also turns the page to that month.
                    PreSelectedDateTime = SelectedDateTime;
                }

                // The month title leads up one level to the month grid of the browsed year.
                if (InRectangle(mPoint, TitleRect()))
                {
                    CalendarPage = DatePartType.Month;
                }
                else if (InRectangle(mPoint, LButtonLRect()))
                {
                    // On the day page the outer buttons step a year and the inner ones a month;
                    // AddMonths and AddYears keep the day in range, e.g. day 31 moved into a
                    // 30-day month becomes 30.
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(-1);
                }
                else if (InRectangle(mPoint, LButtonRRect()))
                {
                    PreSelectedDateTime = PreSelectedDateTime.AddMonths(-1);
                }
                else if (InRectangle(mPoint, RButtonLRect()))
                {
                    PreSelectedDateTime = PreSelectedDateTime.AddMonths(1);
                }
                else if (InRectangle(mPoint, RButtonRRect()))
                {
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(1);
                }
            }
            else if (CalendarPage == DatePartType.Month)
            {
                DatePart datePart = _datePartList.FirstOrDefault(x => x.DatePartType == DatePartType.Month && InRectangle(mPoint, x.Rect));
                if (datePart != null)
                {
                    // The day is forced to 1 and the time to midnight; the month number stored in
                    // the cell is 1 to 12.
                    PreSelectedDateTime = new DateTime(PreSelectedDateTime.Year, (int)datePart.Value, 1, 0, 0, 0, 0);
                    CalendarPage = DatePartType.Day;
                }

                // This still runs after a month-cell click has switched to the day page, because
                // the branch was chosen beforehand; the title lies above the grid, so both cannot
                // match one click.
                if (InRectangle(mPoint, TitleRect()))
                {
                    CalendarPage = DatePartType.Year;
                }
                else if (InRectangle(mPoint, LButtonLRect()))
                {
                    // The month page draws only the outer buttons, so only those are tested, each
                    // stepping one year.
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(-1);
                }
                else if (InRectangle(mPoint, RButtonRRect()))
                {
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(1);
                }
            }
            else if (CalendarPage == DatePartType.Year)
            {
                DatePart datePart = _datePartList.FirstOrDefault(x => x.DatePartType == DatePartType.Year && InRectangle(mPoint, x.Rect));
                if (datePart != null)
                {
                    int year = (int)datePart.Value;
                    // Clamps the day to the length of the target month: a selected day 29 in month
                    // 2 with a clicked non-leap year gives DaysInMonth 28 and so day 28; without
                    // this the DateTime constructor throws. Month and day come from
                    // SelectedDateTime, not from the browsed date.
                    int day = Math.Min(SelectedDateTime.Day, DateTime.DaysInMonth(year, SelectedDateTime.Month));
                    PreSelectedDateTime = new DateTime(year, SelectedDateTime.Month, day, 0, 0, 0, 0);
                    CalendarPage = DatePartType.Month;
                }

                if (InRectangle(mPoint, LButtonLRect()))
                {
                    // Steps a whole twelve-year window, matching the 3 by 4 grid.
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(-12);
                }
                else if (InRectangle(mPoint, RButtonRRect()))
                {
                    PreSelectedDateTime = PreSelectedDateTime.AddYears(12);
                }
            }

            // Repaints even when no date changed, because a page switch alone does not reach the
            // setters' Invalidate.
            Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The page being shown and hit-tested; its default is Day, the first enum member, so the
        /// control opens on the day page.
        /// </summary>
        DatePartType CalendarPage { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing into an offscreen bitmap and copying it once gives the screen one finished
            // image rather than each fill in turn; a zero Width or Height makes the Bitmap
            // constructor throw.
            using (var bmp = new Bitmap(Width, Height))
            {
                using (var gr = Graphics.FromImage(bmp))
                {
                    gr.Clear(Color.White);
                    switch (CalendarPage)
                    {
                        case DatePartType.Day:
                            PaintDays(gr);
                            break;

                        case DatePartType.Month:
                            PaintMonths(gr);
                            break;

                        case DatePartType.Year:
                            PaintYears(gr);
                            break;

                        default:
                            break;
                    }

                    e.Graphics.DrawImage(bmp, 0, 0);
                }
            }
        }

        /// <summary>
        /// Draws the header buttons as blue text with no outline, since the zero-width pen makes
        /// DrawText skip the border. The day page gets four buttons, &lt;&lt; &lt; &gt; &gt;&gt;,
        /// for year and month steps; other pages get only the outer two, labelled &lt; and &gt;,
        /// matching the rectangles OnMouseDown tests on each page.
        /// </summary>
        private void DrawButtons(Graphics gr)
        {
            var lbl = CalendarPage == DatePartType.Day ? "<<" : "<";
            var rbl = CalendarPage == DatePartType.Day ? ">>" : ">";

            using (var penGray0 = new Pen(Color.Gray, 0))
                using (var bbrBlue = new SolidBrush(Color.Blue))
                    using (var wbrWhite = new SolidBrush(Color.White))
                        using (var font = new Font("Tahoma", 12, FontStyle.Regular))
                        {
                            DrawText(gr, lbl, LButtonLRect(), penGray0, bbrBlue, wbrWhite, font);

                            if (CalendarPage == DatePartType.Day)
                            {
                                DrawText(gr, "<", LButtonRRect(), penGray0, bbrBlue, wbrWhite, font);
                                DrawText(gr, ">", RButtonLRect(), penGray0, bbrBlue, wbrWhite, font);
                            }

                            DrawText(gr, rbl, RButtonRRect(), penGray0, bbrBlue, wbrWhite, font);
                        }
        }

        /// <summary>
        /// Lays out twelve consecutive years starting at the browsed year and records each one as a
        /// Year cell whose value is the year number.
        /// </summary>
        private void PaintYears(Graphics gr)
        {
            _datePartList.Clear();

            // A tenth of the height is left for the header; the rest holds a 3 by 4 grid. For a
            // height of 300, titleRowHeight is 30 and each row is 90.
            int titleRowHeight = Height / 10;
            int hgh = (Height - titleRowHeight) / 3;
            int wdt = Width / 4;

            DrawButtons(gr);

            DateTime yDateTime = new DateTime(PreSelectedDateTime.Year, 1, 1, 0, 0, 0, 0);

            using (var penGray1 = new Pen(Color.Gray, 1))
                using (var penGray0 = new Pen(Color.Gray, 0))
                    using (var font = new Font("Tahoma", 12, FontStyle.Bold))
                        using (var BrushBlack = new SolidBrush(Color.Black))
                            using (var BrushWhite = new SolidBrush(Color.White))
                                using (var BrushGray = new SolidBrush(Color.LightGray))
                                {
                                    // The title names the window, e.g. a browsed year Y shows "Y -
                                    // Y+11".
                                    DrawText(gr, yDateTime.ToString("yyyy") + " - " + yDateTime.AddYears(11).ToString("yyyy"), TitleRect(), penGray0, BrushBlack, BrushWhite, font);

                                    for (int j = 0; j < 3; j++)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            DateTime yearDateTime = yDateTime.AddYears(j * 4 + i);

                                            var rect = new Rectangle(i * wdt, titleRowHeight + j * hgh, wdt, hgh);
                                            // The window starts at the browsed year, so only the
                                            // first cell (j 0, i 0) can match.
                                            if (yearDateTime.Year == PreSelectedDateTime.Year)
                                            {
                                                DrawText(gr, yearDateTime.Year.ToString(CultureInfo.InvariantCulture), rect, penGray1, BrushBlack, BrushGray, font);
                                            }
                                            else
                                            {
                                                DrawText(gr, yearDateTime.Year.ToString(CultureInfo.InvariantCulture), rect, penGray1, BrushBlack, BrushWhite, font);
                                            }

                                            // OnMouseDown reads this value back as the int year.
                                            _datePartList.Add(new DatePart { DatePartType = DatePartType.Year, Rect = rect, Value = yearDateTime.Year });
                                        }
                                    }
                                }
        }

        /// <summary>
        /// Same 3 by 4 layout as PaintYears, filled with the months of the browsed year. Cells
        /// begin at Height / 10 while the title is Height / 12 tall, e.g. Height 240 gives a
        /// 20-pixel title and a grid starting at 24 with rows of 72.
        /// </summary>
        private void PaintMonths(Graphics gr)
        {
            _datePartList.Clear();

            int titleRowHeight = Height / 10;
            int hgh = (Height - titleRowHeight) / 3;
            int wdt = Width / 4;

            // Current-culture month names; the array has 13 entries, the last left empty for
            // twelve-month calendars, and only indexes 0 to 11 are read.
            string[] mNames = DateTimeFormatInfo.CurrentInfo.MonthNames;

            DrawButtons(gr);

            DateTime yDateTime = new DateTime(PreSelectedDateTime.Year, 1, 1, 0, 0, 0, 0);

            using (var penGray1 = new Pen(Color.Gray, 1))
                using (var penGray0 = new Pen(Color.Gray, 0))
                    using (var font = new Font("Tahoma", 12, FontStyle.Bold))
                        using (var WBrushWhite = new SolidBrush(Color.White))
                            using (var BrushBlack = new SolidBrush(Color.Black))
                                using (var DBrushGray = new SolidBrush(Color.LightGray))
                                {
                                    DrawText(gr, PreSelectedDateTime.ToString("yyyy"), TitleRect(), penGray0, BrushBlack, WBrushWhite, font);

                                    for (int j = 0; j < 3; j++)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            // Adding j * 4 + i months to 1 January gives month j *
                                            // 4 + i + 1, so the name index and the month number
                                            // line up.
                                            DateTime monthDateTime = yDateTime.AddMonths(j * 4 + i);

                                            var rect = new Rectangle(i * wdt, titleRowHeight + j * hgh, wdt, hgh);
                                            if (monthDateTime.Month == PreSelectedDateTime.Month)
                                            {
                                                DrawText(gr, mNames[j * 4 + i], rect, penGray1, BrushBlack, DBrushGray, font);
                                            }
                                            else
                                            {
                                                DrawText(gr, mNames[j * 4 + i], rect, penGray1, BrushBlack, WBrushWhite, font);
                                            }

                                            // OnMouseDown uses this month number, 1 to 12, to
                                            // build the first day of that month.
                                            _datePartList.Add(new DatePart { DatePartType = DatePartType.Month, Rect = rect, Value = monthDateTime.Month });
                                        }
                                    }
                                }
        }

        /// <summary>
        /// Height of the title row on the day page and of the title rectangle on every page.
        /// </summary>
        public int HeaderHeight => Height / 12;

        /// <summary>
        /// Height of the weekday-name row; also used as the height of the header buttons.
        /// </summary>
        public int DayNameHeight => Height / 12;

        /// <summary>
        /// Builds a Monday-first grid of six weeks around the browsed month and records each cell
        /// as a Day cell carrying its full date.
        /// </summary>
        private void PaintDays(Graphics gr)
        {
            _datePartList.Clear();

            DrawButtons(gr);

            // Rows take a seventh of the space below the two header rows, e.g. Height 240 gives 20
            // + 20 header pixels and rows of 200 / 7 = 28, so the six weeks span 168 pixels from y
            // 40.
            int hgh = (Height - HeaderHeight - DayNameHeight) / 7;
            int wdt = Width / 7;

            using (var borderPen = new Pen(BorderColor, BorderSize))
                using (var penGray0 = new Pen(Color.Gray, 0))
                    using (var penGray1 = new Pen(Color.Gray, 1))
                        using (var bigFont = new Font("Tahoma", 16, FontStyle.Bold))
                            using (var font = new Font("Tahoma", 12, FontStyle.Bold))
                                using (var smfont = new Font("Tahoma", 10, FontStyle.Bold))
                                    using (var WBrushWhite = new SolidBrush(Color.White))
                                        using (var WBrushGray = new SolidBrush(Color.WhiteSmoke))
                                            using (var bbrBlue = new SolidBrush(Color.Blue))
                                                using (var BrushBlack = new SolidBrush(Color.Black))
                                                    using (var DBrushBlack = new SolidBrush(Color.Black))
                                                        using (var BrushGray = new SolidBrush(Color.LightGray))
                                                            using (var DBrushGray = new SolidBrush(Color.LightGray))
                                                            {
                                                                DrawText(gr, PreSelectedDateTime.ToString("MMMM yyyy"), TitleRect(), penGray0, bbrBlue, WBrushWhite, bigFont);

                                                                // AbbreviatedDayNames is indexed by DayOfWeek, with
                                                                // Sunday at 0.
                                                                string[] dayNames = DateTimeFormatInfo.CurrentInfo?.AbbreviatedDayNames;
                                                                for (int i = 1, j = 0; i <= 7; i++, j++)
                                                                {
                                                                    // i runs from 1 to 7, so i % 7 gives Monday to
                                                                    // Saturday and then 0, Sunday, in the last column.
                                                                    string dayName = dayNames[i % 7];
                                                                    DrawText(gr, dayName, new Rectangle(j * wdt, HeaderHeight, wdt, DayNameHeight), penGray0, BrushBlack, WBrushGray, font);
                                                                }

                                                                DateTime firstOfMonth = new DateTime(PreSelectedDateTime.Year, PreSelectedDateTime.Month, 1, 0, 0, 0, 0);
                                                                // Midnight of the last day; cells are also midnight
                                                                // dates, so < firstOfMonth and > lastOfMonth pick
                                                                // out exactly the days of neighbouring months.
                                                                DateTime lastOfMonth = firstOfMonth.AddMonths(1).AddDays(-1);
                                                                // Row index; it starts at -1 because the first cell
                                                                // is a Monday, which raises it to 0.
                                                                int hPos = -1;

                                                                // Steps back to the Monday on or before the 1st by
                                                                // mapping DayOfWeek to a Monday-based index, e.g. a
                                                                // 1st on Sunday (0) gives (-1 + 7) % 7 = 6 days
                                                                // back, and a 1st on Monday gives 0.
                                                                DateTime gridStart = firstOfMonth.AddDays(-((((int)firstOfMonth.DayOfWeek - 1) + 7) % 7));
                                                                // The loop fills six whole weeks (42 cells) from the
                                                                // starting Monday.
                                                                DateTime gridEnd = gridStart.AddDays(42);

                                                                for (var cdt = gridStart; cdt < gridEnd; cdt = cdt.AddDays(1))
                                                                {
                                                                    // Column 0 is Monday and 6 is Sunday, using the same
                                                                    // mapping as gridStart.
                                                                    int dPos = (((int)cdt.DayOfWeek - 1) + 7) % 7;
                                                                    if (cdt.DayOfWeek == DayOfWeek.Monday)
                                                                    {
                                                                        hPos++;
                                                                    }

                                                                    var rect = new Rectangle(dPos * wdt, HeaderHeight + DayNameHeight + (hPos * hgh), wdt, hgh);
                                                                    // Checked first, so a selected day in a greyed
                                                                    // neighbouring month still gets the grey fill and
                                                                    // border; SelectedDateTime.Date drops the time so it
                                                                    // can equal the midnight cell date.
                                                                    if (cdt == SelectedDateTime.Date)
                                                                    {
                                                                        DrawText(gr, cdt.Day.ToString(CultureInfo.InvariantCulture), rect, penGray1, DBrushBlack, DBrushGray, smfont);
                                                                    }
                                                                    else if (cdt < firstOfMonth)
                                                                    {
                                                                        // Days of the previous month are drawn with
                                                                        // light-grey text on white.
                                                                        DrawText(gr, cdt.Day.ToString(CultureInfo.InvariantCulture), rect, penGray0, DBrushGray, WBrushWhite, smfont);
                                                                    }
                                                                    else if (cdt > lastOfMonth)
                                                                    {
                                                                        DrawText(gr, cdt.Day.ToString(CultureInfo.InvariantCulture), rect, penGray0, DBrushGray, WBrushWhite, smfont);
                                                                    }
                                                                    else
                                                                    {
                                                                        DrawText(gr, cdt.Day.ToString(CultureInfo.InvariantCulture), rect, penGray0, DBrushBlack, WBrushWhite, smfont);
                                                                    }

                                                                    // The whole date is stored, so a click on a greyed
                                                                    // cell selects that day in its own month.
                                                                    _datePartList.Add(new DatePart { DatePartType = DatePartType.Day, Rect = rect, Value = cdt });
                                                                }

                                                                // Only the day page draws the control border, after
                                                                // the cells so it lies over their edges; BorderColor
                                                                // and BorderSize are inherited from the base panel.
                                                                gr.DrawRectangle(borderPen, ClientRectangle);
                                                            }
        }

        /// <summary>
        /// Fills the rectangle, outlines it only when the pen is wider than zero, and centres the
        /// text; the width check matters because GDI+ draws a zero-width pen as a one-pixel line.
        /// </summary>
        private void DrawText(Graphics gr, string text, Rectangle outerRect, Pen borderPen, Brush brush, Brush fillBrush, Font font)
        {
            gr.FillRectangle(fillBrush, outerRect.Left, outerRect.Top, outerRect.Width, outerRect.Height);
            if (borderPen.Width > 0)
            {
                gr.DrawRectangle(borderPen, outerRect.Left, outerRect.Top, outerRect.Width, outerRect.Height);
            }

            SizeF textSize = gr.MeasureString(text, font);

            // MiddleCenter ignores the padding, e.g. a 60 by 30 rectangle with 40 by 18 text gives
            // an offset of (10, 6); text larger than the rectangle gets a negative offset and
            // spills over both sides.
            Point location = GetLocation(new SizeF(outerRect.Width, outerRect.Height), textSize, ItemAlignment.MiddleCenter, new Padding(1, 1, 1, 1));

            gr.DrawString(text, font, brush, outerRect.X + location.X, outerRect.Y + location.Y);
        }

        /// <summary>
        /// Places text of textSize inside outerSize for the given alignment. The is patterns test
        /// single values, so None or any combined flags fall through to the right and bottom
        /// branches; the int casts truncate toward zero.
        /// </summary>
        public static Point GetLocation(SizeF outerSize, SizeF textSize, ItemAlignment alignment, Padding padding)
        {
            int valX = alignment is ItemAlignment.BottomLeft or ItemAlignment.MiddleLeft or ItemAlignment.TopLeft
                ? padding.Left
                : alignment is ItemAlignment.BottomCenter or ItemAlignment.MiddleCenter or ItemAlignment.TopCenter
                    ? (int)((outerSize.Width - textSize.Width) / 2)
                    : (int)(outerSize.Width - textSize.Width - padding.Right);

            int valY = alignment is ItemAlignment.TopCenter or ItemAlignment.TopLeft or ItemAlignment.TopRight
                ? padding.Top
                : alignment is ItemAlignment.MiddleCenter or ItemAlignment.MiddleLeft or ItemAlignment.MiddleRight
                    ? (int)((outerSize.Height - textSize.Height) / 2)
                    : (int)(outerSize.Height - textSize.Height - padding.Bottom);

            return new Point(valX, valY);
        }

        private bool InRectangle(Point point, Rectangle rec)
        {
            // All four edges count as inside, unlike Rectangle.Contains, so a point on an edge
            // shared by two neighbouring cells matches both, and FirstOrDefault returns the one
            // added first.
            return point.X >= rec.Left && point.Y >= rec.Top && point.X <= rec.Left + rec.Width && point.Y <= rec.Top + rec.Height;
        }

        /// <summary>
        /// An eighth of the height, used as the width of each header button.
        /// </summary>
        public int RowHeight => Height / 8;

        public int ColumnWidth => Width / 7;

        /// <summary>
        /// Header buttons: two on the left at x 0 and RowHeight, two on the right ending at Width,
        /// each RowHeight wide and DayNameHeight tall; e.g. Width 280 and Height 240 give 30 by 20
        /// buttons at x 0, 30, 220 and 250.
        /// </summary>
        private Rectangle LButtonLRect()
        {
            return new Rectangle(0, 0, RowHeight, DayNameHeight);
        }

        private Rectangle LButtonRRect()
        {
            return new Rectangle(RowHeight, 0, RowHeight, DayNameHeight);
        }

        private Rectangle RButtonLRect()
        {
            return new Rectangle(Width - 2 * RowHeight, 0, RowHeight, DayNameHeight);
        }

        private Rectangle RButtonRRect()
        {
            return new Rectangle(Width - 1 * RowHeight, 0, RowHeight, DayNameHeight);
        }

        private Rectangle TitleRect()
        {
            // Spans the gap between the button pairs, e.g. x 60 and width 160 for Width 280 and
            // Height 240.
            return new Rectangle(2 * RowHeight, 0, Width - 4 * RowHeight, HeaderHeight);
        }
    }
}
