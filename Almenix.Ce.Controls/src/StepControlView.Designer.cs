namespace Almenix.Ce.Controls
{
    partial class StepControlView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepControlView));
            this.panel10 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay10 = new OxCheckBox();
            this.oxRadioButtonEnd10 = new OxRadioButton();
            this.oxRadioButtonHld10 = new OxRadioButton();
            this.oxRadioButtonApr10 = new OxRadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay9 = new OxCheckBox();
            this.oxRadioButtonEnd9 = new OxRadioButton();
            this.oxRadioButtonHld9 = new OxRadioButton();
            this.oxRadioButtonApr9 = new OxRadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay6 = new OxCheckBox();
            this.oxRadioButtonEnd6 = new OxRadioButton();
            this.oxRadioButtonHld6 = new OxRadioButton();
            this.oxRadioButtonApr6 = new OxRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay3 = new OxCheckBox();
            this.oxRadioButtonEnd3 = new OxRadioButton();
            this.oxRadioButtonHld3 = new OxRadioButton();
            this.oxRadioButtonApr3 = new OxRadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay8 = new OxCheckBox();
            this.oxRadioButtonEnd8 = new OxRadioButton();
            this.oxRadioButtonHld8 = new OxRadioButton();
            this.oxRadioButtonApr8 = new OxRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay5 = new OxCheckBox();
            this.oxRadioButtonEnd5 = new OxRadioButton();
            this.oxRadioButtonHld5 = new OxRadioButton();
            this.oxRadioButtonApr5 = new OxRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay2 = new OxCheckBox();
            this.oxRadioButtonEnd2 = new OxRadioButton();
            this.oxRadioButtonHld2 = new OxRadioButton();
            this.oxRadioButtonApr2 = new OxRadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay7 = new OxCheckBox();
            this.oxRadioButtonEnd7 = new OxRadioButton();
            this.oxRadioButtonHld7 = new OxRadioButton();
            this.oxRadioButtonApr7 = new OxRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay4 = new OxCheckBox();
            this.oxRadioButtonEnd4 = new OxRadioButton();
            this.oxRadioButtonHld4 = new OxRadioButton();
            this.oxRadioButtonApr4 = new OxRadioButton();
            this.panelDeviceType = new System.Windows.Forms.Panel();
            this.oxCheckBoxRelay1 = new OxCheckBox();
            this.oxRadioButtonEnd1 = new OxRadioButton();
            this.oxRadioButtonHld1 = new OxRadioButton();
            this.oxRadioButtonApr1 = new OxRadioButton();
            this.textBoxSet10 = new System.Windows.Forms.TextBox();
            this.textBoxDur10 = new System.Windows.Forms.TextBox();
            this.textBoxSet9 = new System.Windows.Forms.TextBox();
            this.textBoxDur9 = new System.Windows.Forms.TextBox();
            this.textBoxSet5 = new System.Windows.Forms.TextBox();
            this.textBoxDur5 = new System.Windows.Forms.TextBox();
            this.textBoxSet8 = new System.Windows.Forms.TextBox();
            this.textBoxDur8 = new System.Windows.Forms.TextBox();
            this.textBoxSet7 = new System.Windows.Forms.TextBox();
            this.textBoxDur7 = new System.Windows.Forms.TextBox();
            this.textBoxSet4 = new System.Windows.Forms.TextBox();
            this.textBoxDur4 = new System.Windows.Forms.TextBox();
            this.textBoxSet6 = new System.Windows.Forms.TextBox();
            this.textBoxDur6 = new System.Windows.Forms.TextBox();
            this.textBoxSet3 = new System.Windows.Forms.TextBox();
            this.textBoxDur3 = new System.Windows.Forms.TextBox();
            this.textBoxSet1 = new System.Windows.Forms.TextBox();
            this.textBoxSet2 = new System.Windows.Forms.TextBox();
            this.textBoxDur1 = new System.Windows.Forms.TextBox();
            this.textBoxDur2 = new System.Windows.Forms.TextBox();
            this.oxLabel15 = new OxLabel();
            this.oxLabel30 = new OxLabel();
            this.oxLabel21 = new OxLabel();
            this.oxLabel27 = new OxLabel();
            this.oxLabel20 = new OxLabel();
            this.oxLabel26 = new OxLabel();
            this.oxLabel18 = new OxLabel();
            this.oxLabel25 = new OxLabel();
            this.oxLabel17 = new OxLabel();
            this.oxLabel24 = new OxLabel();
            this.oxLabel12 = new OxLabel();
            this.oxLabel10 = new OxLabel();
            this.oxButtonNavigateToLast = new OxButton();
            this.oxButtonNavigateToNext = new OxButton();
            this.oxButtonNavigateToPrevious = new OxButton();
            this.oxButtonNavigateToFirst = new OxButton();
            this.oxPanel1 = new OxPanel();
            this.oxLabelPage = new OxLabel();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDeviceType.SuspendLayout();
            this.oxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.oxCheckBoxRelay10);
            this.panel10.Controls.Add(this.oxRadioButtonEnd10);
            this.panel10.Controls.Add(this.oxRadioButtonHld10);
            this.panel10.Controls.Add(this.oxRadioButtonApr10);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // oxCheckBoxRelay10
            // 
            this.oxCheckBoxRelay10.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay10.Border = 0;
            this.oxCheckBoxRelay10.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay10.Checked = false;
            this.oxCheckBoxRelay10.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay10.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay10, "oxCheckBoxRelay10");
            this.oxCheckBoxRelay10.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay10.Name = "oxCheckBoxRelay10";
            this.oxCheckBoxRelay10.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay10.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay10.UncheckImage")));
            // 
            // oxRadioButtonEnd10
            // 
            this.oxRadioButtonEnd10.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd10.Border = 0;
            this.oxRadioButtonEnd10.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd10.Checked = false;
            this.oxRadioButtonEnd10.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd10.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd10, "oxRadioButtonEnd10");
            this.oxRadioButtonEnd10.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd10.Name = "oxRadioButtonEnd10";
            this.oxRadioButtonEnd10.Tag = "";
            this.oxRadioButtonEnd10.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd10.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd10.UncheckImage")));
            this.oxRadioButtonEnd10.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld10
            // 
            this.oxRadioButtonHld10.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld10.Border = 0;
            this.oxRadioButtonHld10.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld10.Checked = false;
            this.oxRadioButtonHld10.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld10.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld10, "oxRadioButtonHld10");
            this.oxRadioButtonHld10.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld10.Name = "oxRadioButtonHld10";
            this.oxRadioButtonHld10.Tag = "";
            this.oxRadioButtonHld10.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld10.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld10.UncheckImage")));
            this.oxRadioButtonHld10.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr10
            // 
            this.oxRadioButtonApr10.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr10.Border = 0;
            this.oxRadioButtonApr10.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr10.Checked = false;
            this.oxRadioButtonApr10.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr10.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr10, "oxRadioButtonApr10");
            this.oxRadioButtonApr10.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr10.Name = "oxRadioButtonApr10";
            this.oxRadioButtonApr10.Tag = "";
            this.oxRadioButtonApr10.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr10.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr10.UncheckImage")));
            this.oxRadioButtonApr10.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.oxCheckBoxRelay9);
            this.panel9.Controls.Add(this.oxRadioButtonEnd9);
            this.panel9.Controls.Add(this.oxRadioButtonHld9);
            this.panel9.Controls.Add(this.oxRadioButtonApr9);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // oxCheckBoxRelay9
            // 
            this.oxCheckBoxRelay9.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay9.Border = 0;
            this.oxCheckBoxRelay9.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay9.Checked = false;
            this.oxCheckBoxRelay9.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay9.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay9, "oxCheckBoxRelay9");
            this.oxCheckBoxRelay9.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay9.Name = "oxCheckBoxRelay9";
            this.oxCheckBoxRelay9.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay9.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay9.UncheckImage")));
            // 
            // oxRadioButtonEnd9
            // 
            this.oxRadioButtonEnd9.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd9.Border = 0;
            this.oxRadioButtonEnd9.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd9.Checked = false;
            this.oxRadioButtonEnd9.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd9.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd9, "oxRadioButtonEnd9");
            this.oxRadioButtonEnd9.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd9.Name = "oxRadioButtonEnd9";
            this.oxRadioButtonEnd9.Tag = "";
            this.oxRadioButtonEnd9.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd9.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd9.UncheckImage")));
            this.oxRadioButtonEnd9.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld9
            // 
            this.oxRadioButtonHld9.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld9.Border = 0;
            this.oxRadioButtonHld9.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld9.Checked = false;
            this.oxRadioButtonHld9.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld9.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld9, "oxRadioButtonHld9");
            this.oxRadioButtonHld9.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld9.Name = "oxRadioButtonHld9";
            this.oxRadioButtonHld9.Tag = "";
            this.oxRadioButtonHld9.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld9.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld9.UncheckImage")));
            this.oxRadioButtonHld9.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr9
            // 
            this.oxRadioButtonApr9.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr9.Border = 0;
            this.oxRadioButtonApr9.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr9.Checked = false;
            this.oxRadioButtonApr9.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr9.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr9, "oxRadioButtonApr9");
            this.oxRadioButtonApr9.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr9.Name = "oxRadioButtonApr9";
            this.oxRadioButtonApr9.Tag = "";
            this.oxRadioButtonApr9.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr9.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr9.UncheckImage")));
            this.oxRadioButtonApr9.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.oxCheckBoxRelay6);
            this.panel6.Controls.Add(this.oxRadioButtonEnd6);
            this.panel6.Controls.Add(this.oxRadioButtonHld6);
            this.panel6.Controls.Add(this.oxRadioButtonApr6);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // oxCheckBoxRelay6
            // 
            this.oxCheckBoxRelay6.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay6.Border = 0;
            this.oxCheckBoxRelay6.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay6.Checked = false;
            this.oxCheckBoxRelay6.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay6.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay6, "oxCheckBoxRelay6");
            this.oxCheckBoxRelay6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay6.Name = "oxCheckBoxRelay6";
            this.oxCheckBoxRelay6.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay6.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay6.UncheckImage")));
            // 
            // oxRadioButtonEnd6
            // 
            this.oxRadioButtonEnd6.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd6.Border = 0;
            this.oxRadioButtonEnd6.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd6.Checked = false;
            this.oxRadioButtonEnd6.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd6.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd6, "oxRadioButtonEnd6");
            this.oxRadioButtonEnd6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd6.Name = "oxRadioButtonEnd6";
            this.oxRadioButtonEnd6.Tag = "";
            this.oxRadioButtonEnd6.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd6.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd6.UncheckImage")));
            this.oxRadioButtonEnd6.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld6
            // 
            this.oxRadioButtonHld6.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld6.Border = 0;
            this.oxRadioButtonHld6.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld6.Checked = false;
            this.oxRadioButtonHld6.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld6.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld6, "oxRadioButtonHld6");
            this.oxRadioButtonHld6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld6.Name = "oxRadioButtonHld6";
            this.oxRadioButtonHld6.Tag = "";
            this.oxRadioButtonHld6.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld6.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld6.UncheckImage")));
            this.oxRadioButtonHld6.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr6
            // 
            this.oxRadioButtonApr6.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr6.Border = 0;
            this.oxRadioButtonApr6.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr6.Checked = false;
            this.oxRadioButtonApr6.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr6.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr6, "oxRadioButtonApr6");
            this.oxRadioButtonApr6.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr6.Name = "oxRadioButtonApr6";
            this.oxRadioButtonApr6.Tag = "";
            this.oxRadioButtonApr6.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr6.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr6.UncheckImage")));
            this.oxRadioButtonApr6.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.oxCheckBoxRelay3);
            this.panel2.Controls.Add(this.oxRadioButtonEnd3);
            this.panel2.Controls.Add(this.oxRadioButtonHld3);
            this.panel2.Controls.Add(this.oxRadioButtonApr3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // oxCheckBoxRelay3
            // 
            this.oxCheckBoxRelay3.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay3.Border = 0;
            this.oxCheckBoxRelay3.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay3.Checked = false;
            this.oxCheckBoxRelay3.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay3.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay3, "oxCheckBoxRelay3");
            this.oxCheckBoxRelay3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay3.Name = "oxCheckBoxRelay3";
            this.oxCheckBoxRelay3.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay3.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay3.UncheckImage")));
            // 
            // oxRadioButtonEnd3
            // 
            this.oxRadioButtonEnd3.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd3.Border = 0;
            this.oxRadioButtonEnd3.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd3.Checked = false;
            this.oxRadioButtonEnd3.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd3.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd3, "oxRadioButtonEnd3");
            this.oxRadioButtonEnd3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd3.Name = "oxRadioButtonEnd3";
            this.oxRadioButtonEnd3.Tag = "";
            this.oxRadioButtonEnd3.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd3.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd3.UncheckImage")));
            this.oxRadioButtonEnd3.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld3
            // 
            this.oxRadioButtonHld3.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld3.Border = 0;
            this.oxRadioButtonHld3.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld3.Checked = false;
            this.oxRadioButtonHld3.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld3.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld3, "oxRadioButtonHld3");
            this.oxRadioButtonHld3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld3.Name = "oxRadioButtonHld3";
            this.oxRadioButtonHld3.Tag = "";
            this.oxRadioButtonHld3.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld3.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld3.UncheckImage")));
            this.oxRadioButtonHld3.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr3
            // 
            this.oxRadioButtonApr3.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr3.Border = 0;
            this.oxRadioButtonApr3.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr3.Checked = false;
            this.oxRadioButtonApr3.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr3.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr3, "oxRadioButtonApr3");
            this.oxRadioButtonApr3.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr3.Name = "oxRadioButtonApr3";
            this.oxRadioButtonApr3.Tag = "";
            this.oxRadioButtonApr3.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr3.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr3.UncheckImage")));
            this.oxRadioButtonApr3.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.oxCheckBoxRelay8);
            this.panel8.Controls.Add(this.oxRadioButtonEnd8);
            this.panel8.Controls.Add(this.oxRadioButtonHld8);
            this.panel8.Controls.Add(this.oxRadioButtonApr8);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // oxCheckBoxRelay8
            // 
            this.oxCheckBoxRelay8.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay8.Border = 0;
            this.oxCheckBoxRelay8.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay8.Checked = false;
            this.oxCheckBoxRelay8.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay8.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay8, "oxCheckBoxRelay8");
            this.oxCheckBoxRelay8.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay8.Name = "oxCheckBoxRelay8";
            this.oxCheckBoxRelay8.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay8.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay8.UncheckImage")));
            // 
            // oxRadioButtonEnd8
            // 
            this.oxRadioButtonEnd8.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd8.Border = 0;
            this.oxRadioButtonEnd8.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd8.Checked = false;
            this.oxRadioButtonEnd8.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd8.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd8, "oxRadioButtonEnd8");
            this.oxRadioButtonEnd8.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd8.Name = "oxRadioButtonEnd8";
            this.oxRadioButtonEnd8.Tag = "";
            this.oxRadioButtonEnd8.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd8.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd8.UncheckImage")));
            this.oxRadioButtonEnd8.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld8
            // 
            this.oxRadioButtonHld8.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld8.Border = 0;
            this.oxRadioButtonHld8.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld8.Checked = false;
            this.oxRadioButtonHld8.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld8.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld8, "oxRadioButtonHld8");
            this.oxRadioButtonHld8.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld8.Name = "oxRadioButtonHld8";
            this.oxRadioButtonHld8.Tag = "";
            this.oxRadioButtonHld8.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld8.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld8.UncheckImage")));
            this.oxRadioButtonHld8.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr8
            // 
            this.oxRadioButtonApr8.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr8.Border = 0;
            this.oxRadioButtonApr8.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr8.Checked = false;
            this.oxRadioButtonApr8.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr8.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr8, "oxRadioButtonApr8");
            this.oxRadioButtonApr8.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr8.Name = "oxRadioButtonApr8";
            this.oxRadioButtonApr8.Tag = "";
            this.oxRadioButtonApr8.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr8.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr8.UncheckImage")));
            this.oxRadioButtonApr8.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.oxCheckBoxRelay5);
            this.panel4.Controls.Add(this.oxRadioButtonEnd5);
            this.panel4.Controls.Add(this.oxRadioButtonHld5);
            this.panel4.Controls.Add(this.oxRadioButtonApr5);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // oxCheckBoxRelay5
            // 
            this.oxCheckBoxRelay5.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay5.Border = 0;
            this.oxCheckBoxRelay5.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay5.Checked = false;
            this.oxCheckBoxRelay5.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay5.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay5, "oxCheckBoxRelay5");
            this.oxCheckBoxRelay5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay5.Name = "oxCheckBoxRelay5";
            this.oxCheckBoxRelay5.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay5.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay5.UncheckImage")));
            // 
            // oxRadioButtonEnd5
            // 
            this.oxRadioButtonEnd5.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd5.Border = 0;
            this.oxRadioButtonEnd5.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd5.Checked = false;
            this.oxRadioButtonEnd5.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd5.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd5, "oxRadioButtonEnd5");
            this.oxRadioButtonEnd5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd5.Name = "oxRadioButtonEnd5";
            this.oxRadioButtonEnd5.Tag = "";
            this.oxRadioButtonEnd5.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd5.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd5.UncheckImage")));
            this.oxRadioButtonEnd5.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld5
            // 
            this.oxRadioButtonHld5.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld5.Border = 0;
            this.oxRadioButtonHld5.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld5.Checked = false;
            this.oxRadioButtonHld5.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld5.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld5, "oxRadioButtonHld5");
            this.oxRadioButtonHld5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld5.Name = "oxRadioButtonHld5";
            this.oxRadioButtonHld5.Tag = "";
            this.oxRadioButtonHld5.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld5.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld5.UncheckImage")));
            this.oxRadioButtonHld5.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr5
            // 
            this.oxRadioButtonApr5.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr5.Border = 0;
            this.oxRadioButtonApr5.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr5.Checked = false;
            this.oxRadioButtonApr5.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr5.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr5, "oxRadioButtonApr5");
            this.oxRadioButtonApr5.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr5.Name = "oxRadioButtonApr5";
            this.oxRadioButtonApr5.Tag = "";
            this.oxRadioButtonApr5.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr5.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr5.UncheckImage")));
            this.oxRadioButtonApr5.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.oxCheckBoxRelay2);
            this.panel1.Controls.Add(this.oxRadioButtonEnd2);
            this.panel1.Controls.Add(this.oxRadioButtonHld2);
            this.panel1.Controls.Add(this.oxRadioButtonApr2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // oxCheckBoxRelay2
            // 
            this.oxCheckBoxRelay2.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay2.Border = 0;
            this.oxCheckBoxRelay2.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay2.Checked = false;
            this.oxCheckBoxRelay2.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay2.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay2, "oxCheckBoxRelay2");
            this.oxCheckBoxRelay2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay2.Name = "oxCheckBoxRelay2";
            this.oxCheckBoxRelay2.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay2.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay2.UncheckImage")));
            // 
            // oxRadioButtonEnd2
            // 
            this.oxRadioButtonEnd2.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd2.Border = 0;
            this.oxRadioButtonEnd2.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd2.Checked = false;
            this.oxRadioButtonEnd2.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd2.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd2, "oxRadioButtonEnd2");
            this.oxRadioButtonEnd2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd2.Name = "oxRadioButtonEnd2";
            this.oxRadioButtonEnd2.Tag = "";
            this.oxRadioButtonEnd2.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd2.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd2.UncheckImage")));
            this.oxRadioButtonEnd2.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld2
            // 
            this.oxRadioButtonHld2.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld2.Border = 0;
            this.oxRadioButtonHld2.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld2.Checked = false;
            this.oxRadioButtonHld2.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld2.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld2, "oxRadioButtonHld2");
            this.oxRadioButtonHld2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld2.Name = "oxRadioButtonHld2";
            this.oxRadioButtonHld2.Tag = "";
            this.oxRadioButtonHld2.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld2.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld2.UncheckImage")));
            this.oxRadioButtonHld2.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr2
            // 
            this.oxRadioButtonApr2.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr2.Border = 0;
            this.oxRadioButtonApr2.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr2.Checked = false;
            this.oxRadioButtonApr2.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr2.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr2, "oxRadioButtonApr2");
            this.oxRadioButtonApr2.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr2.Name = "oxRadioButtonApr2";
            this.oxRadioButtonApr2.Tag = "";
            this.oxRadioButtonApr2.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr2.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr2.UncheckImage")));
            this.oxRadioButtonApr2.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.oxCheckBoxRelay7);
            this.panel7.Controls.Add(this.oxRadioButtonEnd7);
            this.panel7.Controls.Add(this.oxRadioButtonHld7);
            this.panel7.Controls.Add(this.oxRadioButtonApr7);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // oxCheckBoxRelay7
            // 
            this.oxCheckBoxRelay7.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay7.Border = 0;
            this.oxCheckBoxRelay7.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay7.Checked = false;
            this.oxCheckBoxRelay7.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay7.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay7, "oxCheckBoxRelay7");
            this.oxCheckBoxRelay7.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay7.Name = "oxCheckBoxRelay7";
            this.oxCheckBoxRelay7.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay7.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay7.UncheckImage")));
            // 
            // oxRadioButtonEnd7
            // 
            this.oxRadioButtonEnd7.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd7.Border = 0;
            this.oxRadioButtonEnd7.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd7.Checked = false;
            this.oxRadioButtonEnd7.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd7.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd7, "oxRadioButtonEnd7");
            this.oxRadioButtonEnd7.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd7.Name = "oxRadioButtonEnd7";
            this.oxRadioButtonEnd7.Tag = "";
            this.oxRadioButtonEnd7.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd7.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd7.UncheckImage")));
            this.oxRadioButtonEnd7.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld7
            // 
            this.oxRadioButtonHld7.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld7.Border = 0;
            this.oxRadioButtonHld7.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld7.Checked = false;
            this.oxRadioButtonHld7.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld7.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld7, "oxRadioButtonHld7");
            this.oxRadioButtonHld7.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld7.Name = "oxRadioButtonHld7";
            this.oxRadioButtonHld7.Tag = "";
            this.oxRadioButtonHld7.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld7.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld7.UncheckImage")));
            this.oxRadioButtonHld7.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr7
            // 
            this.oxRadioButtonApr7.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr7.Border = 0;
            this.oxRadioButtonApr7.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr7.Checked = false;
            this.oxRadioButtonApr7.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr7.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr7, "oxRadioButtonApr7");
            this.oxRadioButtonApr7.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr7.Name = "oxRadioButtonApr7";
            this.oxRadioButtonApr7.Tag = "";
            this.oxRadioButtonApr7.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr7.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr7.UncheckImage")));
            this.oxRadioButtonApr7.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.oxCheckBoxRelay4);
            this.panel3.Controls.Add(this.oxRadioButtonEnd4);
            this.panel3.Controls.Add(this.oxRadioButtonHld4);
            this.panel3.Controls.Add(this.oxRadioButtonApr4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // oxCheckBoxRelay4
            // 
            this.oxCheckBoxRelay4.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay4.Border = 0;
            this.oxCheckBoxRelay4.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay4.Checked = false;
            this.oxCheckBoxRelay4.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay4.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay4, "oxCheckBoxRelay4");
            this.oxCheckBoxRelay4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay4.Name = "oxCheckBoxRelay4";
            this.oxCheckBoxRelay4.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay4.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay4.UncheckImage")));
            // 
            // oxRadioButtonEnd4
            // 
            this.oxRadioButtonEnd4.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd4.Border = 0;
            this.oxRadioButtonEnd4.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd4.Checked = false;
            this.oxRadioButtonEnd4.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd4.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd4, "oxRadioButtonEnd4");
            this.oxRadioButtonEnd4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd4.Name = "oxRadioButtonEnd4";
            this.oxRadioButtonEnd4.Tag = "";
            this.oxRadioButtonEnd4.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd4.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd4.UncheckImage")));
            this.oxRadioButtonEnd4.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld4
            // 
            this.oxRadioButtonHld4.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld4.Border = 0;
            this.oxRadioButtonHld4.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld4.Checked = false;
            this.oxRadioButtonHld4.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld4.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld4, "oxRadioButtonHld4");
            this.oxRadioButtonHld4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld4.Name = "oxRadioButtonHld4";
            this.oxRadioButtonHld4.Tag = "";
            this.oxRadioButtonHld4.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld4.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld4.UncheckImage")));
            this.oxRadioButtonHld4.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr4
            // 
            this.oxRadioButtonApr4.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr4.Border = 0;
            this.oxRadioButtonApr4.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr4.Checked = false;
            this.oxRadioButtonApr4.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr4.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr4, "oxRadioButtonApr4");
            this.oxRadioButtonApr4.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr4.Name = "oxRadioButtonApr4";
            this.oxRadioButtonApr4.Tag = "";
            this.oxRadioButtonApr4.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr4.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr4.UncheckImage")));
            this.oxRadioButtonApr4.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // panelDeviceType
            // 
            this.panelDeviceType.BackColor = System.Drawing.Color.White;
            this.panelDeviceType.Controls.Add(this.oxCheckBoxRelay1);
            this.panelDeviceType.Controls.Add(this.oxRadioButtonEnd1);
            this.panelDeviceType.Controls.Add(this.oxRadioButtonHld1);
            this.panelDeviceType.Controls.Add(this.oxRadioButtonApr1);
            resources.ApplyResources(this.panelDeviceType, "panelDeviceType");
            this.panelDeviceType.Name = "panelDeviceType";
            // 
            // oxCheckBoxRelay1
            // 
            this.oxCheckBoxRelay1.BackColor = System.Drawing.Color.White;
            this.oxCheckBoxRelay1.Border = 0;
            this.oxCheckBoxRelay1.BorderColor = System.Drawing.Color.Black;
            this.oxCheckBoxRelay1.Checked = false;
            this.oxCheckBoxRelay1.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay1.CheckImage")));
            resources.ApplyResources(this.oxCheckBoxRelay1, "oxCheckBoxRelay1");
            this.oxCheckBoxRelay1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxCheckBoxRelay1.Name = "oxCheckBoxRelay1";
            this.oxCheckBoxRelay1.TextAlign = ItemAlignment.MiddleRight;
            this.oxCheckBoxRelay1.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxCheckBoxRelay1.UncheckImage")));
            // 
            // oxRadioButtonEnd1
            // 
            this.oxRadioButtonEnd1.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonEnd1.Border = 0;
            this.oxRadioButtonEnd1.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonEnd1.Checked = false;
            this.oxRadioButtonEnd1.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd1.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonEnd1, "oxRadioButtonEnd1");
            this.oxRadioButtonEnd1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonEnd1.Name = "oxRadioButtonEnd1";
            this.oxRadioButtonEnd1.Tag = "";
            this.oxRadioButtonEnd1.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonEnd1.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonEnd1.UncheckImage")));
            this.oxRadioButtonEnd1.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonHld1
            // 
            this.oxRadioButtonHld1.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonHld1.Border = 0;
            this.oxRadioButtonHld1.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonHld1.Checked = false;
            this.oxRadioButtonHld1.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld1.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonHld1, "oxRadioButtonHld1");
            this.oxRadioButtonHld1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonHld1.Name = "oxRadioButtonHld1";
            this.oxRadioButtonHld1.Tag = "";
            this.oxRadioButtonHld1.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonHld1.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonHld1.UncheckImage")));
            this.oxRadioButtonHld1.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // oxRadioButtonApr1
            // 
            this.oxRadioButtonApr1.BackColor = System.Drawing.Color.White;
            this.oxRadioButtonApr1.Border = 0;
            this.oxRadioButtonApr1.BorderColor = System.Drawing.Color.Black;
            this.oxRadioButtonApr1.Checked = false;
            this.oxRadioButtonApr1.CheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr1.CheckImage")));
            resources.ApplyResources(this.oxRadioButtonApr1, "oxRadioButtonApr1");
            this.oxRadioButtonApr1.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxRadioButtonApr1.Name = "oxRadioButtonApr1";
            this.oxRadioButtonApr1.Tag = "";
            this.oxRadioButtonApr1.TextAlign = ItemAlignment.MiddleRight;
            this.oxRadioButtonApr1.UncheckImage = ((System.Drawing.Image)(resources.GetObject("oxRadioButtonApr1.UncheckImage")));
            this.oxRadioButtonApr1.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.RadioButton_StateChanged);
            // 
            // textBoxSet10
            // 
            resources.ApplyResources(this.textBoxSet10, "textBoxSet10");
            this.textBoxSet10.Name = "textBoxSet10";
            this.textBoxSet10.Tag = "N";
            // 
            // textBoxDur10
            // 
            resources.ApplyResources(this.textBoxDur10, "textBoxDur10");
            this.textBoxDur10.Name = "textBoxDur10";
            this.textBoxDur10.Tag = "N";
            this.textBoxDur10.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet9
            // 
            resources.ApplyResources(this.textBoxSet9, "textBoxSet9");
            this.textBoxSet9.Name = "textBoxSet9";
            this.textBoxSet9.Tag = "N";
            // 
            // textBoxDur9
            // 
            resources.ApplyResources(this.textBoxDur9, "textBoxDur9");
            this.textBoxDur9.Name = "textBoxDur9";
            this.textBoxDur9.Tag = "N";
            this.textBoxDur9.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet5
            // 
            resources.ApplyResources(this.textBoxSet5, "textBoxSet5");
            this.textBoxSet5.Name = "textBoxSet5";
            this.textBoxSet5.Tag = "N";
            // 
            // textBoxDur5
            // 
            resources.ApplyResources(this.textBoxDur5, "textBoxDur5");
            this.textBoxDur5.Name = "textBoxDur5";
            this.textBoxDur5.Tag = "N";
            this.textBoxDur5.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet8
            // 
            resources.ApplyResources(this.textBoxSet8, "textBoxSet8");
            this.textBoxSet8.Name = "textBoxSet8";
            this.textBoxSet8.Tag = "N";
            // 
            // textBoxDur8
            // 
            resources.ApplyResources(this.textBoxDur8, "textBoxDur8");
            this.textBoxDur8.Name = "textBoxDur8";
            this.textBoxDur8.Tag = "N";
            this.textBoxDur8.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet7
            // 
            resources.ApplyResources(this.textBoxSet7, "textBoxSet7");
            this.textBoxSet7.Name = "textBoxSet7";
            this.textBoxSet7.Tag = "N";
            // 
            // textBoxDur7
            // 
            resources.ApplyResources(this.textBoxDur7, "textBoxDur7");
            this.textBoxDur7.Name = "textBoxDur7";
            this.textBoxDur7.Tag = "N";
            this.textBoxDur7.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet4
            // 
            resources.ApplyResources(this.textBoxSet4, "textBoxSet4");
            this.textBoxSet4.Name = "textBoxSet4";
            this.textBoxSet4.Tag = "N";
            // 
            // textBoxDur4
            // 
            resources.ApplyResources(this.textBoxDur4, "textBoxDur4");
            this.textBoxDur4.Name = "textBoxDur4";
            this.textBoxDur4.Tag = "N";
            this.textBoxDur4.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet6
            // 
            resources.ApplyResources(this.textBoxSet6, "textBoxSet6");
            this.textBoxSet6.Name = "textBoxSet6";
            this.textBoxSet6.Tag = "N";
            // 
            // textBoxDur6
            // 
            resources.ApplyResources(this.textBoxDur6, "textBoxDur6");
            this.textBoxDur6.Name = "textBoxDur6";
            this.textBoxDur6.Tag = "N";
            this.textBoxDur6.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet3
            // 
            resources.ApplyResources(this.textBoxSet3, "textBoxSet3");
            this.textBoxSet3.Name = "textBoxSet3";
            this.textBoxSet3.Tag = "N";
            // 
            // textBoxDur3
            // 
            resources.ApplyResources(this.textBoxDur3, "textBoxDur3");
            this.textBoxDur3.Name = "textBoxDur3";
            this.textBoxDur3.Tag = "N";
            this.textBoxDur3.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxSet1
            // 
            resources.ApplyResources(this.textBoxSet1, "textBoxSet1");
            this.textBoxSet1.Name = "textBoxSet1";
            this.textBoxSet1.Tag = "N";
            // 
            // textBoxSet2
            // 
            resources.ApplyResources(this.textBoxSet2, "textBoxSet2");
            this.textBoxSet2.Name = "textBoxSet2";
            this.textBoxSet2.Tag = "N";
            // 
            // textBoxDur1
            // 
            resources.ApplyResources(this.textBoxDur1, "textBoxDur1");
            this.textBoxDur1.Name = "textBoxDur1";
            this.textBoxDur1.Tag = "N";
            this.textBoxDur1.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // textBoxDur2
            // 
            resources.ApplyResources(this.textBoxDur2, "textBoxDur2");
            this.textBoxDur2.Name = "textBoxDur2";
            this.textBoxDur2.Tag = "N";
            this.textBoxDur2.TextChanged += new System.EventHandler(this.textBox_DurationChanged);
            // 
            // oxLabel15
            // 
            this.oxLabel15.BackColor = System.Drawing.Color.White;
            this.oxLabel15.BorderColor = System.Drawing.Color.Black;
            this.oxLabel15.BorderSize = 0;
            this.oxLabel15.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel15, "oxLabel15");
            this.oxLabel15.Name = "oxLabel15";
            this.oxLabel15.TextAlignment = ItemAlignment.MiddleCenter;
            // 
            // oxLabel30
            // 
            this.oxLabel30.BackColor = System.Drawing.Color.White;
            this.oxLabel30.BorderColor = System.Drawing.Color.Black;
            this.oxLabel30.BorderSize = 0;
            this.oxLabel30.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel30, "oxLabel30");
            this.oxLabel30.Name = "oxLabel30";
            this.oxLabel30.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel21
            // 
            this.oxLabel21.BackColor = System.Drawing.Color.White;
            this.oxLabel21.BorderColor = System.Drawing.Color.Black;
            this.oxLabel21.BorderSize = 0;
            this.oxLabel21.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel21, "oxLabel21");
            this.oxLabel21.Name = "oxLabel21";
            this.oxLabel21.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel27
            // 
            this.oxLabel27.BackColor = System.Drawing.Color.White;
            this.oxLabel27.BorderColor = System.Drawing.Color.Black;
            this.oxLabel27.BorderSize = 0;
            this.oxLabel27.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel27, "oxLabel27");
            this.oxLabel27.Name = "oxLabel27";
            this.oxLabel27.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel20
            // 
            this.oxLabel20.BackColor = System.Drawing.Color.White;
            this.oxLabel20.BorderColor = System.Drawing.Color.Black;
            this.oxLabel20.BorderSize = 0;
            this.oxLabel20.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel20, "oxLabel20");
            this.oxLabel20.Name = "oxLabel20";
            this.oxLabel20.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel26
            // 
            this.oxLabel26.BackColor = System.Drawing.Color.White;
            this.oxLabel26.BorderColor = System.Drawing.Color.Black;
            this.oxLabel26.BorderSize = 0;
            this.oxLabel26.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel26, "oxLabel26");
            this.oxLabel26.Name = "oxLabel26";
            this.oxLabel26.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel18
            // 
            this.oxLabel18.BackColor = System.Drawing.Color.White;
            this.oxLabel18.BorderColor = System.Drawing.Color.Black;
            this.oxLabel18.BorderSize = 0;
            this.oxLabel18.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel18, "oxLabel18");
            this.oxLabel18.Name = "oxLabel18";
            this.oxLabel18.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel25
            // 
            this.oxLabel25.BackColor = System.Drawing.Color.White;
            this.oxLabel25.BorderColor = System.Drawing.Color.Black;
            this.oxLabel25.BorderSize = 0;
            this.oxLabel25.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel25, "oxLabel25");
            this.oxLabel25.Name = "oxLabel25";
            this.oxLabel25.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel17
            // 
            this.oxLabel17.BackColor = System.Drawing.Color.White;
            this.oxLabel17.BorderColor = System.Drawing.Color.Black;
            this.oxLabel17.BorderSize = 0;
            this.oxLabel17.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel17, "oxLabel17");
            this.oxLabel17.Name = "oxLabel17";
            this.oxLabel17.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel24
            // 
            this.oxLabel24.BackColor = System.Drawing.Color.White;
            this.oxLabel24.BorderColor = System.Drawing.Color.Black;
            this.oxLabel24.BorderSize = 0;
            this.oxLabel24.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel24, "oxLabel24");
            this.oxLabel24.Name = "oxLabel24";
            this.oxLabel24.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel12
            // 
            this.oxLabel12.BackColor = System.Drawing.Color.White;
            this.oxLabel12.BorderColor = System.Drawing.Color.Black;
            this.oxLabel12.BorderSize = 0;
            this.oxLabel12.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel12, "oxLabel12");
            this.oxLabel12.Name = "oxLabel12";
            this.oxLabel12.TextAlignment = ItemAlignment.MiddleRight;
            // 
            // oxLabel10
            // 
            this.oxLabel10.BackColor = System.Drawing.Color.White;
            this.oxLabel10.BorderColor = System.Drawing.Color.Black;
            this.oxLabel10.BorderSize = 0;
            this.oxLabel10.FitTextToControl = false;
            resources.ApplyResources(this.oxLabel10, "oxLabel10");
            this.oxLabel10.Name = "oxLabel10";
            this.oxLabel10.TextAlignment = ItemAlignment.MiddleCenter;
            // 
            // oxButtonNavigateToLast
            // 
            resources.ApplyResources(this.oxButtonNavigateToLast, "oxButtonNavigateToLast");
            this.oxButtonNavigateToLast.BackColor = System.Drawing.Color.White;
            this.oxButtonNavigateToLast.Border = 0;
            this.oxButtonNavigateToLast.BorderColor = System.Drawing.Color.DimGray;
            this.oxButtonNavigateToLast.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonNavigateToLast.ForeColor = System.Drawing.Color.Black;
            this.oxButtonNavigateToLast.Image = null;
            this.oxButtonNavigateToLast.ImageAlign = ItemAlignment.None;
            this.oxButtonNavigateToLast.Name = "oxButtonNavigateToLast";
            this.oxButtonNavigateToLast.Tag = "2";
            this.oxButtonNavigateToLast.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonNavigateToLast.Click += new System.EventHandler(this.NavigateButton_Clicked);
            // 
            // oxButtonNavigateToNext
            // 
            resources.ApplyResources(this.oxButtonNavigateToNext, "oxButtonNavigateToNext");
            this.oxButtonNavigateToNext.BackColor = System.Drawing.Color.White;
            this.oxButtonNavigateToNext.Border = 0;
            this.oxButtonNavigateToNext.BorderColor = System.Drawing.Color.DimGray;
            this.oxButtonNavigateToNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonNavigateToNext.ForeColor = System.Drawing.Color.Black;
            this.oxButtonNavigateToNext.Image = null;
            this.oxButtonNavigateToNext.ImageAlign = ItemAlignment.None;
            this.oxButtonNavigateToNext.Name = "oxButtonNavigateToNext";
            this.oxButtonNavigateToNext.Tag = "1";
            this.oxButtonNavigateToNext.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonNavigateToNext.Click += new System.EventHandler(this.NavigateButton_Clicked);
            // 
            // oxButtonNavigateToPrevious
            // 
            resources.ApplyResources(this.oxButtonNavigateToPrevious, "oxButtonNavigateToPrevious");
            this.oxButtonNavigateToPrevious.BackColor = System.Drawing.Color.White;
            this.oxButtonNavigateToPrevious.Border = 0;
            this.oxButtonNavigateToPrevious.BorderColor = System.Drawing.Color.DimGray;
            this.oxButtonNavigateToPrevious.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonNavigateToPrevious.ForeColor = System.Drawing.Color.Black;
            this.oxButtonNavigateToPrevious.Image = null;
            this.oxButtonNavigateToPrevious.ImageAlign = ItemAlignment.None;
            this.oxButtonNavigateToPrevious.Name = "oxButtonNavigateToPrevious";
            this.oxButtonNavigateToPrevious.Tag = "-1";
            this.oxButtonNavigateToPrevious.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonNavigateToPrevious.Click += new System.EventHandler(this.NavigateButton_Clicked);
            // 
            // oxButtonNavigateToFirst
            // 
            resources.ApplyResources(this.oxButtonNavigateToFirst, "oxButtonNavigateToFirst");
            this.oxButtonNavigateToFirst.BackColor = System.Drawing.Color.White;
            this.oxButtonNavigateToFirst.Border = 0;
            this.oxButtonNavigateToFirst.BorderColor = System.Drawing.Color.DimGray;
            this.oxButtonNavigateToFirst.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonNavigateToFirst.ForeColor = System.Drawing.Color.Black;
            this.oxButtonNavigateToFirst.Image = null;
            this.oxButtonNavigateToFirst.ImageAlign = ItemAlignment.None;
            this.oxButtonNavigateToFirst.Name = "oxButtonNavigateToFirst";
            this.oxButtonNavigateToFirst.Tag = "-2";
            this.oxButtonNavigateToFirst.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonNavigateToFirst.Click += new System.EventHandler(this.NavigateButton_Clicked);
            // 
            // oxPanel1
            // 
            this.oxPanel1.BorderColor = System.Drawing.Color.Black;
            this.oxPanel1.BorderSize = 0;
            this.oxPanel1.Controls.Add(this.oxLabelPage);
            this.oxPanel1.Controls.Add(this.oxButtonNavigateToLast);
            this.oxPanel1.Controls.Add(this.oxButtonNavigateToFirst);
            this.oxPanel1.Controls.Add(this.oxButtonNavigateToNext);
            this.oxPanel1.Controls.Add(this.oxButtonNavigateToPrevious);
            resources.ApplyResources(this.oxPanel1, "oxPanel1");
            this.oxPanel1.Name = "oxPanel1";
            this.oxPanel1.Opacity = 100;
            // 
            // oxLabelPage
            // 
            this.oxLabelPage.BorderColor = System.Drawing.Color.Black;
            this.oxLabelPage.BorderSize = 0;
            resources.ApplyResources(this.oxLabelPage, "oxLabelPage");
            this.oxLabelPage.FitTextToControl = false;
            this.oxLabelPage.Name = "oxLabelPage";
            this.oxLabelPage.TextAlignment = ItemAlignment.MiddleLeft;
            // 
            // StepControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.oxPanel1);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelDeviceType);
            this.Controls.Add(this.textBoxSet10);
            this.Controls.Add(this.textBoxDur10);
            this.Controls.Add(this.textBoxSet9);
            this.Controls.Add(this.textBoxDur9);
            this.Controls.Add(this.textBoxSet5);
            this.Controls.Add(this.textBoxDur5);
            this.Controls.Add(this.textBoxSet8);
            this.Controls.Add(this.textBoxDur8);
            this.Controls.Add(this.textBoxSet7);
            this.Controls.Add(this.textBoxDur7);
            this.Controls.Add(this.textBoxSet4);
            this.Controls.Add(this.textBoxDur4);
            this.Controls.Add(this.oxLabel15);
            this.Controls.Add(this.oxLabel30);
            this.Controls.Add(this.oxLabel21);
            this.Controls.Add(this.oxLabel27);
            this.Controls.Add(this.oxLabel20);
            this.Controls.Add(this.oxLabel26);
            this.Controls.Add(this.oxLabel18);
            this.Controls.Add(this.oxLabel25);
            this.Controls.Add(this.oxLabel17);
            this.Controls.Add(this.oxLabel24);
            this.Controls.Add(this.oxLabel12);
            this.Controls.Add(this.textBoxSet6);
            this.Controls.Add(this.textBoxDur6);
            this.Controls.Add(this.textBoxSet3);
            this.Controls.Add(this.textBoxDur3);
            this.Controls.Add(this.textBoxSet1);
            this.Controls.Add(this.textBoxSet2);
            this.Controls.Add(this.textBoxDur1);
            this.Controls.Add(this.textBoxDur2);
            this.Controls.Add(this.oxLabel10);
            this.Name = "StepControlView";
            resources.ApplyResources(this, "$this");
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelDeviceType.ResumeLayout(false);
            this.oxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel10;
        private OxRadioButton oxRadioButtonEnd10;
        private OxRadioButton oxRadioButtonHld10;
        private OxRadioButton oxRadioButtonApr10;
        private System.Windows.Forms.Panel panel9;
        private OxRadioButton oxRadioButtonEnd9;
        private OxRadioButton oxRadioButtonHld9;
        private OxRadioButton oxRadioButtonApr9;
        private System.Windows.Forms.Panel panel6;
        private OxRadioButton oxRadioButtonEnd6;
        private OxRadioButton oxRadioButtonHld6;
        private OxRadioButton oxRadioButtonApr6;
        private System.Windows.Forms.Panel panel2;
        private OxRadioButton oxRadioButtonEnd3;
        private OxRadioButton oxRadioButtonHld3;
        private OxRadioButton oxRadioButtonApr3;
        private System.Windows.Forms.Panel panel8;
        private OxRadioButton oxRadioButtonEnd8;
        private OxRadioButton oxRadioButtonHld8;
        private OxRadioButton oxRadioButtonApr8;
        private System.Windows.Forms.Panel panel4;
        private OxRadioButton oxRadioButtonEnd5;
        private OxRadioButton oxRadioButtonHld5;
        private OxRadioButton oxRadioButtonApr5;
        private System.Windows.Forms.Panel panel1;
        private OxRadioButton oxRadioButtonEnd2;
        private OxRadioButton oxRadioButtonHld2;
        private OxRadioButton oxRadioButtonApr2;
        private System.Windows.Forms.Panel panel7;
        private OxRadioButton oxRadioButtonEnd7;
        private OxRadioButton oxRadioButtonHld7;
        private OxRadioButton oxRadioButtonApr7;
        private System.Windows.Forms.Panel panel3;
        private OxRadioButton oxRadioButtonEnd4;
        private OxRadioButton oxRadioButtonHld4;
        private OxRadioButton oxRadioButtonApr4;
        private System.Windows.Forms.Panel panelDeviceType;
        private OxRadioButton oxRadioButtonEnd1;
        private OxRadioButton oxRadioButtonHld1;
        private OxRadioButton oxRadioButtonApr1;
        private System.Windows.Forms.TextBox textBoxSet10;
        private System.Windows.Forms.TextBox textBoxDur10;
        private System.Windows.Forms.TextBox textBoxSet9;
        private System.Windows.Forms.TextBox textBoxDur9;
        private System.Windows.Forms.TextBox textBoxSet5;
        private System.Windows.Forms.TextBox textBoxDur5;
        private System.Windows.Forms.TextBox textBoxSet8;
        private System.Windows.Forms.TextBox textBoxDur8;
        private System.Windows.Forms.TextBox textBoxSet7;
        private System.Windows.Forms.TextBox textBoxDur7;
        private System.Windows.Forms.TextBox textBoxSet4;
        private System.Windows.Forms.TextBox textBoxDur4;
        private OxLabel oxLabel15;
        private OxLabel oxLabel30;
        private OxLabel oxLabel21;
        private OxLabel oxLabel27;
        private OxLabel oxLabel20;
        private OxLabel oxLabel26;
        private OxLabel oxLabel18;
        private OxLabel oxLabel25;
        private OxLabel oxLabel17;
        private OxLabel oxLabel24;
        private OxLabel oxLabel12;
        private System.Windows.Forms.TextBox textBoxSet6;
        private System.Windows.Forms.TextBox textBoxDur6;
        private System.Windows.Forms.TextBox textBoxSet3;
        private System.Windows.Forms.TextBox textBoxDur3;
        private System.Windows.Forms.TextBox textBoxSet1;
        private System.Windows.Forms.TextBox textBoxSet2;
        private System.Windows.Forms.TextBox textBoxDur1;
        private System.Windows.Forms.TextBox textBoxDur2;
        private OxLabel oxLabel10;
        private OxButton oxButtonNavigateToLast;
        private OxButton oxButtonNavigateToNext;
        private OxButton oxButtonNavigateToPrevious;
        private OxButton oxButtonNavigateToFirst;
        private OxPanel oxPanel1;
        private OxLabel oxLabelPage;
        private OxCheckBox oxCheckBoxRelay1;
        private OxCheckBox oxCheckBoxRelay10;
        private OxCheckBox oxCheckBoxRelay9;
        private OxCheckBox oxCheckBoxRelay6;
        private OxCheckBox oxCheckBoxRelay3;
        private OxCheckBox oxCheckBoxRelay8;
        private OxCheckBox oxCheckBoxRelay5;
        private OxCheckBox oxCheckBoxRelay2;
        private OxCheckBox oxCheckBoxRelay7;
        private OxCheckBox oxCheckBoxRelay4;
    }
}
