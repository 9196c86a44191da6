/*
 * Mirrors a relay bit array onto the sixteen buttons and reports button clicks as relay index plus
 * current bit. UpdateRelayStatus stores the array and refreshes the buttons; clicks read that same
 * stored array.
 */
using System;
using System.Windows.Forms;
using Almenix.Opr.Core;
using Almenix.Common.Logging;

namespace Almenix.Ce.Controls
{
	public partial class LinedInputOutputView : UserControl
	{

		public event EventHandler<RelayStatusEventArgs> RelayStatusChanged;

		public LinedInputOutputView()
		{
			InitializeComponent();
			Almenix.Opr.Core.Localization.ApplyResources(this, Global.CurrentCulture);
			// Starts with an empty array so RelayStatus is non-null before the first update.
			RelayStatus = new byte[] {};
		}

		private byte[] _RelayStatus;
		public byte[] RelayStatus
		{
			get { return _RelayStatus; }
			set { _RelayStatus = value; }
		}

		public void UpdateRelayStatus(byte[] relays)
		{
			RelayStatus = relays;
			if (RelayStatus == null)
				return;
			
			Almenix.Opr.Core.Forms.IterateAllControls(this, control =>
				{
					OxButton btn = control as OxButton;
					if (btn != null)
					{
						// Designer Tags run "0" to "15", so button D1 maps to relay 0.
						int relayZeroBased = Convert.ToInt32(btn.Tag);
						btn.ChangeStatus(relays.IsBitSet(relayZeroBased));
					}
				});
		}

		private void oxButton_Clicked(Object sender, EventArgs e)
		{
			if (RelayStatusChanged != null)
			{
				OxButton btn = (OxButton)sender;
				int relayZeroBased = Convert.ToInt32(btn.Tag);
				// Sends the stored bit as last set by UpdateRelayStatus, not a flipped value.
				RelayStatusChanged(this, new RelayStatusEventArgs(relayZeroBased, RelayStatus.IsBitSet(relayZeroBased)));
			}
		}
	}
}
