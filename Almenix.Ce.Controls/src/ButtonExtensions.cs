/*
 * Sets an OxButton's image to the relay-on or relay-off picture, assigning it through InvokeEx.
 */
using Almenix.Ce.Controls.Properties;

namespace Almenix.Ce.Controls
{
    public static class ButtonExtensions
    {
        public static void ChangeStatus(this OxButton button, bool state)
        {
            button.InvokeEx(x => ((OxButton)x).Image = state ? Resources.RelayOn_03_48x48 : Resources.RelayOff_03_48x48);
        }
    }
}
