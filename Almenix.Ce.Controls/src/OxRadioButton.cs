using System;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// A radio button: a click checks it, and checking it unchecks the other OxRadioButtons in the
    /// same parent.
    /// </summary>
    public class OxRadioButton : OxCheckControl
    {
        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckStateChanged()
        {
            if (Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    OxRadioButton radioButton = sibling as OxRadioButton;
                    if (radioButton != null && radioButton != this)
                    {
                        radioButton.Checked = false;
                    }
                }
            }

            base.OnCheckStateChanged();
        }
    }
}
