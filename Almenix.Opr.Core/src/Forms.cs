using System;
using System.Windows.Forms;

namespace Almenix.Opr.Core
{
    public static class Forms
    {
        /// <summary>
        /// Calls the action for every descendant of the parent (not the parent itself), recursively.
        /// </summary>
        public static void IterateAllControls(this Control parent, Action<Control> action)
        {
            foreach (Control control in parent.Controls)
            {
                action(control);
                control.IterateAllControls(action);
            }
        }

        /// <summary>
        /// Same as IterateAllControls.
        /// </summary>
        public static void IterateControls(this Control parent, Action<Control> action)
        {
            parent.IterateAllControls(action);
        }
    }
}
