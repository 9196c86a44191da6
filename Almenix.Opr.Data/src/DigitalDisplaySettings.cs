/*
 * Digital display settings that add a text alignment to the base border settings.
 */
using Almenix.Ce.Controls;
namespace Almenix.Opr.Data
{
    public class DigitalDisplaySettings : ChannelDisplaySettings
    {
        public ItemAlignment TextAlignment { get; set; }

        /// <summary>
        /// Hides the base Clone; both methods return a DigitalDisplaySettings copy because
        /// MemberwiseClone keeps the runtime type.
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
            var settings = (DigitalDisplaySettings)obj;
            // The border settings are compared by the base.
            return base.Equals(obj) && settings.TextAlignment == TextAlignment;
        }
    }
}
