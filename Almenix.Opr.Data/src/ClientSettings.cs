/*
 * Client-side application settings that group six sub-settings objects with UI state such as the
 * last active group, view and user. Load and Save both use DbSerializer on the client config file,
 * and Save stores under the key Orca. Load overwrites this instance's properties in place, so
 * existing references to the instance see the loaded values. Clone copies each sub-settings
 * object, so the copy can be edited without touching the original.
 */
using Almenix.Ce.Controls;
using Almenix.Common.Logging;
using System;

namespace Almenix.Opr.Data
{
    public class ClientSettings : ICloneable
    {
        public DigitalDisplaySettings DigitalDisplay1Settings { get; set; }
        public SmtpEmailSettings SmtpEmailSettings { get; set; }
        public ModbusSlaveSettings ModbusSlaveSettings { get; set; }
        public NetworkSettings NetworkSettings { get; set; }
        public WebServerSettings WebServerSettings { get; set; }
        public GeneralApplicationSettings GeneralSettings { get; set; }
        public bool ShowSplash { get; set; }
        public bool RunAtStartup { get; set; }
        public long LastActiveGroupId { get; set; }
        public long LastActiveViewIndex { get; set; }
        public long LastLoggedOnUserId { get; set; }

        /// <summary>
        /// Reads back what Save writes. A failure is logged and leaves the properties unchanged.
        /// </summary>
        public void Load()
        {
            try
            {
                var settings = new DbSerializer(Global.ClientConfigFile).DeserializeFromDb<ClientSettings>();
                // Copies every public property by reflection, so the sub-settings objects are
                // shared with the freshly deserialized instance rather than copied.
                foreach (var property in GetType().GetProperties())
                {
                    property.SetValue(this, property.GetValue(settings, null), null);
                }
            }
            catch (Exception ex)
            {
                Global.LogManager.Write(LogType.Error, "Error loading settings", ex);
            }
        }

        public bool Save()
        {
            try
            {
                var serializer = new DbSerializer(Global.ClientConfigFile);
                serializer.SerializeToDb("Orca", this);
                return true;
            }
            catch (Exception ex)
            {
                Global.LogManager.Write(LogType.Error, "Error saving settings", ex);
                return false;
            }
        }

        public object Clone()
        {
            // MemberwiseClone covers the flags and ids. Each sub-settings object is then cloned,
            // so all six must be non-null or a NullReferenceException is thrown.
            var clone = (ClientSettings)MemberwiseClone();
            clone.DigitalDisplay1Settings = (DigitalDisplaySettings)DigitalDisplay1Settings.Clone();
            clone.SmtpEmailSettings = (SmtpEmailSettings)SmtpEmailSettings.Clone();
            clone.ModbusSlaveSettings = (ModbusSlaveSettings)ModbusSlaveSettings.Clone();
            clone.NetworkSettings = (NetworkSettings)NetworkSettings.Clone();
            clone.WebServerSettings = (WebServerSettings)WebServerSettings.Clone();
            clone.GeneralSettings = (GeneralApplicationSettings)GeneralSettings.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (ClientSettings)obj;
            // Only the five sub-settings below are compared, each by its own Equals called on
            // obj's value, so obj's sub-settings must be non-null. GeneralSettings, the flags and
            // the ids take no part.
            return settings.DigitalDisplay1Settings.Equals(DigitalDisplay1Settings) &&
                   settings.SmtpEmailSettings.Equals(SmtpEmailSettings) &&
                   settings.ModbusSlaveSettings.Equals(ModbusSlaveSettings) &&
                   settings.NetworkSettings.Equals(NetworkSettings) &&
                   settings.WebServerSettings.Equals(WebServerSettings);
        }
    }
}
