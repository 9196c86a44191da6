/*
 * Event data for a relay: its position, taken from the constructor's index argument, and its
 * on/off status.
 */
namespace Almenix.Ce.Controls
{
    using System;

    public class RelayStatusEventArgs : EventArgs
    {
        public int Position { get; set; }

        public bool Status { get; set; }

        public RelayStatusEventArgs(int index, bool status)
        {
            Position = index;
            Status = status;
        }
    }
}
