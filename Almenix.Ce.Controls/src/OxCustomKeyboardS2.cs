/*
 * An on-screen keyboard dialog in which every typing key carries a numeric tag, and _charTable
 * maps that tag to up to four strings: plain, shifted, first symbol page and second symbol page.
 * oxButtonKey_Click is the single click path. It either edits the text directly (delete, clear),
 * cycles the shift or page state, or appends the string GetChar picks for the current state. After
 * each state change, ChangeKeys walks every control, relabels each tagged key through the same
 * GetChar, and hides keys that have nothing for the current page. Callers seed the text through
 * the string constructor or InitValue, read it back through Value, and can empty it with Reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Ce.Controls.Properties;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public partial class OxCustomKeyboardS2 : Form
    {
        /// <summary>
        /// Seed text given by the caller; it is only copied into the text box, and Value reads the
        /// text box rather than this field.
        /// </summary>
        private string _value;

        private KeyboardState _keyboardState = KeyboardState.Alphanumeric;
        /// <summary>
        /// Cycles Off, On, Locked, Off on each Shift press; On lasts for one typed key, Locked
        /// until pressed again.
        /// </summary>
        private ShiftState _shiftState = ShiftState.Off;

        /// <summary>
        /// Index 0 is plain, 1 shifted, 2 the first symbol page, 3 the second. Entries with fewer
        /// strings fall back to index 0 in GetChar, so digits and key 127 show the same on every
        /// page. The empty strings at index 3 of keys 123 to 126 make ChangeKeys hide those keys on
        /// the second symbol page.
        /// </summary>
        private readonly Dictionary<int, string[]> _charTable = new Dictionary<int, string[]>()
        {
            {1, new[] {"1"}},
            {2, new[] {"2"}},
            {3, new[] {"3"}},
            {4, new[] {"4"}},
            {5, new[] {"5"}},
            {6, new[] {"6"}},
            {7, new[] {"7"}},
            {8, new[] {"8"}},
            {9, new[] {"9"}},
            {0, new[] {"0"}},

            {101, new[] {"q", "Q", "+", "`"}},
            {102, new[] {"w", "W", "x", "~"}},
            {103, new[] {"e", "E", "÷", "\\"}},
            {104, new[] {"r", "R", "=", "|"}},
            {105, new[] {"t", "T", "/", "<"}},
            {106, new[] {"y", "Y", "_", ">"}},
            {107, new[] {"u", "U", "€", "{"}},
            {108, new[] {"i", "İ", "£", "}"}},
            {109, new[] {"o", "O", "¥", "["}},
            {110, new[] {"p", "P", "TL", "]"}},
            {111, new[] {"a", "A", "!", "°"}},
            {112, new[] {"s", "S", "@", "%"}},
            {113, new[] {"d", "D", "#", "½"}},
            {114, new[] {"f", "F", "$", "¼"}},
            {115, new[] {"g", "G", "&", "«"}},
            {116, new[] {"h", "H", "*", "»"}},
            {117, new[] {"j", "J", "(", "■"}},
            {118, new[] {"k", "K", ")", "≈"}},
            {119, new[] {"l", "L", "%", "≥"}},
            {120, new[] {"z", "Z", "-", "≡"}},
            {121, new[] {"x", "X", "'", "±"}},
            {122, new[] {"c", "C", "\"", "≤"}},
            {123, new[] {"v", "V", ":", ""}},
            {124, new[] {"b", "B", ";", ""}},
            {125, new[] {"n", "N", ",", ""}},
            {126, new[] {"m", "M", "?", ""}},
            {127, new[] {",", ";"}},
            {128, new[] {">", "<"}},
            {129, new[] {".", ":"}},

            {151, new[] {"ı", "I"}},
            {152, new[] {"ş", "Ş"}},
            {153, new[] {"ğ", "Ğ"}},
            {154, new[] {"ü", "Ü"}},
            {155, new[] {"ö", "Ö"}},
            {156, new[] {"ç", "Ç"}},

            {131, new[] {" "}},
        };

        public OxCustomKeyboardS2()
        {
            InitializeComponent();

            textBoxValue.Text = _value;

            // Runs once here so the keys start with their plain lowercase labels (letter page,
            // shift off).
            ChangeKeys();
        }

        /// <summary>
        /// Chaining to the parameterless constructor means the controls exist and keys are labelled
        /// before the seed text is set.
        /// </summary>
        public OxCustomKeyboardS2(string value)
            : this()
        {
            _value = value;
            textBoxValue.Text = _value;
            textBoxValue.Focus();
            textBoxValue.SelectAll();
        }

        private void OxCustomKeyboardS2_Load(object sender, EventArgs e)
        {
            Height = 250;
            // Centres the form on the primary screen; for an 800x480 screen and width 474, the
            // position is ((800-474)/2, (480-250)/2) = (163, 115).
            Location =new Point((Screen.PrimaryScreen.Bounds.Width-Width)/2, (Screen.PrimaryScreen.Bounds.Height-Height)/2);
        }

        public string Value
        {
            get
            {
                // Normalises a null text to an empty string, so callers always get a non-null
                // result.
                if (string.IsNullOrEmpty(textBoxValue.Text))
                {
                    return string.Empty;
                }

                return textBoxValue.Text;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only sets the result; the designer also gives this button DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void oxButtonKey_Click(object sender, EventArgs e)
        {
            var button = (OxButton) sender;

            // Tags are strings such as "130"; keys 130, 132, 201 and 202 are handled below and
            // have no table entry, so they end at the ContainsKey check.
            var key = Convert.ToInt32(button.Tag);

            System.Diagnostics.Debug.WriteLine("Key Click:" + key);

            if (key == 130) //Delete
            {
                // Deleting from an empty text does nothing; otherwise only the last character is
                // removed.
                if (textBoxValue.Text.Length > 0)
                {
                    textBoxValue.Text = textBoxValue.Text.Substring(0, textBoxValue.Text.Length - 1);
                }
            }
            else if (key == 132) //Clear
            {
                textBoxValue.Text = string.Empty;
            }
            else if (key == 201) //Shift
            {
                if (_shiftState == ShiftState.Off)
                {
                    _shiftState = ShiftState.On;
                    button.Image = Resources.ArrowUp_24x24_02;
                    button.BackColor = Color.White;
                }
                else if (_shiftState == ShiftState.On)
                {
                    _shiftState = ShiftState.Locked;
                    button.Image = Resources.ArrowUp_24x24_03;
                    button.BackColor = Color.Blue;
                }
                else if (_shiftState == ShiftState.Locked)
                {
                    _shiftState = ShiftState.Off;
                    button.Image = Resources.ArrowUp_24x24_01;
                    button.BackColor = Color.White;
                }

                ChangeKeys();
            }
            else if (key == 202) //Symbol key
            {
                // The label shows the page the next press leads to: "{[]}" while on letters, "ABC"
                // on the second symbol page. Shift is hidden on both symbol pages, but its state
                // is kept, so it applies again once back on letters.
                if (_keyboardState == KeyboardState.Alphanumeric)
                {
                    _keyboardState = KeyboardState.Symbol1;
                    button.Text = "{[]}";
                    oxButtonShift.Visible = false;
                }
                else if (_keyboardState == KeyboardState.Symbol1)
                {
                    _keyboardState = KeyboardState.Symbol2;
                    button.Text = "ABC";
                    oxButtonShift.Visible = false;
                }
                else if (_keyboardState == KeyboardState.Symbol2)
                {
                    _keyboardState = KeyboardState.Alphanumeric;
                    button.Text = "!#1";
                    oxButtonShift.Visible = true;
                }

                ChangeKeys();
            }

            if (!_charTable.ContainsKey(key))
            {
                return;
            }

            if (key != 201 && key != 202)
            {
                var selectedKeyChars = _charTable[key];

                string charToAdd = GetChar(selectedKeyChars);

                // The whole string is appended, so key 110 on the first symbol page adds the two
                // characters "TL".
                textBoxValue.Text += charToAdd;

                // One-shot shift: after shift is pressed once, key 101 appends "Q", then shift
                // returns to Off and the keys are relabelled lowercase. Locked is left unchanged.
                if (_shiftState == ShiftState.On)
                {
                    _shiftState = ShiftState.Off;
                    oxButtonShift.Image = Resources.ArrowUp_24x24_01;
                    oxButtonShift.BackColor = Color.White;
                }

                ChangeKeys();
            }
        }

        private void ChangeKeys()
        {
            // Relabels controls of the whole form, so every key follows the current shift and page
            // state.
            this.IterateControls(ctrl =>
            {
                var button = ctrl as OxButton;

                if (button == null)
                    return;

                // Buttons set up by SetupPadButton, and OK and Cancel, carry no Tag and stop here;
                // tags that do not convert stop in the catch.
                if (button.Tag == null)
                    return;

                int key;
                try
                {
                    key = Convert.ToInt16(button.Tag);
                }
                catch (Exception)
                {
                    return;
                }

                if (!_charTable.ContainsKey(key))
                {
                    return;
                }

                var selectedKeyChars = _charTable[key];

                string charToAdd = GetChar(selectedKeyChars);

                // An empty string from GetChar hides the key instead of showing a blank button.
                if (!string.IsNullOrEmpty(charToAdd))
                {
                    button.Visible = true;
                    button.Text = charToAdd;
                }
                else
                {
                    button.Visible = false;
                }
            });
        }

        /// <summary>
        /// Starts from index 0 and moves to a later index only if the array is long enough, so a
        /// short entry never throws. On the symbol pages the shift state is ignored.
        /// </summary>
        private string GetChar(string[] selectedKeyChars)
        {
            var charToAdd = selectedKeyChars[0];

            if (_keyboardState == KeyboardState.Alphanumeric)
            {
                if (_shiftState == ShiftState.On || _shiftState == ShiftState.Locked)
                {
                    if (selectedKeyChars.Length > 1)
                    {
                        charToAdd = selectedKeyChars[1];
                    }
                }
                else
                {
                    charToAdd = selectedKeyChars[0];
                }
            }
            else if (_keyboardState == KeyboardState.Symbol1)
            {
                if (selectedKeyChars.Length > 2)
                {
                    charToAdd = selectedKeyChars[2];
                }
            }
            else if (_keyboardState == KeyboardState.Symbol2)
            {
                if (selectedKeyChars.Length > 3)
                {
                    charToAdd = selectedKeyChars[3];
                }
            }
            return charToAdd;
        }

        public void InitValue(string value)
        {
            // Lets an existing instance be reseeded the same way the string constructor does, with
            // the text selected.
            _value = value;
            textBoxValue.Text = _value;

            textBoxValue.Focus();
            textBoxValue.SelectAll();
        }

        public void Reset()
        {
            // Only the text box is emptied; _value keeps the last seed.
            textBoxValue.Text = string.Empty;
            // Returns to the letter page, with Shift shown and the symbol key's label for it. The
            // shift state is left as it was.
            _keyboardState = KeyboardState.Alphanumeric;
            oxButtonShift.Visible = true;
            oxButton50.Text = @"!#1";
            ChangeKeys();
        }


        private void oxButton_mouseDown(object sender, MouseEventArgs e)
        {
            // Writes the press coordinates to the debug output only; it changes no state.
            System.Diagnostics.Debug.WriteLine("Mouse down: { " + e.X + " , " + e.Y + " } ");
        }

        private void oxButton_mouseUp(object sender, MouseEventArgs e)
        {
        }
    }
}
