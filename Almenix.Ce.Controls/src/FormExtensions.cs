/*
 * Gives an OxForm a black background, logging instead of throwing if setting the colour fails.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace Almenix.Ce.Controls
{
    public static class FormExtensions
    {
        public static void MakeModal(this OxForm form)
        {
            try
            {
                form.BackColor = Color.Black;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Form CreateBackgroundImage error: " + ex.Message);
            }
        }
    }
}
