/*
 * Bar-graph display settings that add empty- and filled-bar colors to the base border settings,
 * copied and compared by value.
 */
using System.Drawing;

namespace Almenix.Opr.Data
{
    public class BarGraphSettings : ChannelDisplaySettings
    {
        public Color EmptyBarColor { get; set; }
        public Color FilledBarColor { get; set; }

        /// <summary>
        /// Hides the base Clone; either method returns a full BarGraphSettings copy, since
        /// MemberwiseClone keeps the runtime type and Color is a struct.
        /// </summary>
        public new object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (BarGraphSettings)obj;
            // The border settings are compared by the base.
            return base.Equals(obj) &&
                   settings.EmptyBarColor == EmptyBarColor &&
                   settings.FilledBarColor == FilledBarColor;
        }
    }
}
