using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Csc.Infrastructure.Serialization
{
    /// <summary>
    /// Objects written as XML text and read back.
    /// </summary>
    public static class XmlHelper
    {
        public static string SerializeXml<T>(this T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads the XML; false (and default) when it is empty or cannot be read.
        /// </summary>
        public static bool TryDeserializeXml<T>(this string xml, out T value)
        {
            value = default(T);
            if (string.IsNullOrWhiteSpace(xml))
            {
                return false;
            }

            try
            {
                using (var reader = new StringReader(xml))
                {
                    value = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                    return true;
                }
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
