using System;
using System.Drawing;
using System.Windows.Forms;
using Almenix.Ce.Controls.Properties;
using Almenix.Opr.Core;
using Almenix.Opr.Instrumentation;
using System.Linq;
using System.Globalization;
using Almenix.Common.Logging;
using Almenix.Opr.Resources;

namespace Almenix.Ce.Controls
{
    public partial class LinedInputSelector : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinedInputSelector"/> class.
        /// </summary>
        public LinedInputSelector()
        {
            InitializeComponent();
            this.ApplyResources(Global.CurrentCulture);

        }

        /// <summary>
        /// Generates the controls.
        /// </summary>
        /// <param name="slot">The slot.</param>
        /// <param name="selectedItemId">The selected item id.</param>
        /// <param name="showTitle">if set to <c>true</c> [show title].</param>
        private void GenerateControls(Slot slot, int selectedItemId, bool showTitle)
        {
            if (!showTitle)
            {
                labelHeader.Visible = false;
                this.Height = 105;
            }
            else
            {
                labelHeader.Visible = true;
                this.Height = 125;
            }
            // For any other slot type, the buttons keep their designer text and the header keeps
            // its designer text.
            if (slot.SlotType == SlotType.RelayOutputBoard)
            {
                // Relay boards use only the first row of eight buttons, and the separator is
                // hidden with the second row.
                panelContainer1.Visible = true;
                panelContainer2.Visible = false;
                panelSeperator.Visible = false;
                // This runs after the title branch, so a relay board is always 74 high, whatever
                // showTitle is.
                this.Height = 74;
                // Tags are zero-based ("0" to "15") and labels are one-based, so Tag "7" becomes
                // "RL-8".
                panelContainer1.Controls.OfType<OxButton>().ToList().ForEach(x => x.Text = "RL-" + (Convert.ToInt32(x.Tag) + 1).ToString(CultureInfo.InvariantCulture));
                labelHeader.Text = Store.LinedInputSelector_RelaySelection;

            }
            else if (slot.SlotType == SlotType.DigitalInputBoard)
            {
                panelContainer1.Visible = true;
                panelContainer2.Visible = true;
                panelContainer1.Controls.OfType<OxButton>().ToList().ForEach(x => x.Text = "DI-" + (Convert.ToInt32(x.Tag) + 1).ToString(CultureInfo.InvariantCulture));
                // The second row's Tags run from "8" to "15", so its labels are DI-9 to DI-16.
                panelContainer2.Controls.OfType<OxButton>().ToList().ForEach(x => x.Text = "DI-" + (Convert.ToInt32(x.Tag) + 1).ToString(CultureInfo.InvariantCulture));
                labelHeader.Text = Store.LinedInputSelector_DigitalInputSelection;
            }
            else if (slot.SlotType == SlotType.DigitalOutputBoard)
            {
                panelContainer1.Visible = true;
                panelContainer2.Visible = true;
                panelContainer1.Controls.OfType<OxButton>().ToList().ForEach(x => x.Text = "DO-" + (Convert.ToInt32(x.Tag) + 1).ToString(CultureInfo.InvariantCulture));
                panelContainer2.Controls.OfType<OxButton>().ToList().ForEach(x => x.Text = "DO-" + (Convert.ToInt32(x.Tag) + 1).ToString(CultureInfo.InvariantCulture));
                labelHeader.Text = Store.LinedInputSelector_DigitalOutputSelection;
            }

            SelectItem(selectedItemId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinedInputSelector"/> class.
        /// </summary>
        /// <param name="slot">The slot.</param>
        /// <param name="selectedItemId">The selected item id.</param>
        public LinedInputSelector(Slot slot, int selectedItemId, bool showTitle)
            : this()
        {
            this.Slot = slot;
            this.SelectedItemId = selectedItemId;
            GenerateControls(slot, selectedItemId, showTitle);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinedInputSelector"/> class.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="selectedItemId">The selected item id.</param>
        public LinedInputSelector(Channel channel, int selectedItemId, bool showTitle)
            : this()
        {
            this.Channel = channel;
            this.SelectedItemId = selectedItemId;
            GenerateControls(channel.Slot, selectedItemId, showTitle);

        }

        /// <summary>
        /// Gets or sets the selected item id.
        /// </summary>
        /// <value>
        /// The selected item id.
        /// </value>
        public int SelectedItemId { get; set; }

        /// <summary>
        /// Gets or sets the slot.
        /// </summary>
        /// <value>
        /// The slot.
        /// </value>
        public Slot Slot { get; set; }

        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        /// <value>
        /// The channel.
        /// </value>
        public Channel Channel { get; set; }

        /// <summary>
        /// Selects the item.
        /// </summary>
        /// <param name="itemId">The item id.</param>
        public void SelectItem(int itemId)
        {
            this.IterateAllControls(control =>
            {
                var button = control as OxButton;
                if (button != null)
                {
                    // Controls without a Tag are left untouched, including the spacer panels.
                    if (button.Tag != null)
                    {
                        // Tags are compared as strings. itemId is formatted invariantly so that it
                        // matches the designer Tags exactly.
                        if (button.Tag.ToString() == itemId.ToString(CultureInfo.InvariantCulture))
                        {
                            button.InvokeEx(x =>
                            {
                                var b = x as OxButton;
                                if (b != null)
                                {
                                    b.Image = Resources.SelectionBack_03_48x48;
                                    b.ForeColor = Color.Black;
                                }

                            });

                        }
                        else
                        {
                            // Every other tagged button is reset to the unselected look, so at
                            // most one button stays highlighted.
                            button.InvokeEx(x =>
                            {
                                var b = x as OxButton;
                                if (b != null)
                                {
                                    b.Image = Resources.SelectionBack_01_48x48;
                                    b.ForeColor = Color.White;
                                }

                            });

                        }
                    }
                }
            });

        }


        /// <summary>
        /// Changes the enable status.
        /// </summary>
        /// <param name="itemId">The item id.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public void ChangeEnableStatus(int itemId, bool enabled)
        {
            // Only the button whose Tag matches is changed. The enabled state of every other
            // button is left as it is.
            this.IterateAllControls(control =>
            {
                var button = control as OxButton;
                if (button != null)
                {
                    if (button.Tag != null)
                    {
                        // An itemId outside 0 to 15 matches no button and does nothing.
                        if (button.Tag.ToString() == itemId.ToString(CultureInfo.InvariantCulture))
                        {
                            button.Enabled = enabled;
                        }
                    }
                }
            });

        }

        /// <summary>
        /// Handles the Clicked event of the oxButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void oxButton_Clicked(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing. The highlight is not changed here; the
            // host must call SelectItem.
            if (ItemSelected != null)
            {
                OxButton btn = (OxButton)sender;
                // The reported id is the zero-based Tag, not the number on the label. The alarm
                // type is always AlarmType.None.
                ItemSelected(btn, new ItemSelectedEventArgs(this.Slot, this.Channel, AlarmType.None, Convert.ToInt32(btn.Tag)));
            }
        }

        /// <summary>
        /// An event that passes the item selected when clicked
        /// </summary>
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

    }
}
