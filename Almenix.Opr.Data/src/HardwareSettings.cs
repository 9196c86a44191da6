/*
 * Device identity data (name, application version, serial number and model version) that can be
 * saved to the vendor configuration file, copied and compared by value. Save writes through
 * DbSerializer and reports a failure as false instead of throwing.
 */
using Almenix.Common.Logging;
using Almenix.Opr.Core;
using System;

namespace Almenix.Opr.Data
{
    public class HardwareSettings : ICloneable
    {
        #region Properties

        public string DeviceName { get; set; }
        public string ApplicationVersion { get; set; }
        public string SerialNumber { get; set; }
        public int ModelVersion { get; set; }

        #endregion

        #region Constructor

        public HardwareSettings()
        {
            // A new instance starts at model version 1, and its three strings stay null until they
            // are set.
            ModelVersion = 1;
        }

        #endregion

        #region Public Methods

        public bool Save()
        {
            try
            {
                var serializer = new DbSerializer(Global.VendorConfigFile);
                // Stored under the key VendorSettings reads it from, in the vendor configuration file.
                serializer.SerializeToDb("Orca.HardwareSettings", this);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers learn of the failure only from
                // the false result.
                Global.LogManager.Write(LogType.Error, "Error saving settings", ex);
                return false;
            }
        }



        #endregion

        #region Cloning

        public object Clone()
        {
            var clone = (HardwareSettings)MemberwiseClone();
            clone.DeviceName = DeviceName.DeepClone();
            clone.ApplicationVersion = ApplicationVersion.DeepClone();
            clone.SerialNumber = SerialNumber.DeepClone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (HardwareSettings)obj;
            // All four properties take part. string.Equals is static, so null strings compare
            // without throwing and two nulls count as equal.
            return string.Equals(settings.DeviceName, DeviceName)
                && string.Equals(settings.ApplicationVersion, ApplicationVersion)
                && string.Equals(settings.SerialNumber, SerialNumber)
                && settings.ModelVersion == ModelVersion;
        }

        #endregion
    }
}
