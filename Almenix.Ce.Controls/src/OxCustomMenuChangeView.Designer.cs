namespace Almenix.Ce.Controls
{
    partial class OxCustomMenuChangeView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxCustomMenuChangeView));
            this.oxButtonAlarmLogs = new Almenix.Ce.Controls.OxButton();
            this.oxButton5 = new Almenix.Ce.Controls.OxButton();
            this.oxButton3 = new Almenix.Ce.Controls.OxButton();
            this.oxButton6 = new Almenix.Ce.Controls.OxButton();
            this.oxButton2 = new Almenix.Ce.Controls.OxButton();
            this.oxButton1 = new Almenix.Ce.Controls.OxButton();
            this.oxButtonGraphView = new OxButton();
            this.SuspendLayout();
            // 
            // oxButtonAlarmLogs
            // 
            this.oxButtonAlarmLogs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButtonAlarmLogs.Border = 0;
            this.oxButtonAlarmLogs.BorderColor = System.Drawing.Color.Black;
            this.oxButtonAlarmLogs.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonAlarmLogs.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButtonAlarmLogs.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButtonAlarmLogs.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonAlarmLogs.Image")));
            this.oxButtonAlarmLogs.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButtonAlarmLogs.Location = new System.Drawing.Point(0, 252);
            this.oxButtonAlarmLogs.Name = "oxButtonAlarmLogs";
            this.oxButtonAlarmLogs.Size = new System.Drawing.Size(206, 42);
            this.oxButtonAlarmLogs.TabIndex = 6;
            this.oxButtonAlarmLogs.Tag = "7";
            this.oxButtonAlarmLogs.Text = "Alarmlar";
            this.oxButtonAlarmLogs.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButtonAlarmLogs.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButton5
            // 
            this.oxButton5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton5.Border = 0;
            this.oxButton5.BorderColor = System.Drawing.Color.Black;
            this.oxButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton5.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton5.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton5.Image = ((System.Drawing.Image)(resources.GetObject("oxButton5.Image")));
            this.oxButton5.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton5.Location = new System.Drawing.Point(0, 210);
            this.oxButton5.Name = "oxButton5";
            this.oxButton5.Size = new System.Drawing.Size(206, 42);
            this.oxButton5.TabIndex = 4;
            this.oxButton5.Tag = "5";
            this.oxButton5.Text = "Kayıtlar";
            this.oxButton5.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButton5.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButton3
            // 
            this.oxButton3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton3.Border = 0;
            this.oxButton3.BorderColor = System.Drawing.Color.Black;
            this.oxButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton3.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton3.Image = ((System.Drawing.Image)(resources.GetObject("oxButton3.Image")));
            this.oxButton3.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton3.Location = new System.Drawing.Point(0, 168);
            this.oxButton3.Name = "oxButton3";
            this.oxButton3.Size = new System.Drawing.Size(206, 42);
            this.oxButton3.TabIndex = 2;
            this.oxButton3.Tag = "3";
            this.oxButton3.Text = "Hareket Günlüğü";
            this.oxButton3.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButton3.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButton6
            // 
            this.oxButton6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton6.Border = 0;
            this.oxButton6.BorderColor = System.Drawing.Color.Black;
            this.oxButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton6.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton6.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton6.Image = ((System.Drawing.Image)(resources.GetObject("oxButton6.Image")));
            this.oxButton6.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton6.Location = new System.Drawing.Point(0, 126);
            this.oxButton6.Name = "oxButton6";
            this.oxButton6.Size = new System.Drawing.Size(206, 42);
            this.oxButton6.TabIndex = 5;
            this.oxButton6.Tag = "6";
            this.oxButton6.Text = "Tüm Kanallar";
            this.oxButton6.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButton6.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButton2
            // 
            this.oxButton2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton2.Border = 0;
            this.oxButton2.BorderColor = System.Drawing.Color.Black;
            this.oxButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton2.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton2.Image = ((System.Drawing.Image)(resources.GetObject("oxButton2.Image")));
            this.oxButton2.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton2.Location = new System.Drawing.Point(0, 84);
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.Size = new System.Drawing.Size(206, 42);
            this.oxButton2.TabIndex = 1;
            this.oxButton2.Tag = "2";
            this.oxButton2.Text = "Bar Görünümü";
            this.oxButton2.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButton2.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButton1
            // 
            this.oxButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButton1.Border = 0;
            this.oxButton1.BorderColor = System.Drawing.Color.Black;
            this.oxButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButton1.Image = ((System.Drawing.Image)(resources.GetObject("oxButton1.Image")));
            this.oxButton1.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButton1.Location = new System.Drawing.Point(0, 42);
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.Size = new System.Drawing.Size(206, 42);
            this.oxButton1.TabIndex = 0;
            this.oxButton1.Tag = "1";
            this.oxButton1.Text = "Panel Görünümü";
            this.oxButton1.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButton1.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxButtonGraphView
            // 
            this.oxButtonGraphView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.oxButtonGraphView.Border = 0;
            this.oxButtonGraphView.BorderColor = System.Drawing.Color.Black;
            this.oxButtonGraphView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonGraphView.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButtonGraphView.Font = new System.Drawing.Font("Tahoma", 12F);
            this.oxButtonGraphView.Image = ((System.Drawing.Image)(resources.GetObject("oxButtonGraphView.Image")));
            this.oxButtonGraphView.ImageAlign = Almenix.Ce.Controls.ItemAlignment.MiddleLeft;
            this.oxButtonGraphView.Location = new System.Drawing.Point(0, 0);
            this.oxButtonGraphView.Name = "oxButtonGraphView";
            this.oxButtonGraphView.Size = new System.Drawing.Size(206, 42);
            this.oxButtonGraphView.TabIndex = 7;
            this.oxButtonGraphView.Tag = "8";
            this.oxButtonGraphView.Text = "Grafik Görünümü";
            this.oxButtonGraphView.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleRight;
            this.oxButtonGraphView.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // OxCustomMenuChangeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.oxButtonAlarmLogs);
            this.Controls.Add(this.oxButton5);
            this.Controls.Add(this.oxButton3);
            this.Controls.Add(this.oxButton6);
            this.Controls.Add(this.oxButton2);
            this.Controls.Add(this.oxButton1);
            this.Controls.Add(this.oxButtonGraphView);
            this.Name = "OxCustomMenuChangeView";
            this.Size = new System.Drawing.Size(206, 292);
            this.ResumeLayout(false);
        }
        #endregion

        private OxButton oxButton1;
        private OxButton oxButton2;
        private OxButton oxButton3;
        private OxButton oxButton5;
        private OxButton oxButton6;
        private OxButton oxButtonAlarmLogs;
        private OxButton oxButtonGraphView;
    }
}
