using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;

namespace Almenix.Opr.Core
{
    /// <summary>
    /// Styles starts null and must be assigned before Add or Remove is called, or both throw
    /// NullReferenceException.
    /// </summary>
    public class Skin
    {
        /// <summary>
        /// Name of the skin
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Concrete Styles
        /// </summary>
        public Dictionary<string, XStyle> Styles { get; set; }

        /// <summary>
        /// Add a style
        /// </summary>
        public void Add(string key, XStyle style)
        {
            // A duplicate key is ignored: the style already stored stays and no exception is
            // thrown.
            if (!this.Styles.ContainsKey(key))
            {
                this.Styles.Add(key, style);
            }
        }

        /// <summary>
        /// Remove a style
        /// </summary>
        public void Remove(string key)
        {
            // Removing a key that is not present does nothing.
            if (this.Styles.ContainsKey(key))
            {
                this.Styles.Remove(key);
            }
        }
    }

    /// <summary>
    /// Represent a custom style to use with a control
    /// </summary>
    public class XStyle
    {
        /// <summary>
        /// Unique key
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Background color of the element
        /// </summary>
        public Color? Background { get; set; }

        /// <summary>
        /// Foreground color (text color) of the element
        /// </summary>
        public Color? Foreground { get; set; }

        /// <summary>
        /// Font used by the element
        /// </summary>
        public Font Font { get; set; }
    }
}
