using System;

namespace Almenix.Ce.Controls
{
    public class OxCustomMenuButtonEventArgs : EventArgs
    {
        public OxCustomMenuButtonEventArgs(int buttonIndex)
        {
            ButtonIndex = buttonIndex;
        }

        /// <summary>
        /// The Tag of the clicked menu button.
        /// </summary>
        public int ButtonIndex { get; private set; }
    }
}
