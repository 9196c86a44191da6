namespace Almenix.Ce.Controls
{
    partial class LinedInputSelector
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinedInputSelector));
            this.panelContainer2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelContainer1 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panelSeperator = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.oxButtonItem16 = new OxButton();
            this.oxButtonItem15 = new OxButton();
            this.oxButtonItem14 = new OxButton();
            this.oxButtonItem13 = new OxButton();
            this.oxButtonItem12 = new OxButton();
            this.oxButtonItem11 = new OxButton();
            this.oxButtonItem10 = new OxButton();
            this.oxButtonItem9 = new OxButton();
            this.oxButtonItem8 = new OxButton();
            this.oxButtonItem7 = new OxButton();
            this.oxButtonItem6 = new OxButton();
            this.oxButtonItem5 = new OxButton();
            this.oxButtonItem4 = new OxButton();
            this.oxButtonItem3 = new OxButton();
            this.oxButtonItem2 = new OxButton();
            this.oxButtonItem1 = new OxButton();
            this.panelContainer2.SuspendLayout();
            this.panelContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer2
            // 
            this.panelContainer2.BackColor = System.Drawing.Color.White;
            this.panelContainer2.Controls.Add(this.oxButtonItem16);
            this.panelContainer2.Controls.Add(this.panel7);
            this.panelContainer2.Controls.Add(this.oxButtonItem15);
            this.panelContainer2.Controls.Add(this.panel6);
            this.panelContainer2.Controls.Add(this.oxButtonItem14);
            this.panelContainer2.Controls.Add(this.panel5);
            this.panelContainer2.Controls.Add(this.oxButtonItem13);
            this.panelContainer2.Controls.Add(this.panel4);
            this.panelContainer2.Controls.Add(this.oxButtonItem12);
            this.panelContainer2.Controls.Add(this.panel3);
            this.panelContainer2.Controls.Add(this.oxButtonItem11);
            this.panelContainer2.Controls.Add(this.panel2);
            this.panelContainer2.Controls.Add(this.oxButtonItem10);
            this.panelContainer2.Controls.Add(this.panel1);
            this.panelContainer2.Controls.Add(this.oxButtonItem9);
            this.panelContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContainer2.Location = new System.Drawing.Point(0, 75);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.Size = new System.Drawing.Size(480, 50);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(414, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(13, 50);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(353, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(13, 50);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(292, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(13, 50);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(231, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(13, 50);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(170, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(13, 50);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(109, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(13, 50);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(48, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(13, 50);
            // 
            // panelContainer1
            // 
            this.panelContainer1.BackColor = System.Drawing.Color.White;
            this.panelContainer1.Controls.Add(this.oxButtonItem8);
            this.panelContainer1.Controls.Add(this.panel9);
            this.panelContainer1.Controls.Add(this.oxButtonItem7);
            this.panelContainer1.Controls.Add(this.panel10);
            this.panelContainer1.Controls.Add(this.oxButtonItem6);
            this.panelContainer1.Controls.Add(this.panel11);
            this.panelContainer1.Controls.Add(this.oxButtonItem5);
            this.panelContainer1.Controls.Add(this.panel12);
            this.panelContainer1.Controls.Add(this.oxButtonItem4);
            this.panelContainer1.Controls.Add(this.panel13);
            this.panelContainer1.Controls.Add(this.oxButtonItem3);
            this.panelContainer1.Controls.Add(this.panel14);
            this.panelContainer1.Controls.Add(this.oxButtonItem2);
            this.panelContainer1.Controls.Add(this.panel15);
            this.panelContainer1.Controls.Add(this.oxButtonItem1);
            this.panelContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContainer1.Location = new System.Drawing.Point(0, 20);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.Size = new System.Drawing.Size(480, 50);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(414, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(13, 50);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(353, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(13, 50);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(292, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(13, 50);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(231, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(13, 50);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.White;
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(170, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(13, 50);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.White;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(109, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(13, 50);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.White;
            this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new System.Drawing.Point(48, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(13, 50);
            // 
            // panelSeperator
            // 
            this.panelSeperator.BackColor = System.Drawing.Color.White;
            this.panelSeperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeperator.Location = new System.Drawing.Point(0, 70);
            this.panelSeperator.Name = "panelSeperator";
            this.panelSeperator.Size = new System.Drawing.Size(480, 5);
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.Coral;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(480, 20);
            this.labelHeader.Text = "label1";
            // 
            // oxButtonItem16
            // 
            this.oxButtonItem16.BackColor = System.Drawing.Color.White;
            this.oxButtonItem16.Border = 2;
            this.oxButtonItem16.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem16.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem16.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem16.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem16.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem16.Image")));
            this.oxButtonItem16.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem16.Location = new System.Drawing.Point(427, 0);
            this.oxButtonItem16.Name = "oxButtonItem16";
            this.oxButtonItem16.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem16.TabIndex = 36;
            this.oxButtonItem16.Tag = "15";
            this.oxButtonItem16.Text = "D16";
            this.oxButtonItem16.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem16.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem15
            // 
            this.oxButtonItem15.BackColor = System.Drawing.Color.White;
            this.oxButtonItem15.Border = 2;
            this.oxButtonItem15.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem15.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem15.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem15.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem15.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem15.Image")));
            this.oxButtonItem15.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem15.Location = new System.Drawing.Point(366, 0);
            this.oxButtonItem15.Name = "oxButtonItem15";
            this.oxButtonItem15.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem15.TabIndex = 35;
            this.oxButtonItem15.Tag = "14";
            this.oxButtonItem15.Text = "D15";
            this.oxButtonItem15.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem15.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem14
            // 
            this.oxButtonItem14.BackColor = System.Drawing.Color.White;
            this.oxButtonItem14.Border = 2;
            this.oxButtonItem14.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem14.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem14.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem14.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem14.Image")));
            this.oxButtonItem14.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem14.Location = new System.Drawing.Point(305, 0);
            this.oxButtonItem14.Name = "oxButtonItem14";
            this.oxButtonItem14.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem14.TabIndex = 34;
            this.oxButtonItem14.Tag = "13";
            this.oxButtonItem14.Text = "D14";
            this.oxButtonItem14.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem14.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem13
            // 
            this.oxButtonItem13.BackColor = System.Drawing.Color.White;
            this.oxButtonItem13.Border = 2;
            this.oxButtonItem13.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem13.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem13.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem13.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem13.Image")));
            this.oxButtonItem13.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem13.Location = new System.Drawing.Point(244, 0);
            this.oxButtonItem13.Name = "oxButtonItem13";
            this.oxButtonItem13.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem13.TabIndex = 33;
            this.oxButtonItem13.Tag = "12";
            this.oxButtonItem13.Text = "D13";
            this.oxButtonItem13.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem13.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem12
            // 
            this.oxButtonItem12.BackColor = System.Drawing.Color.White;
            this.oxButtonItem12.Border = 2;
            this.oxButtonItem12.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem12.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem12.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem12.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem12.Image")));
            this.oxButtonItem12.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem12.Location = new System.Drawing.Point(183, 0);
            this.oxButtonItem12.Name = "oxButtonItem12";
            this.oxButtonItem12.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem12.TabIndex = 32;
            this.oxButtonItem12.Tag = "11";
            this.oxButtonItem12.Text = "D12";
            this.oxButtonItem12.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem12.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem11
            // 
            this.oxButtonItem11.BackColor = System.Drawing.Color.White;
            this.oxButtonItem11.Border = 2;
            this.oxButtonItem11.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem11.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem11.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem11.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem11.Image")));
            this.oxButtonItem11.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem11.Location = new System.Drawing.Point(122, 0);
            this.oxButtonItem11.Name = "oxButtonItem11";
            this.oxButtonItem11.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem11.TabIndex = 31;
            this.oxButtonItem11.Tag = "10";
            this.oxButtonItem11.Text = "D11";
            this.oxButtonItem11.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem11.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem10
            // 
            this.oxButtonItem10.BackColor = System.Drawing.Color.White;
            this.oxButtonItem10.Border = 2;
            this.oxButtonItem10.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem10.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem10.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem10.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem10.Image")));
            this.oxButtonItem10.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem10.Location = new System.Drawing.Point(61, 0);
            this.oxButtonItem10.Name = "oxButtonItem10";
            this.oxButtonItem10.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem10.TabIndex = 30;
            this.oxButtonItem10.Tag = "9";
            this.oxButtonItem10.Text = "D10";
            this.oxButtonItem10.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem10.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem9
            // 
            this.oxButtonItem9.BackColor = System.Drawing.Color.White;
            this.oxButtonItem9.Border = 2;
            this.oxButtonItem9.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem9.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem9.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem9.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem9.Image")));
            this.oxButtonItem9.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem9.Location = new System.Drawing.Point(0, 0);
            this.oxButtonItem9.Name = "oxButtonItem9";
            this.oxButtonItem9.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem9.TabIndex = 29;
            this.oxButtonItem9.Tag = "8";
            this.oxButtonItem9.Text = "D9";
            this.oxButtonItem9.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem9.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem8
            // 
            this.oxButtonItem8.BackColor = System.Drawing.Color.White;
            this.oxButtonItem8.Border = 2;
            this.oxButtonItem8.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem8.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem8.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem8.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem8.Image")));
            this.oxButtonItem8.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem8.Location = new System.Drawing.Point(427, 0);
            this.oxButtonItem8.Name = "oxButtonItem8";
            this.oxButtonItem8.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem8.TabIndex = 36;
            this.oxButtonItem8.Tag = "7";
            this.oxButtonItem8.Text = "D8";
            this.oxButtonItem8.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem8.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem7
            // 
            this.oxButtonItem7.BackColor = System.Drawing.Color.White;
            this.oxButtonItem7.Border = 2;
            this.oxButtonItem7.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem7.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem7.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem7.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem7.Image")));
            this.oxButtonItem7.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem7.Location = new System.Drawing.Point(366, 0);
            this.oxButtonItem7.Name = "oxButtonItem7";
            this.oxButtonItem7.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem7.TabIndex = 35;
            this.oxButtonItem7.Tag = "6";
            this.oxButtonItem7.Text = "D7";
            this.oxButtonItem7.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem7.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem6
            // 
            this.oxButtonItem6.BackColor = System.Drawing.Color.White;
            this.oxButtonItem6.Border = 2;
            this.oxButtonItem6.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem6.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem6.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem6.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem6.Image")));
            this.oxButtonItem6.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem6.Location = new System.Drawing.Point(305, 0);
            this.oxButtonItem6.Name = "oxButtonItem6";
            this.oxButtonItem6.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem6.TabIndex = 34;
            this.oxButtonItem6.Tag = "5";
            this.oxButtonItem6.Text = "D6";
            this.oxButtonItem6.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem6.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem5
            // 
            this.oxButtonItem5.BackColor = System.Drawing.Color.White;
            this.oxButtonItem5.Border = 2;
            this.oxButtonItem5.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem5.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem5.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem5.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem5.Image")));
            this.oxButtonItem5.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem5.Location = new System.Drawing.Point(244, 0);
            this.oxButtonItem5.Name = "oxButtonItem5";
            this.oxButtonItem5.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem5.TabIndex = 33;
            this.oxButtonItem5.Tag = "4";
            this.oxButtonItem5.Text = "D5";
            this.oxButtonItem5.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem5.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem4
            // 
            this.oxButtonItem4.BackColor = System.Drawing.Color.White;
            this.oxButtonItem4.Border = 2;
            this.oxButtonItem4.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem4.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem4.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem4.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem4.Image")));
            this.oxButtonItem4.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem4.Location = new System.Drawing.Point(183, 0);
            this.oxButtonItem4.Name = "oxButtonItem4";
            this.oxButtonItem4.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem4.TabIndex = 32;
            this.oxButtonItem4.Tag = "3";
            this.oxButtonItem4.Text = "D4";
            this.oxButtonItem4.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem4.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem3
            // 
            this.oxButtonItem3.BackColor = System.Drawing.Color.White;
            this.oxButtonItem3.Border = 2;
            this.oxButtonItem3.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem3.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem3.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem3.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem3.Image")));
            this.oxButtonItem3.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem3.Location = new System.Drawing.Point(122, 0);
            this.oxButtonItem3.Name = "oxButtonItem3";
            this.oxButtonItem3.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem3.TabIndex = 31;
            this.oxButtonItem3.Tag = "2";
            this.oxButtonItem3.Text = "D3";
            this.oxButtonItem3.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem3.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem2
            // 
            this.oxButtonItem2.BackColor = System.Drawing.Color.White;
            this.oxButtonItem2.Border = 2;
            this.oxButtonItem2.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem2.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem2.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem2.Image")));
            this.oxButtonItem2.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem2.Location = new System.Drawing.Point(61, 0);
            this.oxButtonItem2.Name = "oxButtonItem2";
            this.oxButtonItem2.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem2.TabIndex = 30;
            this.oxButtonItem2.Tag = "1";
            this.oxButtonItem2.Text = "D2";
            this.oxButtonItem2.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem2.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // oxButtonItem1
            // 
            this.oxButtonItem1.BackColor = System.Drawing.Color.White;
            this.oxButtonItem1.Border = 2;
            this.oxButtonItem1.BorderColor = System.Drawing.Color.White;
            this.oxButtonItem1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonItem1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonItem1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonItem1.ForeColor = System.Drawing.Color.Gray;
            this.oxButtonItem1.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonItem1.Image")));
            this.oxButtonItem1.ImageAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem1.Location = new System.Drawing.Point(0, 0);
            this.oxButtonItem1.Name = "oxButtonItem1";
            this.oxButtonItem1.Size = new System.Drawing.Size(48, 50);
            this.oxButtonItem1.TabIndex = 29;
            this.oxButtonItem1.Tag = "0";
            this.oxButtonItem1.Text = "D1";
            this.oxButtonItem1.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonItem1.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // LinedInputSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContainer2);
            this.Controls.Add(this.panelSeperator);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.labelHeader);
            this.Name = "LinedInputSelector";
            this.Size = new System.Drawing.Size(480, 125);
            this.panelContainer2.ResumeLayout(false);
            this.panelContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContainer2;
        private OxButton oxButtonItem16;
        private System.Windows.Forms.Panel panel7;
        private OxButton oxButtonItem15;
        private System.Windows.Forms.Panel panel6;
        private OxButton oxButtonItem14;
        private System.Windows.Forms.Panel panel5;
        private OxButton oxButtonItem13;
        private System.Windows.Forms.Panel panel4;
        private OxButton oxButtonItem12;
        private System.Windows.Forms.Panel panel3;
        private OxButton oxButtonItem11;
        private System.Windows.Forms.Panel panel2;
        private OxButton oxButtonItem10;
        private System.Windows.Forms.Panel panel1;
        private OxButton oxButtonItem9;
        private System.Windows.Forms.Panel panelContainer1;
        private OxButton oxButtonItem8;
        private System.Windows.Forms.Panel panel9;
        private OxButton oxButtonItem7;
        private System.Windows.Forms.Panel panel10;
        private OxButton oxButtonItem6;
        private System.Windows.Forms.Panel panel11;
        private OxButton oxButtonItem5;
        private System.Windows.Forms.Panel panel12;
        private OxButton oxButtonItem4;
        private System.Windows.Forms.Panel panel13;
        private OxButton oxButtonItem3;
        private System.Windows.Forms.Panel panel14;
        private OxButton oxButtonItem2;
        private System.Windows.Forms.Panel panel15;
        private OxButton oxButtonItem1;
        private System.Windows.Forms.Panel panelSeperator;
        private System.Windows.Forms.Label labelHeader;
    }
}
