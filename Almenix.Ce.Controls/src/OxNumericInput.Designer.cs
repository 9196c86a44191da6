namespace Almenix.Ce.Controls
{
    partial class OxNumericInput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxNumericInput));
            this.panelOuterContainer = new Almenix.Ce.Controls.OxPanel();
            this.oxPanel1 = new Almenix.Ce.Controls.OxPanel();
            this.buttonOK = new Almenix.Ce.Controls.OxButton();
            this.buttonCancel = new Almenix.Ce.Controls.OxButton();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.oxButtonEsc = new Almenix.Ce.Controls.OxButton();
            this.oxButton15 = new Almenix.Ce.Controls.OxButton();
            this.oxButton16 = new Almenix.Ce.Controls.OxButton();
            this.oxButton17 = new Almenix.Ce.Controls.OxButton();
            this.oxButton18 = new Almenix.Ce.Controls.OxButton();
            this.oxButton19 = new Almenix.Ce.Controls.OxButton();
            this.oxButton20 = new Almenix.Ce.Controls.OxButton();
            this.oxButton21 = new Almenix.Ce.Controls.OxButton();
            this.oxButton22 = new Almenix.Ce.Controls.OxButton();
            this.oxButtonBack = new Almenix.Ce.Controls.OxButton();
            this.oxButton14 = new Almenix.Ce.Controls.OxButton();
            this.oxButton24 = new Almenix.Ce.Controls.OxButton();
            this.oxButton25 = new Almenix.Ce.Controls.OxButton();
            this.oxButton26 = new Almenix.Ce.Controls.OxButton();
            this.oxButton13 = new Almenix.Ce.Controls.OxButton();
            this.oxButton9 = new Almenix.Ce.Controls.OxButton();
            this.oxButton8 = new Almenix.Ce.Controls.OxButton();
            this.oxButton6 = new Almenix.Ce.Controls.OxButton();
            this.oxButton5 = new Almenix.Ce.Controls.OxButton();
            this.oxButton7 = new Almenix.Ce.Controls.OxButton();
            this.oxButton3 = new Almenix.Ce.Controls.OxButton();
            this.oxButton4 = new Almenix.Ce.Controls.OxButton();
            this.oxButton11 = new Almenix.Ce.Controls.OxButton();
            this.oxButton12 = new Almenix.Ce.Controls.OxButton();
            this.oxButton10 = new Almenix.Ce.Controls.OxButton();
            this.oxButton2 = new Almenix.Ce.Controls.OxButton();
            this.oxButton1 = new Almenix.Ce.Controls.OxButton();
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
            this.panelOuterContainer.Location = new System.Drawing.Point(170, 77);
            this.panelOuterContainer.Name = "panelOuterContainer";
            this.panelOuterContainer.Opacity = 100;
            this.panelOuterContainer.Size = new System.Drawing.Size(300, 325);
            // 
            // oxPanel1
            // 
            this.oxPanel1.BackColor = System.Drawing.Color.White;
            this.oxPanel1.BorderColor = System.Drawing.Color.Black;
            this.oxPanel1.BorderSize = 0;
            this.oxPanel1.Controls.Add(this.buttonOK);
            this.oxPanel1.Controls.Add(this.buttonCancel);
            this.oxPanel1.Controls.Add(this.textBoxValue);
            this.oxPanel1.Controls.Add(this.oxButtonEsc);
            this.oxPanel1.Controls.Add(this.oxButton15);
            this.oxPanel1.Controls.Add(this.oxButton16);
            this.oxPanel1.Controls.Add(this.oxButton17);
            this.oxPanel1.Controls.Add(this.oxButton18);
            this.oxPanel1.Controls.Add(this.oxButton19);
            this.oxPanel1.Controls.Add(this.oxButton20);
            this.oxPanel1.Controls.Add(this.oxButton21);
            this.oxPanel1.Controls.Add(this.oxButton22);
            this.oxPanel1.Controls.Add(this.oxButtonBack);
            this.oxPanel1.Controls.Add(this.oxButton14);
            this.oxPanel1.Controls.Add(this.oxButton24);
            this.oxPanel1.Controls.Add(this.oxButton25);
            this.oxPanel1.Controls.Add(this.oxButton26);
            this.oxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxPanel1.Location = new System.Drawing.Point(0, 0);
            this.oxPanel1.Name = "oxPanel1";
            this.oxPanel1.Opacity = 100;
            this.oxPanel1.Size = new System.Drawing.Size(300, 325);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(187)))), ((int)(((byte)(88)))));
            this.buttonOK.Border = 0;
            this.buttonOK.BorderColor = System.Drawing.Color.Black;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Image = null;
            this.buttonOK.ImageAlign = Almenix.Ce.Controls.ItemAlignment.None;
            this.buttonOK.Location = new System.Drawing.Point(209, 257);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(81, 60);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "TAMAM";
            this.buttonOK.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(84)))), ((int)(((byte)(64)))));
            this.buttonCancel.Border = 0;
            this.buttonCancel.BorderColor = System.Drawing.Color.Black;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = null;
            this.buttonCancel.ImageAlign = Almenix.Ce.Controls.ItemAlignment.None;
            this.buttonCancel.Location = new System.Drawing.Point(209, 191);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 60);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "İPTAL";
            this.buttonCancel.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.Color.White;
            this.textBoxValue.Enabled = false;
            this.textBoxValue.Font = new System.Drawing.Font("Tahoma", 27F);
            this.textBoxValue.ForeColor = System.Drawing.Color.Black;
            this.textBoxValue.Location = new System.Drawing.Point(9, 5);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(281, 50);
            this.textBoxValue.TabIndex = 5;
            // 
            // oxButtonEsc
            // 
            this.oxButtonEsc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButtonEsc.Border = 0;
            this.oxButtonEsc.BorderColor = System.Drawing.Color.Black;
            this.oxButtonEsc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonEsc.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.oxButtonEsc.Image = null;
            this.oxButtonEsc.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButtonEsc.Location = new System.Drawing.Point(209, 125);
            this.oxButtonEsc.Name = "oxButtonEsc";
            this.oxButtonEsc.Size = new System.Drawing.Size(81, 60);
            this.oxButtonEsc.TabIndex = 4;
            this.oxButtonEsc.Tag = "Esc";
            this.oxButtonEsc.Text = "Temizle";
            this.oxButtonEsc.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButtonEsc.Click += new System.EventHandler(this.oxButtonEsc_Click);
            // 
            // oxButton15
            // 
            this.oxButton15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton15.Border = 0;
            this.oxButton15.BorderColor = System.Drawing.Color.Black;
            this.oxButton15.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton15.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton15.Image = null;
            this.oxButton15.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton15.Location = new System.Drawing.Point(143, 60);
            this.oxButton15.Name = "oxButton15";
            this.oxButton15.Size = new System.Drawing.Size(60, 60);
            this.oxButton15.TabIndex = 4;
            this.oxButton15.Tag = "9";
            this.oxButton15.Text = "9";
            this.oxButton15.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton15.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton16
            // 
            this.oxButton16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton16.Border = 0;
            this.oxButton16.BorderColor = System.Drawing.Color.Black;
            this.oxButton16.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton16.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton16.Image = null;
            this.oxButton16.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton16.Location = new System.Drawing.Point(76, 60);
            this.oxButton16.Name = "oxButton16";
            this.oxButton16.Size = new System.Drawing.Size(60, 60);
            this.oxButton16.TabIndex = 4;
            this.oxButton16.Tag = "8";
            this.oxButton16.Text = "8";
            this.oxButton16.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton16.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton17
            // 
            this.oxButton17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton17.Border = 0;
            this.oxButton17.BorderColor = System.Drawing.Color.Black;
            this.oxButton17.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton17.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton17.Image = null;
            this.oxButton17.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton17.Location = new System.Drawing.Point(143, 125);
            this.oxButton17.Name = "oxButton17";
            this.oxButton17.Size = new System.Drawing.Size(60, 60);
            this.oxButton17.TabIndex = 4;
            this.oxButton17.Tag = "6";
            this.oxButton17.Text = "6";
            this.oxButton17.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton17.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton18
            // 
            this.oxButton18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton18.Border = 0;
            this.oxButton18.BorderColor = System.Drawing.Color.Black;
            this.oxButton18.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton18.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton18.Image = null;
            this.oxButton18.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton18.Location = new System.Drawing.Point(76, 125);
            this.oxButton18.Name = "oxButton18";
            this.oxButton18.Size = new System.Drawing.Size(60, 60);
            this.oxButton18.TabIndex = 4;
            this.oxButton18.Tag = "5";
            this.oxButton18.Text = "5";
            this.oxButton18.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton18.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton19
            // 
            this.oxButton19.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton19.Border = 0;
            this.oxButton19.BorderColor = System.Drawing.Color.Black;
            this.oxButton19.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton19.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton19.Image = null;
            this.oxButton19.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton19.Location = new System.Drawing.Point(9, 60);
            this.oxButton19.Name = "oxButton19";
            this.oxButton19.Size = new System.Drawing.Size(60, 60);
            this.oxButton19.TabIndex = 4;
            this.oxButton19.Tag = "7";
            this.oxButton19.Text = "7";
            this.oxButton19.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton19.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton20
            // 
            this.oxButton20.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton20.Border = 0;
            this.oxButton20.BorderColor = System.Drawing.Color.Black;
            this.oxButton20.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton20.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton20.Image = null;
            this.oxButton20.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton20.Location = new System.Drawing.Point(143, 191);
            this.oxButton20.Name = "oxButton20";
            this.oxButton20.Size = new System.Drawing.Size(60, 60);
            this.oxButton20.TabIndex = 4;
            this.oxButton20.Tag = "3";
            this.oxButton20.Text = "3";
            this.oxButton20.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton20.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton21
            // 
            this.oxButton21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton21.Border = 0;
            this.oxButton21.BorderColor = System.Drawing.Color.Black;
            this.oxButton21.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton21.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton21.Image = null;
            this.oxButton21.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton21.Location = new System.Drawing.Point(9, 125);
            this.oxButton21.Name = "oxButton21";
            this.oxButton21.Size = new System.Drawing.Size(60, 60);
            this.oxButton21.TabIndex = 4;
            this.oxButton21.Tag = "4";
            this.oxButton21.Text = "4";
            this.oxButton21.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton21.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton22
            // 
            this.oxButton22.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton22.Border = 0;
            this.oxButton22.BorderColor = System.Drawing.Color.Black;
            this.oxButton22.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton22.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton22.Image = null;
            this.oxButton22.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton22.Location = new System.Drawing.Point(9, 257);
            this.oxButton22.Name = "oxButton22";
            this.oxButton22.Size = new System.Drawing.Size(60, 60);
            this.oxButton22.TabIndex = 4;
            this.oxButton22.Tag = ".";
            this.oxButton22.Text = ".";
            this.oxButton22.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton22.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButtonBack
            // 
            this.oxButtonBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButtonBack.Border = 0;
            this.oxButtonBack.BorderColor = System.Drawing.Color.Black;
            this.oxButtonBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonBack.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.oxButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonBack.Image")));
            this.oxButtonBack.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
            this.oxButtonBack.Location = new System.Drawing.Point(209, 60);
            this.oxButtonBack.Name = "oxButtonBack";
            this.oxButtonBack.Size = new System.Drawing.Size(81, 60);
            this.oxButtonBack.TabIndex = 4;
            this.oxButtonBack.Tag = "Del";
            this.oxButtonBack.Text = "Sil";
            this.oxButtonBack.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
            this.oxButtonBack.Click += new System.EventHandler(this.oxButtonBack_Click);
            // 
            // oxButton14
            // 
            this.oxButton14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton14.Border = 0;
            this.oxButton14.BorderColor = System.Drawing.Color.Black;
            this.oxButton14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton14.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton14.Image = null;
            this.oxButton14.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton14.Location = new System.Drawing.Point(143, 257);
            this.oxButton14.Name = "oxButton14";
            this.oxButton14.Size = new System.Drawing.Size(60, 60);
            this.oxButton14.TabIndex = 4;
            this.oxButton14.Tag = "-";
            this.oxButton14.Text = "-";
            this.oxButton14.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton14.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton24
            // 
            this.oxButton24.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton24.Border = 0;
            this.oxButton24.BorderColor = System.Drawing.Color.Black;
            this.oxButton24.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton24.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton24.Image = null;
            this.oxButton24.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton24.Location = new System.Drawing.Point(77, 257);
            this.oxButton24.Name = "oxButton24";
            this.oxButton24.Size = new System.Drawing.Size(60, 60);
            this.oxButton24.TabIndex = 4;
            this.oxButton24.Tag = "0";
            this.oxButton24.Text = "0";
            this.oxButton24.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton24.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton25
            // 
            this.oxButton25.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton25.Border = 0;
            this.oxButton25.BorderColor = System.Drawing.Color.Black;
            this.oxButton25.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton25.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton25.Image = null;
            this.oxButton25.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton25.Location = new System.Drawing.Point(76, 191);
            this.oxButton25.Name = "oxButton25";
            this.oxButton25.Size = new System.Drawing.Size(60, 60);
            this.oxButton25.TabIndex = 4;
            this.oxButton25.Tag = "2";
            this.oxButton25.Text = "2";
            this.oxButton25.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton25.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton26
            // 
            this.oxButton26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton26.Border = 0;
            this.oxButton26.BorderColor = System.Drawing.Color.Black;
            this.oxButton26.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton26.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.oxButton26.Image = null;
            this.oxButton26.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton26.Location = new System.Drawing.Point(9, 191);
            this.oxButton26.Name = "oxButton26";
            this.oxButton26.Size = new System.Drawing.Size(60, 60);
            this.oxButton26.TabIndex = 4;
            this.oxButton26.Tag = "1";
            this.oxButton26.Text = "1";
            this.oxButton26.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton26.Click += new System.EventHandler(this.oxButtonKey_Click);
            // 
            // oxButton13
            // 
            this.oxButton13.BackColor = System.Drawing.Color.White;
            this.oxButton13.Border = 0;
            this.oxButton13.BorderColor = System.Drawing.Color.Black;
            this.oxButton13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton13.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.oxButton13.Image = null;
            this.oxButton13.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton13.Location = new System.Drawing.Point(198, 9);
            this.oxButton13.Name = "oxButton13";
            this.oxButton13.Size = new System.Drawing.Size(50, 50);
            this.oxButton13.TabIndex = 4;
            this.oxButton13.Text = "ESC";
            this.oxButton13.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton9
            // 
            this.oxButton9.BackColor = System.Drawing.Color.White;
            this.oxButton9.Border = 0;
            this.oxButton9.BorderColor = System.Drawing.Color.Black;
            this.oxButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton9.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton9.Image = null;
            this.oxButton9.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton9.Location = new System.Drawing.Point(131, 64);
            this.oxButton9.Name = "oxButton9";
            this.oxButton9.Size = new System.Drawing.Size(50, 50);
            this.oxButton9.TabIndex = 4;
            this.oxButton9.Text = "9";
            this.oxButton9.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton8
            // 
            this.oxButton8.BackColor = System.Drawing.Color.White;
            this.oxButton8.Border = 0;
            this.oxButton8.BorderColor = System.Drawing.Color.Black;
            this.oxButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton8.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton8.Image = null;
            this.oxButton8.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton8.Location = new System.Drawing.Point(68, 64);
            this.oxButton8.Name = "oxButton8";
            this.oxButton8.Size = new System.Drawing.Size(50, 50);
            this.oxButton8.TabIndex = 4;
            this.oxButton8.Text = "8";
            this.oxButton8.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton6
            // 
            this.oxButton6.BackColor = System.Drawing.Color.White;
            this.oxButton6.Border = 0;
            this.oxButton6.BorderColor = System.Drawing.Color.Black;
            this.oxButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton6.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton6.Image = null;
            this.oxButton6.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton6.Location = new System.Drawing.Point(131, 127);
            this.oxButton6.Name = "oxButton6";
            this.oxButton6.Size = new System.Drawing.Size(50, 50);
            this.oxButton6.TabIndex = 4;
            this.oxButton6.Text = "6";
            this.oxButton6.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton5
            // 
            this.oxButton5.BackColor = System.Drawing.Color.White;
            this.oxButton5.Border = 0;
            this.oxButton5.BorderColor = System.Drawing.Color.Black;
            this.oxButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton5.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton5.Image = null;
            this.oxButton5.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton5.Location = new System.Drawing.Point(68, 125);
            this.oxButton5.Name = "oxButton5";
            this.oxButton5.Size = new System.Drawing.Size(50, 50);
            this.oxButton5.TabIndex = 4;
            this.oxButton5.Text = "5";
            this.oxButton5.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton7
            // 
            this.oxButton7.BackColor = System.Drawing.Color.White;
            this.oxButton7.Border = 0;
            this.oxButton7.BorderColor = System.Drawing.Color.Black;
            this.oxButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton7.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton7.Image = null;
            this.oxButton7.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton7.Location = new System.Drawing.Point(5, 64);
            this.oxButton7.Name = "oxButton7";
            this.oxButton7.Size = new System.Drawing.Size(50, 50);
            this.oxButton7.TabIndex = 4;
            this.oxButton7.Text = "7";
            this.oxButton7.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton3
            // 
            this.oxButton3.BackColor = System.Drawing.Color.White;
            this.oxButton3.Border = 0;
            this.oxButton3.BorderColor = System.Drawing.Color.Black;
            this.oxButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton3.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton3.Image = null;
            this.oxButton3.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton3.Location = new System.Drawing.Point(131, 189);
            this.oxButton3.Name = "oxButton3";
            this.oxButton3.Size = new System.Drawing.Size(50, 50);
            this.oxButton3.TabIndex = 4;
            this.oxButton3.Text = "3";
            this.oxButton3.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton4
            // 
            this.oxButton4.BackColor = System.Drawing.Color.White;
            this.oxButton4.Border = 0;
            this.oxButton4.BorderColor = System.Drawing.Color.Black;
            this.oxButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton4.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton4.Image = null;
            this.oxButton4.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton4.Location = new System.Drawing.Point(5, 125);
            this.oxButton4.Name = "oxButton4";
            this.oxButton4.Size = new System.Drawing.Size(50, 50);
            this.oxButton4.TabIndex = 4;
            this.oxButton4.Text = "4";
            this.oxButton4.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton11
            // 
            this.oxButton11.BackColor = System.Drawing.Color.White;
            this.oxButton11.Border = 0;
            this.oxButton11.BorderColor = System.Drawing.Color.Black;
            this.oxButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton11.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton11.Image = null;
            this.oxButton11.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton11.Location = new System.Drawing.Point(131, 252);
            this.oxButton11.Name = "oxButton11";
            this.oxButton11.Size = new System.Drawing.Size(50, 50);
            this.oxButton11.TabIndex = 4;
            this.oxButton11.Text = ".";
            this.oxButton11.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton12
            // 
            this.oxButton12.BackColor = System.Drawing.Color.White;
            this.oxButton12.Border = 0;
            this.oxButton12.BorderColor = System.Drawing.Color.Black;
            this.oxButton12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton12.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton12.Image = ((System.Drawing.Image)(resources.GetObject("oxButton12.Image")));
            this.oxButton12.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButton12.Location = new System.Drawing.Point(198, 64);
            this.oxButton12.Name = "oxButton12";
            this.oxButton12.Size = new System.Drawing.Size(50, 50);
            this.oxButton12.TabIndex = 4;
            this.oxButton12.Text = "<-";
            this.oxButton12.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton10
            // 
            this.oxButton10.BackColor = System.Drawing.Color.White;
            this.oxButton10.Border = 0;
            this.oxButton10.BorderColor = System.Drawing.Color.Black;
            this.oxButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton10.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton10.Image = null;
            this.oxButton10.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton10.Location = new System.Drawing.Point(5, 252);
            this.oxButton10.Name = "oxButton10";
            this.oxButton10.Size = new System.Drawing.Size(113, 50);
            this.oxButton10.TabIndex = 4;
            this.oxButton10.Text = "0";
            this.oxButton10.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton2
            // 
            this.oxButton2.BackColor = System.Drawing.Color.White;
            this.oxButton2.Border = 0;
            this.oxButton2.BorderColor = System.Drawing.Color.Black;
            this.oxButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton2.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton2.Image = null;
            this.oxButton2.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton2.Location = new System.Drawing.Point(68, 188);
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.Size = new System.Drawing.Size(50, 50);
            this.oxButton2.TabIndex = 4;
            this.oxButton2.Text = "2";
            this.oxButton2.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // oxButton1
            // 
            this.oxButton1.BackColor = System.Drawing.Color.White;
            this.oxButton1.Border = 0;
            this.oxButton1.BorderColor = System.Drawing.Color.Black;
            this.oxButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.oxButton1.Image = null;
            this.oxButton1.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton1.Location = new System.Drawing.Point(5, 188);
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.Size = new System.Drawing.Size(50, 50);
            this.oxButton1.TabIndex = 4;
            this.oxButton1.Text = "1";
            this.oxButton1.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            // 
            // OxNumericInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.panelOuterContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "OxNumericInput";
            this.Text = "MessageViewer";
            this.Load += new System.EventHandler(this.OxNumericInput_Load);
            this.panelOuterContainer.ResumeLayout(false);
            this.oxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private OxButton oxButtonEsc;
        private OxButton oxButton15;
        private OxButton oxButton16;
        private OxButton oxButton17;
        private OxButton oxButton18;
        private OxButton oxButton19;
        private OxButton oxButton20;
        private OxButton oxButton21;
        private OxButton oxButton22;
        private OxButton oxButtonBack;
        private OxButton oxButton24;
        private OxButton oxButton25;
        private OxButton oxButton26;
        private OxButton buttonCancel;
        private OxButton buttonOK;
        private OxButton oxButton14;
    }
}
