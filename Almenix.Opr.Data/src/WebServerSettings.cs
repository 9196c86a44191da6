/*
 * Embedded web server settings: active flag, port and three update periods, copied and compared by
 * value.
 */
using System;
namespace Almenix.Opr.Data
{
    public class WebServerSettings : ICloneable
    {
        public bool IsActive { get; set; }
        public int Port { get; set; }
        public int PageReloadPeriod { get; set; }
        public int ScreenShotUpdatePeriod { get; set; }
        public int StatusUpdatePeriod { get; set; }

        public object Clone()
        {
            // All five properties are value types, so the memberwise copy is complete.
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (WebServerSettings)obj;
            // Every property takes part in the comparison.
            return settings.IsActive == IsActive &&
                   settings.Port == Port &&
                   settings.PageReloadPeriod == PageReloadPeriod &&
                   settings.ScreenShotUpdatePeriod == ScreenShotUpdatePeriod &&
                   settings.StatusUpdatePeriod == StatusUpdatePeriod;
        }
    }
}
