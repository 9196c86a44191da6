/*
 * Border color and size shared by channel display settings, with a memberwise copy and a
 * field-by-field comparison.
 */
using System;
using System.Drawing;

namespace Almenix.Opr.Data
{
    public class ChannelDisplaySettings : ICloneable
    {
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            // The exact type check keeps a base instance from equalling a derived one that has the
            // same border.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (ChannelDisplaySettings)obj;
            return settings.BorderColor == BorderColor && settings.BorderSize == BorderSize;
        }
    }
}
