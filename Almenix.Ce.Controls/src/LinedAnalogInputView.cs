/*
 * A WinForms control that shows four analog channel readings as a row of label buttons above a row
 * of value buttons, with a sensor-type list, a filter time constant box and a save button below
 * them. The slot constructor numbers the four channels from the socket index and address offset.
 * It writes those numbers into the labels and value-button tags, and keys the value buttons by
 * them in a dictionary. Callers push readings with UpdateControlStatus and read them back through
 * the byte indexer, and both go through that dictionary. Saving checks the selection and the
 * filter time constant, then raises SensorTypeChanged with the list position, the constant and the
 * slot id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Almenix.Common.Logging;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using Almenix.Opr.Resources;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// Displays four LCAN analog inputs (4-20mA, 0-10V, etc) in a single line
    /// </summary>
    public class LinedAnalogInputView : UserControl
    {
        #region Events

        /// <summary>
        /// Raised when Save button is clicked
        /// </summary>
        public event EventHandler<SensorTypeChangedEventArgs> SensorTypeChanged;

        #endregion

        #region Private Fields

        /// <summary>
        /// Maps each channel number to its value button. It is filled only by the slot constructor,
        /// so a view built with the parameterless constructor has no entries.
        /// </summary>
        private readonly Dictionary<byte, OxButton> _buttons = new Dictionary<byte, OxButton>();
        private readonly CommonControlManager _commonControlManager = new CommonControlManager();

        private OxButton oxButtonChannel1Value;
        private Panel panel1;
        private Panel panel2;
        private OxButton oxButtonChannel4Value;
        private OxButton oxButtonChannel3Value;
        private OxButton oxButtonChannel2Value;
        private OxButton oxButtonChannel4Label;
        private OxButton oxButtonChannel3Label;
        private OxButton oxButtonChannel2Label;
        private OxButton oxButtonChannel1Label;
        private Panel panel3;
        private Button buttonSave;
        private ComboBox comboBoxSensorType;
        private TextBox textBoxFilterTimeConstant;
        private Label label1;

        private long _slotId;

        #endregion

        public LinedAnalogInputView()
        {
            // The child controls must exist before localization and input binding, because both
            // are given those controls.
            InitializeComponent();
            Localization.ApplyResources(this, Global.CurrentCulture);
            _commonControlManager.BindInputControlEvents(this, oxButtonChannel1Label);
        }

        public LinedAnalogInputView(long slotId, int socketIndex, int addressOffset)
            : this()
        {
            SlotId = slotId;

            // Channels are numbered four per socket and then shifted by the offset. For example,
            // socket 2 with offset 1 gives 9, 10, 11 and 12, shown as C9 to C12. The byte cast
            // keeps only the low 8 bits, so a sum of 256 becomes 0.
            var channel1Id = (byte)((socketIndex * 4) + (addressOffset));
            var channel2Id = (byte)((socketIndex * 4) + 1 + (addressOffset));
            var channel3Id = (byte)((socketIndex * 4) + 2 + (addressOffset));
            var channel4Id = (byte)((socketIndex * 4) + 3 + (addressOffset));

            oxButtonChannel1Label.Text = "C" + channel1Id;
            oxButtonChannel2Label.Text = "C" + channel2Id;
            oxButtonChannel3Label.Text = "C" + channel3Id;
            oxButtonChannel4Label.Text = "C" + channel4Id;

            oxButtonChannel1Value.Tag = channel1Id;
            oxButtonChannel2Value.Tag = channel2Id;
            oxButtonChannel3Value.Tag = channel3Id;
            oxButtonChannel4Value.Tag = channel4Id;

            // Dictionary.Add throws if two channel numbers end up equal.
            _buttons.Add(channel1Id, oxButtonChannel1Value);
            _buttons.Add(channel2Id, oxButtonChannel2Value);
            _buttons.Add(channel3Id, oxButtonChannel3Value);
            _buttons.Add(channel4Id, oxButtonChannel4Value);
        }

        public long SlotId
        {
            get => _slotId;
            set => _slotId = value;
        }

        /// <summary>
        /// Returns the text on the value button for that channel. An address that is not in the
        /// dictionary throws KeyNotFoundException.
        /// </summary>
        public string this[byte address] => _buttons[address].Text;

        public void UpdateControlStatus(byte address, string value, short sensorType, short ftc)
        {
            // The button is left untouched when its text already matches the new value.
            if (this[address] == value) return;
            _buttons[address].Text = value;
        }

        private void comboBoxSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing and no validation is done.
            if (SensorTypeChanged != null)
            {
                // With no sensor type selected there is nothing to send.
                if (comboBoxSensorType.SelectedIndex < 0)
                {
                    CommonMessageViewer.Show(Store.Error, Store.General_NoItemSelected,
                        MessageViewButtons.OK, MessageViewIcon.Error);
                    return;
                }

                // An empty box skips TryParse because of the short-circuit, so 0.1 is sent. Typing
                // "2,5" becomes "2.5" and is accepted, while "12" fails the range check below.
                var ftc = 0.1m;
                // Parsing uses the invariant culture. A comma, as a comma-decimal culture types
                // it, is read as the decimal separator too.
                var isNumber = string.IsNullOrEmpty(textBoxFilterTimeConstant.Text)
                               || decimal.TryParse(textBoxFilterTimeConstant.Text.Replace(',', '.'), NumberStyles.Number,
                                   CultureInfo.InvariantCulture, out ftc);

                // A failed parse sets isNumber to false, so the value TryParse wrote is never
                // used. Only 0.1 to 10, both ends included, is accepted.
                if (!isNumber || (ftc < 0.1m) || (ftc > 10))
                {
                    CommonMessageViewer.Show(Store.Error, Store.LinedAnalogInputView_InvalidFtc,
                        MessageViewButtons.OK, MessageViewIcon.Error);
                    textBoxFilterTimeConstant.Text = string.Empty;
                    return;
                }

                // The box is cleared on success as well as on rejection.
                textBoxFilterTimeConstant.Text = string.Empty;
                // SelectedIndex is the position in the sensor list, not a code looked up
                // elsewhere.
                SensorTypeChanged(this, new SensorTypeChangedEventArgs((ushort)comboBoxSensorType.SelectedIndex, ftc, SlotId));
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The base call disposes the child controls that
            // were added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.oxButtonChannel4Label = new OxButton();
            this.oxButtonChannel3Label = new OxButton();
            this.oxButtonChannel2Label = new OxButton();
            this.oxButtonChannel1Label = new OxButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.oxButtonChannel4Value = new OxButton();
            this.oxButtonChannel3Value = new OxButton();
            this.oxButtonChannel2Value = new OxButton();
            this.oxButtonChannel1Value = new OxButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxFilterTimeConstant = new TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboBoxSensorType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.oxButtonChannel4Label);
            this.panel1.Controls.Add(this.oxButtonChannel3Label);
            this.panel1.Controls.Add(this.oxButtonChannel2Label);
            this.panel1.Controls.Add(this.oxButtonChannel1Label);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 25);

            //
            // oxButtonChannel4Label
            //
            this.oxButtonChannel4Label.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel4Label.Border = 2;
            this.oxButtonChannel4Label.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel4Label.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel4Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel4Label.Font = new System.Drawing.Font("Tahoma", 16F);
            this.oxButtonChannel4Label.Image = null;
            this.oxButtonChannel4Label.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel4Label.Location = new System.Drawing.Point(465, 0);
            this.oxButtonChannel4Label.Name = "oxButtonChannel4Label";
            this.oxButtonChannel4Label.Size = new System.Drawing.Size(155, 25);
            this.oxButtonChannel4Label.TabIndex = 7;
            this.oxButtonChannel4Label.Text = "C4";
            this.oxButtonChannel4Label.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel3Label
            //
            this.oxButtonChannel3Label.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel3Label.Border = 2;
            this.oxButtonChannel3Label.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel3Label.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel3Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel3Label.Font = new System.Drawing.Font("Tahoma", 16F);
            this.oxButtonChannel3Label.Image = null;
            this.oxButtonChannel3Label.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel3Label.Location = new System.Drawing.Point(310, 0);
            this.oxButtonChannel3Label.Name = "oxButtonChannel3Label";
            this.oxButtonChannel3Label.Size = new System.Drawing.Size(155, 25);
            this.oxButtonChannel3Label.TabIndex = 6;
            this.oxButtonChannel3Label.Text = "C3";
            this.oxButtonChannel3Label.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel2Label
            //
            this.oxButtonChannel2Label.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel2Label.Border = 2;
            this.oxButtonChannel2Label.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel2Label.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel2Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel2Label.Font = new System.Drawing.Font("Tahoma", 16F);
            this.oxButtonChannel2Label.Image = null;
            this.oxButtonChannel2Label.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel2Label.Location = new System.Drawing.Point(155, 0);
            this.oxButtonChannel2Label.Name = "oxButtonChannel2Label";
            this.oxButtonChannel2Label.Size = new System.Drawing.Size(155, 25);
            this.oxButtonChannel2Label.TabIndex = 5;
            this.oxButtonChannel2Label.Text = "C2";
            this.oxButtonChannel2Label.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel1Label
            //
            this.oxButtonChannel1Label.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel1Label.Border = 2;
            this.oxButtonChannel1Label.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel1Label.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel1Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel1Label.Font = new System.Drawing.Font("Tahoma", 16F);
            this.oxButtonChannel1Label.Image = null;
            this.oxButtonChannel1Label.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel1Label.Location = new System.Drawing.Point(0, 0);
            this.oxButtonChannel1Label.Name = "oxButtonChannel1Label";
            this.oxButtonChannel1Label.Size = new System.Drawing.Size(155, 25);
            this.oxButtonChannel1Label.TabIndex = 4;
            this.oxButtonChannel1Label.Text = "C1";
            this.oxButtonChannel1Label.TextAlign = ItemAlignment.MiddleCenter;

            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.oxButtonChannel4Value);
            this.panel2.Controls.Add(this.oxButtonChannel3Value);
            this.panel2.Controls.Add(this.oxButtonChannel2Value);
            this.panel2.Controls.Add(this.oxButtonChannel1Value);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 37);

            //
            // oxButtonChannel4Value
            //
            this.oxButtonChannel4Value.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel4Value.Border = 2;
            this.oxButtonChannel4Value.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel4Value.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel4Value.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel4Value.Font = new System.Drawing.Font("Tahoma", 20F);
            this.oxButtonChannel4Value.Image = null;
            this.oxButtonChannel4Value.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel4Value.Location = new System.Drawing.Point(465, 0);
            this.oxButtonChannel4Value.Name = "oxButtonChannel4Value";
            this.oxButtonChannel4Value.Size = new System.Drawing.Size(155, 37);
            this.oxButtonChannel4Value.TabIndex = 3;
            this.oxButtonChannel4Value.Text = "8888.88";
            this.oxButtonChannel4Value.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel3Value
            //
            this.oxButtonChannel3Value.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel3Value.Border = 2;
            this.oxButtonChannel3Value.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel3Value.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel3Value.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel3Value.Font = new System.Drawing.Font("Tahoma", 20F);
            this.oxButtonChannel3Value.Image = null;
            this.oxButtonChannel3Value.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel3Value.Location = new System.Drawing.Point(310, 0);
            this.oxButtonChannel3Value.Name = "oxButtonChannel3Value";
            this.oxButtonChannel3Value.Size = new System.Drawing.Size(155, 37);
            this.oxButtonChannel3Value.TabIndex = 2;
            this.oxButtonChannel3Value.Text = "8888.88";
            this.oxButtonChannel3Value.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel2Value
            //
            this.oxButtonChannel2Value.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel2Value.Border = 2;
            this.oxButtonChannel2Value.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel2Value.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel2Value.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel2Value.Font = new System.Drawing.Font("Tahoma", 20F);
            this.oxButtonChannel2Value.Image = null;
            this.oxButtonChannel2Value.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel2Value.Location = new System.Drawing.Point(155, 0);
            this.oxButtonChannel2Value.Name = "oxButtonChannel2Value";
            this.oxButtonChannel2Value.Size = new System.Drawing.Size(155, 37);
            this.oxButtonChannel2Value.TabIndex = 1;
            this.oxButtonChannel2Value.Text = "8888.88";
            this.oxButtonChannel2Value.TextAlign = ItemAlignment.MiddleCenter;

            //
            // oxButtonChannel1Value
            //
            this.oxButtonChannel1Value.BackColor = System.Drawing.Color.White;
            this.oxButtonChannel1Value.Border = 2;
            this.oxButtonChannel1Value.BorderColor = System.Drawing.Color.LightGray;
            this.oxButtonChannel1Value.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oxButtonChannel1Value.Dock = System.Windows.Forms.DockStyle.Left;
            this.oxButtonChannel1Value.Font = new System.Drawing.Font("Tahoma", 20F);
            this.oxButtonChannel1Value.Image = null;
            this.oxButtonChannel1Value.ImageAlign = ItemAlignment.MiddleLeft;
            this.oxButtonChannel1Value.Location = new System.Drawing.Point(0, 0);
            this.oxButtonChannel1Value.Name = "oxButtonChannel1Value";
            this.oxButtonChannel1Value.Size = new System.Drawing.Size(155, 37);
            this.oxButtonChannel1Value.TabIndex = 0;
            this.oxButtonChannel1Value.Text = "8888.88";
            this.oxButtonChannel1Value.TextAlign = ItemAlignment.MiddleCenter;

            //
            // panel3
            //
            this.panel3.Controls.Add(this.textBoxFilterTimeConstant);
            this.panel3.Controls.Add(this.buttonSave);
            this.panel3.Controls.Add(this.comboBoxSensorType);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 38);

            //
            // buttonSave
            //
            this.buttonSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSave.Location = new System.Drawing.Point(486, 0);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(134, 38);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Kaydet";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);

            //
            //comboBoxSensorType
            //
            this.comboBoxSensorType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxSensorType.Font = new System.Drawing.Font("Tahoma", 20F);
            this.comboBoxSensorType.Items.Add("B Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("E Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("J Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("K Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("L Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("N Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("R Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("S Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("T Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("U Tipi Termokupl");
            this.comboBoxSensorType.Items.Add("PT-100 Rezistans Termometre");
            this.comboBoxSensorType.Items.Add("0-50 mV");
            this.comboBoxSensorType.Items.Add("0-20 mA");
            this.comboBoxSensorType.Items.Add("4-20 mA");
            this.comboBoxSensorType.Items.Add("0-10 V");
            this.comboBoxSensorType.Items.Add("2-10 V");
            this.comboBoxSensorType.Location = new System.Drawing.Point(0, 0);
            this.comboBoxSensorType.Name = "comboBoxSensorType";
            this.comboBoxSensorType.Size = new System.Drawing.Size(304, 39);
            this.comboBoxSensorType.TabIndex = 0;
            this.comboBoxSensorType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSensorType_SelectedIndexChanged);

            //
            //label1
            //
            label1.Font = new System.Drawing.Font("Tahoma", 16F);
            label1.Location = new System.Drawing.Point(306, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(104 / 2, 30);
            label1.Text = "FTC";

            //
            //textBoxFilterTimeConstant
            //
            this.textBoxFilterTimeConstant.Font = new System.Drawing.Font("Tahoma", 18F);
            this.textBoxFilterTimeConstant.Location = new System.Drawing.Point(352, 1);
            this.textBoxFilterTimeConstant.Name = "textBoxFilterTimeConstant";
            this.textBoxFilterTimeConstant.Size = new System.Drawing.Size(96, 35);
            this.textBoxFilterTimeConstant.TabIndex = 37;
            this.textBoxFilterTimeConstant.Tag = "N";
            this.textBoxFilterTimeConstant.Text = "0";

            //
            // LinedAnalogInputView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "LinedAnalogInputView";
            this.Size = new System.Drawing.Size(620, 100);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
