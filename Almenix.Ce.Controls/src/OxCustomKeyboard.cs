/*
 * Provides a modal on-screen keyboard form that edits one line of text in a read-only text box.
 * Each key button carries a numeric Tag. oxButtonKey_Click either handles that Tag as a SpecialKey
 * code or looks it up in _charTable and appends the variant GetChar picks for the current page and
 * shift state. After each change ChangeKeys walks the controls and relabels or hides every tagged
 * key from the same table, so key labels and typed characters come from one lookup. Callers load a
 * value and an optional mask with Init, read Value after OK, and call Reset between entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Ce.Controls.Properties;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public class OxCustomKeyboard : OxForm
    {
        #region Members

        /// <summary>
        /// Initial text passed to Init; it is only copied into the text box and is never updated by
        /// typing.
        /// </summary>
        private string _value;
        /// <summary>
        /// Extra parameters from Init; only element 1 is read, and its first character becomes the
        /// password mask.
        /// </summary>
        private string[] _tagParams;
        /// <summary>
        /// Together with _shiftState, selects which column of _charTable GetChar returns.
        /// </summary>
        private KeyboardState _keyboardState;
        private ShiftState _shiftState;

        /// <summary>
        /// Maps each key Tag to its variants: index 0 unshifted, 1 shifted, 2 first symbol page, 3
        /// second symbol page. Shorter arrays fall back to index 0, so the digits look the same on
        /// every page. An empty string hides the key, as happens for 123 to 126 on the second
        /// symbol page. The Tags 130, 132, 201 and 202 are not in the table, so they never type
        /// text.
        /// </summary>
        private readonly Dictionary<int, string[]> _charTable = new Dictionary<int, string[]>
        {
            //Numerical row (1)
            {1, new [] {"1"}},
            {2, new [] {"2"}},
            {3, new [] {"3"}},
            {4, new [] {"4"}},
            {5, new [] {"5"}},
            {6, new [] {"6"}},
            {7, new [] {"7"}},
            {8, new [] {"8"}},
            {9, new [] {"9"}},
            {0, new [] {"0"}},
            //Alphabetic rows (2)
            {101, new [] {"q","Q","+","`"}},
            {102, new [] {"w","W","x","~"}},
            {103, new [] {"e","E","÷","\\"}},
            {104, new [] {"r","R","=","|"}},
            {105, new [] {"t","T","/","<"}},
            {106, new [] {"y","Y","_",">"}},
            {107, new [] {"u","U","€","{"}},
            {108, new [] {"i","İ","£","}"}},
            {109, new [] {"o","O","¥","["}},
            {110, new [] {"p","P","TL","]"}},
            {111, new [] {"a","A","!","°"}},
            {112, new [] {"s","S","@","%"}},
            {113, new [] {"d","D","#","½"}},
            {114, new [] {"f","F","$","¼"}},
            {115, new [] {"g","G","&","«"}},
            {116, new [] {"h","H","*","»"}},
            {117, new [] {"j","J","(","■"}},
            {118, new [] {"k","K",")","≈"}},
            {119, new [] {"l","L","%","≥"}},
            //Alphabetic rows (3)
            {120, new [] {"z","Z","-","≡"}},
            {121, new [] {"x","X","'","±"}},
            {122, new [] {"c","C","\"","≤"}},
            {123, new [] {"v","V",":",""}},
            {124, new [] {"b","B",";",""}},
            {125, new [] {"n","N",",",""}},
            {126, new [] {"m","M","?",""}},
            //TR Alphabetic rows (2)
            {151, new [] {"ı","I"}},
            {152, new [] {"ş","Ş"}},
            {153, new [] {"ğ","Ğ"}},
            {154, new [] {"ü","Ü"}},
            {155, new [] {"ö","Ö"}},
            {156, new [] {"ç","Ç"}},


            // Symbol keys
            {127, new [] {",",";"}},
            {128, new [] {">","<"}},
            {129, new [] {".",":"}},
            {131, new [] {" "}},
        };

        #endregion
        #region Constructor

        public OxCustomKeyboard()
        {
            _tagParams = new string[]{};
            _keyboardState = KeyboardState.Alphanumeric;
            _shiftState = ShiftState.Off;
            
            // Leaving components null makes Dispose skip its components.Dispose call.
            components = null;

            InitializeComponent();

            textBoxValue.Text = _value;
            // Labels every key for the starting page before the form is shown.
            ChangeKeys();
        }

        #endregion
        #region Methods

        public string Value
        {
            // Returns an empty string rather than null when nothing has been typed.
            get { return string.IsNullOrEmpty(textBoxValue.Text) ? string.Empty : textBoxValue.Text; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Sets the result before closing so that the caller of the modal form sees OK.
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void oxButtonKey_Click(object sender, EventArgs e)
        {
            OxButton button = (OxButton)sender;
            // Tags are numeric strings set in InitializeComponent. Every button wired to this
            // handler has one.
            int key = Convert.ToInt32(button.Tag);
            Debug.WriteLine("Key Click:" + key);

            if (key == (int)SpecialKey.Backspace)
            {
                // Guards Substring against a negative length on empty text.
                if (textBoxValue.Text.Length > 0)
                {
                    textBoxValue.Text = textBoxValue.Text.Substring(0, textBoxValue.Text.Length - 1);
                }

                return;
            }

            // Clear key
            if (key == (int) SpecialKey.Clear)
            {
                textBoxValue.Text = string.Empty;
                return;
            }

            if (key == (int)SpecialKey.Shift)
            {
                // Shift cycles Off to On to Locked and back to Off. The image and colour show
                // which state is active.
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
            else if (key == (int)SpecialKey.Symbol)
            {
                // The Symbol key cycles Alphanumeric to Symbol1 to Symbol2 and back. Its label
                // names the page that the next press opens. Shift is hidden on the symbol pages
                // because GetChar ignores it there.
                if (_keyboardState == KeyboardState.Alphanumeric)
                {
                    _keyboardState = KeyboardState.Symbol1;
                    button.Text = "{[]}";
                    oxButtonShift.Visible = false;
                }
                else if (_keyboardState == KeyboardState.Symbol1)
                {
                    _keyboardState = KeyboardState.Symbol2;
                    button.Text = @"ABC";
                    oxButtonShift.Visible = false;
                }
                else if (_keyboardState == KeyboardState.Symbol2)
                {
                    _keyboardState = KeyboardState.Alphanumeric;
                    button.Text = @"!#1";
                    oxButtonShift.Visible = true;
                }

                ChangeKeys();
            }

            // Shift and Symbol are not table keys, so after relabelling they return here. Any
            // other unknown Tag does nothing.
            if (!_charTable.ContainsKey(key))
            {
                return;
            }

            if (key != (int) SpecialKey.Shift && key != (int)SpecialKey.Symbol)
            {
                var chars = _charTable[key];
                var ch = GetChar(chars);
                textBoxValue.Text = textBoxValue.Text + ch;

                // On is a one-shot shift: one character is typed, then it drops back to Off.
                // Locked stays until Shift is pressed again.
                if (_shiftState == ShiftState.On)
                {
                    _shiftState = ShiftState.Off;
                    oxButtonShift.Image = Resources.ArrowUp_24x24_01;
                    oxButtonShift.BackColor = Color.White;
                }

                // Relabels the keys so a released one-shot shift shows lower case again.
                ChangeKeys();
            }
        }

        /// <summary>
        /// Applies GetChar to every tagged OxButton, so the visible labels always match what a
        /// press would type. Buttons whose Tag is missing, non-numeric or not in _charTable keep
        /// their design-time text and visibility.
        /// </summary>
        private void ChangeKeys()
        {
            this.IterateControls(ctrl => {
                OxButton button = ctrl as OxButton;
                if (button == null)
                {
                    return;
                }

                if (button.Tag == null)
                {
                    return;
                }

                int key;
                try
                {
                    key = Convert.ToInt16(button.Tag);
                }
                catch
                {
                    // A Tag that does not parse as a number marks a button that is not a key.
                    return;
                }

                if (!_charTable.ContainsKey(key))
                {
                    return;
                }

                var chars = _charTable[key];
                var ch = GetChar(chars);

                // An empty variant hides the key for this page. The key reappears when another
                // page gives it text.
                if (!string.IsNullOrEmpty(ch))
                {
                    button.Visible = true;
                    button.Text = ch;
                }
                else
                {
                    button.Visible = false;
                }
            });
        }

        /// <summary>
        /// Picks a variant from a _charTable entry, falling back to index 0 when the entry is too
        /// short. For key 103 ("e","E","÷","\\") it returns "E" with Shift On or Locked, "÷" on
        /// Symbol1 and "\\" on Symbol2. For the digit 1 it returns "1" on every page.
        /// </summary>
        private string GetChar(string[] selectedKeyChars)
        {
            string ch = selectedKeyChars[0];

            if (_keyboardState == KeyboardState.Alphanumeric)
            {
                if (_shiftState == ShiftState.On || _shiftState == ShiftState.Locked)
                {
                    if (selectedKeyChars.Length > 1)
                    {
                        ch = selectedKeyChars[1];
                    }
                }
                else
                {
                    ch = selectedKeyChars[0];
                }
            }
            else if (_keyboardState == KeyboardState.Symbol1)
            {
                if (selectedKeyChars.Length > 2)
                {
                    ch = selectedKeyChars[2];
                }
            }
            else if (_keyboardState == KeyboardState.Symbol2)
            {
                if (selectedKeyChars.Length > 3)
                {
                    ch = selectedKeyChars[3];
                }
            }

            return ch;
        }

        /// <summary>
        /// tagParams must be non-null. With fewer than two elements the mask is (char)0, which
        /// WinForms treats as no masking.
        /// </summary>
        public void Init(string value, string[] tagParams)
        {
            _value = value;
            _tagParams = tagParams;

            textBoxValue.PasswordChar = _tagParams.Length > 1 ? _tagParams[1][0] : (char)0;

            textBoxValue.Text = _value;
            textBoxValue.Focus();
            // Selects the loaded text.
            textBoxValue.SelectAll();

            this.MakeModal();
        }

        public void Reset()
        {
            // Back on the letter page, Shift shows again and the Symbol button names the first
            // symbol page. Reset does not clear the shift state, so a shift state left over from
            // before carries into the next entry.
            textBoxValue.Text = string.Empty;
            _keyboardState = KeyboardState.Alphanumeric;
            oxButtonShift.Visible = true;
            // oxButton50 is the key tagged 202, so this label must match the one set when Symbol
            // cycles back to Alphanumeric.
            oxButton50.Text = @"!#1";
            ChangeKeys();
        }
        #endregion

        private void oxButton_mouseDown(object sender, MouseEventArgs e)
        {

        }

        private void oxButton_mouseUp(object sender, MouseEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each key gets a Tag that is matched against SpecialKey or _charTable,
        /// and each key's Click is wired to oxButtonKey_Click. The design-time Text is overwritten
        /// by ChangeKeys. The buttons added straight to panelOuterContainer (oxButton1 to
        /// oxButton13) have no Tag and no Click handler, so neither the key handler nor ChangeKeys
        /// affects them. textBoxValue is disabled and read-only, so its text changes only through
        /// this class's code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxCustomKeyboard));
            this.panelOuterContainer = new OxPanel();
            this.oxPanel1 = new OxPanel();
            this.buttonCancel = new OxButton();
            this.buttonOK = new OxButton();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.oxButton58 = new OxButton();
            this.oxButton57 = new OxButton();
            this.oxButton33 = new OxButton();
            this.oxButton56 = new OxButton();
            this.oxButton55 = new OxButton();
            this.oxButton60 = new OxButton();
            this.oxButton59 = new OxButton();
            this.oxButton42 = new OxButton();
            this.oxButton32 = new OxButton();
            this.oxButton14 = new OxButton();
            this.oxButton51 = new OxButton();
            this.oxButton54 = new OxButton();
            this.oxButton53 = new OxButton();
            this.oxButton49 = new OxButton();
            this.oxButton41 = new OxButton();
            this.oxButtonClear = new OxButton();
            this.oxButton31 = new OxButton();
            this.oxButton15 = new OxButton();
            this.oxButton48 = new OxButton();
            this.oxButton40 = new OxButton();
            this.oxButton30 = new OxButton();
            this.oxButton16 = new OxButton();
            this.oxButton47 = new OxButton();
            this.oxButton39 = new OxButton();
            this.oxButton29 = new OxButton();
            this.oxButton17 = new OxButton();
            this.oxButton46 = new OxButton();
            this.oxButton38 = new OxButton();
            this.oxButton28 = new OxButton();
            this.oxButton18 = new OxButton();
            this.oxButton52 = new OxButton();
            this.oxButton45 = new OxButton();
            this.oxButton37 = new OxButton();
            this.oxButton27 = new OxButton();
            this.oxButton19 = new OxButton();
            this.oxButton44 = new OxButton();
            this.oxButton36 = new OxButton();
            this.oxButton24 = new OxButton();
            this.oxButton20 = new OxButton();
            this.oxButton50 = new OxButton();
            this.oxButtonShift = new OxButton();
            this.oxButton43 = new OxButton();
            this.oxButton35 = new OxButton();
            this.oxButton23 = new OxButton();
            this.oxButton34 = new OxButton();
            this.oxButton21 = new OxButton();
            this.oxButton22 = new OxButton();
            this.oxButton25 = new OxButton();
            this.oxButton26 = new OxButton();
            this.oxButton13 = new OxButton();
            this.oxButton9 = new OxButton();
            this.oxButton8 = new OxButton();
            this.oxButton6 = new OxButton();
            this.oxButton5 = new OxButton();
            this.oxButton7 = new OxButton();
            this.oxButton3 = new OxButton();
            this.oxButton4 = new OxButton();
            this.oxButton11 = new OxButton();
            this.oxButton12 = new OxButton();
            this.oxButton10 = new OxButton();
            this.oxButton2 = new OxButton();
            this.oxButton1 = new OxButton();
            this.panelOuterContainer.SuspendLayout();
            this.oxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOuterContainer
            // 
            this.panelOuterContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelOuterContainer.BorderColor = System.Drawing.Color.Black;
            this.panelOuterContainer.BorderSize = 2;
            this.panelOuterContainer.Controls.Add(this.oxPanel1);
            this.panelOuterContainer.Controls.Add(this.oxButton13);
            this.panelOuterContainer.Controls.Add(this.oxButton9);
            this.panelOuterContainer.Controls.Add(this.oxButton8);
            this.panelOuterContainer.Controls.Add(this.oxButton6);
            this.panelOuterContainer.Controls.Add(this.oxButton5);
            this.panelOuterContainer.Controls.Add(this.oxButton7);
            this.panelOuterContainer.Controls.Add(this.oxButton3);
            this.panelOuterContainer.Controls.Add(this.oxButton4);
            this.panelOuterContainer.Controls.Add(this.oxButton11);
            this.panelOuterContainer.Controls.Add(this.oxButton12);
            this.panelOuterContainer.Controls.Add(this.oxButton10);
            this.panelOuterContainer.Controls.Add(this.oxButton2);
            this.panelOuterContainer.Controls.Add(this.oxButton1);
            this.panelOuterContainer.Location = new System.Drawing.Point(41, 80);
            this.panelOuterContainer.Name = "panelOuterContainer";
            this.panelOuterContainer.Opacity = 100;
            this.panelOuterContainer.Size = new System.Drawing.Size(555, 297);
            // 
            // oxPanel1
            // 
            this.oxPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.oxPanel1.BorderColor = System.Drawing.Color.Black;
            this.oxPanel1.BorderSize = 2;
            this.oxPanel1.Controls.Add(this.buttonCancel);
            this.oxPanel1.Controls.Add(this.buttonOK);
            this.oxPanel1.Controls.Add(this.textBoxValue);
            this.oxPanel1.Controls.Add(this.oxButton58);
            this.oxPanel1.Controls.Add(this.oxButton57);
            this.oxPanel1.Controls.Add(this.oxButton33);
            this.oxPanel1.Controls.Add(this.oxButton56);
            this.oxPanel1.Controls.Add(this.oxButton55);
            this.oxPanel1.Controls.Add(this.oxButton60);
            this.oxPanel1.Controls.Add(this.oxButton59);
            this.oxPanel1.Controls.Add(this.oxButton42);
            this.oxPanel1.Controls.Add(this.oxButton32);
            this.oxPanel1.Controls.Add(this.oxButton14);
            this.oxPanel1.Controls.Add(this.oxButton51);
            this.oxPanel1.Controls.Add(this.oxButton54);
            this.oxPanel1.Controls.Add(this.oxButton53);
            this.oxPanel1.Controls.Add(this.oxButton49);
            this.oxPanel1.Controls.Add(this.oxButton41);
            this.oxPanel1.Controls.Add(this.oxButtonClear);
            this.oxPanel1.Controls.Add(this.oxButton31);
            this.oxPanel1.Controls.Add(this.oxButton15);
            this.oxPanel1.Controls.Add(this.oxButton48);
            this.oxPanel1.Controls.Add(this.oxButton40);
            this.oxPanel1.Controls.Add(this.oxButton30);
            this.oxPanel1.Controls.Add(this.oxButton16);
            this.oxPanel1.Controls.Add(this.oxButton47);
            this.oxPanel1.Controls.Add(this.oxButton39);
            this.oxPanel1.Controls.Add(this.oxButton29);
            this.oxPanel1.Controls.Add(this.oxButton17);
            this.oxPanel1.Controls.Add(this.oxButton46);
            this.oxPanel1.Controls.Add(this.oxButton38);
            this.oxPanel1.Controls.Add(this.oxButton28);
            this.oxPanel1.Controls.Add(this.oxButton18);
            this.oxPanel1.Controls.Add(this.oxButton52);
            this.oxPanel1.Controls.Add(this.oxButton45);
            this.oxPanel1.Controls.Add(this.oxButton37);
            this.oxPanel1.Controls.Add(this.oxButton27);
            this.oxPanel1.Controls.Add(this.oxButton19);
            this.oxPanel1.Controls.Add(this.oxButton44);
            this.oxPanel1.Controls.Add(this.oxButton36);
            this.oxPanel1.Controls.Add(this.oxButton24);
            this.oxPanel1.Controls.Add(this.oxButton20);
            this.oxPanel1.Controls.Add(this.oxButton50);
            this.oxPanel1.Controls.Add(this.oxButtonShift);
            this.oxPanel1.Controls.Add(this.oxButton43);
            this.oxPanel1.Controls.Add(this.oxButton35);
            this.oxPanel1.Controls.Add(this.oxButton23);
            this.oxPanel1.Controls.Add(this.oxButton34);
            this.oxPanel1.Controls.Add(this.oxButton21);
            this.oxPanel1.Controls.Add(this.oxButton22);
            this.oxPanel1.Controls.Add(this.oxButton25);
            this.oxPanel1.Controls.Add(this.oxButton26);
            this.oxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxPanel1.Location = new System.Drawing.Point(0, 0);
            this.oxPanel1.Name = "oxPanel1";
            this.oxPanel1.Opacity = 100;
            this.oxPanel1.Size = new System.Drawing.Size(555, 297);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(84)))), ((int)(((byte)(64)))));
            this.buttonCancel.Border = 0;
            this.buttonCancel.BorderColor = System.Drawing.Color.Black;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = null;
            this.buttonCancel.ImageAlign = ItemAlignment.None;
            this.buttonCancel.Location = new System.Drawing.Point(5, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(62, 40);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "İPTAL";
            this.buttonCancel.TextAlign = ItemAlignment.MiddleCenter;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(187)))), ((int)(((byte)(88)))));
            this.buttonOK.Border = 0;
            this.buttonOK.BorderColor = System.Drawing.Color.Black;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Image = null;
            this.buttonOK.ImageAlign = ItemAlignment.None;
            this.buttonOK.Location = new System.Drawing.Point(465, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(81, 40);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "TAMAM";
            this.buttonOK.TextAlign = ItemAlignment.MiddleCenter;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.buttonOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.Color.White;
            this.textBoxValue.Enabled = false;
            this.textBoxValue.Font = new System.Drawing.Font("Tahoma", 27F);
            this.textBoxValue.ForeColor = System.Drawing.Color.Black;
            this.textBoxValue.Location = new System.Drawing.Point(5, 5);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(544, 50);
            this.textBoxValue.TabIndex = 5;
            // 
            // oxButton58
            // 
            this.oxButton58.BackColor = System.Drawing.Color.White;
            this.oxButton58.Border = 0;
            this.oxButton58.BorderColor = System.Drawing.Color.Black;
            this.oxButton58.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton58.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton58.Image = null;
            this.oxButton58.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton58.Location = new System.Drawing.Point(509, 107);
            this.oxButton58.Name = "oxButton58";
            this.oxButton58.Size = new System.Drawing.Size(40, 40);
            this.oxButton58.TabIndex = 4;
            this.oxButton58.Tag = "154";
            this.oxButton58.Text = "ü";
            this.oxButton58.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton58.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton58.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton58.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton57
            // 
            this.oxButton57.BackColor = System.Drawing.Color.White;
            this.oxButton57.Border = 0;
            this.oxButton57.BorderColor = System.Drawing.Color.Black;
            this.oxButton57.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton57.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton57.Image = null;
            this.oxButton57.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton57.Location = new System.Drawing.Point(464, 107);
            this.oxButton57.Name = "oxButton57";
            this.oxButton57.Size = new System.Drawing.Size(40, 40);
            this.oxButton57.TabIndex = 4;
            this.oxButton57.Tag = "153";
            this.oxButton57.Text = "ğ";
            this.oxButton57.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton57.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton57.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton57.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton33
            // 
            this.oxButton33.BackColor = System.Drawing.Color.White;
            this.oxButton33.Border = 0;
            this.oxButton33.BorderColor = System.Drawing.Color.Black;
            this.oxButton33.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton33.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton33.Image = null;
            this.oxButton33.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton33.Location = new System.Drawing.Point(419, 107);
            this.oxButton33.Name = "oxButton33";
            this.oxButton33.Size = new System.Drawing.Size(40, 40);
            this.oxButton33.TabIndex = 4;
            this.oxButton33.Tag = "110";
            this.oxButton33.Text = "p";
            this.oxButton33.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton33.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton33.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton56
            // 
            this.oxButton56.BackColor = System.Drawing.Color.White;
            this.oxButton56.Border = 0;
            this.oxButton56.BorderColor = System.Drawing.Color.Black;
            this.oxButton56.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton56.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton56.Image = null;
            this.oxButton56.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton56.Location = new System.Drawing.Point(327, 107);
            this.oxButton56.Name = "oxButton56";
            this.oxButton56.Size = new System.Drawing.Size(40, 40);
            this.oxButton56.TabIndex = 4;
            this.oxButton56.Tag = "151";
            this.oxButton56.Text = "ı";
            this.oxButton56.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton56.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton56.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton56.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton55
            // 
            this.oxButton55.BackColor = System.Drawing.Color.White;
            this.oxButton55.Border = 0;
            this.oxButton55.BorderColor = System.Drawing.Color.Black;
            this.oxButton55.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton55.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton55.Image = null;
            this.oxButton55.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton55.Location = new System.Drawing.Point(441, 154);
            this.oxButton55.Name = "oxButton55";
            this.oxButton55.Size = new System.Drawing.Size(40, 40);
            this.oxButton55.TabIndex = 4;
            this.oxButton55.Tag = "152";
            this.oxButton55.Text = "ş";
            this.oxButton55.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton55.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton55.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton55.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton60
            // 
            this.oxButton60.BackColor = System.Drawing.Color.White;
            this.oxButton60.Border = 0;
            this.oxButton60.BorderColor = System.Drawing.Color.Black;
            this.oxButton60.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton60.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton60.Image = null;
            this.oxButton60.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton60.Location = new System.Drawing.Point(441, 202);
            this.oxButton60.Name = "oxButton60";
            this.oxButton60.Size = new System.Drawing.Size(40, 40);
            this.oxButton60.TabIndex = 4;
            this.oxButton60.Tag = "156";
            this.oxButton60.Text = "ç";
            this.oxButton60.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton60.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton60.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton60.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton59
            // 
            this.oxButton59.BackColor = System.Drawing.Color.White;
            this.oxButton59.Border = 0;
            this.oxButton59.BorderColor = System.Drawing.Color.Black;
            this.oxButton59.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton59.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton59.Image = null;
            this.oxButton59.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton59.Location = new System.Drawing.Point(395, 202);
            this.oxButton59.Name = "oxButton59";
            this.oxButton59.Size = new System.Drawing.Size(40, 40);
            this.oxButton59.TabIndex = 4;
            this.oxButton59.Tag = "155";
            this.oxButton59.Text = "ö";
            this.oxButton59.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton59.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton59.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton59.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton42
            // 
            this.oxButton42.BackColor = System.Drawing.Color.White;
            this.oxButton42.Border = 0;
            this.oxButton42.BorderColor = System.Drawing.Color.Black;
            this.oxButton42.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton42.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton42.Image = null;
            this.oxButton42.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton42.Location = new System.Drawing.Point(395, 154);
            this.oxButton42.Name = "oxButton42";
            this.oxButton42.Size = new System.Drawing.Size(40, 40);
            this.oxButton42.TabIndex = 4;
            this.oxButton42.Tag = "119";
            this.oxButton42.Text = "l";
            this.oxButton42.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton42.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton42.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton32
            // 
            this.oxButton32.BackColor = System.Drawing.Color.White;
            this.oxButton32.Border = 0;
            this.oxButton32.BorderColor = System.Drawing.Color.Black;
            this.oxButton32.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton32.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton32.Image = null;
            this.oxButton32.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton32.Location = new System.Drawing.Point(373, 107);
            this.oxButton32.Name = "oxButton32";
            this.oxButton32.Size = new System.Drawing.Size(40, 40);
            this.oxButton32.TabIndex = 4;
            this.oxButton32.Tag = "109";
            this.oxButton32.Text = "o";
            this.oxButton32.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton32.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton32.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton14
            // 
            this.oxButton14.BackColor = System.Drawing.Color.White;
            this.oxButton14.Border = 0;
            this.oxButton14.BorderColor = System.Drawing.Color.Black;
            this.oxButton14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton14.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton14.Image = null;
            this.oxButton14.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton14.Location = new System.Drawing.Point(419, 61);
            this.oxButton14.Name = "oxButton14";
            this.oxButton14.Size = new System.Drawing.Size(40, 40);
            this.oxButton14.TabIndex = 4;
            this.oxButton14.Tag = "0";
            this.oxButton14.Text = "0";
            this.oxButton14.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton14.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton51
            // 
            this.oxButton51.BackColor = System.Drawing.Color.White;
            this.oxButton51.Border = 0;
            this.oxButton51.BorderColor = System.Drawing.Color.Black;
            this.oxButton51.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton51.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton51.Image = ((System.Drawing.Image)(resources.GetObject("oxButton51.Image")));
            this.oxButton51.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButton51.Location = new System.Drawing.Point(464, 61);
            this.oxButton51.Name = "oxButton51";
            this.oxButton51.Size = new System.Drawing.Size(85, 40);
            this.oxButton51.TabIndex = 4;
            this.oxButton51.Tag = "130";
            this.oxButton51.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton51.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton54
            // 
            this.oxButton54.BackColor = System.Drawing.Color.White;
            this.oxButton54.Border = 0;
            this.oxButton54.BorderColor = System.Drawing.Color.Black;
            this.oxButton54.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton54.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton54.Image = null;
            this.oxButton54.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton54.Location = new System.Drawing.Point(143, 249);
            this.oxButton54.Name = "oxButton54";
            this.oxButton54.Size = new System.Drawing.Size(40, 40);
            this.oxButton54.TabIndex = 4;
            this.oxButton54.Tag = "127";
            this.oxButton54.Text = ",";
            this.oxButton54.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton54.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton54.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton54.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton53
            // 
            this.oxButton53.BackColor = System.Drawing.Color.White;
            this.oxButton53.Border = 0;
            this.oxButton53.BorderColor = System.Drawing.Color.Black;
            this.oxButton53.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton53.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton53.Image = null;
            this.oxButton53.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton53.Location = new System.Drawing.Point(419, 248);
            this.oxButton53.Name = "oxButton53";
            this.oxButton53.Size = new System.Drawing.Size(40, 40);
            this.oxButton53.TabIndex = 4;
            this.oxButton53.Tag = "129";
            this.oxButton53.Text = ".";
            this.oxButton53.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton53.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton53.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton53.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton49
            // 
            this.oxButton49.BackColor = System.Drawing.Color.White;
            this.oxButton49.Border = 0;
            this.oxButton49.BorderColor = System.Drawing.Color.Black;
            this.oxButton49.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton49.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton49.Image = null;
            this.oxButton49.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton49.Location = new System.Drawing.Point(349, 202);
            this.oxButton49.Name = "oxButton49";
            this.oxButton49.Size = new System.Drawing.Size(40, 40);
            this.oxButton49.TabIndex = 4;
            this.oxButton49.Tag = "126";
            this.oxButton49.Text = "m";
            this.oxButton49.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton49.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton49.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton49.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton41
            // 
            this.oxButton41.BackColor = System.Drawing.Color.White;
            this.oxButton41.Border = 0;
            this.oxButton41.BorderColor = System.Drawing.Color.Black;
            this.oxButton41.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton41.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton41.Image = null;
            this.oxButton41.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton41.Location = new System.Drawing.Point(349, 154);
            this.oxButton41.Name = "oxButton41";
            this.oxButton41.Size = new System.Drawing.Size(40, 40);
            this.oxButton41.TabIndex = 4;
            this.oxButton41.Tag = "118";
            this.oxButton41.Text = "k";
            this.oxButton41.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton41.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton41.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButtonClear
            // 
            this.oxButtonClear.BackColor = System.Drawing.Color.White;
            this.oxButtonClear.Border = 0;
            this.oxButtonClear.BorderColor = System.Drawing.Color.Black;
            this.oxButtonClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonClear.Font = new System.Drawing.Font("Tahoma", 9F);
            this.oxButtonClear.Image = null;
            this.oxButtonClear.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonClear.Location = new System.Drawing.Point(487, 202);
            this.oxButtonClear.Name = "oxButtonClear";
            this.oxButtonClear.Size = new System.Drawing.Size(59, 40);
            this.oxButtonClear.TabIndex = 4;
            this.oxButtonClear.Tag = "132";
            this.oxButtonClear.Text = "Temizle";
            this.oxButtonClear.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonClear.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButtonClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButtonClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton31
            // 
            this.oxButton31.BackColor = System.Drawing.Color.White;
            this.oxButton31.Border = 0;
            this.oxButton31.BorderColor = System.Drawing.Color.Black;
            this.oxButton31.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton31.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton31.Image = null;
            this.oxButton31.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton31.Location = new System.Drawing.Point(487, 153);
            this.oxButton31.Name = "oxButton31";
            this.oxButton31.Size = new System.Drawing.Size(40, 40);
            this.oxButton31.TabIndex = 4;
            this.oxButton31.Tag = "108";
            this.oxButton31.Text = "i";
            this.oxButton31.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton31.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton31.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton15
            // 
            this.oxButton15.BackColor = System.Drawing.Color.White;
            this.oxButton15.Border = 0;
            this.oxButton15.BorderColor = System.Drawing.Color.Black;
            this.oxButton15.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton15.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton15.Image = null;
            this.oxButton15.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton15.Location = new System.Drawing.Point(373, 61);
            this.oxButton15.Name = "oxButton15";
            this.oxButton15.Size = new System.Drawing.Size(40, 40);
            this.oxButton15.TabIndex = 4;
            this.oxButton15.Tag = "9";
            this.oxButton15.Text = "9";
            this.oxButton15.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton15.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton48
            // 
            this.oxButton48.BackColor = System.Drawing.Color.White;
            this.oxButton48.Border = 0;
            this.oxButton48.BorderColor = System.Drawing.Color.Black;
            this.oxButton48.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton48.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton48.Image = null;
            this.oxButton48.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton48.Location = new System.Drawing.Point(257, 202);
            this.oxButton48.Name = "oxButton48";
            this.oxButton48.Size = new System.Drawing.Size(40, 40);
            this.oxButton48.TabIndex = 4;
            this.oxButton48.Tag = "124";
            this.oxButton48.Text = "b";
            this.oxButton48.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton48.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton48.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton48.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton40
            // 
            this.oxButton40.BackColor = System.Drawing.Color.White;
            this.oxButton40.Border = 0;
            this.oxButton40.BorderColor = System.Drawing.Color.Black;
            this.oxButton40.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton40.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton40.Image = null;
            this.oxButton40.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton40.Location = new System.Drawing.Point(257, 154);
            this.oxButton40.Name = "oxButton40";
            this.oxButton40.Size = new System.Drawing.Size(40, 40);
            this.oxButton40.TabIndex = 4;
            this.oxButton40.Tag = "116";
            this.oxButton40.Text = "h";
            this.oxButton40.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton40.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton40.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton30
            // 
            this.oxButton30.BackColor = System.Drawing.Color.White;
            this.oxButton30.Border = 0;
            this.oxButton30.BorderColor = System.Drawing.Color.Black;
            this.oxButton30.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton30.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton30.Image = null;
            this.oxButton30.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton30.Location = new System.Drawing.Point(235, 107);
            this.oxButton30.Name = "oxButton30";
            this.oxButton30.Size = new System.Drawing.Size(40, 40);
            this.oxButton30.TabIndex = 4;
            this.oxButton30.Tag = "106";
            this.oxButton30.Text = "y";
            this.oxButton30.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton30.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton30.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton16
            // 
            this.oxButton16.BackColor = System.Drawing.Color.White;
            this.oxButton16.Border = 0;
            this.oxButton16.BorderColor = System.Drawing.Color.Black;
            this.oxButton16.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton16.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton16.Image = null;
            this.oxButton16.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton16.Location = new System.Drawing.Point(327, 61);
            this.oxButton16.Name = "oxButton16";
            this.oxButton16.Size = new System.Drawing.Size(40, 40);
            this.oxButton16.TabIndex = 4;
            this.oxButton16.Tag = "8";
            this.oxButton16.Text = "8";
            this.oxButton16.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton16.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton47
            // 
            this.oxButton47.BackColor = System.Drawing.Color.White;
            this.oxButton47.Border = 0;
            this.oxButton47.BorderColor = System.Drawing.Color.Black;
            this.oxButton47.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton47.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton47.Image = null;
            this.oxButton47.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton47.Location = new System.Drawing.Point(211, 202);
            this.oxButton47.Name = "oxButton47";
            this.oxButton47.Size = new System.Drawing.Size(40, 40);
            this.oxButton47.TabIndex = 4;
            this.oxButton47.Tag = "123";
            this.oxButton47.Text = "v";
            this.oxButton47.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton47.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton47.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton47.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton39
            // 
            this.oxButton39.BackColor = System.Drawing.Color.White;
            this.oxButton39.Border = 0;
            this.oxButton39.BorderColor = System.Drawing.Color.Black;
            this.oxButton39.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton39.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton39.Image = null;
            this.oxButton39.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton39.Location = new System.Drawing.Point(211, 154);
            this.oxButton39.Name = "oxButton39";
            this.oxButton39.Size = new System.Drawing.Size(40, 40);
            this.oxButton39.TabIndex = 4;
            this.oxButton39.Tag = "115";
            this.oxButton39.Text = "g";
            this.oxButton39.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton39.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton39.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton39.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton29
            // 
            this.oxButton29.BackColor = System.Drawing.Color.White;
            this.oxButton29.Border = 0;
            this.oxButton29.BorderColor = System.Drawing.Color.Black;
            this.oxButton29.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton29.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton29.Image = null;
            this.oxButton29.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton29.Location = new System.Drawing.Point(189, 107);
            this.oxButton29.Name = "oxButton29";
            this.oxButton29.Size = new System.Drawing.Size(40, 40);
            this.oxButton29.TabIndex = 4;
            this.oxButton29.Tag = "105";
            this.oxButton29.Text = "t";
            this.oxButton29.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton29.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton29.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton17
            // 
            this.oxButton17.BackColor = System.Drawing.Color.White;
            this.oxButton17.Border = 0;
            this.oxButton17.BorderColor = System.Drawing.Color.Black;
            this.oxButton17.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton17.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton17.Image = null;
            this.oxButton17.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton17.Location = new System.Drawing.Point(235, 61);
            this.oxButton17.Name = "oxButton17";
            this.oxButton17.Size = new System.Drawing.Size(40, 40);
            this.oxButton17.TabIndex = 4;
            this.oxButton17.Tag = "6";
            this.oxButton17.Text = "6";
            this.oxButton17.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton17.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton46
            // 
            this.oxButton46.BackColor = System.Drawing.Color.White;
            this.oxButton46.Border = 0;
            this.oxButton46.BorderColor = System.Drawing.Color.Black;
            this.oxButton46.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton46.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton46.Image = null;
            this.oxButton46.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton46.Location = new System.Drawing.Point(303, 202);
            this.oxButton46.Name = "oxButton46";
            this.oxButton46.Size = new System.Drawing.Size(40, 40);
            this.oxButton46.TabIndex = 4;
            this.oxButton46.Tag = "125";
            this.oxButton46.Text = "n";
            this.oxButton46.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton46.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton46.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton46.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton38
            // 
            this.oxButton38.BackColor = System.Drawing.Color.White;
            this.oxButton38.Border = 0;
            this.oxButton38.BorderColor = System.Drawing.Color.Black;
            this.oxButton38.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton38.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton38.Image = null;
            this.oxButton38.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton38.Location = new System.Drawing.Point(303, 154);
            this.oxButton38.Name = "oxButton38";
            this.oxButton38.Size = new System.Drawing.Size(40, 40);
            this.oxButton38.TabIndex = 4;
            this.oxButton38.Tag = "117";
            this.oxButton38.Text = "j";
            this.oxButton38.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton38.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton38.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton38.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton28
            // 
            this.oxButton28.BackColor = System.Drawing.Color.White;
            this.oxButton28.Border = 0;
            this.oxButton28.BorderColor = System.Drawing.Color.Black;
            this.oxButton28.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton28.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton28.Image = null;
            this.oxButton28.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton28.Location = new System.Drawing.Point(281, 107);
            this.oxButton28.Name = "oxButton28";
            this.oxButton28.Size = new System.Drawing.Size(40, 40);
            this.oxButton28.TabIndex = 4;
            this.oxButton28.Tag = "107";
            this.oxButton28.Text = "u";
            this.oxButton28.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton28.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton28.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton18
            // 
            this.oxButton18.BackColor = System.Drawing.Color.White;
            this.oxButton18.Border = 0;
            this.oxButton18.BorderColor = System.Drawing.Color.Black;
            this.oxButton18.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton18.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton18.Image = null;
            this.oxButton18.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton18.Location = new System.Drawing.Point(189, 61);
            this.oxButton18.Name = "oxButton18";
            this.oxButton18.Size = new System.Drawing.Size(40, 40);
            this.oxButton18.TabIndex = 4;
            this.oxButton18.Tag = "5";
            this.oxButton18.Text = "5";
            this.oxButton18.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton18.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton52
            // 
            this.oxButton52.BackColor = System.Drawing.Color.White;
            this.oxButton52.Border = 0;
            this.oxButton52.BorderColor = System.Drawing.Color.Black;
            this.oxButton52.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton52.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton52.Image = null;
            this.oxButton52.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton52.Location = new System.Drawing.Point(189, 249);
            this.oxButton52.Name = "oxButton52";
            this.oxButton52.Size = new System.Drawing.Size(224, 40);
            this.oxButton52.TabIndex = 4;
            this.oxButton52.Tag = "131";
            this.oxButton52.Text = "_______";
            this.oxButton52.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton52.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton52.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton52.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton45
            // 
            this.oxButton45.BackColor = System.Drawing.Color.White;
            this.oxButton45.Border = 0;
            this.oxButton45.BorderColor = System.Drawing.Color.Black;
            this.oxButton45.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton45.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton45.Image = null;
            this.oxButton45.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton45.Location = new System.Drawing.Point(119, 202);
            this.oxButton45.Name = "oxButton45";
            this.oxButton45.Size = new System.Drawing.Size(40, 40);
            this.oxButton45.TabIndex = 4;
            this.oxButton45.Tag = "121";
            this.oxButton45.Text = "x";
            this.oxButton45.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton45.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton45.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton37
            // 
            this.oxButton37.BackColor = System.Drawing.Color.White;
            this.oxButton37.Border = 0;
            this.oxButton37.BorderColor = System.Drawing.Color.Black;
            this.oxButton37.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton37.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton37.Image = null;
            this.oxButton37.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton37.Location = new System.Drawing.Point(119, 154);
            this.oxButton37.Name = "oxButton37";
            this.oxButton37.Size = new System.Drawing.Size(40, 40);
            this.oxButton37.TabIndex = 4;
            this.oxButton37.Tag = "113";
            this.oxButton37.Text = "d";
            this.oxButton37.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton37.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton37.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton27
            // 
            this.oxButton27.BackColor = System.Drawing.Color.White;
            this.oxButton27.Border = 0;
            this.oxButton27.BorderColor = System.Drawing.Color.Black;
            this.oxButton27.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton27.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton27.Image = null;
            this.oxButton27.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton27.Location = new System.Drawing.Point(97, 107);
            this.oxButton27.Name = "oxButton27";
            this.oxButton27.Size = new System.Drawing.Size(40, 40);
            this.oxButton27.TabIndex = 4;
            this.oxButton27.Tag = "103";
            this.oxButton27.Text = "e";
            this.oxButton27.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton27.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton27.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton19
            // 
            this.oxButton19.BackColor = System.Drawing.Color.White;
            this.oxButton19.Border = 0;
            this.oxButton19.BorderColor = System.Drawing.Color.Black;
            this.oxButton19.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton19.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton19.Image = null;
            this.oxButton19.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton19.Location = new System.Drawing.Point(281, 61);
            this.oxButton19.Name = "oxButton19";
            this.oxButton19.Size = new System.Drawing.Size(40, 40);
            this.oxButton19.TabIndex = 4;
            this.oxButton19.Tag = "7";
            this.oxButton19.Text = "7";
            this.oxButton19.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton19.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton44
            // 
            this.oxButton44.BackColor = System.Drawing.Color.White;
            this.oxButton44.Border = 0;
            this.oxButton44.BorderColor = System.Drawing.Color.Black;
            this.oxButton44.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton44.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton44.Image = null;
            this.oxButton44.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton44.Location = new System.Drawing.Point(165, 202);
            this.oxButton44.Name = "oxButton44";
            this.oxButton44.Size = new System.Drawing.Size(40, 40);
            this.oxButton44.TabIndex = 4;
            this.oxButton44.Tag = "122";
            this.oxButton44.Text = "c";
            this.oxButton44.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton44.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton44.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton44.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton36
            // 
            this.oxButton36.BackColor = System.Drawing.Color.White;
            this.oxButton36.Border = 0;
            this.oxButton36.BorderColor = System.Drawing.Color.Black;
            this.oxButton36.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton36.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton36.Image = null;
            this.oxButton36.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton36.Location = new System.Drawing.Point(165, 154);
            this.oxButton36.Name = "oxButton36";
            this.oxButton36.Size = new System.Drawing.Size(40, 40);
            this.oxButton36.TabIndex = 4;
            this.oxButton36.Tag = "114";
            this.oxButton36.Text = "f";
            this.oxButton36.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton36.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton36.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton36.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton24
            // 
            this.oxButton24.BackColor = System.Drawing.Color.White;
            this.oxButton24.Border = 0;
            this.oxButton24.BorderColor = System.Drawing.Color.Black;
            this.oxButton24.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton24.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton24.Image = null;
            this.oxButton24.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton24.Location = new System.Drawing.Point(143, 107);
            this.oxButton24.Name = "oxButton24";
            this.oxButton24.Size = new System.Drawing.Size(40, 40);
            this.oxButton24.TabIndex = 4;
            this.oxButton24.Tag = "104";
            this.oxButton24.Text = "r";
            this.oxButton24.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton24.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton24.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton20
            // 
            this.oxButton20.BackColor = System.Drawing.Color.White;
            this.oxButton20.Border = 0;
            this.oxButton20.BorderColor = System.Drawing.Color.Black;
            this.oxButton20.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton20.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton20.Image = null;
            this.oxButton20.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton20.Location = new System.Drawing.Point(97, 61);
            this.oxButton20.Name = "oxButton20";
            this.oxButton20.Size = new System.Drawing.Size(40, 40);
            this.oxButton20.TabIndex = 4;
            this.oxButton20.Tag = "3";
            this.oxButton20.Text = "3";
            this.oxButton20.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton20.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton50
            // 
            this.oxButton50.BackColor = System.Drawing.Color.White;
            this.oxButton50.Border = 0;
            this.oxButton50.BorderColor = System.Drawing.Color.Black;
            this.oxButton50.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton50.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton50.Image = null;
            this.oxButton50.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton50.Location = new System.Drawing.Point(73, 248);
            this.oxButton50.Name = "oxButton50";
            this.oxButton50.Size = new System.Drawing.Size(64, 40);
            this.oxButton50.TabIndex = 4;
            this.oxButton50.Tag = "202";
            this.oxButton50.Text = "!#1";
            this.oxButton50.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton50.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton50.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButtonShift
            // 
            this.oxButtonShift.BackColor = System.Drawing.Color.White;
            this.oxButtonShift.Border = 0;
            this.oxButtonShift.BorderColor = System.Drawing.Color.Black;
            this.oxButtonShift.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonShift.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButtonShift.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonShift.Image")));
            this.oxButtonShift.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonShift.Location = new System.Drawing.Point(5, 202);
            this.oxButtonShift.Name = "oxButtonShift";
            this.oxButtonShift.Size = new System.Drawing.Size(62, 40);
            this.oxButtonShift.TabIndex = 4;
            this.oxButtonShift.Tag = "201";
            this.oxButtonShift.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonShift.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButtonShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButtonShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton43
            // 
            this.oxButton43.BackColor = System.Drawing.Color.White;
            this.oxButton43.Border = 0;
            this.oxButton43.BorderColor = System.Drawing.Color.Black;
            this.oxButton43.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton43.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton43.Image = null;
            this.oxButton43.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton43.Location = new System.Drawing.Point(73, 202);
            this.oxButton43.Name = "oxButton43";
            this.oxButton43.Size = new System.Drawing.Size(40, 40);
            this.oxButton43.TabIndex = 4;
            this.oxButton43.Tag = "120";
            this.oxButton43.Text = "z";
            this.oxButton43.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton43.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton43.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton43.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton35
            // 
            this.oxButton35.BackColor = System.Drawing.Color.White;
            this.oxButton35.Border = 0;
            this.oxButton35.BorderColor = System.Drawing.Color.Black;
            this.oxButton35.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton35.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton35.Image = null;
            this.oxButton35.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton35.Location = new System.Drawing.Point(73, 154);
            this.oxButton35.Name = "oxButton35";
            this.oxButton35.Size = new System.Drawing.Size(40, 40);
            this.oxButton35.TabIndex = 4;
            this.oxButton35.Tag = "112";
            this.oxButton35.Text = "s";
            this.oxButton35.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton35.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton35.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton23
            // 
            this.oxButton23.BackColor = System.Drawing.Color.White;
            this.oxButton23.Border = 0;
            this.oxButton23.BorderColor = System.Drawing.Color.Black;
            this.oxButton23.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton23.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton23.Image = null;
            this.oxButton23.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton23.Location = new System.Drawing.Point(51, 107);
            this.oxButton23.Name = "oxButton23";
            this.oxButton23.Size = new System.Drawing.Size(40, 40);
            this.oxButton23.TabIndex = 4;
            this.oxButton23.Tag = "102";
            this.oxButton23.Text = "w";
            this.oxButton23.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton23.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton34
            // 
            this.oxButton34.BackColor = System.Drawing.Color.White;
            this.oxButton34.Border = 0;
            this.oxButton34.BorderColor = System.Drawing.Color.Black;
            this.oxButton34.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton34.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton34.Image = null;
            this.oxButton34.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton34.Location = new System.Drawing.Point(27, 154);
            this.oxButton34.Name = "oxButton34";
            this.oxButton34.Size = new System.Drawing.Size(40, 40);
            this.oxButton34.TabIndex = 4;
            this.oxButton34.Tag = "111";
            this.oxButton34.Text = "a";
            this.oxButton34.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton34.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton34.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton34.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton21
            // 
            this.oxButton21.BackColor = System.Drawing.Color.White;
            this.oxButton21.Border = 0;
            this.oxButton21.BorderColor = System.Drawing.Color.Black;
            this.oxButton21.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton21.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton21.Image = null;
            this.oxButton21.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton21.Location = new System.Drawing.Point(143, 61);
            this.oxButton21.Name = "oxButton21";
            this.oxButton21.Size = new System.Drawing.Size(40, 40);
            this.oxButton21.TabIndex = 4;
            this.oxButton21.Tag = "4";
            this.oxButton21.Text = "4";
            this.oxButton21.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton21.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton21.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton22
            // 
            this.oxButton22.BackColor = System.Drawing.Color.White;
            this.oxButton22.Border = 0;
            this.oxButton22.BorderColor = System.Drawing.Color.Black;
            this.oxButton22.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton22.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton22.Image = null;
            this.oxButton22.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton22.Location = new System.Drawing.Point(5, 107);
            this.oxButton22.Name = "oxButton22";
            this.oxButton22.Size = new System.Drawing.Size(40, 40);
            this.oxButton22.TabIndex = 4;
            this.oxButton22.Tag = "101";
            this.oxButton22.Text = "q";
            this.oxButton22.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton22.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton22.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton25
            // 
            this.oxButton25.BackColor = System.Drawing.Color.White;
            this.oxButton25.Border = 0;
            this.oxButton25.BorderColor = System.Drawing.Color.Black;
            this.oxButton25.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton25.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton25.Image = null;
            this.oxButton25.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton25.Location = new System.Drawing.Point(51, 61);
            this.oxButton25.Name = "oxButton25";
            this.oxButton25.Size = new System.Drawing.Size(40, 40);
            this.oxButton25.TabIndex = 4;
            this.oxButton25.Tag = "2";
            this.oxButton25.Text = "2";
            this.oxButton25.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton25.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton25.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton26
            // 
            this.oxButton26.BackColor = System.Drawing.Color.White;
            this.oxButton26.Border = 0;
            this.oxButton26.BorderColor = System.Drawing.Color.Black;
            this.oxButton26.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton26.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton26.Image = null;
            this.oxButton26.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton26.Location = new System.Drawing.Point(5, 61);
            this.oxButton26.Name = "oxButton26";
            this.oxButton26.Size = new System.Drawing.Size(40, 40);
            this.oxButton26.TabIndex = 4;
            this.oxButton26.Tag = "1";
            this.oxButton26.Text = "1";
            this.oxButton26.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton26.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButton26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButton26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            // 
            // oxButton13
            // 
            this.oxButton13.BackColor = System.Drawing.Color.White;
            this.oxButton13.Border = 0;
            this.oxButton13.BorderColor = System.Drawing.Color.Black;
            this.oxButton13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton13.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.oxButton13.Image = null;
            this.oxButton13.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton13.Location = new System.Drawing.Point(198, 9);
            this.oxButton13.Name = "oxButton13";
            this.oxButton13.Size = new System.Drawing.Size(50, 50);
            this.oxButton13.TabIndex = 4;
            this.oxButton13.Text = "ESC";
            this.oxButton13.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton9
            // 
            this.oxButton9.BackColor = System.Drawing.Color.White;
            this.oxButton9.Border = 0;
            this.oxButton9.BorderColor = System.Drawing.Color.Black;
            this.oxButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton9.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton9.Image = null;
            this.oxButton9.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton9.Location = new System.Drawing.Point(131, 64);
            this.oxButton9.Name = "oxButton9";
            this.oxButton9.Size = new System.Drawing.Size(50, 50);
            this.oxButton9.TabIndex = 4;
            this.oxButton9.Text = "9";
            this.oxButton9.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton8
            // 
            this.oxButton8.BackColor = System.Drawing.Color.White;
            this.oxButton8.Border = 0;
            this.oxButton8.BorderColor = System.Drawing.Color.Black;
            this.oxButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton8.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton8.Image = null;
            this.oxButton8.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton8.Location = new System.Drawing.Point(68, 64);
            this.oxButton8.Name = "oxButton8";
            this.oxButton8.Size = new System.Drawing.Size(50, 50);
            this.oxButton8.TabIndex = 4;
            this.oxButton8.Text = "8";
            this.oxButton8.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton6
            // 
            this.oxButton6.BackColor = System.Drawing.Color.White;
            this.oxButton6.Border = 0;
            this.oxButton6.BorderColor = System.Drawing.Color.Black;
            this.oxButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton6.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton6.Image = null;
            this.oxButton6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton6.Location = new System.Drawing.Point(131, 127);
            this.oxButton6.Name = "oxButton6";
            this.oxButton6.Size = new System.Drawing.Size(50, 50);
            this.oxButton6.TabIndex = 4;
            this.oxButton6.Text = "6";
            this.oxButton6.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton5
            // 
            this.oxButton5.BackColor = System.Drawing.Color.White;
            this.oxButton5.Border = 0;
            this.oxButton5.BorderColor = System.Drawing.Color.Black;
            this.oxButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton5.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton5.Image = null;
            this.oxButton5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton5.Location = new System.Drawing.Point(68, 125);
            this.oxButton5.Name = "oxButton5";
            this.oxButton5.Size = new System.Drawing.Size(50, 50);
            this.oxButton5.TabIndex = 4;
            this.oxButton5.Text = "5";
            this.oxButton5.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton7
            // 
            this.oxButton7.BackColor = System.Drawing.Color.White;
            this.oxButton7.Border = 0;
            this.oxButton7.BorderColor = System.Drawing.Color.Black;
            this.oxButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton7.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton7.Image = null;
            this.oxButton7.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton7.Location = new System.Drawing.Point(5, 64);
            this.oxButton7.Name = "oxButton7";
            this.oxButton7.Size = new System.Drawing.Size(50, 50);
            this.oxButton7.TabIndex = 4;
            this.oxButton7.Text = "7";
            this.oxButton7.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton3
            // 
            this.oxButton3.BackColor = System.Drawing.Color.White;
            this.oxButton3.Border = 0;
            this.oxButton3.BorderColor = System.Drawing.Color.Black;
            this.oxButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton3.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton3.Image = null;
            this.oxButton3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton3.Location = new System.Drawing.Point(131, 189);
            this.oxButton3.Name = "oxButton3";
            this.oxButton3.Size = new System.Drawing.Size(50, 50);
            this.oxButton3.TabIndex = 4;
            this.oxButton3.Text = "3";
            this.oxButton3.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton4
            // 
            this.oxButton4.BackColor = System.Drawing.Color.White;
            this.oxButton4.Border = 0;
            this.oxButton4.BorderColor = System.Drawing.Color.Black;
            this.oxButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton4.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton4.Image = null;
            this.oxButton4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton4.Location = new System.Drawing.Point(5, 125);
            this.oxButton4.Name = "oxButton4";
            this.oxButton4.Size = new System.Drawing.Size(50, 50);
            this.oxButton4.TabIndex = 4;
            this.oxButton4.Text = "4";
            this.oxButton4.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton11
            // 
            this.oxButton11.BackColor = System.Drawing.Color.White;
            this.oxButton11.Border = 0;
            this.oxButton11.BorderColor = System.Drawing.Color.Black;
            this.oxButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton11.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton11.Image = null;
            this.oxButton11.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton11.Location = new System.Drawing.Point(131, 252);
            this.oxButton11.Name = "oxButton11";
            this.oxButton11.Size = new System.Drawing.Size(50, 50);
            this.oxButton11.TabIndex = 4;
            this.oxButton11.Text = ".";
            this.oxButton11.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton12
            // 
            this.oxButton12.BackColor = System.Drawing.Color.White;
            this.oxButton12.Border = 0;
            this.oxButton12.BorderColor = System.Drawing.Color.Black;
            this.oxButton12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton12.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton12.Image = ((System.Drawing.Image)(resources.GetObject("oxButton12.Image")));
            this.oxButton12.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButton12.Location = new System.Drawing.Point(198, 64);
            this.oxButton12.Name = "oxButton12";
            this.oxButton12.Size = new System.Drawing.Size(50, 50);
            this.oxButton12.TabIndex = 4;
            this.oxButton12.Text = "<-";
            this.oxButton12.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton10
            // 
            this.oxButton10.BackColor = System.Drawing.Color.White;
            this.oxButton10.Border = 0;
            this.oxButton10.BorderColor = System.Drawing.Color.Black;
            this.oxButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton10.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton10.Image = null;
            this.oxButton10.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton10.Location = new System.Drawing.Point(5, 252);
            this.oxButton10.Name = "oxButton10";
            this.oxButton10.Size = new System.Drawing.Size(113, 50);
            this.oxButton10.TabIndex = 4;
            this.oxButton10.Text = "0";
            this.oxButton10.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton2
            // 
            this.oxButton2.BackColor = System.Drawing.Color.White;
            this.oxButton2.Border = 0;
            this.oxButton2.BorderColor = System.Drawing.Color.Black;
            this.oxButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton2.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton2.Image = null;
            this.oxButton2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton2.Location = new System.Drawing.Point(68, 188);
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.Size = new System.Drawing.Size(50, 50);
            this.oxButton2.TabIndex = 4;
            this.oxButton2.Text = "2";
            this.oxButton2.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // oxButton1
            // 
            this.oxButton1.BackColor = System.Drawing.Color.White;
            this.oxButton1.Border = 0;
            this.oxButton1.BorderColor = System.Drawing.Color.Black;
            this.oxButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton1.Image = null;
            this.oxButton1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton1.Location = new System.Drawing.Point(5, 188);
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.Size = new System.Drawing.Size(50, 50);
            this.oxButton1.TabIndex = 4;
            this.oxButton1.Text = "1";
            this.oxButton1.TextAlign = ItemAlignment.MiddleCenter;
            // 
            // OxCustomKeyboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.panelOuterContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "OxCustomKeyboard";
            this.Text = "MessageViewer";
            this.panelOuterContainer.ResumeLayout(false);
            this.oxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null after the constructor, so Dispose does not dispose anything through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OxPanel panelOuterContainer;
        private OxButton oxButton9;
        private OxButton oxButton8;
        private OxButton oxButton6;
        private OxButton oxButton5;
        private OxButton oxButton7;
        private OxButton oxButton3;
        private OxButton oxButton4;
        private OxButton oxButton2;
        private OxButton oxButton1;
        private OxButton oxButton11;
        private OxButton oxButton10;
        private OxButton oxButton12;
        private OxButton oxButton13;
        private OxPanel oxPanel1;
        private System.Windows.Forms.TextBox textBoxValue;
        private OxButton oxButton15;
        private OxButton oxButton16;
        private OxButton oxButton17;
        private OxButton oxButton18;
        private OxButton oxButton19;
        private OxButton oxButton20;
        private OxButton oxButton21;
        private OxButton oxButton25;
        private OxButton oxButton26;
        private OxButton buttonOK;
        private OxButton oxButton14;
        private OxButton oxButton33;
        private OxButton oxButton42;
        private OxButton oxButton32;
        private OxButton oxButton41;
        private OxButton oxButton31;
        private OxButton oxButton40;
        private OxButton oxButton30;
        private OxButton oxButton39;
        private OxButton oxButton29;
        private OxButton oxButton38;
        private OxButton oxButton28;
        private OxButton oxButton37;
        private OxButton oxButton27;
        private OxButton oxButton36;
        private OxButton oxButton24;
        private OxButton oxButton35;
        private OxButton oxButton23;
        private OxButton oxButton34;
        private OxButton oxButton22;
        private OxButton oxButton49;
        private OxButton oxButton48;
        private OxButton oxButton47;
        private OxButton oxButton46;
        private OxButton oxButton45;
        private OxButton oxButton44;
        private OxButton oxButton43;
        private OxButton oxButton51;
        private OxButton oxButtonShift;
        private OxButton buttonCancel;
        private OxButton oxButton54;
        private OxButton oxButton53;
        private OxButton oxButton52;
        private OxButton oxButton50;
        private OxButton oxButton56;
        private OxButton oxButton55;
        private OxButton oxButton57;
        private OxButton oxButton58;
        private OxButton oxButton60;
        private OxButton oxButton59;
        private OxButton oxButtonClear;

        #region Key enums

        /// <summary>
        /// Tag values of the keys handled directly by oxButtonKey_Click. None of them is a key in
        /// _charTable, so ChangeKeys leaves these buttons' labels and images alone.
        /// </summary>
        private enum SpecialKey
        {
            Backspace = 130,
            Shift = 201,
            Symbol = 202,
            Clear = 132,
        }

        #endregion

    }
}
