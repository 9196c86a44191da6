namespace Almenix.Ce.Controls
{
    partial class OxCustomKeyboardS2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxCustomKeyboardS2));
            this.panel1 = new OxPanel();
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
            this.panel1.SuspendLayout();
            this.oxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderColor = System.Drawing.Color.Black;
            this.panel1.BorderSize = 2;
            this.panel1.Controls.Add(this.oxPanel1);
            this.panel1.Controls.Add(this.oxButton13);
            this.panel1.Controls.Add(this.oxButton9);
            this.panel1.Controls.Add(this.oxButton8);
            this.panel1.Controls.Add(this.oxButton6);
            this.panel1.Controls.Add(this.oxButton5);
            this.panel1.Controls.Add(this.oxButton7);
            this.panel1.Controls.Add(this.oxButton3);
            this.panel1.Controls.Add(this.oxButton4);
            this.panel1.Controls.Add(this.oxButton11);
            this.panel1.Controls.Add(this.oxButton12);
            this.panel1.Controls.Add(this.oxButton10);
            this.panel1.Controls.Add(this.oxButton2);
            this.panel1.Controls.Add(this.oxButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Opacity = 100;
            this.panel1.Size = new System.Drawing.Size(474, 250);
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
            this.oxPanel1.Size = new System.Drawing.Size(474, 250);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(226, 84, 64);
            this.buttonCancel.Border = 0;
            this.buttonCancel.BorderColor = System.Drawing.Color.Black;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = null;
            this.buttonCancel.ImageAlign = ItemAlignment.None;
            this.buttonCancel.Location = new System.Drawing.Point(7, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(51, 32);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "İPTAL";
            this.buttonCancel.TextAlign = ItemAlignment.MiddleCenter;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(159, 187, 88);
            this.buttonOK.Border = 0;
            this.buttonOK.BorderColor = System.Drawing.Color.Black;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Image = null;
            this.buttonOK.ImageAlign = ItemAlignment.None;
            this.buttonOK.Location = new System.Drawing.Point(402, 209);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(63, 32);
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
            this.textBoxValue.Font = new System.Drawing.Font("Tahoma", 27F, System.Drawing.FontStyle.Regular);
            this.textBoxValue.ForeColor = System.Drawing.Color.Black;
            this.textBoxValue.Location = new System.Drawing.Point(7, 5);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(458, 50);
            this.textBoxValue.TabIndex = 5;
            // 
            // key buttons
            // 
            SetupKey(this.oxButton58, "oxButton58", 433, 97, 32, "154", "ü");
            SetupKey(this.oxButton57, "oxButton57", 395, 97, 32, "153", "ğ");
            SetupKey(this.oxButton33, "oxButton33", 358, 97, 32, "110", "p");
            SetupKey(this.oxButton56, "oxButton56", 281, 97, 32, "151", "ı");
            SetupKey(this.oxButton55, "oxButton55", 376, 134, 32, "152", "ş");
            SetupKey(this.oxButton60, "oxButton60", 376, 172, 32, "156", "ç");
            SetupKey(this.oxButton59, "oxButton59", 338, 172, 32, "155", "ö");
            SetupKey(this.oxButton42, "oxButton42", 338, 134, 32, "119", "l");
            SetupKey(this.oxButton32, "oxButton32", 319, 97, 32, "109", "o");
            SetupKey(this.oxButton14, "oxButton14", 358, 61, 32, "0", "0");
            // 
            // oxButton51
            // 
            this.oxButton51.BackColor = System.Drawing.Color.White;
            this.oxButton51.Border = 0;
            this.oxButton51.BorderColor = System.Drawing.Color.Black;
            this.oxButton51.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton51.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.oxButton51.Image = ((System.Drawing.Image)(resources.GetObject("oxButton51.Image")));
            this.oxButton51.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButton51.Location = new System.Drawing.Point(395, 61);
            this.oxButton51.Name = "oxButton51";
            this.oxButton51.Size = new System.Drawing.Size(70, 32);
            this.oxButton51.TabIndex = 4;
            this.oxButton51.Tag = "130";
            this.oxButton51.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton51.Click += new System.EventHandler(this.oxButtonKey_Click);
            SetupKey(this.oxButton54, "oxButton54", 124, 209, 32, "127", ",");
            SetupKey(this.oxButton53, "oxButton53", 358, 210, 32, "129", ".");
            SetupKey(this.oxButton49, "oxButton49", 299, 172, 32, "126", "m");
            SetupKey(this.oxButton41, "oxButton41", 299, 135, 32, "118", "k");
            SetupKey(this.oxButtonClear, "oxButtonClear", 414, 172, 51, "132", "Temizle");
            this.oxButtonClear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            SetupKey(this.oxButton31, "oxButton31", 414, 135, 32, "108", "i");
            SetupKey(this.oxButton15, "oxButton15", 319, 61, 32, "9", "9");
            SetupKey(this.oxButton48, "oxButton48", 221, 172, 32, "124", "b");
            SetupKey(this.oxButton40, "oxButton40", 221, 134, 32, "116", "h");
            SetupKey(this.oxButton30, "oxButton30", 202, 97, 32, "106", "y");
            SetupKey(this.oxButton16, "oxButton16", 280, 61, 32, "8", "8");
            SetupKey(this.oxButton47, "oxButton47", 182, 172, 32, "123", "v");
            SetupKey(this.oxButton39, "oxButton39", 182, 134, 32, "115", "g");
            SetupKey(this.oxButton29, "oxButton29", 163, 97, 32, "105", "t");
            SetupKey(this.oxButton17, "oxButton17", 202, 61, 32, "6", "6");
            SetupKey(this.oxButton46, "oxButton46", 260, 172, 32, "125", "n");
            SetupKey(this.oxButton38, "oxButton38", 260, 134, 32, "117", "j");
            SetupKey(this.oxButton28, "oxButton28", 241, 97, 32, "107", "u");
            SetupKey(this.oxButton18, "oxButton18", 163, 61, 32, "5", "5");
            SetupKey(this.oxButton52, "oxButton52", 163, 209, 188, "131", "_______");
            SetupKey(this.oxButton45, "oxButton45", 104, 172, 32, "121", "x");
            SetupKey(this.oxButton37, "oxButton37", 104, 134, 32, "113", "d");
            SetupKey(this.oxButton27, "oxButton27", 85, 97, 32, "103", "e");
            SetupKey(this.oxButton19, "oxButton19", 241, 61, 32, "7", "7");
            SetupKey(this.oxButton44, "oxButton44", 143, 172, 32, "122", "c");
            SetupKey(this.oxButton36, "oxButton36", 143, 134, 32, "114", "f");
            SetupKey(this.oxButton24, "oxButton24", 124, 97, 32, "104", "r");
            SetupKey(this.oxButton20, "oxButton20", 85, 61, 32, "3", "3");
            SetupKey(this.oxButton50, "oxButton50", 65, 209, 51, "202", "!#1");
            // 
            // oxButtonShift
            // 
            this.oxButtonShift.BackColor = System.Drawing.Color.White;
            this.oxButtonShift.Border = 0;
            this.oxButtonShift.BorderColor = System.Drawing.Color.Black;
            this.oxButtonShift.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonShift.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.oxButtonShift.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonShift.Image")));
            this.oxButtonShift.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonShift.Location = new System.Drawing.Point(7, 172);
            this.oxButtonShift.Name = "oxButtonShift";
            this.oxButtonShift.Size = new System.Drawing.Size(45, 32);
            this.oxButtonShift.TabIndex = 4;
            this.oxButtonShift.Tag = "201";
            this.oxButtonShift.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonShift.Click += new System.EventHandler(this.oxButtonKey_Click);
            this.oxButtonShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            this.oxButtonShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
            SetupKey(this.oxButton43, "oxButton43", 65, 172, 32, "120", "z");
            SetupKey(this.oxButton35, "oxButton35", 65, 134, 32, "112", "s");
            SetupKey(this.oxButton23, "oxButton23", 46, 97, 32, "102", "w");
            SetupKey(this.oxButton34, "oxButton34", 26, 134, 32, "111", "a");
            SetupKey(this.oxButton21, "oxButton21", 124, 61, 32, "4", "4");
            SetupKey(this.oxButton22, "oxButton22", 7, 97, 32, "101", "q");
            SetupKey(this.oxButton25, "oxButton25", 46, 61, 32, "2", "2");
            SetupKey(this.oxButton26, "oxButton26", 7, 61, 32, "1", "1");
            // 
            // numeric pad buttons
            // 
            SetupPadButton(this.oxButton13, "oxButton13", 198, 9, 50, "ESC");
            this.oxButton13.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            SetupPadButton(this.oxButton9, "oxButton9", 131, 64, 50, "9");
            SetupPadButton(this.oxButton8, "oxButton8", 68, 64, 50, "8");
            SetupPadButton(this.oxButton6, "oxButton6", 131, 127, 50, "6");
            SetupPadButton(this.oxButton5, "oxButton5", 68, 125, 50, "5");
            SetupPadButton(this.oxButton7, "oxButton7", 5, 64, 50, "7");
            SetupPadButton(this.oxButton3, "oxButton3", 131, 189, 50, "3");
            SetupPadButton(this.oxButton4, "oxButton4", 5, 125, 50, "4");
            SetupPadButton(this.oxButton11, "oxButton11", 131, 252, 50, ".");
            SetupPadButton(this.oxButton12, "oxButton12", 198, 64, 50, "<-");
            this.oxButton12.Image = ((System.Drawing.Image)(resources.GetObject("oxButton12.Image")));
            this.oxButton12.ImageAlign = ItemAlignment.MiddleCenter;
            SetupPadButton(this.oxButton10, "oxButton10", 5, 252, 113, "0");
            SetupPadButton(this.oxButton2, "oxButton2", 68, 188, 50, "2");
            SetupPadButton(this.oxButton1, "oxButton1", 5, 188, 50, "1");
            // 
            // OxCustomKeyboardS2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(5, 60, 90);
            this.ClientSize = new System.Drawing.Size(474, 250);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "OxCustomKeyboardS2";
            this.Text = "MessageViewer";
            this.Load += new System.EventHandler(this.OxCustomKeyboardS2_Load);
            this.panel1.ResumeLayout(false);
            this.oxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SetupKey(OxButton button, string name, int x, int y, int width, string tag, string text)
        {
            button.BackColor = System.Drawing.Color.White;
            button.Border = 0;
            button.BorderColor = System.Drawing.Color.Black;
            button.DialogResult = System.Windows.Forms.DialogResult.None;
            button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            button.Image = null;
            button.ImageAlign = ItemAlignment.MiddleLeft;
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, 32);
            button.TabIndex = 4;
            button.Tag = tag;
            button.Text = text;
            button.TextAlign = ItemAlignment.MiddleCenter;
            button.Click += new System.EventHandler(this.oxButtonKey_Click);
            button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseDown);
            button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.oxButton_mouseUp);
        }

        private void SetupPadButton(OxButton button, string name, int x, int y, int width, string text)
        {
            button.BackColor = System.Drawing.Color.White;
            button.Border = 0;
            button.BorderColor = System.Drawing.Color.Black;
            button.DialogResult = System.Windows.Forms.DialogResult.None;
            button.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            button.Image = null;
            button.ImageAlign = ItemAlignment.MiddleLeft;
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, 50);
            button.TabIndex = 4;
            button.Text = text;
            button.TextAlign = ItemAlignment.MiddleCenter;
        }

        private OxPanel panel1;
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
    }
}
