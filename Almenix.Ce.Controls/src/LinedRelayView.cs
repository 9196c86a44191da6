/*
 * Shows eight relay buttons whose Tag values, 0 to 7, pick the bit each one reads from
 * RelayStatus. UpdateRelayStatus stores the bytes and sets every OxButton's state from its bit. A
 * click raises RelayStatusChanged with the button's index and the current value of that bit.
 */
using System;
using System.Windows.Forms;
using Almenix.Common.Logging;
using Almenix.Opr.Core;

namespace Almenix.Ce.Controls
{
    public partial class LinedRelayView : UserControl
    {
        /// <summary>
        /// Fires when a Relay button is pressed by hand.
        /// </summary>
        public event EventHandler<RelayStatusEventArgs> RelayStatusChanged;

        public LinedRelayView()
        {
            InitializeComponent();

            Localization.ApplyResources(this, Global.CurrentCulture);

            // Starts as an empty array, so the null check in oxButton_Clicked lets clicks through
            // before the first update.
            RelayStatus = new byte[0];
        }

        public byte[] RelayStatus { get; set; }

        public void UpdateRelayStatus(byte[] relays)
        {
            RelayStatus = relays;

            // A null array is still stored, but the buttons keep whatever states they showed
            // before.
            if(RelayStatus == null)
                return;

            Forms.IterateAllControls(this, control =>
                {
                    var oxButton = control as OxButton;
                    if (oxButton != null)
                    {
                        Int32 bit = Convert.ToInt32(oxButton.Tag);
                        oxButton.ChangeStatus(RelayStatus.IsBitSet(bit));
                    }
                });
        }
        
        private void oxButton_Clicked(object sender, EventArgs e)
        {
            if(RelayStatus == null)
                return;

            if (RelayStatusChanged != null)
            {
                var relayButton = (OxButton)sender;
                Int32 relayIndex = Convert.ToInt32(relayButton.Tag);
                // Reports the bit as it stands now; the buttons' shown states change only through
                // UpdateRelayStatus.
                RelayStatusChanged.Invoke(this, new RelayStatusEventArgs(relayIndex, RelayStatus.IsBitSet(relayIndex)));
            }
        }

    }
}
