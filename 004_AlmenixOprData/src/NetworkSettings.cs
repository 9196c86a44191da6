using System;
using System.ComponentModel;
using Almenix.Opr.Core;

namespace Almenix.Opr.Data
{
    /// <summary>
    /// Network adapter addressing. The addresses are kept as text and are not parsed.
    /// </summary>
    public class NetworkSettings : ICloneable
    {
        /// <summary>
        /// DefaultValue assigns nothing. A new instance holds null in every string until loaded.
        /// </summary>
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
            // The four strings must be non-null on the instance whose Equals runs the comparison.
            return settings.DefaultAdapterName.Equals(DefaultAdapterName) &&
                   settings.IpAddress.Equals(IpAddress) &&
                   settings.SubnetMask.Equals(SubnetMask) &&
                   settings.Gateway.Equals(Gateway);
        }
    }
}
