/*
 * Edits a step program kept as a flat array of shorts, one page of steps at a time.
 * LoadStepControlProgram(channel) copies the channel's program into a working array once. The page
 * overload then fills each row's duration box, setpoint box, three mode radio buttons and relay
 * check box from a slice of that array. Each control is matched to its step by the row number at
 * the end of its name, so row n maps to step n-1 of the page. Paging reads the shown page back
 * with GetStepControlProgramPage, stores it at the old page's offset and loads the new page. A
 * channel load must come first, because every other method reads _channel and _stepControlProgram.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Almenix.Common.Logging;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public partial class StepControlView : UserControl
    {
        /// <summary>
        /// Working copy of the program. It is null until the first load; after that it is kept, so
        /// loading another channel later does not replace it.
        /// </summary>
        private short[] _stepControlProgram = null;
        /// <summary>
        /// Zero-based index of the page on screen, kept between 0 and 4 by the navigation handler.
        /// </summary>
        private int _activePage = 0;
        private Opr.Instrumentation.Channel _channel = null;

        public StepControlView()
        {
            InitializeComponent();

            oxPanel1.Visible = true;
        }

        /// <summary>
        /// Takes the digits after controlName and makes them zero-based: "textBoxDur7" with
        /// "textBoxDur" gives 7 - 1 = 6. Convert.ToInt32 throws if the name does not end in a
        /// number.
        /// </summary>
        private int GetOffset(Control control, string controlName)
        {
            int startIdx = control.Name.IndexOf(controlName, StringComparison.InvariantCulture);

            return Convert.ToInt32(control.Name.Substring(startIdx + controlName.Length)) - 1;
        }

        /// <summary>
        /// Does the same from a fixed start index. With 16, "oxRadioButtonHld3" gives 2, because
        /// the Apr, Hld and End prefixes are each 16 characters long.
        /// </summary>
        private int GetOffset(Control control, int startIdx)
        {
            return Convert.ToInt32(control.Name.Substring(startIdx)) - 1;
        }

        public void LoadStepControlProgram(Opr.Instrumentation.Channel channel)
        {
            // The page load later reads the decimal point from register index 2, so a channel with
            // no registers is ignored.
            if (channel == null || channel.RegisterList == null || channel.RegisterList.Count == 0) return;

            _channel = channel;

            // Only the first call copies the program in.
            if (_stepControlProgram == null)
            {
                _stepControlProgram = new short[_channel.StepControlProgram.Length];

                Array.Copy(channel.StepControlProgram, _stepControlProgram, channel.StepControlProgram.Length);
            }

            // Each page holds 10 steps of 3 shorts each: duration or mark, scaled setpoint, and
            // flags. Page 2 starts at 2 * 10 * 3 = 60. This page is read from the working copy, so
            // edits kept there are shown again.
            short[] pageContent = _stepControlProgram.Skip(_activePage * Global.StepControl_PageStepCount * 3).Take(Global.StepControl_PageStepCount * 3).ToArray();

            // A page past the end of the array gives an empty slice, and then nothing is shown.
            if (pageContent == null || pageContent.Length == 0) return;

            LoadStepControlProgram(pageContent, _activePage);
        }

        public void LoadStepControlProgram(short[] pageContent, int pageIndex)
        {
            // The page count of 5 is also written in NavigateButton_Clicked; the two values must
            // stay equal.
            int pagesCount = 5;

            // Page index 1 gives "2 / 5", which is inserted into the resource format string.
            oxLabelPage.Text = string.Format(Opr.Resources.Store.StepControl_Page, (pageIndex + 1) + " / " + pagesCount);

            // These buttons are enabled by _activePage, not by pageIndex, so callers pass
            // _activePage in.
            oxButtonNavigateToFirst.Enabled = _activePage > 0;
            oxButtonNavigateToLast.Enabled = _activePage < (pagesCount - 1);
            oxButtonNavigateToNext.Enabled = _activePage < (pagesCount - 1);
            oxButtonNavigateToPrevious.Enabled = _activePage > 0;

            // Get decimal point from device description
            short decimalPoint = _channel.RegisterList[2].Value;

            // Each step uses three slots: slot 0 holds a duration or a negative mode mark, slot 1
            // the scaled setpoint and slot 2 the flags.
            this.IterateControls(x => {
                if (x.Name.StartsWith("textBoxDur"))
                {
                    short value = pageContent[GetOffset(x, "textBoxDur") * 3];

                    // A negative value is a mode mark, not a duration, so the box keeps whatever
                    // text it had.
                    if (value < 0) return;

                    x.Text = pageContent[GetOffset(x, "textBoxDur") * 3].ToString(CultureInfo.InvariantCulture);
                }
                else if (x.Name.StartsWith("textBoxSet"))
                {
                    // The stored value is scaled down by the decimal point: 253 with one decimal
                    // place shows as 25.3.
                    decimal value = pageContent[GetOffset(x, "textBoxSet") * 3 + 1] / (decimal)Math.Pow(10, decimalPoint);
                    x.Text = value.ToString(CultureInfo.InvariantCulture);
                }
                else if (x is OxRadioButton)
                {
                    // Slot 0 values -1, -2 and -3 check Apr, Hld and End; any other value leaves
                    // all three unchecked.
                    if (x.Name.StartsWith("oxRadioButtonApr"))
                    {
                        (x as OxRadioButton).Checked = (pageContent[GetOffset(x, "oxRadioButtonApr") * 3].ToString(CultureInfo.InvariantCulture) == "-1");
                    }
                    else if (x.Name.StartsWith("oxRadioButtonHld"))
                    {
                        (x as OxRadioButton).Checked = (pageContent[GetOffset(x, "oxRadioButtonHld") * 3].ToString(CultureInfo.InvariantCulture) == "-2");
                    }
                    else if (x.Name.StartsWith("oxRadioButtonEnd"))
                    {
                        (x as OxRadioButton).Checked = (pageContent[GetOffset(x, "oxRadioButtonEnd") * 3].ToString(CultureInfo.InvariantCulture) == "-3");
                    }
                }
                else if (x is OxCheckBox)
                {
                    // The relay box follows bit 3 of the flags: 8 or 9 checks it and 16 does not.
                    // A negative flags word never checks it, because % 2 then gives 0 or -1.
                    if (x.Name.StartsWith("oxCheckBoxRelay"))
                    {
                        (x as OxCheckBox).Checked = ((pageContent[GetOffset(x, "oxCheckBoxRelay") * 3 + 2] / 8) % 2 == 1);
                    }
                }
            });
        }

        /// <summary>
        /// Builds the page only from the controls; nothing is read from _stepControlProgram.
        /// </summary>
        public short[] GetStepControlProgramPage()
        {
            // Fields left empty or unreadable stay 0, so a blank duration or setpoint is written as
            // 0, and so is one that does not fit a short. Flag bits other than bit 3 start at 0
            // and are not taken from the loaded program.
            short[] stepControlProgram = new short[Global.StepControl_PageStepCount * 3];
            // This must be the same scale used when the page was loaded, or setpoints change size
            // on each round trip.
            short decimalPoint = _channel.RegisterList[2].Value;

            this.IterateControls(x => {
                if (x.Name.StartsWith("textBoxDur") && !string.IsNullOrEmpty(x.Text))
                {
                    // TryParse writes its result straight into the slot through out.
                    short.TryParse(x.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out stepControlProgram[GetOffset(x, "textBoxDur") * 3]);
                }
                else if (x.Name.StartsWith("textBoxSet") && decimal.TryParse(x.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value))
                {
                    // "25.3" or "25,3" with one decimal place becomes 253. The cast drops any
                    // digits beyond the scale.
                    value *= (decimal)Math.Pow(10, decimalPoint);
                    // A scaled setpoint outside the short range leaves the slot at 0.
                    if (value >= short.MinValue && value <= short.MaxValue)
                    {
                        stepControlProgram[GetOffset(x, "textBoxSet") * 3 + 1] = (short)value;
                    }
                }
            });

            // This second pass runs after the durations, so a checked mode replaces slot 0 with
            // its mark.
            this.IterateControls(x => {
                if (x is OxRadioButton && (x as OxRadioButton).Checked)
                {
                    if (x.Name.StartsWith("oxRadioButtonApr"))
                    {
                        stepControlProgram[GetOffset(x, "oxRadioButtonApr") * 3] = -1;
                    }
                    else if (x.Name.StartsWith("oxRadioButtonHld"))
                    {
                        stepControlProgram[GetOffset(x, "oxRadioButtonHld") * 3] = -2;
                    }
                    else if (x.Name.StartsWith("oxRadioButtonEnd") && x.Name != "oxRadioButtonEnd11")
                    {
                        stepControlProgram[GetOffset(x, "oxRadioButtonEnd") * 3] = -3;
                    }
                }
                else if (x is OxCheckBox)
                {
                    if (x.Name.StartsWith("oxCheckBoxRelay"))
                    {
                        if ((x as OxCheckBox).Checked)
                        {
                            // Sets bit 3, which has the value 8. The else branch clears it, and
                            // since the slot starts at 0 the result is either 8 or 0.
                            stepControlProgram[GetOffset(x, "oxCheckBoxRelay") * 3 + 2] |= (1 << 3);
                        }
                        else
                        {
                            stepControlProgram[GetOffset(x, "oxCheckBoxRelay") * 3 + 2] &= ~(1 << 3);
                        }
                    }
                }
            });

            return stepControlProgram;
        }

        /// <summary>
        /// Stores the shown page in the working array and returns the whole program.
        /// </summary>
        public short[] GetStepControlProgram()
        {
            short[] stepControlProgram = GetStepControlProgramPage();

            Array.Copy(stepControlProgram, 0, _stepControlProgram, _activePage * Global.StepControl_PageStepCount * 3, stepControlProgram.Length);

            // The last element of the whole array is always set to -3, overwriting whatever was
            // copied there.
            _stepControlProgram[_stepControlProgram.Length - 1] = -3;

            return _stepControlProgram;
        }
        
        /// <summary>
        /// Typing a non-negative whole number unchecks the row's three mode buttons. Together with
        /// RadioButton_StateChanged, this keeps a duration and a mode from being set in the same
        /// row.
        /// </summary>
        private void textBox_DurationChanged(object sender, EventArgs e)
        {
            TextBox textBoxDur = (TextBox)sender;

            try
            {
                // This is the one-based row number, used to rebuild the sibling control names.
                int offset = GetOffset(textBoxDur, "textBoxDur") + 1;

                if (!string.IsNullOrEmpty(textBoxDur.Text))
                {
                    int result = int.Parse(textBoxDur.Text);

                    if (result >= 0)
                    {
                        (GenericExtensions.GetChildControls<OxRadioButton>(this).FirstOrDefault(x => x.Name == "oxRadioButtonApr" + offset) as OxRadioButton).Checked = false;
                        (GenericExtensions.GetChildControls<OxRadioButton>(this).FirstOrDefault(x => x.Name == "oxRadioButtonHld" + offset) as OxRadioButton).Checked = false;
                        (GenericExtensions.GetChildControls<OxRadioButton>(this).FirstOrDefault(x => x.Name == "oxRadioButtonEnd" + offset) as OxRadioButton).Checked = false;
                    }
                }
            }
            catch { }
        }

        private void RadioButton_StateChanged(object sender, EventArgs e)
        {
            OxRadioButton radioButton = (OxRadioButton)sender;

            if (radioButton.Checked)
            {
                // One-based row number. Clearing the box sets empty text, which the duration
                // handler skips.
                int offset = GetOffset(radioButton, 16) + 1;

                (GenericExtensions.GetChildControls<TextBox>(this).FirstOrDefault(x => x.Name == "textBoxDur" + offset) as TextBox).Text = string.Empty;
            }
        }

        private void NavigateButton_Clicked(object sender, EventArgs e)
        {
            int pagesCount = 5;

            int previousActivePage = _activePage;
            // The page is read before _activePage changes, so the saved values match the controls
            // still on screen.
            short[] programPage = GetStepControlProgramPage();

            // The tags mean "1" next, "-1" previous, "2" last and "-2" first. Next and previous
            // stop at the first and last page.
            if ((string)((OxButton)sender).Tag == "1")
            {
                if (_activePage < pagesCount - 1)
                {
                    _activePage++;
                }
            }
            else if ((string)((OxButton)sender).Tag == "-1")
            {
                if (_activePage > 0)
                {
                    _activePage--;
                }
            }
            else if ((string)((OxButton)sender).Tag == "2")
            {
                _activePage = (pagesCount - 1);
            }
            else if ((string)((OxButton)sender).Tag == "-2")
            {
                _activePage = 0;
            }

            // The saved page is written back at the old page's offset, so edits survive paging
            // away and back.
            Array.Copy(programPage, 0, _stepControlProgram, previousActivePage * Global.StepControl_PageStepCount * 3, programPage.Length);

            short[] pageContent = _stepControlProgram.Skip(_activePage * Global.StepControl_PageStepCount * 3).Take(Global.StepControl_PageStepCount * 3).ToArray();

            if (pageContent == null || pageContent.Length == 0) return;

            LoadStepControlProgram(pageContent, _activePage);
        }
    }
}
