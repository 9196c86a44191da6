/*
 * Vendor-level settings that pair hardware identity with slot configuration, copied and compared
 * as a whole.
 */
using System;
namespace Almenix.Opr.Data
{
    public class VendorSettings : ICloneable
    {
        public HardwareSettings HardwareSettings { get; set; }
        public SlotSettings SlotSettings { get; set; }

        public object Clone()
        {
            var clone = (VendorSettings)MemberwiseClone();
            // Both parts are cloned through their own Clone methods, so both must be non-null.
            clone.HardwareSettings = (HardwareSettings)HardwareSettings.Clone();
            clone.SlotSettings = (SlotSettings)SlotSettings.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (VendorSettings)obj;
            // Both parts must be equal. obj's parts must be non-null, because Equals is called on
            // them.
            return settings.HardwareSettings.Equals(HardwareSettings) && settings.SlotSettings.Equals(SlotSettings);
        }
    }
}
