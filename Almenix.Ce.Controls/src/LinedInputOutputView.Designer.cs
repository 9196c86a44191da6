namespace Almenix.Ce.Controls
{
	partial class LinedInputOutputView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinedInputOutputView));
			this.panelContainer1 = new System.Windows.Forms.Panel();
			this.oxButton8 = new Almenix.Ce.Controls.OxButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.oxButton7 = new Almenix.Ce.Controls.OxButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.oxButton6 = new Almenix.Ce.Controls.OxButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.oxButton5 = new Almenix.Ce.Controls.OxButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.oxButton4 = new Almenix.Ce.Controls.OxButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.oxButton3 = new Almenix.Ce.Controls.OxButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.oxButton2 = new Almenix.Ce.Controls.OxButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.oxButton1 = new Almenix.Ce.Controls.OxButton();
			this.panelContainer2 = new System.Windows.Forms.Panel();
			this.oxButton9 = new Almenix.Ce.Controls.OxButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.oxButton10 = new Almenix.Ce.Controls.OxButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.oxButton11 = new Almenix.Ce.Controls.OxButton();
			this.panel11 = new System.Windows.Forms.Panel();
			this.oxButton12 = new Almenix.Ce.Controls.OxButton();
			this.panel12 = new System.Windows.Forms.Panel();
			this.oxButton13 = new Almenix.Ce.Controls.OxButton();
			this.panel13 = new System.Windows.Forms.Panel();
			this.oxButton14 = new Almenix.Ce.Controls.OxButton();
			this.panel14 = new System.Windows.Forms.Panel();
			this.oxButton15 = new Almenix.Ce.Controls.OxButton();
			this.panel15 = new System.Windows.Forms.Panel();
			this.oxButton16 = new Almenix.Ce.Controls.OxButton();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panelContainer1.SuspendLayout();
			this.panelContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContainer1
			// 
			this.panelContainer1.BackColor = System.Drawing.Color.White;
			this.panelContainer1.Controls.Add(this.oxButton8);
			this.panelContainer1.Controls.Add(this.panel7);
			this.panelContainer1.Controls.Add(this.oxButton7);
			this.panelContainer1.Controls.Add(this.panel6);
			this.panelContainer1.Controls.Add(this.oxButton6);
			this.panelContainer1.Controls.Add(this.panel5);
			this.panelContainer1.Controls.Add(this.oxButton5);
			this.panelContainer1.Controls.Add(this.panel4);
			this.panelContainer1.Controls.Add(this.oxButton4);
			this.panelContainer1.Controls.Add(this.panel3);
			this.panelContainer1.Controls.Add(this.oxButton3);
			this.panelContainer1.Controls.Add(this.panel2);
			this.panelContainer1.Controls.Add(this.oxButton2);
			this.panelContainer1.Controls.Add(this.panel1);
			this.panelContainer1.Controls.Add(this.oxButton1);
			this.panelContainer1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainer1.Location = new System.Drawing.Point(0, 72);
			this.panelContainer1.Name = "panelContainer1";
			this.panelContainer1.Size = new System.Drawing.Size(620, 70);
			// 
			// oxButton8
			// 
			this.oxButton8.BackColor = System.Drawing.Color.White;
			this.oxButton8.Border = 2;
			this.oxButton8.BorderColor = System.Drawing.Color.White;
			this.oxButton8.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton8.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton8.Image = ((System.Drawing.Image)(resources.GetObject("oxButton8.Image")));
			this.oxButton8.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton8.Location = new System.Drawing.Point(553, 0);
			this.oxButton8.Name = "oxButton8";
			this.oxButton8.Size = new System.Drawing.Size(64, 70);
			this.oxButton8.TabIndex = 36;
			this.oxButton8.Tag = "15";
			this.oxButton8.Text = "D16";
			this.oxButton8.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton8.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.White;
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(538, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton7
			// 
			this.oxButton7.BackColor = System.Drawing.Color.White;
			this.oxButton7.Border = 2;
			this.oxButton7.BorderColor = System.Drawing.Color.White;
			this.oxButton7.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton7.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton7.Image = ((System.Drawing.Image)(resources.GetObject("oxButton7.Image")));
			this.oxButton7.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton7.Location = new System.Drawing.Point(474, 0);
			this.oxButton7.Name = "oxButton7";
			this.oxButton7.Size = new System.Drawing.Size(64, 70);
			this.oxButton7.TabIndex = 35;
			this.oxButton7.Tag = "14";
			this.oxButton7.Text = "D15";
			this.oxButton7.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton7.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.White;
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(459, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton6
			// 
			this.oxButton6.BackColor = System.Drawing.Color.White;
			this.oxButton6.Border = 2;
			this.oxButton6.BorderColor = System.Drawing.Color.White;
			this.oxButton6.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton6.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton6.Image = ((System.Drawing.Image)(resources.GetObject("oxButton6.Image")));
			this.oxButton6.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton6.Location = new System.Drawing.Point(395, 0);
			this.oxButton6.Name = "oxButton6";
			this.oxButton6.Size = new System.Drawing.Size(64, 70);
			this.oxButton6.TabIndex = 34;
			this.oxButton6.Tag = "13";
			this.oxButton6.Text = "D14";
			this.oxButton6.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton6.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(380, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton5
			// 
			this.oxButton5.BackColor = System.Drawing.Color.White;
			this.oxButton5.Border = 2;
			this.oxButton5.BorderColor = System.Drawing.Color.White;
			this.oxButton5.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton5.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton5.Image = ((System.Drawing.Image)(resources.GetObject("oxButton5.Image")));
			this.oxButton5.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton5.Location = new System.Drawing.Point(316, 0);
			this.oxButton5.Name = "oxButton5";
			this.oxButton5.Size = new System.Drawing.Size(64, 70);
			this.oxButton5.TabIndex = 33;
			this.oxButton5.Tag = "12";
			this.oxButton5.Text = "D13";
			this.oxButton5.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton5.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(301, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton4
			// 
			this.oxButton4.BackColor = System.Drawing.Color.White;
			this.oxButton4.Border = 2;
			this.oxButton4.BorderColor = System.Drawing.Color.White;
			this.oxButton4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton4.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton4.Image = ((System.Drawing.Image)(resources.GetObject("oxButton4.Image")));
			this.oxButton4.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton4.Location = new System.Drawing.Point(237, 0);
			this.oxButton4.Name = "oxButton4";
			this.oxButton4.Size = new System.Drawing.Size(64, 70);
			this.oxButton4.TabIndex = 32;
			this.oxButton4.Tag = "11";
			this.oxButton4.Text = "D12";
			this.oxButton4.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton4.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(222, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton3
			// 
			this.oxButton3.BackColor = System.Drawing.Color.White;
			this.oxButton3.Border = 2;
			this.oxButton3.BorderColor = System.Drawing.Color.White;
			this.oxButton3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton3.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton3.Image = ((System.Drawing.Image)(resources.GetObject("oxButton3.Image")));
			this.oxButton3.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton3.Location = new System.Drawing.Point(158, 0);
			this.oxButton3.Name = "oxButton3";
			this.oxButton3.Size = new System.Drawing.Size(64, 70);
			this.oxButton3.TabIndex = 31;
			this.oxButton3.Tag = "10";
			this.oxButton3.Text = "D11";
			this.oxButton3.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton3.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(143, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton2
			// 
			this.oxButton2.BackColor = System.Drawing.Color.White;
			this.oxButton2.Border = 2;
			this.oxButton2.BorderColor = System.Drawing.Color.White;
			this.oxButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton2.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton2.Image = ((System.Drawing.Image)(resources.GetObject("oxButton2.Image")));
			this.oxButton2.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton2.Location = new System.Drawing.Point(79, 0);
			this.oxButton2.Name = "oxButton2";
			this.oxButton2.Size = new System.Drawing.Size(64, 70);
			this.oxButton2.TabIndex = 30;
			this.oxButton2.Tag = "9";
			this.oxButton2.Text = "D10";
			this.oxButton2.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton2.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(64, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton1
			// 
			this.oxButton1.BackColor = System.Drawing.Color.White;
			this.oxButton1.Border = 2;
			this.oxButton1.BorderColor = System.Drawing.Color.White;
			this.oxButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton1.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton1.Image = ((System.Drawing.Image)(resources.GetObject("oxButton1.Image")));
			this.oxButton1.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton1.Location = new System.Drawing.Point(0, 0);
			this.oxButton1.Name = "oxButton1";
			this.oxButton1.Size = new System.Drawing.Size(64, 70);
			this.oxButton1.TabIndex = 29;
			this.oxButton1.Tag = "8";
			this.oxButton1.Text = "D9";
			this.oxButton1.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton1.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panelContainer2
			// 
			this.panelContainer2.BackColor = System.Drawing.Color.White;
			this.panelContainer2.Controls.Add(this.oxButton9);
			this.panelContainer2.Controls.Add(this.panel9);
			this.panelContainer2.Controls.Add(this.oxButton10);
			this.panelContainer2.Controls.Add(this.panel10);
			this.panelContainer2.Controls.Add(this.oxButton11);
			this.panelContainer2.Controls.Add(this.panel11);
			this.panelContainer2.Controls.Add(this.oxButton12);
			this.panelContainer2.Controls.Add(this.panel12);
			this.panelContainer2.Controls.Add(this.oxButton13);
			this.panelContainer2.Controls.Add(this.panel13);
			this.panelContainer2.Controls.Add(this.oxButton14);
			this.panelContainer2.Controls.Add(this.panel14);
			this.panelContainer2.Controls.Add(this.oxButton15);
			this.panelContainer2.Controls.Add(this.panel15);
			this.panelContainer2.Controls.Add(this.oxButton16);
			this.panelContainer2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainer2.Location = new System.Drawing.Point(0, 0);
			this.panelContainer2.Name = "panelContainer2";
			this.panelContainer2.Size = new System.Drawing.Size(620, 70);
			// 
			// oxButton9
			// 
			this.oxButton9.BackColor = System.Drawing.Color.White;
			this.oxButton9.Border = 2;
			this.oxButton9.BorderColor = System.Drawing.Color.White;
			this.oxButton9.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton9.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton9.Image = ((System.Drawing.Image)(resources.GetObject("oxButton9.Image")));
			this.oxButton9.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton9.Location = new System.Drawing.Point(553, 0);
			this.oxButton9.Name = "oxButton9";
			this.oxButton9.Size = new System.Drawing.Size(64, 70);
			this.oxButton9.TabIndex = 36;
			this.oxButton9.Tag = "7";
			this.oxButton9.Text = "D8";
			this.oxButton9.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton9.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.White;
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(538, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton10
			// 
			this.oxButton10.BackColor = System.Drawing.Color.White;
			this.oxButton10.Border = 2;
			this.oxButton10.BorderColor = System.Drawing.Color.White;
			this.oxButton10.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton10.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton10.Image = ((System.Drawing.Image)(resources.GetObject("oxButton10.Image")));
			this.oxButton10.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton10.Location = new System.Drawing.Point(474, 0);
			this.oxButton10.Name = "oxButton10";
			this.oxButton10.Size = new System.Drawing.Size(64, 70);
			this.oxButton10.TabIndex = 35;
			this.oxButton10.Tag = "6";
			this.oxButton10.Text = "D7";
			this.oxButton10.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton10.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.White;
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(459, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton11
			// 
			this.oxButton11.BackColor = System.Drawing.Color.White;
			this.oxButton11.Border = 2;
			this.oxButton11.BorderColor = System.Drawing.Color.White;
			this.oxButton11.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton11.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton11.Image = ((System.Drawing.Image)(resources.GetObject("oxButton11.Image")));
			this.oxButton11.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton11.Location = new System.Drawing.Point(395, 0);
			this.oxButton11.Name = "oxButton11";
			this.oxButton11.Size = new System.Drawing.Size(64, 70);
			this.oxButton11.TabIndex = 34;
			this.oxButton11.Tag = "5";
			this.oxButton11.Text = "D6";
			this.oxButton11.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton11.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.White;
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(380, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton12
			// 
			this.oxButton12.BackColor = System.Drawing.Color.White;
			this.oxButton12.Border = 2;
			this.oxButton12.BorderColor = System.Drawing.Color.White;
			this.oxButton12.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton12.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton12.Image = ((System.Drawing.Image)(resources.GetObject("oxButton12.Image")));
			this.oxButton12.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton12.Location = new System.Drawing.Point(316, 0);
			this.oxButton12.Name = "oxButton12";
			this.oxButton12.Size = new System.Drawing.Size(64, 70);
			this.oxButton12.TabIndex = 33;
			this.oxButton12.Tag = "4";
			this.oxButton12.Text = "D5";
			this.oxButton12.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton12.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.White;
			this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel12.Location = new System.Drawing.Point(301, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton13
			// 
			this.oxButton13.BackColor = System.Drawing.Color.White;
			this.oxButton13.Border = 2;
			this.oxButton13.BorderColor = System.Drawing.Color.White;
			this.oxButton13.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton13.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton13.Image = ((System.Drawing.Image)(resources.GetObject("oxButton13.Image")));
			this.oxButton13.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton13.Location = new System.Drawing.Point(237, 0);
			this.oxButton13.Name = "oxButton13";
			this.oxButton13.Size = new System.Drawing.Size(64, 70);
			this.oxButton13.TabIndex = 32;
			this.oxButton13.Tag = "3";
			this.oxButton13.Text = "D4";
			this.oxButton13.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton13.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.White;
			this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel13.Location = new System.Drawing.Point(222, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton14
			// 
			this.oxButton14.BackColor = System.Drawing.Color.White;
			this.oxButton14.Border = 2;
			this.oxButton14.BorderColor = System.Drawing.Color.White;
			this.oxButton14.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton14.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton14.Image = ((System.Drawing.Image)(resources.GetObject("oxButton14.Image")));
			this.oxButton14.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton14.Location = new System.Drawing.Point(158, 0);
			this.oxButton14.Name = "oxButton14";
			this.oxButton14.Size = new System.Drawing.Size(64, 70);
			this.oxButton14.TabIndex = 31;
			this.oxButton14.Tag = "2";
			this.oxButton14.Text = "D3";
			this.oxButton14.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton14.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.White;
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(143, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton15
			// 
			this.oxButton15.BackColor = System.Drawing.Color.White;
			this.oxButton15.Border = 2;
			this.oxButton15.BorderColor = System.Drawing.Color.White;
			this.oxButton15.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton15.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton15.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton15.Image = ((System.Drawing.Image)(resources.GetObject("oxButton15.Image")));
			this.oxButton15.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton15.Location = new System.Drawing.Point(79, 0);
			this.oxButton15.Name = "oxButton15";
			this.oxButton15.Size = new System.Drawing.Size(64, 70);
			this.oxButton15.TabIndex = 30;
			this.oxButton15.Tag = "1";
			this.oxButton15.Text = "D2";
			this.oxButton15.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton15.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel15
			// 
			this.panel15.BackColor = System.Drawing.Color.White;
			this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel15.Location = new System.Drawing.Point(64, 0);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(15, 70);
			// 
			// oxButton16
			// 
			this.oxButton16.BackColor = System.Drawing.Color.White;
			this.oxButton16.Border = 2;
			this.oxButton16.BorderColor = System.Drawing.Color.White;
			this.oxButton16.DialogResult = System.Windows.Forms.DialogResult.None;
			this.oxButton16.Dock = System.Windows.Forms.DockStyle.Left;
			this.oxButton16.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.oxButton16.Image = ((System.Drawing.Image)(resources.GetObject("oxButton16.Image")));
			this.oxButton16.ImageAlign = Almenix.Ce.Controls.ItemAlignment.BottomCenter;
			this.oxButton16.Location = new System.Drawing.Point(0, 0);
			this.oxButton16.Name = "oxButton16";
			this.oxButton16.Size = new System.Drawing.Size(64, 70);
			this.oxButton16.TabIndex = 29;
			this.oxButton16.Tag = "0";
			this.oxButton16.Text = "D1";
			this.oxButton16.TextAlign = Almenix.Ce.Controls.ItemAlignment.TopCenter;
			this.oxButton16.Click += new System.EventHandler(this.oxButton_Clicked);
			// 
			// panel16
			// 
			this.panel16.BackColor = System.Drawing.Color.White;
			this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel16.Location = new System.Drawing.Point(0, 70);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(620, 2);
			// 
			// LinedInputOutputView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelContainer1);
			this.Controls.Add(this.panel16);
			this.Controls.Add(this.panelContainer2);
			this.Name = "LinedInputOutputView";
			this.Size = new System.Drawing.Size(620, 142);
			this.panelContainer1.ResumeLayout(false);
			this.panelContainer2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelContainer1;
		private OxButton oxButton8;
		private System.Windows.Forms.Panel panel7;
		private OxButton oxButton7;
		private System.Windows.Forms.Panel panel6;
		private OxButton oxButton6;
		private System.Windows.Forms.Panel panel5;
		private OxButton oxButton5;
		private System.Windows.Forms.Panel panel4;
		private OxButton oxButton4;
		private System.Windows.Forms.Panel panel3;
		private OxButton oxButton3;
		private System.Windows.Forms.Panel panel2;
		private OxButton oxButton2;
		private System.Windows.Forms.Panel panel1;
		private OxButton oxButton1;
		private System.Windows.Forms.Panel panelContainer2;
		private OxButton oxButton9;
		private System.Windows.Forms.Panel panel9;
		private OxButton oxButton10;
		private System.Windows.Forms.Panel panel10;
		private OxButton oxButton11;
		private System.Windows.Forms.Panel panel11;
		private OxButton oxButton12;
		private System.Windows.Forms.Panel panel12;
		private OxButton oxButton13;
		private System.Windows.Forms.Panel panel13;
		private OxButton oxButton14;
		private System.Windows.Forms.Panel panel14;
		private OxButton oxButton15;
		private System.Windows.Forms.Panel panel15;
		private OxButton oxButton16;
		private System.Windows.Forms.Panel panel16;
	}
}
