/*
 * An on-screen numeric keypad form: each keypad button edits the text of a read-only text box, and
 * Value parses that text with the invariant culture. The text box's Tag doubles as a validity
 * flag. CheckConstraints sets it to true or false against an optional minimum and maximum after
 * each edit, and the OK handler closes with an OK result only when the text is non-empty and the
 * flag is not false. Init seeds the text and constraints, runs one check and then calls MakeModal.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace Almenix.Ce.Controls
{
    public partial class OxNumericInput : OxForm
    {
        #region member variables

        /// <summary>
        /// Starting number passed to a constructor or Init; later keypad edits live only in
        /// textBoxValue.Text, not here.
        /// </summary>
        private decimal _value;
        /// <summary>
        /// Stays null until the three-argument Init runs; CheckConstraints returns at once on null,
        /// leaving the validity flag unchanged.
        /// </summary>
        private InputConstraints _inputConstraints;

        #endregion

        #region .ctor

        public OxNumericInput()
        {
            InitializeComponent();
            textBoxValue.Text = _value.ToString(CultureInfo.InvariantCulture);
            // Tag holds a bool validity flag; the starting 0 counts as valid until a constraint
            // check says otherwise.
            textBoxValue.Tag = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent has created the text box
        /// before its text is replaced.
        /// </summary>
        public OxNumericInput(decimal value) : this()
        {
            _value = value;

            textBoxValue.Text = _value.ToString(CultureInfo.InvariantCulture);
            textBoxValue.Focus();
            textBoxValue.SelectAll();
        }

        #endregion

        /// <summary>
        /// Form first loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OxNumericInput_Load(object sender, EventArgs e)
        {
            // Centers the form on the primary screen, e.g. a 640x480 form on an 800x600 screen
            // lands at (80, 60).
            Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width)/2,
                                 (Screen.PrimaryScreen.Bounds.Height - Height)/2);
        }

        public decimal Value
        {
            get
            {
                // Empty text, as left by the Esc key or Reset, reads as 0 instead of being parsed.
                if (string.IsNullOrEmpty(textBoxValue.Text))
                    return 0;

                // The invariant culture makes "." the decimal separator, matching the text the "."
                // key appends, whatever the device culture.
                return Convert.ToDecimal(textBoxValue.Text, CultureInfo.InvariantCulture);
            }
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The flag blocks closing only when CheckConstraints has set it to false; a null Tag
            // is accepted.
            if(!string.IsNullOrEmpty(textBoxValue.Text) && (textBoxValue.Tag == null || (textBoxValue.Tag != null && (bool)textBoxValue.Tag)))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Rejected input makes the border alternate between the two styles, with 300 ms
                // pauses between changes (about 900 ms in all).
                textBoxValue.BorderStyle = BorderStyle.Fixed3D;

                Thread.Sleep(300);

                textBoxValue.BorderStyle = BorderStyle.FixedSingle;

                Thread.Sleep(300);

                textBoxValue.BorderStyle = BorderStyle.Fixed3D;

                Thread.Sleep(300);

                textBoxValue.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void oxButtonKey_Click(object sender, EventArgs e)
        {
            try
            {
                var button = (OxButton)sender;

                var selectionStart = textBoxValue.SelectionStart;
                var selectionLength = textBoxValue.SelectionLength;

                var text = textBoxValue.Text;

                // Selected text, such as the whole value selected by Init, is removed before any
                // key except "-". For example, "12" fully selected followed by 7 gives "7", while
                // the sign toggle leaves the digits as they are.
                if (selectionLength > 0 && button.Tag.ToString() != "-")
                {
                    textBoxValue.Text = text.Substring(0, selectionStart) + text.Substring(selectionStart + selectionLength);
                }

                if (button.Tag.ToString() == ".")
                {
                    // Allows at most one point and never a leading one, so pressing "." on empty
                    // text does nothing.
                    if (textBoxValue.Text.Contains('.'))
                        return;

                    if (string.IsNullOrEmpty(textBoxValue.Text))
                        return;

                    textBoxValue.Text += button.Tag.ToString();
                }
                else if (button.Tag.ToString() == "-")
                {
                    // Toggles the sign: "12" becomes "-12", and pressing again gives "12"; empty
                    // text gets no sign.
                    if (textBoxValue.Text.Contains('-'))
                    {
                        textBoxValue.Text = textBoxValue.Text.Replace("-", "");
                        return;
                    }

                    if (string.IsNullOrEmpty(textBoxValue.Text))
                        return;

                    textBoxValue.Text = button.Tag + textBoxValue.Text;
                }
                else
                {
                    // A lone "0" is replaced rather than extended, so 0 followed by 5 gives "5",
                    // not "05".
                    if (!string.IsNullOrEmpty(textBoxValue.Text) && textBoxValue.Text.Length == 1 &&
                         textBoxValue.Text == "0")
                    {
                        textBoxValue.Text = button.Tag.ToString();
                    }
                    else
                    {
                        textBoxValue.Text += button.Tag.ToString();
                    }
                }
            }
            finally
            {
                // Runs in finally so the flag and colours are refreshed even after the early
                // returns above.
                CheckConstraints(_inputConstraints);
            }
        }

        private void CheckConstraints(InputConstraints constraints)
        {
            try
            {
                if (constraints == null)
                    return;

                // Any exception here, including one from parsing Value, is caught below and marks
                // the input invalid.
                if (Value < constraints.Minimum)
                {
                    textBoxValue.BackColor = Color.Red;
                    textBoxValue.ForeColor = Color.White;

                    textBoxValue.Tag = false;
                }
                else if (Value > constraints.Maximum)
                {
                    textBoxValue.BackColor = Color.Red;
                    textBoxValue.ForeColor = Color.White;

                    textBoxValue.Tag = false;
                }
                else
                {
                    textBoxValue.BackColor = Color.White;
                    textBoxValue.ForeColor = Color.Black;

                    textBoxValue.Tag = true;
                }

            }
            catch (Exception)
            {
                textBoxValue.Tag = false;
            }
        }

        private void oxButtonEsc_Click(object sender, EventArgs e)
        {
            textBoxValue.Text = string.Empty;
            CheckConstraints(_inputConstraints);
        }

        private void oxButtonBack_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxValue.Text))
            {
                // Removes the last character; "-5" becomes "-", which is then turned into "0" so
                // that a bare sign is never left.
                textBoxValue.Text = textBoxValue.Text.Substring(0, textBoxValue.Text.Length - 1);

                if (textBoxValue.Text == "-")
                {
                    textBoxValue.Text = "0";
                }

                // When the text is already empty, nothing changes and no check runs.
                CheckConstraints(_inputConstraints);
            }
        }

        #region public methods

        public void Init(decimal value, string[] tagParams)
        {
            _value = value;

            // Clears any false flag from earlier use; this overload keeps whatever constraints an
            // earlier three-argument Init stored.
            textBoxValue.Tag = true;

            textBoxValue.Text = _value.ToString(CultureInfo.InvariantCulture);
            textBoxValue.Focus();
            textBoxValue.SelectAll();

            CheckConstraints(_inputConstraints);

            // Called only after the text, selection and flag are set.
            this.MakeModal();

        }

        public void Init(decimal value, string[] tagParams, InputConstraints inputConstraints)
        {
            _value = value;

            _inputConstraints = inputConstraints;

            textBoxValue.Tag = true;

            textBoxValue.Text = _value.ToString(CultureInfo.InvariantCulture);
            textBoxValue.Focus();
            textBoxValue.SelectAll();

            CheckConstraints(_inputConstraints);

            this.MakeModal();

        }

        public void Reset()
        {
            // Only the text and background change; ForeColor and the Tag flag keep their last
            // values.
            textBoxValue.Text = string.Empty;
            textBoxValue.BackColor = Color.White;
        }

        #endregion
    }

}
