/*
 * Extension methods for walking a control tree and for running an action on a control's UI thread.
 * Both tree walks recurse into each child before testing the child itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public static class GenericExtensions
    {
        public static IEnumerable<Control> GetChildControls<T>(this Control container)
        {
            var controls = new List<Control>();
            foreach (Control control in container.Controls)
            {
                // Descendants are added before their parent, so for a panel holding a text box the
                // list is the text box, then the panel.
                controls.AddRange(control.GetChildControls<T>());
                if (control is T)
                {
                    controls.Add(control);
                }
            }
            return controls;
        }

        /*Searches the entire (including nested) control' child collection for the*/
        /*control with the specified name.*/
        public static Control FindControl(this Control container, string name)
        {
            foreach (Control control in container.Controls)
            {
                // Because the subtree is searched first, a nested match under an earlier child
                // wins over a later sibling and over the child itself; null means no match
                // anywhere.
                var found = control.FindControl(name);
                if (found != null)
                {
                    return found;
                }
                if (control.Name.Equals(name))
                {
                    return control;
                }
            }
            return null;
        }

        public static void InvokeEx(this Control @this, Action<Control> action)
        {
            if (@this == null || action == null)
            {
                return;
            }

            if (@this.InvokeRequired)
            {
                try
                {
                    if (!@this.IsDisposed)
                    {
                        // Runs synchronously on the UI thread; a disposed control or any
                        // exception, including one thrown by the action, makes the method return
                        // silently.
                        @this.Invoke(action, @this);
                    }

                    return;
                }
                catch
                {
                    return;
                }
            }
            action(@this);
        }

        public static void BeginInvokeEx(this Control @this, Action<Control> action)
        {
            if (@this == null || action == null)
            {
                return;
            }

            if (@this.InvokeRequired)
            {
                try
                {
                    if (!@this.IsDisposed)
                    {
                        // Only the posting is guarded here; the action runs later on the UI
                        // thread, so its exceptions are not caught by this method.
                        @this.BeginInvoke(action, @this);
                    }
                }
                catch(Exception ee)
                {
                    Console.WriteLine(ee);
                }

                return;
            }
            action(@this);
        }
    }
}
