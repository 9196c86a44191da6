/*
 * Network adapter settings (adapter name, IP address, subnet mask, gateway and DHCP flag), held as
 * strings and a flag, with copying and value comparison.
 */
using System;
using System.ComponentModel;
using Almenix.Opr.Core;

namespace Almenix.Opr.Data
{
    public class NetworkSettings : ICloneable
    {
        public NetworkSettings()
        {
            // These values match the DefaultValue attributes below. A new instance holds null in
            // IpAddress until loaded.
            DefaultAdapterName = "AX88772B1";
            SubnetMask = "255.255.0.0";
            Gateway = "0.0.0.0";
        }

        [DefaultValue("AX88772B1")]
        public string DefaultAdapterName { get; set; }
        public string IpAddress { get; set; }
        [DefaultValue("255.255.0.0")]
        public string SubnetMask { get; set; }
        [DefaultValue("0.0.0.0")]
        public string Gateway { get; set; }
        [DefaultValue(false)]
        public bool EnableDhcp { get; set; }

        public object Clone()
        {
            var clone = (NetworkSettings)MemberwiseClone();
            clone.DefaultAdapterName = DefaultAdapterName.DeepClone();
            // IpAddress is null on a new instance, so this call receives null until the address is
            // loaded or set.
            clone.IpAddress = IpAddress.DeepClone();
            clone.SubnetMask = SubnetMask.DeepClone();
            clone.Gateway = Gateway.DeepClone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (NetworkSettings)obj;
            // Only the four strings are compared. EnableDhcp takes no part, so two instances that
            // differ only in that flag are equal. string.Equals treats two nulls as equal.
            return string.Equals(settings.DefaultAdapterName, DefaultAdapterName) &&
                   string.Equals(settings.IpAddress, IpAddress) &&
                   string.Equals(settings.SubnetMask, SubnetMask) &&
                   string.Equals(settings.Gateway, Gateway);
        }
    }
}
