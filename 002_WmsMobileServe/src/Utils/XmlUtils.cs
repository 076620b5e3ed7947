/*
 * Parses an XML string into an object of type T with XmlSerializer; malformed XML or a root
 * element that does not match T throws InvalidOperationException.
 */
using System.Xml.Serialization;

namespace WmsMobileServe.Utils
{
    public class XmlUtils
    {
        public static T Deserialize<T>(string xmlString) where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xmlString))
            {
                return serializer.Deserialize(reader) as T;
            }
        }
    }
}
