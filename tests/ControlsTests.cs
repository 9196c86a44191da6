/*
 * Tests two control behaviours: exclusive checking among OxRadioButton siblings in one panel, and
 * the StepControlView round trip of a channel's step control program, including how the view
 * treats bad text entered before navigating.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Almenix.Ce.Controls;
using Almenix.Opr.Instrumentation;
using Xunit;

namespace Orca.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Builds a channel whose StepControlProgram starts with the given values and whose
        /// register list holds address 2 with value 1; Array.Copy throws if more values are passed
        /// than the program array holds.
        /// </summary>
        internal static Channel StepChannel(params short[] program)
        {
            var channel = new Channel();
            channel.RegisterList.Add(2, new Register { Address = 2, Value = 1 });
            Array.Copy(program, channel.StepControlProgram, program.Length);
            return channel;
        }

        [Fact]
        public void CheckingARadioButtonUnchecksItsSiblingsOnly()
        {
            using (var panel = new Panel())
            using (var other = new Panel())
            {
                var apr = new OxRadioButton();
                var hld = new OxRadioButton();
                var box = new OxCheckBox { Checked = true };
                var elsewhere = new OxRadioButton { Checked = true };
                panel.Controls.AddRange(new Control[] { apr, hld, box });
                other.Controls.Add(elsewhere);
                int changes = 0;
                // Counts every CheckStateChanged on apr; the expected 2 is one change when apr
                // becomes checked and one when checking hld clears it again.
                apr.CheckStateChanged += (s, e) => changes++;

                Ui.Call(apr, "OnClick", EventArgs.Empty);
                Ui.Call(hld, "OnClick", EventArgs.Empty);
                Ui.Call(box, "OnClick", EventArgs.Empty);

                Assert.False(apr.Checked);
                Assert.True(hld.Checked);
                Assert.False(box.Checked);
                // elsewhere sits in a different panel, so checking buttons in panel must leave it
                // checked.
                Assert.True(elsewhere.Checked);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void StepControlViewGivesBackTheLoadedProgram()
        {
            Channel channel = StepChannel(10, 253, 8, -1, 300, 0, -2, 0, 0, 5, 0, 8, -3, 0, 0);

            using (var view = new StepControlView())
            {
                view.LoadStepControlProgram(channel);
                short[] program = view.GetStepControlProgram();

                Assert.Equal(channel.StepControlProgram.Take(15), program.Take(15));
                // The returned array must end with -3, the last of the 15 loaded values.
                Assert.Equal(-3, program[program.Length - 1]);

                Ui.Field<TextBox>(view, "textBoxDur1").Text = "ten";
                Ui.Field<TextBox>(view, "textBoxDur2").Text = "40000";
                Ui.Field<TextBox>(view, "textBoxSet1").Text = "25,3";
                Ui.Field<TextBox>(view, "textBoxSet2").Text = "4000";
                Ui.Raise(Ui.Field<OxButton>(view, "oxButtonNavigateToNext"));
                program = view.GetStepControlProgram();
                // Of the first six values, those at indices 0, 3 and 4 are expected as zero after
                // the text entries and the navigate press, while 253 and 8 are kept.
                Assert.Equal(new short[] { 0, 253, 8, 0, 0, 0 }, program.Take(6));
            }
        }
    }
}
