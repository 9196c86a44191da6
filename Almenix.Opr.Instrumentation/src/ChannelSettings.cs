/*
 * Defines the per-type settings objects kept with a channel and their round trip through
 * InstrumentationXmlSerializer. Each concrete class has a static Deserialize for its own type,
 * while Serialize on the base hands the instance to the shared serializer. The analog input and
 * alarm output classes create their nested settings in the constructor and again after reading, so
 * code that uses them finds those objects present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Almenix.Opr.Instrumentation.Serializers;

namespace Almenix.Opr.Instrumentation
{
    /// <summary>
    /// A channel's type-specific settings, stored as the XML of the runtime type in
    /// [Channel].ChannelSettings. Empty text reads back as default settings.
    /// </summary>
    public abstract class ChannelSettings
    {
        public string Serialize()
        {
            return InstrumentationXmlSerializer.Serialize(this);
        }
    }

    /// <summary>
    /// Analog inputs carry totalizer settings, which are created here so a new instance is ready to
    /// serialize.
    /// </summary>
    public class ChannelSettingsForAnalogInput : ChannelSettings
    {
        public ChannelSettingsForAnalogInput()
        {
            TotalizerSettings = new TotalizerSettings();
        }

        public TotalizerSettings TotalizerSettings { get; set; }

        public static ChannelSettingsForAnalogInput Deserialize(string text)
        {
            var settings = InstrumentationXmlSerializer.Deserialize<ChannelSettingsForAnalogInput>(text);
            // If the object that was read has no TotalizerSettings, a default one is put in its
            // place, so callers need no null check.
            settings.TotalizerSettings = settings.TotalizerSettings ?? new TotalizerSettings();
            return settings;
        }
    }

    /// <summary>
    /// Bottom: the value above, the totalizer below; Top swaps them.
    /// </summary>
    public enum TotalizerPosition
    {
        Bottom = 0,
        Top = 1
    }

    public class TotalizerSettings
    {
        public string TotalizerUnit { get; set; }
        public TotalizerPosition Position { get; set; }
    }

    public class ChannelSettingsForDigitalInput : ChannelSettings
    {
        /// <summary>
        /// A plain round trip: unlike the analog and alarm classes, there is no nested object to
        /// restore.
        /// </summary>
        public static ChannelSettingsForDigitalInput Deserialize(string text)
        {
            return InstrumentationXmlSerializer.Deserialize<ChannelSettingsForDigitalInput>(text);
        }
    }

    public class ChannelSettingsForStepControl : ChannelSettings
    {
        public static ChannelSettingsForStepControl Deserialize(string text)
        {
            return InstrumentationXmlSerializer.Deserialize<ChannelSettingsForStepControl>(text);
        }
    }

    public class ChannelSettingsForModbusInput : ChannelSettings
    {
        public static ChannelSettingsForModbusInput Deserialize(string text)
        {
            return InstrumentationXmlSerializer.Deserialize<ChannelSettingsForModbusInput>(text);
        }
    }

    public class ChannelSettingsVirtualInput : ChannelSettings
    {
        public static ChannelSettingsVirtualInput Deserialize(string text)
        {
            return InstrumentationXmlSerializer.Deserialize<ChannelSettingsVirtualInput>(text);
        }
    }

    public class ChannelSettingsForAlarmOutput : ChannelSettings
    {
        public ChannelSettingsForAlarmOutput()
        {
            Alarms = new AlarmSettings();
        }

        public AlarmSettings Alarms { get; set; }

        public static ChannelSettingsForAlarmOutput Deserialize(string text)
        {
            var settings = InstrumentationXmlSerializer.Deserialize<ChannelSettingsForAlarmOutput>(text);
            // The same guard as for totalizer settings: Alarms is non-null on return.
            settings.Alarms = settings.Alarms ?? new AlarmSettings();
            return settings;
        }
    }

    public class AlarmSettings
    {
        public AlarmSettings()
        {
            // Starts with an empty list so new settings can take alarms at once.
            AlarmList = new List<Alarm>();
        }

        public AlarmTriggerType TriggerType { get; set; }
        public List<Alarm> AlarmList { get; set; }
    }

    public class Alarm
    {
        public ScheduledAlarmSettings ScheduledAlarmSettings { get; set; }

        /// <summary>
        /// Time left until the scheduled start, negative once it has passed; null without a
        /// schedule.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? RemainingTimeToNextRun
        {
            // Computed on each read from the local DateTime.Now: a Start of 10:00 read at 09:30
            // gives 30 minutes, and read at 10:15 gives minus 15 minutes; XmlIgnore keeps it out
            // of the stored XML.
            get { return ScheduledAlarmSettings == null ? (TimeSpan?)null : ScheduledAlarmSettings.Start - DateTime.Now; }
        }
    }

    public class ScheduledAlarmSettings
    {
        public DateTime Start { get; set; }
    }
}
