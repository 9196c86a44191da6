using Almenix.Opr.Core;

namespace Almenix.Opr.Instrumentation.Serializers
{
    /// <summary>
    /// The XML text behind ChannelSettings and ExtendedGroupSettings.
    /// </summary>
    public static class InstrumentationXmlSerializer
    {
        public static string Serialize(object value)
        {
            return value.ToXmlString();
        }

        /// <summary>
        /// Empty or missing text gives a default instance.
        /// </summary>
        public static T Deserialize<T>(string text) where T : new()
        {
            return string.IsNullOrWhiteSpace(text) ? new T() : (T)text.ToObject(typeof(T));
        }
    }
}
