/*
 * Provides a borderless, topmost form with a white panel that holds a caption, the message text,
 * an icon from a fixed set, one or two buttons, and extra labels and pictures from the caller.
 * Callers set properties before showing the form. The button and icon setters change the designer
 * controls right away. The extra items are built in OnLoad and disposed again in OnClosing. For
 * the Information icon, the Load handler starts an XTimeout countdown whose CounterChanged handler
 * updates the number and, at zero, runs Action and Function and closes the form.
 */
namespace Almenix.Ce.Controls
{
    using Almenix.Ce.Controls.Properties;
    using Almenix.Common.Logging;
    using Almenix.Opr.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class MessageViewer : OxForm
    {
        /// <summary>
        /// Created in MessageViewer_Load only for the Information icon, and left null otherwise,
        /// which OnClosing checks for.
        /// </summary>
        private XTimeout _timeout;
        private OxPanel panelOuterContainer;
        private OxButton oxButtonCaption;
        private OxButton oxButtonCancel;
        private OxButton oxButtonOK;
        private PictureBox pictureBoxMessageIcon;
        private Label oxLabelMessage;
        private Panel panelTimeout;
        private Label labelCountdown;
        private PictureBox pictureBoxHourglass;
        /// <summary>
        /// Filled in the constructor with one image per icon; MessageViewIcon.None has no entry.
        /// </summary>
        private readonly Dictionary<MessageViewIcon, Image> _iconList = new Dictionary<MessageViewIcon, Image>();
        /// <summary>
        /// Starts at None so that the first assignment of any other value passes the change check
        /// in the MessageViewButtons setter.
        /// </summary>
        private MessageViewButtons _messageViewButtons = MessageViewButtons.None;
        private MessageViewIcon _messageViewIcon = MessageViewIcon.None;
        private IContainer components = null;
        private bool _enableTimeout;
        private Action _timeoutCallback;
        private Func<object> _timeoutFunction;
        private object _timeoutFunctionResult;
        private int _timeoutValue;
        private int _minimumShowTime;
        private List<DialogMessage> _messages;
        private List<DialogImage> _images;

        public MessageViewer()
        {
            InitializeComponent();

            this._iconList.Add(MessageViewIcon.Error, Resources.Messages_Error_01_64x64);
            this._iconList.Add(MessageViewIcon.Information, Resources.Messages_Info_01_64x64);
            this._iconList.Add(MessageViewIcon.Ok, Resources.Messages_Ok_01_64x64);
            this._iconList.Add(MessageViewIcon.Question, Resources.Messages_Question_01_64x64);
            this._iconList.Add(MessageViewIcon.Warning, Resources.Messages_Warning_01_64x64);


            TopMost = true;
        }

        /// <summary>
        /// Only drives the visibility of the countdown panel; MessageViewer_Load sets it to true
        /// for the Information icon and does not read the caller's value when deciding whether to
        /// count down.
        /// </summary>
        public bool EnableTimeout
        {
            get { return _enableTimeout; }
            set { _enableTimeout = value; }
        }

        public Action Action
        {
            get { return _timeoutCallback; }
            set { _timeoutCallback = value; }
        }

        public Func<object> Function
        {
            get { return _timeoutFunction; }
            set { _timeoutFunction = value; }
        }

        /// <summary>
        /// Written inside this form only by the countdown handler; CommonMessageViewer reads it
        /// after ShowDialog returns.
        /// </summary>
        public object FunctionResult
        {
            get { return _timeoutFunctionResult; }
            set { _timeoutFunctionResult = value; }
        }

        /// <summary>
        /// Starting count for the countdown, read once when the Load handler creates _timeout; zero
        /// or a negative value falls back to 5.
        /// </summary>
        public int TimeoutValue
        {
            get { return _timeoutValue; }
            set { _timeoutValue = value; }
        }

        /// <summary>
        /// Backed directly by the message label, so it works before the form loads; the text is
        /// assigned only when it differs.
        /// </summary>
        public string Message
        {
            get { return oxLabelMessage.Text; }
            set { if (Message != value) oxLabelMessage.Text = value; }
        }

        public int MinimumShowTime
        {
            get { return _minimumShowTime; }
            set { _minimumShowTime = value; }
        }

        public string Caption
        {
            get { return oxButtonCaption.Text; }
            set { if (Caption != value) oxButtonCaption.Text = value; }
        }

        public Image HeaderImage
        {
            get { return oxButtonCaption.Image; }
            set { oxButtonCaption.Image = value; }
        }

        /// <summary>
        /// The DialogResult set here is what the click handlers copy to the form.
        /// </summary>
        private void SetButtonProperties(OxButton button, string text, bool visible, bool enabled, DialogResult dialogResult)
        {
            button.Visible = visible;
            button.Enabled = enabled;
            button.Text = text;
            button.DialogResult = dialogResult;
        }

        public MessageViewButtons MessageViewButtons
        {
            get { return _messageViewButtons; }
            set
            {
                // Assigning the same value twice does nothing. Values outside the three cases,
                // None included, leave the buttons as they were, which on a new form means both
                // designer buttons stay visible.
                if (_messageViewButtons != value)
                {
                    _messageViewButtons = value;
                    switch (_messageViewButtons)
                    {
                        case MessageViewButtons.OK:
                            SetButtonProperties(oxButtonOK, Store.OK, true, true, DialogResult.OK);
                            SetButtonProperties(oxButtonCancel, Store.Cancel, false, false, DialogResult.Cancel);
                            break;
                        case MessageViewButtons.OKCancel:
                            SetButtonProperties(oxButtonOK, Store.OK, true, true, DialogResult.OK);
                            SetButtonProperties(oxButtonCancel, Store.Cancel, true, true, DialogResult.Cancel);
                            break;
                        case MessageViewButtons.YesNo:
                            SetButtonProperties(oxButtonOK, Store.Yes, true, true, DialogResult.Yes);
                            SetButtonProperties(oxButtonCancel, Store.No, true, true, DialogResult.No);
                            break;
                    }
                }
            }
        }

        public MessageViewIcon MessageViewIcon
        {
            get { return _messageViewIcon; }
            set
            {
                _messageViewIcon = value;
                // None leaves the current picture in place rather than clearing it. Any other
                // value without an entry in _iconList makes the indexer throw
                // KeyNotFoundException.
                if (_messageViewIcon != MessageViewIcon.None)
                {
                    pictureBoxMessageIcon.Image = _iconList[_messageViewIcon];
                }
            }
        }

        public List<DialogMessage> Messages
        {
            get { return _messages; }
            set { _messages = value; }
        }

        public List<DialogImage> Images
        {
            get { return _images; }
            set { _images = value; }
        }

        /// <summary>
        /// Each extra label and picture is tagged "1" so that OnClosing can find and dispose
        /// exactly these controls. BringToFront lifts them above the designer controls, and their
        /// locations are relative to panelOuterContainer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Messages != null && Messages.Count > 0)
            {
                foreach (DialogMessage dm in Messages)
                {
                    Label lbl = new Label
                    {
                        Font = dm.Font,
                        Location = dm.Location,
                        Size = dm.Size,
                        Text = dm.Text,
                        Tag = "1",
                        ForeColor = dm.ForeColor,
                        BackColor = dm.BackColor,
                        Visible = true,
                        TextAlign = dm.TextAlign
                    };

                    panelOuterContainer.Controls.Add(lbl);
                    lbl.BringToFront();
                }
            }

            if (Images != null && Images.Count > 0)
            {
                foreach (DialogImage di in Images)
                {
                    PictureBox pb = new PictureBox
                    {
                        Image = di.Image,
                        Location = di.Location,
                        Size = di.Size,
                        SizeMode = PictureBoxSizeMode.StretchImage,
                        Tag = "1",
                        Visible = true
                    };

                    panelOuterContainer.Controls.Add(pb);
                    pb.BringToFront();
                }
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Above zero, the handler writes the remaining count into labelCountdown with
        /// invariant-culture digits, but only while _timeout is running. For example, starting from
        /// 3, Load shows 3, each later change writes the new value, and the change to 0 runs the
        /// callbacks and closes the form.
        /// </summary>
        void Timeout_CounterChanged(object sender, EventArgs e)
        {

            Debug.WriteLine("Counter: " + _timeout.CountDownTimer);

            if (_timeout.CountDownTimer == 0)
            {
                panelTimeout.InvokeEx(x => x.Visible = EnableTimeout);
                labelCountdown.InvokeEx(x => x.Visible = EnableTimeout);
                pictureBoxHourglass.InvokeEx(x => x.Visible = EnableTimeout);

                // Action and Function run on the UI thread before the form closes; Function's
                // result is kept in FunctionResult. Closing on the countdown leaves DialogResult
                // unset. ShowDialog then returns Cancel, the form's own result when closed without
                // a choice.
                this.InvokeEx(x =>
                {
                    if (Action != null)
                        Action();
                    if (Function != null)
                        FunctionResult = Function();
                    ((Form)x).Close();
                });
            }
            else if (_timeout != null && _timeout.IsRunning)
            {
                labelCountdown.InvokeEx(x => x.Text = _timeout.CountDownTimer.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        void Timeout_TimeOutOccured(object sender, EventArgs e)
        {
            Debug.WriteLine("Timeout ended");
        }

        /// <summary>
        /// Designer controls have no tag and stay in place. The list is copied with ToList first,
        /// because removing items from Controls while enumerating it would change the collection
        /// being walked.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            foreach (Control c in panelOuterContainer.Controls.Cast<Control>().ToList())
            {
                if (c.Tag != null && c.Tag.ToString() == "1")
                {
                    panelOuterContainer.Controls.Remove(c);
                    c.Dispose();
                }
            }

            // Any exception from stopping the countdown is swallowed, so closing still reaches
            // base.OnClosing.
            try
            {
                if (_timeout != null)
                {
                    _timeout.Stop();
                }
            }
            catch
            {

            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Centres the panel using the primary screen's size rather than the form's. For a
        /// 1920×1080 screen and the 505×243 panel, the location is (1415/2, 837/2) = (707, 418)
        /// with integer division. Every icon other than Information hides panelTimeout and returns
        /// before a timer is created.
        /// </summary>
        private void MessageViewer_Load(object sender, EventArgs e)
        {
            panelOuterContainer.Location = new Point((Screen.PrimaryScreen.Bounds.Width - panelOuterContainer.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - panelOuterContainer.Height) / 2);

            if (this.MessageViewIcon != MessageViewIcon.Information)
            {
                if (panelTimeout != null)
                {
                    panelTimeout.Visible = false;
                }
                return;
            }

            // Forced on whatever the caller passed, so the visibility assignments below show the
            // timeout panel.
            EnableTimeout = true;

            if (_timeout == null)
            {
                // The countdown starts at TimeoutValue with a step of 1; without one it starts at
                // the "5" the designer puts in labelCountdown.
                int seconds = TimeoutValue > 0 ? TimeoutValue : 5;
                _timeout = new XTimeout
                {
                    CountDownTimer = seconds,
                    Interval = 1,
                    Value = seconds,
                };
                _timeout.CounterChanged -= Timeout_CounterChanged;
                _timeout.CounterChanged += Timeout_CounterChanged;
                _timeout.TimeOutOccured -= Timeout_TimeOutOccured;
                _timeout.TimeOutOccured += Timeout_TimeOutOccured;
            }

            // Prevents a second Start if Load runs again while the countdown is live.
            if (_timeout.IsRunning) return;

            // The starting count replaces the designer's placeholder text before the panel becomes
            // visible.
            labelCountdown.InvokeEx(x => x.Text = _timeout.CountDownTimer.ToString(System.Globalization.CultureInfo.InvariantCulture));
            panelTimeout.InvokeEx(x => x.Visible = EnableTimeout);
            labelCountdown.InvokeEx(x => x.Visible = EnableTimeout);
            pictureBoxHourglass.InvokeEx(x => x.Visible = EnableTimeout);

            _timeout.Start();
        }

        /// <summary>
        /// Copies the result that SetButtonProperties gave this button (Cancel, or No for YesNo) to
        /// the form, and ShowDialog returns it.
        /// </summary>
        private void oxButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = ((OxButton)sender).DialogResult;
            Close();
        }

        /// <summary>
        /// Same as the Cancel handler, with OK, or Yes for YesNo.
        /// </summary>
        private void oxButtonOK_Click(object sender, EventArgs e)
        {
            DialogResult = ((OxButton)sender).DialogResult;
            Close();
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
        /// Builds a 505×243 white panel holding the caption button, the message label, the icon
        /// box, two buttons anchored to the bottom corners, and a hidden timeout panel at the top
        /// right with the hourglass docked left and the countdown docked right. The texts set here
        /// are placeholders that the Caption, Message and button setters replace.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageViewer));
            this.panelOuterContainer = new OxPanel();
            this.panelTimeout = new System.Windows.Forms.Panel();
            this.labelCountdown = new System.Windows.Forms.Label();
            this.pictureBoxHourglass = new System.Windows.Forms.PictureBox();
            this.oxLabelMessage = new System.Windows.Forms.Label();
            this.pictureBoxMessageIcon = new System.Windows.Forms.PictureBox();
            this.oxButtonCancel = new OxButton();
            this.oxButtonOK = new OxButton();
            this.oxButtonCaption = new OxButton();
            this.panelOuterContainer.SuspendLayout();
            this.panelTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOuterContainer
            // 
            this.panelOuterContainer.BackColor = System.Drawing.Color.White;
            this.panelOuterContainer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(60)))), ((int)(((byte)(90)))));
            this.panelOuterContainer.BorderSize = 0;
            this.panelOuterContainer.Controls.Add(this.panelTimeout);
            this.panelOuterContainer.Controls.Add(this.oxLabelMessage);
            this.panelOuterContainer.Controls.Add(this.pictureBoxMessageIcon);
            this.panelOuterContainer.Controls.Add(this.oxButtonCancel);
            this.panelOuterContainer.Controls.Add(this.oxButtonOK);
            this.panelOuterContainer.Controls.Add(this.oxButtonCaption);
            this.panelOuterContainer.Location = new System.Drawing.Point(63, 113);
            this.panelOuterContainer.Name = "panelOuterContainer";
            this.panelOuterContainer.Opacity = 100;
            this.panelOuterContainer.Size = new System.Drawing.Size(505, 243);
            // 
            // panelTimeout
            // 
            this.panelTimeout.BackColor = System.Drawing.Color.White;
            this.panelTimeout.Controls.Add(this.labelCountdown);
            this.panelTimeout.Controls.Add(this.pictureBoxHourglass);
            this.panelTimeout.Location = new System.Drawing.Point(447, 3);
            this.panelTimeout.Name = "panelTimeout";
            this.panelTimeout.Size = new System.Drawing.Size(55, 34);
            this.panelTimeout.Visible = false;
            // 
            // labelCountdown
            // 
            this.labelCountdown.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCountdown.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelCountdown.Location = new System.Drawing.Point(30, 0);
            this.labelCountdown.Name = "labelCountdown";
            this.labelCountdown.Size = new System.Drawing.Size(25, 34);
            this.labelCountdown.Text = "5";
            this.labelCountdown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCountdown.Visible = false;
            // 
            // pictureBoxHourglass
            // 
            this.pictureBoxHourglass.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxHourglass.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHourglass.Image")));
            this.pictureBoxHourglass.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxHourglass.Name = "pictureBoxHourglass";
            this.pictureBoxHourglass.Size = new System.Drawing.Size(30, 34);
            this.pictureBoxHourglass.Visible = false;
            // 
            // oxLabelMessage
            // 
            this.oxLabelMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.oxLabelMessage.Location = new System.Drawing.Point(106, 73);
            this.oxLabelMessage.Name = "oxLabelMessage";
            this.oxLabelMessage.Size = new System.Drawing.Size(392, 113);
            this.oxLabelMessage.Text = "Geçmiş verileri silmek istediğinize emin misiniz?\r\n\r\nİşlem geri alınamaz, bu nedenle verileri{0}yedeklediğinizden emin olun!";
            // 
            // pictureBoxMessageIcon
            // 
            this.pictureBoxMessageIcon.Location = new System.Drawing.Point(24, 34);
            this.pictureBoxMessageIcon.Name = "pictureBoxMessageIcon";
            this.pictureBoxMessageIcon.Size = new System.Drawing.Size(64, 64);
            // 
            // oxButtonCancel
            // 
            this.oxButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oxButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(84)))), ((int)(((byte)(64)))));
            this.oxButtonCancel.Border = ((byte)(1));
            this.oxButtonCancel.BorderColor = System.Drawing.Color.Gray;
            this.oxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.oxButtonCancel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonCancel.ForeColor = System.Drawing.Color.White;
            this.oxButtonCancel.Image = null;
            this.oxButtonCancel.ImageAlign = ItemAlignment.None;
            this.oxButtonCancel.Location = new System.Drawing.Point(3, 194);
            this.oxButtonCancel.Name = "oxButtonCancel";
            this.oxButtonCancel.Size = new System.Drawing.Size(96, 46);
            this.oxButtonCancel.TabIndex = 28;
            this.oxButtonCancel.Text = "İPTAL";
            this.oxButtonCancel.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonCancel.Click += new System.EventHandler(this.oxButtonCancel_Click);
            // 
            // oxButtonOK
            // 
            this.oxButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.oxButtonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(187)))), ((int)(((byte)(88)))));
            this.oxButtonOK.Border = ((byte)(1));
            this.oxButtonOK.BorderColor = System.Drawing.Color.Gray;
            this.oxButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oxButtonOK.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.oxButtonOK.ForeColor = System.Drawing.Color.White;
            this.oxButtonOK.Image = null;
            this.oxButtonOK.ImageAlign = ItemAlignment.None;
            this.oxButtonOK.Location = new System.Drawing.Point(406, 194);
            this.oxButtonOK.Name = "oxButtonOK";
            this.oxButtonOK.Size = new System.Drawing.Size(96, 46);
            this.oxButtonOK.TabIndex = 27;
            this.oxButtonOK.Text = "TAMAM";
            this.oxButtonOK.TextAlign = ItemAlignment.MiddleCenter;
            this.oxButtonOK.Click += new System.EventHandler(this.oxButtonOK_Click);
            // oxButtonCaption
            this.oxButtonCaption.BackColor = Color.White;
            this.oxButtonCaption.Border = 0;
            this.oxButtonCaption.BorderColor = Color.White;
            this.oxButtonCaption.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonCaption.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.oxButtonCaption.ForeColor = System.Drawing.Color.Black;
            this.oxButtonCaption.Image = null;
            this.oxButtonCaption.ImageAlign = ItemAlignment.MiddleRight;
            this.oxButtonCaption.Location = new System.Drawing.Point(102, 20);
            this.oxButtonCaption.Name = "oxButtonCaption";
            this.oxButtonCaption.Size = new System.Drawing.Size(392, 49);
            this.oxButtonCaption.TabIndex = 18;
            this.oxButtonCaption.Text = "Uyarı";
            this.oxButtonCaption.TextAlign = ItemAlignment.MiddleLeft;
            // 
            // MessageViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(5, 60, 90);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.panelOuterContainer);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MessageViewer";
            this.Text = "MessageViewer";
            this.Load += new System.EventHandler(this.MessageViewer_Load);
            this.panelOuterContainer.ResumeLayout(false);
            this.panelTimeout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Describes one extra label that OnLoad adds to the outer panel; Location is in panel
        /// coordinates.
        /// </summary>
        public class DialogMessage
        {
            private Font _font;
            private string _text;
            private Point _location;
            private Size _size;
            private Color _fontForecolor;
            private Color _backcolor;
            private ContentAlignment _textAlign;

            /// <summary>
            /// The defaults give white Tahoma 16 text on a transparent background, aligned top
            /// left. Location and Size stay empty, so a message whose Size is never set becomes a
            /// zero-size label at the panel's top left corner.
            /// </summary>
            public DialogMessage()
            {
                Font = new Font("Tahoma", 16F);
                ForeColor = Color.White;
                BackColor = Color.Transparent;
                TextAlign = ContentAlignment.TopLeft;
            }

            public Font Font
            {
                get { return _font; }
                set { _font = value; }
            }

            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }

            public Point Location
            {
                get { return _location; }
                set { _location = value; }
            }

            public Size Size
            {
                get { return _size; }
                set { _size = value; }
            }

            public Color ForeColor
            {
                get { return _fontForecolor; }
                set { _fontForecolor = value; }
            }

            public Color BackColor
            {
                get { return _backcolor; }
                set { _backcolor = value; }
            }

            public ContentAlignment TextAlign
            {
                get { return _textAlign; }
                set { _textAlign = value; }
            }
        }

        /// <summary>
        /// Describes one extra picture. OnLoad stretches Image to Size, and an unset Size gives a
        /// zero-size picture box.
        /// </summary>
        public class DialogImage
        {
            private Image _image;
            private Point _location;
            private Size _size;

            public Image Image
            {
                get { return _image; }
                set { _image = value; }
            }

            public Point Location
            {
                get { return _location; }
                set { _location = value; }
            }

            public Size Size
            {
                get { return _size; }
                set { _size = value; }
            }
        }
    }
}
