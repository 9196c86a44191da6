/*
 * OxForm is a borderless, maximized base form. On load it goes full screen through
 * FullScreenEngine if it is maximized, widens the vertical scrollbars inside its combo boxes, and
 * applies localized resources for Global.CurrentCulture. When its BackgroundImage is set, it
 * stretches that image over the client area and suppresses the default background.
 * ColorPalettePickerForm builds on it: a modal dialog with a palette panel and OK/Cancel buttons
 * that set DialogResult, with the panel centred on the primary screen at load.
 */
using Almenix.Common.Logging;
using Almenix.Opr.Core;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    using System;
    using System.Drawing;

    public class OxForm : Form
    {
        public FullScreenEngine FullScreenEngine
        {
            get
            {
                return _fullScreenEngine;
            }
        }

        private readonly FullScreenEngine _fullScreenEngine = new FullScreenEngine();

        private Bitmap _backgroundImage = null;

        public List<Keys> LastKeys = new List<Keys>();

        public OxForm()
        {
            // InitializeComponent leaves the form without a border or control box and maximized.
            // Auto-scrolling is turned off afterwards.
            InitializeComponent();
            AutoScroll = false;
        }

        /// <summary>
        /// The header is the form's ControlBox. The form repaints only when the value changes.
        /// </summary>
        public bool HeaderVisible
        {
            get { return ControlBox; }
            set
            {
                if (ControlBox != value)
                {
                    ControlBox = value;
                    Invalidate();
                }
            }
        }



        /// <summary>
        /// Combobox'larin icindeki veri sayisi fazlaysa scroll oluyor
        /// </summary>
        private void ChangeComboBoxScrollSize()
        {

            // For each ComboBox found, any child whose exact type is VScrollBar is widened to 100
            // px. Subclasses of VScrollBar don't match the type check.
            this.IterateControls(control =>
            {
                ComboBox combo = control as ComboBox;

                if (combo != null)
                {
                    combo.IterateControls(innerControl =>
                    {
                        if (innerControl.GetType() == typeof(VScrollBar))
                        {
                            innerControl.Width = 100;
                        }
                    });
                }
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                _fullScreenEngine.SetFullScreen(this, true, FormWindowState.Maximized, FormBorderStyle.None);
            }

            ChangeComboBoxScrollSize();

            // Localization runs after base.OnLoad, which raises Load, so it is applied after Load
            // handlers such as ColorPalettePickerForm_Load have run.
            base.OnLoad(e);

            Localization.ApplyResources(this, Global.CurrentCulture);
        }

        /// <summary>
        /// This property hides Form.BackgroundImage. The value stored here is never passed to the
        /// base form's own background handling.
        /// </summary>
        public Bitmap BackgroundImage
        {
            get => _backgroundImage;
            set => _backgroundImage = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundImage != null)
            {
                // The image is stretched to fill ClientRectangle on an off-screen bitmap, which is
                // then drawn in one call. base.OnPaint runs afterwards, so Paint handlers draw on
                // top of it.
                using (Bitmap objBitmap = new Bitmap(Width, Height))
                {
                    using (Graphics objGraphics = Graphics.FromImage(objBitmap))
                    {
                        objGraphics.DrawImage(BackgroundImage,
                            ClientRectangle,
                            new Rectangle(0, 0, BackgroundImage.Width, BackgroundImage.Height),
                            GraphicsUnit.Pixel);
                    }

                    e.Graphics.DrawImage(objBitmap, 0, 0);
                }
            }

            //do the default painting or redefine the entry above
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // While a background image is set, default background painting is skipped, because
            // OnPaint covers the client area itself.
            if (BackgroundImage == null)
            {
                base.OnPaintBackground(e);
            }
        }

        /// <summary>
        /// Kiosk mode hides the taskbar and maximizes the form. Leaving it shows the taskbar and
        /// restores the normal window state.
        /// </summary>
        public void ChangeKioskMode(bool isKioskMode)
        {
            if (isKioskMode)
            {
                KioskModeUtil.HideTaskbar();
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                KioskModeUtil.ShowTaskbar();
                WindowState = FormWindowState.Normal;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OxForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Modal palette picker. The caller reads SelectedPaletteType after the dialog returns OK.
    /// </summary>
    public class ColorPalettePickerForm : OxForm
    {
        private System.Windows.Forms.Panel panelOuterContainer;
        private OxButton oxButtonCancel;
        private OxButton oxButtonOK;
        private OxColorPalettePanel oxColorPalettePanel1;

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
            this.panelOuterContainer = new System.Windows.Forms.Panel();
            this.oxButtonCancel = new Almenix.Ce.Controls.OxButton();
            this.oxButtonOK = new Almenix.Ce.Controls.OxButton();
            this.oxColorPalettePanel1 = new Almenix.Ce.Controls.OxColorPalettePanel();
            this.panelOuterContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOuterContainer
            // 
            this.panelOuterContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelOuterContainer.Controls.Add(this.oxColorPalettePanel1);
            this.panelOuterContainer.Controls.Add(this.oxButtonCancel);
            this.panelOuterContainer.Controls.Add(this.oxButtonOK);
            this.panelOuterContainer.Location = new System.Drawing.Point(113, 50);
            this.panelOuterContainer.Name = "panelOuterContainer";
            this.panelOuterContainer.Size = new System.Drawing.Size(395, 368);
            // 
            // oxButtonCancel
            // 
            this.oxButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oxButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(84)))), ((int)(((byte)(64)))));
            this.oxButtonCancel.Border = 0;
            this.oxButtonCancel.BorderColor = System.Drawing.Color.Black;
            this.oxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.oxButtonCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.oxButtonCancel.ForeColor = System.Drawing.Color.White;
            this.oxButtonCancel.Image = null;
            this.oxButtonCancel.ImageAlign = Almenix.Ce.Controls.ItemAlignment.None;
            this.oxButtonCancel.Location = new System.Drawing.Point(5, 328);
            this.oxButtonCancel.Name = "oxButtonCancel";
            this.oxButtonCancel.Size = new System.Drawing.Size(77, 32);
            this.oxButtonCancel.TabIndex = 30;
            this.oxButtonCancel.Text = "İPTAL";
            this.oxButtonCancel.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButtonCancel.Click += new System.EventHandler(this.oxButtonCancel_Click);
            // 
            // oxButtonOK
            // 
            this.oxButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oxButtonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(187)))), ((int)(((byte)(88)))));
            this.oxButtonOK.Border = 0;
            this.oxButtonOK.BorderColor = System.Drawing.Color.Black;
            this.oxButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.oxButtonOK.ForeColor = System.Drawing.Color.White;
            this.oxButtonOK.Image = null;
            this.oxButtonOK.ImageAlign = Almenix.Ce.Controls.ItemAlignment.None;
            this.oxButtonOK.Location = new System.Drawing.Point(313, 328);
            this.oxButtonOK.Name = "oxButtonOK";
            this.oxButtonOK.Size = new System.Drawing.Size(77, 32);
            this.oxButtonOK.TabIndex = 29;
            this.oxButtonOK.Text = "TAMAM";
            this.oxButtonOK.TextAlign = Almenix.Ce.Controls.ItemAlignment.MiddleCenter;
            this.oxButtonOK.Click += new System.EventHandler(this.oxButtonOK_Click);
            // 
            // oxColorPalettePanel1
            // 
            this.oxColorPalettePanel1.Location = new System.Drawing.Point(5, 5);
            this.oxColorPalettePanel1.Name = "oxColorPalettePanel1";
            this.oxColorPalettePanel1.SelectedPalette = null;
            this.oxColorPalettePanel1.Size = new System.Drawing.Size(385, 315);
            // 
            // ColorPalettePickerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.panelOuterContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ColorPalettePickerForm";
            this.Text = "Color Selection";
            this.Load += new System.EventHandler(this.ColorPalettePickerForm_Load);
            this.panelOuterContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        public ColorPalettePickerForm() : base()
        {
            InitializeComponent();
            this.MakeModal();
        }

        public ColorPalettePickerForm(PaletteType paletteType) : this()
        {
            // This runs after this() has called InitializeComponent, so the panel already exists.
            this.oxColorPalettePanel1.SelectedPaletteType = paletteType;
        }

        private void oxButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally. The buttons also carry the same
            // DialogResult from InitializeComponent.
            this.DialogResult = DialogResult.OK;
        }

        private void oxButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public PaletteType SelectedPaletteType
        {
            // Reads the panel's SelectedPalette, which InitializeComponent sets to null. The panel
            // must have a palette selected before this property is read.
            get { return oxColorPalettePanel1.SelectedPalette.PaletteType; }
        }

        private void ColorPalettePickerForm_Load(object sender, EventArgs e)
        {
            // Centres the panel on the primary screen. With a 1024x768 screen and a 395x368 panel,
            // it lands at (314, 200).
            panelOuterContainer.Location = new Point(
                (Screen.PrimaryScreen.Bounds.Width - panelOuterContainer.Width) / 2,
                (Screen.PrimaryScreen.Bounds.Height - panelOuterContainer.Height) / 2);
        }
    }
}
