namespace Almenix.Ce.Controls
{
    partial class LinedRelayView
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinedRelayView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.oxButton8 = new OxButton();
            this.oxButton7 = new OxButton();
            this.oxButton6 = new OxButton();
            this.oxButton5 = new OxButton();
            this.oxButton4 = new OxButton();
            this.oxButton3 = new OxButton();
            this.oxButton2 = new OxButton();
            this.oxButton1 = new OxButton();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(64, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(15, 70);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(143, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(15, 70);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(222, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(15, 70);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(301, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(15, 70);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(380, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(15, 70);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(459, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(15, 70);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(538, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(15, 70);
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
            this.oxButton8.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton8.Location = new System.Drawing.Point(553, 0);
            this.oxButton8.Name = "oxButton8";
            this.oxButton8.Size = new System.Drawing.Size(64, 70);
            this.oxButton8.TabIndex = 21;
            this.oxButton8.Tag = "7";
            this.oxButton8.Text = "R8";
            this.oxButton8.TextAlign = ItemAlignment.TopCenter;
            this.oxButton8.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton7.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton7.Location = new System.Drawing.Point(474, 0);
            this.oxButton7.Name = "oxButton7";
            this.oxButton7.Size = new System.Drawing.Size(64, 70);
            this.oxButton7.TabIndex = 18;
            this.oxButton7.Tag = "6";
            this.oxButton7.Text = "R7";
            this.oxButton7.TextAlign = ItemAlignment.TopCenter;
            this.oxButton7.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton6.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton6.Location = new System.Drawing.Point(395, 0);
            this.oxButton6.Name = "oxButton6";
            this.oxButton6.Size = new System.Drawing.Size(64, 70);
            this.oxButton6.TabIndex = 15;
            this.oxButton6.Tag = "5";
            this.oxButton6.Text = "R6";
            this.oxButton6.TextAlign = ItemAlignment.TopCenter;
            this.oxButton6.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton5.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton5.Location = new System.Drawing.Point(316, 0);
            this.oxButton5.Name = "oxButton5";
            this.oxButton5.Size = new System.Drawing.Size(64, 70);
            this.oxButton5.TabIndex = 12;
            this.oxButton5.Tag = "4";
            this.oxButton5.Text = "R5";
            this.oxButton5.TextAlign = ItemAlignment.TopCenter;
            this.oxButton5.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton4.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton4.Location = new System.Drawing.Point(237, 0);
            this.oxButton4.Name = "oxButton4";
            this.oxButton4.Size = new System.Drawing.Size(64, 70);
            this.oxButton4.TabIndex = 9;
            this.oxButton4.Tag = "3";
            this.oxButton4.Text = "R4";
            this.oxButton4.TextAlign = ItemAlignment.TopCenter;
            this.oxButton4.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton3.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton3.Location = new System.Drawing.Point(158, 0);
            this.oxButton3.Name = "oxButton3";
            this.oxButton3.Size = new System.Drawing.Size(64, 70);
            this.oxButton3.TabIndex = 6;
            this.oxButton3.Tag = "2";
            this.oxButton3.Text = "R3";
            this.oxButton3.TextAlign = ItemAlignment.TopCenter;
            this.oxButton3.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton2.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton2.Location = new System.Drawing.Point(79, 0);
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.Size = new System.Drawing.Size(64, 70);
            this.oxButton2.TabIndex = 3;
            this.oxButton2.Tag = "1";
            this.oxButton2.Text = "R2";
            this.oxButton2.TextAlign = ItemAlignment.TopCenter;
            this.oxButton2.Click += new System.EventHandler(this.oxButton_Clicked);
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
            this.oxButton1.ImageAlign = ItemAlignment.BottomCenter;
            this.oxButton1.Location = new System.Drawing.Point(0, 0);
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.Size = new System.Drawing.Size(64, 70);
            this.oxButton1.TabIndex = 0;
            this.oxButton1.Tag = "0";
            this.oxButton1.Text = "R1";
            this.oxButton1.TextAlign = ItemAlignment.TopCenter;
            this.oxButton1.Click += new System.EventHandler(this.oxButton_Clicked);
            // 
            // LinedRelayView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.oxButton8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.oxButton7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.oxButton6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.oxButton5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.oxButton4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.oxButton3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.oxButton2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.oxButton1);
            this.Name = "LinedRelayView";
            this.Size = new System.Drawing.Size(620, 70);
            this.ResumeLayout(false);

        }

        #endregion

        private OxButton oxButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private OxButton oxButton2;
        private System.Windows.Forms.Panel panel3;
        private OxButton oxButton3;
        private System.Windows.Forms.Panel panel4;
        private OxButton oxButton4;
        private System.Windows.Forms.Panel panel5;
        private OxButton oxButton5;
        private System.Windows.Forms.Panel panel6;
        private OxButton oxButton6;
        private System.Windows.Forms.Panel panel7;
        private OxButton oxButton7;
        private OxButton oxButton8;
    }
}
