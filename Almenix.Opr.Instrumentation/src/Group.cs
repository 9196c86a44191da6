/*
 * Holds a stored channel group with its logging fields and its channels, and round-trips the
 * group's extended settings as XML through the same serializer as the channel settings.
 */
using System;
using System.Collections.Generic;
using Almenix.Opr.Instrumentation.Serializers;

namespace Almenix.Opr.Instrumentation
{
    public class Group
    {
        public long GroupId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public long LogPeriod { get; set; }
        public long LogType { get; set; }
        public long LogActive { get; set; }
        public long SamplingType { get; set; }
        public ExtendedGroupSettings ExtendedSettings { get; set; }
        /// <summary>
        /// Not set by the class; it stays null until a caller assigns a list.
        /// </summary>
        public List<Channel> ChannelList { get; set; }
    }

    public class ExtendedGroupSettings
    {
        public string Serialize()
        {
            return InstrumentationXmlSerializer.Serialize(this);
        }

        public static ExtendedGroupSettings Deserialize(string text)
        {
            return InstrumentationXmlSerializer.Deserialize<ExtendedGroupSettings>(text);
        }
    }
}
