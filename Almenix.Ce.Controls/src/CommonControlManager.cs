/*
 * Opens an on-screen input pad when a tagged text box or combo box gets focus, and writes the
 * entered value back into it. BindInputControlEvents walks a parent control's tree and attaches
 * one shared focus handler to each TextBox, RegTextBox or ComboBox whose tag type is "N" or "AN".
 * ControlFocus then shows the numeric pad or the custom keyboard as a dialog and moves focus on to
 * the given target. Both pads are created once per manager and reused for every field, and each
 * binding call resets them first.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public class CommonControlManager
    {
        /// <summary>
        /// Holds the handler added by the latest binding call; ControlFocus detaches and reattaches
        /// this same delegate, so it must stay the instance that was added to the fields.
        /// </summary>
        private EventHandler _focusHandler;
        private readonly OxNumericInput _numericInput;
        private readonly OxCustomKeyboard _customKeyboard;

        public CommonControlManager()
        {
            _numericInput = new OxNumericInput();
            _customKeyboard = new OxCustomKeyboard();
        }

        public void BindInputControlEvents(Control parentControl, Control nextFocusTarget)
        {
            try
            {
                if (parentControl == null || parentControl.IsDisposed) return;

                _numericInput.Reset();
                _customKeyboard.Reset();

                // The handler is replaced on each call, so the one added by an earlier call is
                // removed below as well.
                var previousFocusHandler = _focusHandler;
                // The lambda captures nextFocusTarget, so every field bound in this call hands
                // focus to the same control after its pad closes.
                _focusHandler = (sender, e) => ControlFocus(sender, e, nextFocusTarget);

                parentControl.IterateControls(control =>
                {
                    if ((control is TextBox || control.GetType().Name == "RegTextBox"
                        || control is ComboBox) && control.Tag != null && control.Tag.ToString().Length > 0)
                    {
                        // A tag has the form TYPE#CONSTRAINTS, so "N#MIN=0,MAX=10" gives type "N";
                        // a tag without '#' yields its whole text as the type.
                        var tag = control.Tag.ToString().Split('#');
                        var type = tag[0];
                        if (type == "AN" || type == "N")
                        {
                            // handle gotfocus events
                            control.GotFocus -= previousFocusHandler;
                            control.GotFocus -= _focusHandler;
                            // Removing the current handler just before adding it leaves the field
                            // with exactly one copy.
                            control.GotFocus += _focusHandler;
                        }
                    }
                });

                // Moving focus away means a bound field that already had focus must gain it again,
                // raising GotFocus, before its pad opens.
                nextFocusTarget.Focus();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("BindInputControlEvents error: " + ex.Message);
            }
        }

        private void ControlFocus(object sender, EventArgs e, Control nextFocusTarget)
        {
            try
            {
                if (!(sender is Control field) || field.Tag == null)
                {
                    return;
                }

                field.SuspendLayout();
                // Detached while the dialog runs, so focus returning to the field as the pad
                // closes does not open the pad again; it is reattached at the end.
                field.GotFocus -= _focusHandler;

                var tag = field.Tag.ToString().Split('#');
                if (tag.Length > 0)
                {
                    var type = tag[0];
                    InputConstraints constraints = null;
                    if (tag.Length > 1)
                    {
                        // Only the text after the first '#' is parsed; "N#MIN=0,MAX=10" gives
                        // bounds 0 and 10, and without a '#' part the constraints stay null.
                        constraints = new InputConstraints(tag[1]);
                    }

                    if (type == "N")
                    {
                        // Read and written invariantly, so the value round-trips in any culture. Empty
                        // or non-numeric text starts the pad at 0.
                        decimal.TryParse(field.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value);
                        _numericInput.Init(value, tag, constraints);
                        _numericInput.TopMost = true;
                        // Cancelling leaves the field text unchanged.
                        if (_numericInput.ShowDialog() == DialogResult.OK)
                        {
                            field.Text = _numericInput.Value.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    else if (type == "AN")
                    {
                        var value = field.Text;
                        _customKeyboard.Init(value, tag);
                        _customKeyboard.TopMost = true;
                        if (_customKeyboard.ShowDialog() == DialogResult.OK)
                        {
                            field.Text = _customKeyboard.Value;
                        }
                    }

                    // Focus moves on whether the pad was accepted or cancelled.
                    if (nextFocusTarget != null && !nextFocusTarget.IsDisposed)
                    {
                        nextFocusTarget.Focus();
                    }
                }

                field.GotFocus += _focusHandler;
                field.ResumeLayout();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Control focus error: " + ex.Message);
                // Hooked again and laid out, so the field can still open its input pad.
                if (sender is Control control)
                {
                    control.GotFocus -= _focusHandler;
                    control.GotFocus += _focusHandler;
                    control.ResumeLayout();
                }
            }

        }
    }

    /// <summary>
    /// Numeric bounds parsed from comma-separated KEY=VALUE pairs; a bound that is not given stays
    /// at the full decimal range.
    /// </summary>
    public class InputConstraints
    {
        public InputConstraints()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public InputConstraints(string input) : this()
        {
            if (!string.IsNullOrEmpty(input))
            {
                var constraints = input.Split(',');
                foreach (var constraint in constraints)
                {
                    if (!string.IsNullOrEmpty(constraint))
                    {
                        var clist = constraint.Split('=');
                        // Items without exactly one '=' and keys other than MIN and MAX are
                        // ignored; a repeated key overwrites the earlier value.
                        if (clist.Length == 2)
                        {
                            if (clist[0] == "MIN")
                            {
                                // Read with the invariant culture, so "0.5" is one half in any
                                // locale; a non-numeric value throws, which ControlFocus catches
                                // and logs.
                                Minimum = Convert.ToDecimal(clist[1], CultureInfo.InvariantCulture);
                            }
                            else if (clist[0] == "MAX")
                            {
                                Maximum = Convert.ToDecimal(clist[1], CultureInfo.InvariantCulture);
                            }
             
                        }
                    }
                }
            }
        }

        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
    }
}
