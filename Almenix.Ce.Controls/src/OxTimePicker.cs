/*
 * Shows a time of day as three two-digit labels for hours, minutes and seconds, each with an up
 * button above it and a down button below it. Each button's Tag holds a signed number of seconds:
 * ±3600 for hours, ±60 for minutes and ±1 for seconds. A click adds that amount to the time read
 * back from the labels, then writes all three labels again through Update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Almenix.Common.Logging;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls 
{
    public class OxTimePicker : UserControl
    {
        private Label labelHours;
        private Panel panelHours;
        private Panel panelMinutes;
        private Label labelMinutes;
        private Panel panelSeconds;
        private Label labelSeconds;
        private OxButton oxButton4;
        private OxButton oxButton1;
        private OxButton oxButton2;
        private OxButton oxButton3;
        private OxButton oxButton5;
        private OxButton oxButton6;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Label label2;
        private IContainer components = null;
        /// <summary>
        /// Written by Update, but the DateTime property reads the labels rather than this field.
        /// </summary>
        private DateTime _currentDateTime = DateTime.Now;

        public OxTimePicker()
        {
            InitializeComponent();
            Localization.ApplyResources(this, Global.CurrentCulture);
        }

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
            this.labelHours = new System.Windows.Forms.Label();
            this.panelHours = new System.Windows.Forms.Panel();
            this.panelMinutes = new System.Windows.Forms.Panel();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.panelSeconds = new System.Windows.Forms.Panel();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.oxButton6 = new OxButton();
            this.oxButton3 = new OxButton();
            this.oxButton5 = new OxButton();
            this.oxButton2 = new OxButton();
            this.oxButton4 = new OxButton();
            this.oxButton1 = new OxButton();
            this.panelHours.SuspendLayout();
            this.panelMinutes.SuspendLayout();
            this.panelSeconds.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHours
            // 
            this.labelHours.BackColor = System.Drawing.Color.White;
            this.labelHours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHours.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.labelHours.Location = new System.Drawing.Point(0, 28);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(70, 69);
            this.labelHours.Text = "00";
            this.labelHours.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelHours
            // 
            this.panelHours.BackColor = System.Drawing.Color.White;
            this.panelHours.Controls.Add(this.labelHours);
            this.panelHours.Controls.Add(this.oxButton4);
            this.panelHours.Controls.Add(this.oxButton1);
            this.panelHours.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelHours.Location = new System.Drawing.Point(0, 0);
            this.panelHours.Name = "panelHours";
            this.panelHours.Size = new System.Drawing.Size(70, 128);
            // 
            // panelMinutes
            // 
            this.panelMinutes.BackColor = System.Drawing.Color.White;
            this.panelMinutes.Controls.Add(this.labelMinutes);
            this.panelMinutes.Controls.Add(this.oxButton5);
            this.panelMinutes.Controls.Add(this.oxButton2);
            this.panelMinutes.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMinutes.Location = new System.Drawing.Point(80, 0);
            this.panelMinutes.Name = "panelMinutes";
            this.panelMinutes.Size = new System.Drawing.Size(70, 128);
            // 
            // labelMinutes
            // 
            this.labelMinutes.BackColor = System.Drawing.Color.White;
            this.labelMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMinutes.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.labelMinutes.Location = new System.Drawing.Point(0, 28);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(70, 69);
            this.labelMinutes.Text = "00";
            this.labelMinutes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelSeconds
            // 
            this.panelSeconds.BackColor = System.Drawing.Color.White;
            this.panelSeconds.Controls.Add(this.labelSeconds);
            this.panelSeconds.Controls.Add(this.oxButton6);
            this.panelSeconds.Controls.Add(this.oxButton3);
            this.panelSeconds.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSeconds.Location = new System.Drawing.Point(160, 0);
            this.panelSeconds.Name = "panelSeconds";
            this.panelSeconds.Size = new System.Drawing.Size(70, 128);
            // 
            // labelSeconds
            // 
            this.labelSeconds.BackColor = System.Drawing.Color.White;
            this.labelSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeconds.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.labelSeconds.Location = new System.Drawing.Point(0, 28);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(70, 69);
            this.labelSeconds.Text = "00";
            this.labelSeconds.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(70, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 128);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 103);
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(150, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 128);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 103);
            this.label2.Text = ":";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // oxButton6
            // 
            this.oxButton6.BackColor = System.Drawing.Color.White;
            this.oxButton6.Border = 1;
            this.oxButton6.BorderColor = System.Drawing.Color.White;
            this.oxButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oxButton6.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton6.Image = null;
            this.oxButton6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton6.Location = new System.Drawing.Point(0, 97);
            this.oxButton6.Name = "oxButton6";
            this.oxButton6.Size = new System.Drawing.Size(70, 31);
            this.oxButton6.TabIndex = 3;
            this.oxButton6.Tag = "-1";
            this.oxButton6.Text = "˅";
            this.oxButton6.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton6.Click += new System.EventHandler(dateChanged);
            // 
            // oxButton3
            // 
            this.oxButton3.BackColor = System.Drawing.Color.White;
            this.oxButton3.Border = 1;
            this.oxButton3.BorderColor = System.Drawing.Color.White;
            this.oxButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton3.Image = null;
            this.oxButton3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton3.Location = new System.Drawing.Point(0, 0);
            this.oxButton3.Name = "oxButton3";
            this.oxButton3.Size = new System.Drawing.Size(70, 28);
            this.oxButton3.TabIndex = 2;
            this.oxButton3.Tag = "1";
            this.oxButton3.Text = "˄";
            this.oxButton3.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton3.Click += new System.EventHandler(dateChanged);
            // 
            // oxButton5
            // 
            this.oxButton5.BackColor = System.Drawing.Color.White;
            this.oxButton5.Border = 1;
            this.oxButton5.BorderColor = System.Drawing.Color.White;
            this.oxButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oxButton5.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton5.Image = null;
            this.oxButton5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton5.Location = new System.Drawing.Point(0, 97);
            this.oxButton5.Name = "oxButton5";
            this.oxButton5.Size = new System.Drawing.Size(70, 31);
            this.oxButton5.TabIndex = 3;
            this.oxButton5.Tag = "-60";
            this.oxButton5.Text = "˅";
            this.oxButton5.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton5.Click += new System.EventHandler(dateChanged);
            // 
            // oxButton2
            // 
            this.oxButton2.BackColor = System.Drawing.Color.White;
            this.oxButton2.Border = 1;
            this.oxButton2.BorderColor = System.Drawing.Color.White;
            this.oxButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton2.Image = null;
            this.oxButton2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton2.Location = new System.Drawing.Point(0, 0);
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.Size = new System.Drawing.Size(70, 28);
            this.oxButton2.TabIndex = 2;
            this.oxButton2.Tag = "60";
            this.oxButton2.Text = "˄";
            this.oxButton2.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton2.Click += new System.EventHandler(dateChanged);
            // 
            // oxButton4
            // 
            this.oxButton4.BackColor = System.Drawing.Color.White;
            this.oxButton4.Border = 1;
            this.oxButton4.BorderColor = System.Drawing.Color.White;
            this.oxButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oxButton4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton4.Image = null;
            this.oxButton4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton4.Location = new System.Drawing.Point(0, 97);
            this.oxButton4.Name = "oxButton4";
            this.oxButton4.Size = new System.Drawing.Size(70, 31);
            this.oxButton4.TabIndex = 2;
            this.oxButton4.Tag = "-3600";
            this.oxButton4.Text = "˅";
            this.oxButton4.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton4.Click += new System.EventHandler(dateChanged);
            // 
            // oxButton1
            // 
            this.oxButton1.BackColor = System.Drawing.Color.White;
            this.oxButton1.Border = 1;
            this.oxButton1.BorderColor = System.Drawing.Color.White;
            this.oxButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oxButton1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.oxButton1.Image = null;
            this.oxButton1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButton1.Location = new System.Drawing.Point(0, 0);
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.Size = new System.Drawing.Size(70, 28);
            this.oxButton1.TabIndex = 1;
            this.oxButton1.Tag = "3600";
            this.oxButton1.Text = "˄";
            this.oxButton1.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButton1.Click += new System.EventHandler(dateChanged);
            // 
            // OxTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelSeconds);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelMinutes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelHours);
            this.Name = "OxTimePicker";
            this.Size = new System.Drawing.Size(230, 128);
            this.panelHours.ResumeLayout(false);
            this.panelMinutes.ResumeLayout(false);
            this.panelSeconds.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each part is padded to two digits, so 7 shows as "07". The DateTime getter later parses
        /// these labels back.
        /// </summary>
        public void Update(DateTime dateTime)
        {
            _currentDateTime = dateTime;
            labelHours.Text = _currentDateTime.Hour.ToString("00");
            labelMinutes.Text = _currentDateTime.Minute.ToString("00");
            labelSeconds.Text = _currentDateTime.Second.ToString("00");
        }

        public DateTime DateTime
        {
            get
            {
                // Only the time of day matters here, so the date is fixed at 1 January of year
                // 1000. This needs each label to hold a whole number that is valid for its field.
                return new DateTime(1000, 1, 1,
                                    Convert.ToInt32(labelHours.Text),
                                    Convert.ToInt32(labelMinutes.Text),
                                    Convert.ToInt32(labelSeconds.Text));
            }
        }

        private void dateChanged(object sender, EventArgs e)
        {
            OxButton button = sender as OxButton;
            if (button != null)
            {
                // The date part is dropped when the labels are rewritten, so the time wraps around
                // midnight: 23:59:59 plus 1 becomes 00:00:00, and 00:00:00 minus 3600 becomes
                // 23:00:00.
                int factor = Convert.ToInt32(button.Tag);
                Update(DateTime.AddSeconds(factor));
            }
        }
    }
}
