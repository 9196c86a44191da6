using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Almenix.Opr.Core
{
    public static class SerializationExtensions
    {
        /// <summary>
        /// XML text of the value, written by XmlSerializer for the value's runtime type.
        /// </summary>
        public static string ToXmlString(this object value)
        {
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static object ToObject(this string xml, Type type)
        {
            using (var reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static string ToBase64String(this Image image, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, format);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// The stream stays open for the lifetime of the image, as Image.FromStream requires.
        /// </summary>
        public static Image Base64ToImage(this string base64)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }

        public static string DeepClone(this string s)
        {
            return s == null ? null : new string(s.ToCharArray());
        }

        public static List<T> Clone<T>(this List<T> list)
        {
            return new List<T>(list);
        }

        /// <summary>
        /// Bit i is bit (i % 8) of byte (i / 8), least significant first; a bit beyond the array is
        /// not set.
        /// </summary>
        public static bool IsBitSet(this byte[] bytes, int bitIndex)
        {
            return bytes != null && bitIndex >= 0 && bitIndex / 8 < bytes.Length && ((bytes[bitIndex / 8] >> (bitIndex % 8)) & 1) == 1;
        }
    }
}
