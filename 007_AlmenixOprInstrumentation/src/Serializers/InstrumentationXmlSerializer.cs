using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Almenix.Opr.Instrumentation.Serializers
{
    /// <summary>
    /// The XML text behind ChannelSettings and ExtendedGroupSettings.
    /// </summary>
    public static class InstrumentationXmlSerializer
    {
        public static string Serialize(object value)
        {
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Empty or missing text gives a default instance.
        /// </summary>
        public static T Deserialize<T>(string text) where T : new()
        {
            if (string.IsNullOrWhiteSpace(text))
                return new T();

            using (var reader = new StringReader(text))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
