/*
 * xUnit tests that drive the control library's message boxes, keypads, keyboards, pickers, views,
 * charts, gauges, tiles and forms inside the test process and check their state or the pixels they
 * paint. Modal dialogs are answered by WhenShown, which has to be armed before the blocking call;
 * its timer then ticks inside the dialog's message loop, finds the visible form and acts on it.
 * ChannelWithRange builds the small channel that the gauge, tile and spreadsheet tests link to.
 * The culture test restores the thread's culture in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Almenix.Ce.Controls;
using Almenix.Opr.Instrumentation;
using Xunit;

namespace Orca.Tests
{
    public class ControlsJobsTests
    {
        /// <summary>
        /// Runs the action on the first visible form of type T once a modal dialog shows it.
        /// </summary>
        private static void WhenShown<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // message loop, so it can reach a dialog that blocks the test; it polls every 200 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Visible skips forms of type T that exist but are not yet shown.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form != null)
                {
                    // Stopping before the action makes the action run once, even if the form stays
                    // open.
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Value, low and high go into registers 1, 4 and 5 with fixed decimal points, so their
        /// decimals come from DecimalPoint, zero here; register 43 is added with default values.
        /// </summary>
        private static Channel ChannelWithRange(short value, short low, short high)
        {
            var channel = new Channel { Name = "T1", Unit = "C" };
            channel.RegisterList.Add(1, new Register { Address = 1, Value = value, IsFixedDecimalPoint = true });
            channel.RegisterList.Add(4, new Register { Address = 4, Value = low, IsFixedDecimalPoint = true });
            channel.RegisterList.Add(5, new Register { Address = 5, Value = high, IsFixedDecimalPoint = true });
            channel.RegisterList.Add(43, new Register { Address = 43 });
            return channel;
        }

        [Fact]
        public void MessageBoxShowsCaptionMessageAndReturnsTheChosenButton()
        {
            string caption = null, message = null;
            Label extra = null;
            // Armed before Show, which blocks until the viewer closes.
            WhenShown<MessageViewer>(viewer =>
            {
                caption = viewer.Caption;
                message = viewer.Message;
                // The extra DialogMessage becomes a label in the viewer; it is found by its text
                // so the test can check that it is disposed once the viewer closes.
                extra = GenericExtensions.GetChildControls<Label>(viewer).OfType<Label>().Single(x => x.Text == "Pump 2");
                // With YesNo buttons, oxButtonOK answers Yes, as the first assertion shows.
                Ui.Raise(Ui.Field<OxButton>(viewer, "oxButtonOK"));
            });

            DialogResult result = CommonMessageViewer.Show("Question", "Stop the pump?", MessageViewButtons.YesNo, MessageViewIcon.Question, null, false, 10, null,
                new List<MessageViewer.DialogMessage> { new MessageViewer.DialogMessage { Text = "Pump 2", Location = new Point(10, 10), Size = new Size(80, 20) } }, null);

            Assert.Equal(DialogResult.Yes, result);
            Assert.True(extra.IsDisposed);
            Assert.Equal("Question", caption);
            Assert.Equal("Stop the pump?", message);
        }

        [Fact]
        public void MessageBoxCountdownRunsTheFunctionFromTimeoutValue()
        {
            object functionResult;
            var watch = Stopwatch.StartNew();

            // Nothing answers this viewer: it closes when its countdown ends, returns Cancel and
            // hands back the function's value through functionResult.
            DialogResult result = CommonMessageViewer.Show("Info", "Saving", MessageViewButtons.OK, MessageViewIcon.Information, null,
                out functionResult, true, 1, 0, () => "saved", null, null);

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("saved", functionResult);
            Assert.True(watch.Elapsed.TotalSeconds < 4, "counted down from 5, not from TimeoutValue");
        }

        [Fact]
        public void NumericKeypadTakesKeysAndBlocksValuesOutOfRange()
        {
            using (var keypad = new OxNumericInput())
            {
                keypad.Init(5, new[] { "N" }, new InputConstraints { Minimum = 0, Maximum = 50 });
                // 70 lies above Maximum 50, so OK leaves DialogResult at None while Value already
                // reads 70.
                Ui.Press(keypad, "7", "0");
                Ui.Raise(Ui.Field<OxButton>(keypad, "buttonOK"));
                Assert.Equal(70m, keypad.Value);
                Assert.Equal(DialogResult.None, keypad.DialogResult);

                // Back removes the 0, leaving 7; ".5" makes 7.5, which lies inside 0 to 50, so OK
                // now closes with DialogResult OK.
                Ui.Raise(Ui.Field<OxButton>(keypad, "oxButtonBack"));
                Ui.Press(keypad, ".", "5");
                Ui.Raise(Ui.Field<OxButton>(keypad, "buttonOK"));

                Assert.Equal(7.5m, keypad.Value);
                Assert.Equal(DialogResult.OK, keypad.DialogResult);
            }
        }

        [Fact]
        public void NumericKeypadShowsItsOkKey()
        {
            using (var keypad = new OxNumericInput())
            {
                keypad.Init(1, new[] { "N" });
                // The layout is checked only once the keypad is shown and its pending messages are
                // handled.
                keypad.Show();
                Application.DoEvents();
                OxButton ok = Ui.Field<OxButton>(keypad, "buttonOK");

                // The key's client rectangle goes to screen coordinates and back into the
                // keypad's, so it can be compared with the keypad's client area.
                Rectangle okOnForm = keypad.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle));
                Assert.True(keypad.ClientRectangle.Contains(okOnForm), "OK key at " + okOnForm + " outside " + keypad.ClientRectangle);
            }
        }

        [Fact]
        public void KeyboardTypesWithShiftSymbolsAndMask()
        {
            using (var keyboard = new OxCustomKeyboard())
            {
                // The second Init entry is the mask, which shows up as the text box's
                // PasswordChar.
                keyboard.Init("", new[] { "AN", "*" });
                Ui.Press(keyboard, "101", "201", "102", "102", "201", "108", "202", "111");

                Assert.Equal("qWwİ!", keyboard.Value);
                Assert.Equal('*', Ui.Field<TextBox>(keyboard, "textBoxValue").PasswordChar);
            }

            // This keyboard takes its starting text in the constructor and needs no Init.
            using (var keyboard = new OxCustomKeyboardS2(""))
            {
                Ui.Press(keyboard, "201", "101", "101", "201", "108", "201", "151");

                Assert.Equal("QqİI", keyboard.Value);
            }
        }

        [Fact]
        public void KeyboardResetShowsShiftAndTheSymbolLabelAgain()
        {
            using (var keyboard = new OxCustomKeyboard())
            using (var keyboardS2 = new OxCustomKeyboardS2(""))
            {
                foreach (Form form in new Form[] { keyboard, keyboardS2 })
                {
                    form.Show();
                    // Pressing tag 202 twice hides the Shift key; Reset has to show it again and
                    // bring back the captions of buttons 202 and 101.
                    Ui.Press(form, "202", "202");
                    Assert.False(Ui.Field<OxButton>(form, "oxButtonShift").Visible);

                    Ui.Call(form, "Reset");

                    Assert.True(Ui.Field<OxButton>(form, "oxButtonShift").Visible);
                    Assert.Equal("!#1", Ui.ButtonWithTag(form, "202").Text);
                    Assert.Equal("q", Ui.ButtonWithTag(form, "101").Text);
                }
            }
        }

        [Fact]
        public void BoundFieldOpensTheKeypadAndKeepsItsDecimalLimitsInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The Turkish culture uses a comma as its decimal separator, which checks that the
            // dotted values in the tag and the text still read as 0.5, 99.5 and 12.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                using (var form = new Form())
                {
                    var field = new TextBox { Tag = "N#MIN=0.5,MAX=99.5", Text = "12.5" };
                    var wordField = new TextBox { Tag = "N", Text = "abc" };
                    var next = new Button();
                    form.Controls.AddRange(new Control[] { field, wordField, next });
                    var manager = new CommonControlManager();
                    // Binding twice must still leave a single GotFocus handler on the field, or
                    // focusing it would open the keypad twice.
                    manager.BindInputControlEvents(form, next);
                    manager.BindInputControlEvents(form, next);
                    Assert.Single(Ui.Handlers(field, "GotFocusEvent").GetInvocationList());
                    decimal shown = -1;
                    DialogResult afterTooHigh = DialogResult.OK;
                    WhenShown<OxNumericInput>(keypad =>
                    {
                        shown = keypad.Value;
                        // 200 lies above MAX=99.5, so OK leaves the keypad open; the three back
                        // presses then empty the entry, since 3 alone ends up in the field.
                        Ui.Press(keypad, "2", "0", "0");
                        Ui.Raise(Ui.Field<OxButton>(keypad, "buttonOK"));
                        afterTooHigh = keypad.DialogResult;
                        Ui.Raise(Ui.Field<OxButton>(keypad, "oxButtonBack"));
                        Ui.Raise(Ui.Field<OxButton>(keypad, "oxButtonBack"));
                        Ui.Raise(Ui.Field<OxButton>(keypad, "oxButtonBack"));
                        Ui.Raise(Ui.ButtonWithTag(keypad, "3"));
                        Ui.Raise(Ui.Field<OxButton>(keypad, "buttonOK"));
                    });

                    // The GotFocus event opens the keypad modally, and the handler armed above
                    // answers it before this line finishes.
                    Ui.Raise(field, "GotFocusEvent");

                    Assert.Equal(12.5m, shown);
                    Assert.Equal(DialogResult.None, afterTooHigh);
                    Assert.Equal("3", field.Text);

                    WhenShown<OxNumericInput>(keypad =>
                    {
                        shown = keypad.Value;
                        Ui.Raise(Ui.ButtonWithTag(keypad, "7"));
                        Ui.Raise(Ui.Field<OxButton>(keypad, "buttonOK"));
                    });
                    Ui.Raise(wordField, "GotFocusEvent");
                    // Text that is not a number, here abc, shows as 0 on the keypad.
                    Assert.Equal(0m, shown);
                    Assert.Equal("7", wordField.Text);
                }
            }
            finally
            {
                // The culture belongs to the thread, so it is restored for the tests that run
                // after this one.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CalendarClickOnAGreyedDaySelectsItInItsMonthAndFillsSixWeeks()
        {
            using (var calendar = new OxCalendar { Size = new Size(280, 320) })
            {
                calendar.SelectedDateTime = new DateTime(2026, 7, 15);
                calendar.PreSelectedDateTime = calendar.SelectedDateTime;
                Ui.Paint(calendar).Dispose();

                // July 2026 starts on a Wednesday, so the first row begins with Monday 29 June.
                var dayCell = new Point(calendar.ColumnWidth / 2, calendar.HeaderHeight + calendar.DayNameHeight + 2);
                // Half a column in and 2 px below the header and day-name rows lands in the first
                // day cell.
                var click = new MouseEventArgs(MouseButtons.Left, 1, dayCell.X, dayCell.Y, 0);
                // Down, up and click are sent in the order a real click produces them.
                Ui.Call(calendar, "OnMouseDown", click);
                Ui.Call(calendar, "OnMouseUp", click);
                Ui.Call(calendar, "OnClick", EventArgs.Empty);

                // Clicking a greyed day from the previous month selects that day itself.
                Assert.Equal(new DateTime(2026, 6, 29), calendar.SelectedDateTime);
                Ui.Paint(calendar).Dispose();
                // After repainting, the calendar's date parts must include 42 days: six weeks of
                // seven.
                var days = ((System.Collections.IEnumerable)Ui.Field<object>(calendar, "_datePartList")).Cast<object>()
                    .Count(x => x.GetType().GetProperty("DatePartType").GetValue(x).ToString() == "Day");
                Assert.Equal(42, days);
            }
        }

        [Fact]
        public void TimePickerShowsTheTimeItIsGiven()
        {
            using (var picker = new OxTimePicker())
            {
                picker.Update(new DateTime(2026, 1, 2, 13, 45, 0));

                Assert.Equal(13, picker.DateTime.Hour);
                Assert.Equal(45, picker.DateTime.Minute);
            }
        }

        [Fact]
        public void TimeoutCountsDownRaisesItsEventsAndCanStartAgain()
        {
            var timeout = new XTimeout(1, 1);
            int counted = 0;
            var ended = new ManualResetEventSlim();
            timeout.CounterChanged += (s, e) => counted++;
            timeout.TimeOutOccured += (s, e) => ended.Set();

            timeout.Start();

            // The waits are capped at 5 s, so a timer that never fires fails the test instead of
            // hanging it.
            Assert.True(ended.Wait(5000));
            Assert.Equal(1, counted);
            Assert.False(timeout.IsRunning);
            // Resetting the event makes the second wait prove a new timeout after the restart, not
            // the old signal.
            ended.Reset();
            timeout.Start();
            Assert.True(ended.Wait(5000));
        }

        [Fact]
        public void MenuReportsAndKeepsTheClickedButton()
        {
            using (var menu = new OxCustomMenuChangeView(2))
            {
                int reported = -1;
                menu.ButtonClicked += (s, e) => reported = e.ButtonIndex;

                // The button tags are the indexes that ButtonClicked reports and
                // ClickedButtonIndex keeps.
                Ui.Raise(Ui.ButtonWithTag(menu, "7"));

                Assert.Equal(7, reported);
                Assert.Equal(7, menu.ClickedButtonIndex);
                // The button for the index given to the constructor still shows LightSkyBlue after
                // another button is clicked.
                Assert.Equal(Color.LightSkyBlue, Ui.ButtonWithTag(menu, "2").BackColor);
            }
        }

        [Fact]
        public void InputSelectorShowsTheGivenSelectionAndReportsClicks()
        {
            using (var selector = new LinedInputSelector(new Slot { SlotId = 2, SlotType = SlotType.DigitalInputBoard }, 3, true))
            {
                int selected = -1;
                selector.ItemSelected += (s, e) => selected = e.ItemId;

                // The selection 3 passed to the constructor shows in black, and the others in
                // white.
                Assert.Equal(Color.Black, Ui.ButtonWithTag(selector, "3").ForeColor);
                Assert.Equal(Color.White, Ui.ButtonWithTag(selector, "4").ForeColor);
                // Tag 9 carries the caption DI-10, so the captions count one above the tags.
                Assert.Equal("DI-10", Ui.ButtonWithTag(selector, "9").Text);
                Ui.Raise(Ui.ButtonWithTag(selector, "9"));
                Assert.Equal(9, selected);
            }
        }

        [Fact]
        public void RelayViewsReportTheStoredStateOfTheClickedRelay()
        {
            using (var relays = new LinedRelayView())
            using (var inputOutputs = new LinedInputOutputView())
            {
                var reports = new List<RelayStatusEventArgs>();
                relays.RelayStatusChanged += (s, e) => reports.Add(e);
                inputOutputs.RelayStatusChanged += (s, e) => reports.Add(e);

                // Each click reports the stored state: relay 2 reads false at first, then true
                // once 0x04 sets bit 2 of the first byte.
                Ui.Raise(Ui.ButtonWithTag(relays, "2"));
                relays.UpdateRelayStatus(new byte[] { 0x04 });
                Ui.Raise(Ui.ButtonWithTag(relays, "2"));
                // In the second byte, 0x80 sets bit 7, which is position 8 + 7 = 15.
                inputOutputs.UpdateRelayStatus(new byte[] { 0x00, 0x80 });
                Ui.Raise(Ui.ButtonWithTag(inputOutputs, "15"));

                Assert.Equal(new[] { false, true, true }, reports.Select(x => x.Status));
                Assert.Equal(new[] { 2, 2, 15 }, reports.Select(x => x.Position));
            }
        }

        [Fact]
        public void AnalogInputViewShowsValuesAndRejectsABadFilterConstant()
        {
            using (var view = new LinedAnalogInputView(5, 1, 1))
            {
                // Index 6 of the view returns the text last given for that control.
                view.UpdateControlStatus(6, "12.5", 0, 1);
                Assert.Equal("12.5", view[6]);

                SensorTypeChangedEventArgs changed = null;
                view.SensorTypeChanged += (s, e) => changed = e;
                string error = null;
                WhenShown<MessageViewer>(viewer =>
                {
                    error = viewer.Message;
                    Ui.Raise(Ui.Field<OxButton>(viewer, "oxButtonOK"));
                });
                // With no sensor type selected, saving shows the no-item warning and raises no
                // event.
                Ui.Call(view, "buttonSave_Click", view, EventArgs.Empty);
                Assert.Null(changed);
                Assert.Equal(Almenix.Opr.Resources.Store.General_NoItemSelected, error);

                // Index 2 becomes the SensorType that the event reports.
                Ui.Field<ComboBox>(view, "comboBoxSensorType").SelectedIndex = 2;
                Ui.Field<TextBox>(view, "textBoxFilterTimeConstant").Text = "2.5";
                Ui.Call(view, "buttonSave_Click", view, EventArgs.Empty);

                Assert.NotNull(changed);
                Assert.Equal(2.5m, changed.Ftc);
                Assert.Equal((ushort)2, changed.SensorType);

                // A comma separator gives the same value as a dot: 0,5 becomes 0.5.
                Ui.Field<TextBox>(view, "textBoxFilterTimeConstant").Text = "0,5";
                Ui.Call(view, "buttonSave_Click", view, EventArgs.Empty);
                Assert.Equal(0.5m, changed.Ftc);
            }
        }

        [Fact]
        public void ButtonsLabelsAndGroupBoxesDrawTheirTexts()
        {
            using (var rounded = new OxRoundedButton { Size = new Size(120, 40), Text = "START", Radius = 10, Border = 2, BackColor = Color.Green, ForeColor = Color.White, TextAlign = ItemAlignment.MiddleCenter })
            using (Bitmap bitmap = Ui.Paint(rounded))
            {
                // White text on green: the centre holds bright pixels, and a point 3 px below the
                // top edge at mid-width is already green.
                Assert.True(Ui.CountPixels(bitmap, new Rectangle(30, 10, 60, 20), c => c.R > 200 && c.G > 200 && c.B > 200) > 10);
                Assert.True(Ui.IsColor(bitmap.GetPixel(60, 3), Color.Green));
            }

            using (var group = new OxGroupBox { Size = new Size(200, 100), Title = "Pumps", BackColor = Color.White })
            using (Bitmap bitmap = Ui.Paint(group))
            {
                // Title is what gets drawn in black near the top left; Text keeps its own value.
                Assert.Equal("GroupBox", group.Text);
                Assert.True(Ui.CountPixels(bitmap, new Rectangle(20, 2, 60, 16), c => Ui.IsColor(c, Color.Black)) > 10);
            }

            using (var label = new OxLabel { BorderSize = 0, FitTextToControl = false, Size = new Size(100, 40), Text = "99", BackColor = Color.White, ForeColor = Color.Black, TextAlignment = ItemAlignment.BottomRight })
            using (Bitmap bitmap = Ui.Paint(label))
            {
                // Bottom-right text keeps clear of the last two columns and rows, yet still lands
                // in the lower right area.
                Assert.Equal(0, Ui.CountPixels(bitmap, new Rectangle(98, 0, 2, 40), c => c.R < 128));
                Assert.Equal(0, Ui.CountPixels(bitmap, new Rectangle(0, 38, 100, 2), c => c.R < 128));
                Assert.True(Ui.CountPixels(bitmap, new Rectangle(60, 10, 38, 28), c => c.R < 128) > 10);
            }

            using (var panel = new OxPanel { Size = new Size(50, 50), BorderSize = 2, BorderColor = Color.Red, BackColor = Color.White })
            using (Bitmap bitmap = Ui.Paint(panel))
            {
                Assert.True(Ui.IsColor(bitmap.GetPixel(0, 25), Color.Red));
                Assert.True(Ui.IsColor(bitmap.GetPixel(25, 25), Color.White));
            }

            using (var button = new OxButton { Text = "OK" })
            using (var roundButton = new OxRoundedButton())
            {
                int clicks = 0, presses = 0;
                button.Click += (s, e) => clicks++;
                Ui.Call(button, "OnClick", EventArgs.Empty);
                Ui.Raise(button);
                Assert.Equal(1, clicks);

                foreach (Control pressed in new Control[] { button, roundButton })
                {
                    pressed.MouseDown += (s, e) => presses++;
                    pressed.MouseUp += (s, e) => presses++;
                    Ui.Call(pressed, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Ui.Call(pressed, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                }
                // Two controls, each counting a down and an up, give 4.
                Assert.Equal(4, presses);
            }
        }

        [Fact]
        public void RollingChartDrawsEveryReadingUpToTheNewest()
        {
            var start = new DateTime(2026, 1, 1, 12, 0, 0);
            using (var chart = new OxRollingChart { Size = new Size(500, 300) })
            {
                chart.InitializeAxis(start, start.AddMinutes(2), 0, 100, 120);
                chart.AddSeries(new Series("T1", chart.X1Axis, chart.Y1Axis) { LineColor = Color.Red, LinkedChannel = new Channel { Unit = "C" } });
                Series series = chart.GetSeries("T1");
                series.AddPoint(new DataPoint { CreateDate = start, Value = 50 });
                series.AddPoint(new DataPoint { CreateDate = start.AddMinutes(1), Value = 50 });
                series.AddPoint(new DataPoint { CreateDate = start.AddMinutes(2), Value = 0 });
                Rectangle region = chart.X1Axis.Region;
                // The plot area lies just above the x axis region and has that region's size.
                var plot = new Rectangle(region.Left, region.Top - region.Height, region.Width, region.Height);

                using (var bitmap = new Bitmap(plot.Right + 120, plot.Bottom + 10))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(Color.White);
                        series.Draw(graphics);
                    }

                    // The last segment joins value 50 at one minute to 0 at two minutes: its
                    // middle sits three quarters across and, at value 25 of 100, a quarter up from
                    // the bottom.
                    var lastSegment = new Point(plot.Left + plot.Width * 3 / 4, plot.Bottom - plot.Height / 4);
                    Assert.True(Ui.CountPixels(bitmap, new Rectangle(lastSegment.X - 3, lastSegment.Y - 3, 7, 7), c => Ui.IsColor(c, Color.Red)) > 0);
                }

                // The whole chart must also paint without throwing.
                Ui.Paint(chart).Dispose();
            }
        }

        [Fact]
        public void ChartAxisLabelsShowItsRangeAtItsMajorTicks()
        {
            var start = new DateTime(2026, 1, 1, 12, 0, 0);
            const string DateFormat = "dd.MM.yy\r\nHH:mm:ss";
            var chart = new OxRollingChart();
            chart.InitializeAxis(start, start.AddHours(5), 0, 100, 60);
            // values keeps the first axis, 0 to 100; the second InitializeAxis must create new
            // axes, or these labels would show dates.
            Axis values = chart.Y1Axis;
            chart.InitializeAxis(start, start.AddHours(5), start.ToOADate(), start.AddHours(5).ToOADate(), 60);
            chart.Y1Axis.DataType = typeof(DateTime);
            chart.X1Axis.LeftToRight = true;
            var cases = new[]
            {
                // A vertical axis reads from Maximum at the top down to Minimum, one label a major tick.
                (values, Enumerable.Range(0, 6).Select(i => ((100 - 20 * i).ToString(CultureInfo.InvariantCulture), new PointF(10, 15 + 50 * i)))),
                (chart.Y1Axis, Enumerable.Range(0, 6).Select(i => (start.AddHours(5 - i).ToString(DateFormat), new PointF(10, 15 + 50 * i)))),
                // A horizontal one reads from Minimum at the left to Maximum, whichever way it counts.
                (chart.X1Axis, Enumerable.Range(0, 6).Select(i => (start.AddHours(i).ToString(DateFormat), new PointF(50 * i, 240))))
            };
            // The axes are drawn after the chart is disposed, so they must not need it.
            chart.Dispose();

            foreach (var (axis, labels) in cases)
            {
                axis.Visible = true;
                axis.MajorTicks = 5;
                // Five major ticks over 250 px put the labels 50 px apart; Offset1 moves vertical
                // labels 40 px to the left of the region (50 − 40 = 10) and horizontal ones 40 px
                // down (200 + 40 = 240).
                axis.Region = axis.Vertical ? new Rectangle(50, 20, 200, 250) : new Rectangle(20, 200, 250, 150);
                // Lines, grids and ticks are switched off, so only the label text is left to
                // compare.
                axis.MajorGridSettings = axis.MinorGridSettings = axis.MinorTickSettings = axis.AxisLineSettings = new DrawableSettings { Enabled = false };
                axis.MajorTickSettings = new DrawableSettings { Enabled = false, Offset = 5 };
                axis.LabelSettings = new TextSettings { Visible = true, Color = Color.Black, Offset1 = axis.Vertical ? -40 : 40 };
                using (var drawn = new Bitmap(400, 320))
                using (var expected = new Bitmap(400, 320))
                {
                    using (Graphics graphics = Graphics.FromImage(drawn))
                    {
                        graphics.Clear(Color.White);
                        axis.Draw(graphics);
                    }
                    using (Graphics graphics = Graphics.FromImage(expected))
                    using (var font = new Font("Arial", 7.5f, FontStyle.Regular))
                    {
                        graphics.Clear(Color.White);
                        foreach (var (text, at) in labels)
                        {
                            graphics.DrawString(text, font, Brushes.Black, at);
                        }
                    }

                    // Every one of the 400 × 320 pixels must match, so the axis has to draw with
                    // the same font and at the same points as the expected image.
                    Assert.Equal(0, Enumerable.Range(0, 400 * 320).Count(p => drawn.GetPixel(p % 400, p / 400) != expected.GetPixel(p % 400, p / 400)));
                }
            }
        }

        [Fact]
        public void BarGaugePlacesAlarmMarkersOnTheRangeFromItsMinimum()
        {
            using (var bar = new SingleBar { Size = new Size(120, 300), LinkedChannel = ChannelWithRange(0, -100, 100), LowerAlarm = -50, HigherAlarm = 50 })
            using (Bitmap bitmap = Ui.Paint(bar))
            {
                // The bar's left edge, top and height come from PartPercentiles; the marker boxes
                // start 4 px inside the bar.
                int barLeft = bar.Width * bar.PartPercentiles[0] / 100 + bar.Width / 4;
                int top = bar.Height * bar.PartPercentiles[2] / 100;
                int barHeight = bar.Height - top - bar.Height * bar.PartPercentiles[3] / 100;
                // From the minimum of -100 over a range of 200, -50 lies a quarter up the bar,
                // since (−50 + 100) / 200 = 0.25; 50 lies three quarters up, a quarter below the
                // top.
                int lowerY = top + barHeight - barHeight / 4;

                // The lower alarm marker is red and the higher one is yellow.
                Assert.True(Ui.CountPixels(bitmap, new Rectangle(barLeft + 4, lowerY - 2, 8, 5), c => Ui.IsColor(c, Color.Red)) > 5);
                Assert.True(Ui.CountPixels(bitmap, new Rectangle(barLeft + 4, top + barHeight / 4 - 2, 8, 5), c => Ui.IsColor(c, Color.Yellow)) > 5);
            }
        }

        [Fact]
        public void ChannelTilesDrawTheLinkedChannel()
        {
            // Each tile type is checked with the same channel, colours and fonts.
            var tiles = new ChannelDisplayPanel[] { new AnalogChannelView(), new ModbusChannelView(), new RelayChannelView(), new StepControlChannelView(), new VirtualChannelView() };
            foreach (ChannelDisplayPanel tile in tiles)
            {
                using (tile)
                {
                    tile.Size = new Size(200, 100);
                    tile.ValueForeColor = Color.Black;
                    tile.GetType().GetProperty("ValueBackColor").SetValue(tile, Color.White);
                    tile.Title = "Tank";
                    Channel channel = ChannelWithRange(425, 0, 1000);
                    // The relay tile gets alarm-output settings, and every other tile gets
                    // analog-input settings.
                    channel.ChannelSettings = tile is RelayChannelView ? (ChannelSettings)new ChannelSettingsForAlarmOutput() : new ChannelSettingsForAnalogInput();
                    tile.LinkedChannel = channel;
                    var font = new Font("Tahoma", 20);
                    // Setting the fonts to null first checks that a later assignment still takes
                    // hold.
                    tile.ValueFont = tile.TitleFont = tile.UnitFont = null;
                    tile.ValueFont = tile.TitleFont = tile.UnitFont = font;
                    Assert.Equal(new[] { font, font, font }, new[] { tile.ValueFont, tile.TitleFont, tile.UnitFont });

                    using (Bitmap bitmap = Ui.Paint(tile))
                    {
                        // The tile's type name is the failure message, telling which tile drew no
                        // value.
                        Assert.True(Ui.CountPixels(bitmap, new Rectangle(0, 20, 200, 60), c => Ui.IsColor(c, Color.Black)) > 20, tile.GetType().Name);
                    }
                }
            }

            // The Modbus tile's sample channel tags its PV register PV and its SET1 register Set1.
            var sample = new Channel();
            using (var modbus = new ModbusChannelView())
                modbus.TemporaryInitializeChannel(sample);
            Assert.Equal(new[] { RegisterApplicationLogicType.PV, RegisterApplicationLogicType.Set1 }, new[] { sample.RegisterList[1].ApplicationLogicType, sample.RegisterList[11].ApplicationLogicType });
        }

        [Fact]
        public void StepControlTileShowsItsProgramBadgeWhereverItIsPlaced()
        {
            using (var parent = new Panel { Size = new Size(600, 200) })
            using (var tile = new StepControlChannelView { Location = new Point(350, 50), Size = new Size(200, 100), ValueForeColor = Color.Black, ValueBackColor = Color.White })
            {
                parent.Controls.Add(tile);
                Channel channel = ControlsTests.StepChannel(10, 100, 0, 20, 200, 0, -3);
                channel.RawCoils = new bool[10];
                channel.RawCoils[9] = true;
                channel.CurrentStep = 1;
                tile.LinkedChannel = channel;
                Bitmap withBadge = Ui.Paint(tile);
                // Only coil 9 changes between the two paints, so the pixels that differ in the
                // tile's lower right belong to the badge.
                channel.RawCoils[9] = false;
                Bitmap withoutBadge = Ui.Paint(tile);

                int differing = 0;
                for (int x = 100; x < 200; x++)
                    for (int y = 70; y < 100; y++)
                        if (withBadge.GetPixel(x, y) != withoutBadge.GetPixel(x, y)) differing++;
                Assert.True(differing > 20);
            }
        }

        [Fact]
        public void StepProgramPageLabelFollowsTheActivePageOnReload()
        {
            Channel channel = ControlsTests.StepChannel(10, 100, 0);
            using (var view = new StepControlView())
            {
                view.LoadStepControlProgram(channel);
                Ui.Field<TextBox>(view, "textBoxDur1").Text = "42";
                // The edited duration has to survive moving to the next page and reloading the
                // same channel.
                Ui.Raise(Ui.Field<OxButton>(view, "oxButtonNavigateToNext"));
                view.LoadStepControlProgram(channel);

                // Reloading keeps the page the view was on instead of going back to the first one.
                Assert.Equal("Page 2 / 5", Ui.Field<OxLabel>(view, "oxLabelPage").Text);
                Ui.Raise(Ui.Field<OxButton>(view, "oxButtonNavigateToPrevious"));
                view.LoadStepControlProgram(channel);
                Assert.Equal("42", Ui.Field<TextBox>(view, "textBoxDur1").Text);
                // The edit also reaches the program, as its first entry.
                Assert.Equal(42, view.GetStepControlProgram()[0]);
            }
        }

        [Fact]
        public void SpreadsheetAndImageColumnDrawTheirRows()
        {
            using (var sheet = new OxSpreadsheet { Size = new Size(300, 200) })
            {
                Bitmap empty = Ui.Paint(sheet);
                sheet.UpdateChannels(new List<Channel> { ChannelWithRange(7, 0, 10) });
                Bitmap filled = Ui.Paint(sheet);
                // A loaded channel adds dark text, so the filled sheet has more black pixels than
                // the empty one.
                Assert.True(Ui.CountPixels(filled, new Rectangle(0, 0, 300, 200), c => Ui.IsColor(c, Color.Black))
                    > Ui.CountPixels(empty, new Rectangle(0, 0, 300, 200), c => Ui.IsColor(c, Color.Black)));
            }

            var image = new Bitmap(10, 10);
            using (Graphics graphics = Graphics.FromImage(image)) graphics.Clear(Color.Blue);
            var rows = new List<Almenix.Opr.Data.AlertLog> { new Almenix.Opr.Data.AlertLog { Image = image } };
            using (var form = new Form())
            {
                // The image column paints from a CurrencyManager over the list, here at row 0.
                var manager = (CurrencyManager)form.BindingContext[rows];
                using (var cell = new Bitmap(30, 30))
                {
                    using (Graphics graphics = Graphics.FromImage(cell))
                    {
                        Ui.Call(new DataGridImageColumn(), "Paint", graphics, new Rectangle(0, 0, 30, 30), manager, 0);
                    }

                    // The 10 px image lands in the middle of the 30 px cell while the corner stays
                    // white, so the image is not stretched to fill the cell.
                    Assert.True(Ui.IsColor(cell.GetPixel(15, 15), Color.Blue));
                    Assert.True(Ui.IsColor(cell.GetPixel(2, 2), Color.White));
                }
            }
        }

        [Fact]
        public void PalettePickerGivesThePickedPalette()
        {
            using (var picker = new ColorPalettePickerForm(PaletteType.Fire))
            {
                Assert.Equal(PaletteType.Fire, picker.SelectedPaletteType);
                var panel = Ui.Field<OxColorPalettePanel>(picker, "oxColorPalettePanel1");
                // Clicking the Dark item replaces the Fire selection given to the constructor.
                Ui.Raise(panel.Controls.OfType<OxColorPaletteItem>().Single(x => x.PaletteType == PaletteType.Dark));
                Assert.Equal(PaletteType.Dark, picker.SelectedPaletteType);
                // Disposing the picker also disposes its palette panel; the using block then
                // disposes the picker again.
                picker.Dispose();
                Assert.True(picker.IsDisposed && panel.IsDisposed);
            }
        }

        [Fact]
        public void FormsGoFullScreenAndPanelsCollapse()
        {
            using (var form = new OxForm { WindowState = FormWindowState.Maximized })
            {
                form.Show();
                Application.DoEvents();
                // Showing a maximized OxForm removes its border and sizes it to the full screen.
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(Screen.FromControl(form).Bounds.Size, form.Size);

                // Leaving full screen applies the border style passed in, and turning kiosk mode
                // off restores the normal window state.
                form.FullScreenEngine.SetFullScreen(form, false, FormWindowState.Normal, FormBorderStyle.FixedSingle);
                Assert.Equal(FormBorderStyle.FixedSingle, form.FormBorderStyle);
                form.ChangeKioskMode(false);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }

            using (var panel = new OxCollapsiblePanel { DefaultHeight = 80 })
            {
                panel.CreateControl();
                panel.Collapse();
                // Collapsing may take several timer ticks, so messages are pumped for up to 1 s
                // (50 × 20 ms) until Expanded turns false.
                for (int i = 0; i < 50 && panel.Expanded; i++) { Thread.Sleep(20); Application.DoEvents(); }
                Assert.Equal(0, panel.Height);
                panel.Expand();
                for (int i = 0; i < 50 && !panel.Expanded; i++) { Thread.Sleep(20); Application.DoEvents(); }
                // Expanding returns the panel to its DefaultHeight.
                Assert.Equal(80, panel.Height);
                int paints = 0;
                panel.Paint += (s, e) => paints++;
                Ui.Paint(panel).Dispose();
                // One paint request raises Paint once.
                Assert.Equal(1, paints);
            }
        }
    }
}
