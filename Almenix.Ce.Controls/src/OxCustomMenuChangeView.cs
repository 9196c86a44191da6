/*
 * Shows a vertical menu of buttons whose Tag strings hold numeric identifiers. Construction
 * applies the current culture's resources, and the overload that takes an active tag also
 * highlights the matching button. Every button's click runs one shared handler, which records the
 * tag number and raises ButtonClicked with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Almenix.Opr.Core;
using Almenix.Common.Logging;

namespace Almenix.Ce.Controls
{
    public partial class OxCustomMenuChangeView : UserControl
    {
        public OxCustomMenuChangeView()
        {
            InitializeComponent();
            this.ApplyResources(Global.CurrentCulture);
        }

        public OxCustomMenuChangeView(int activeTag) : this()
        {
            // The try sits inside the callback, so a Tag that fails to convert only skips that
            // control. The loop then goes on to color the rest.
            this.IterateControls(control => 
            {
                try
                {
                    if (control is OxButton && control.Tag != null && Convert.ToInt32(control.Tag) == activeTag)
                    {
                        control.BackColor = Color.LightSkyBlue;
                        control.ForeColor = Color.White;
                    }
                    else
                    {
                        control.BackColor = Color.WhiteSmoke;
                        control.ForeColor = Color.Black;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error: " + ex.Message);
                }
            });
        }

        public event EventHandler<OxCustomMenuButtonEventArgs> ButtonClicked;

        public int ClickedButtonIndex { get; set; }

        private void oxButton1_Click(object sender, EventArgs e)
        {
            // The index is stored before the event is raised, so handlers that read
            // ClickedButtonIndex see the new value.
            ClickedButtonIndex = Convert.ToInt32(((OxButton)sender).Tag);

            if (this.ButtonClicked != null)
            {
                this.ButtonClicked(this, new OxCustomMenuButtonEventArgs(Convert.ToInt32(((OxButton)sender).Tag)));
            }
        }
    }
}
