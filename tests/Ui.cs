using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Almenix.Ce.Controls;
using Xunit;

// Windows Forms keeps one UI connection per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Orca.Tests
{
    /// <summary>
    /// Drives controls as a user or a program would: raises their events, reads their parts and
    /// paints them into a bitmap cleared with their BackColor.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }

            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethods(Members).First(x => x.Name == method && x.GetParameters().Length == arguments.Length).Invoke(owner, arguments);
        }

        /// <summary>
        /// Raises the control's Click (or another Control event, by its key name) as the control
        /// itself does.
        /// </summary>
        public static void Raise(Control control, string eventKey = "ClickEvent")
        {
            Handlers(control, eventKey)?.DynamicInvoke(control, EventArgs.Empty);
        }

        /// <summary>
        /// The handlers subscribed to one of the control's events, by its key name, or null.
        /// </summary>
        public static Delegate Handlers(Control control, string eventKey)
        {
            object key = typeof(Control).GetField(eventKey, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", Members).GetValue(control);
            return events[key];
        }

        public static OxButton ButtonWithTag(Control parent, string tag)
        {
            return GenericExtensions.GetChildControls<OxButton>(parent).OfType<OxButton>().First(x => x.Tag != null && x.Tag.ToString() == tag);
        }

        /// <summary>
        /// Clicks the parent's buttons with these tags, one after another, as a user types keys.
        /// </summary>
        public static void Press(Control parent, params string[] tags)
        {
            foreach (string tag in tags)
                Raise(ButtonWithTag(parent, tag));
        }

        public static Bitmap Paint(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(control.BackColor);
                Call(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            }

            return bitmap;
        }

        public static int CountPixels(Bitmap bitmap, Rectangle area, Func<Color, bool> match)
        {
            int count = 0;
            area.Intersect(new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (match(bitmap.GetPixel(x, y)))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        public static bool IsColor(Color pixel, Color color)
        {
            return pixel.R == color.R && pixel.G == color.G && pixel.B == color.B;
        }
    }
}
