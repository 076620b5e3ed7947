/*
 * Deserialises an XML string into T with XmlSerializer and returns null on any failure, including
 * malformed XML or a root element that does not match T.
 */
using System.Xml.Serialization;

namespace WmsMobileServe.Utils;
public class XmlUtils {

    /// <summary>  
    /// 将Xml字符串反序列化为对象
    /// </summary>  
    public static T? Deserialize<T>(string xmlString) where T : class {
        try {

            using StringReader sr = new StringReader(xmlString);
            XmlSerializer xmldes = new XmlSerializer(typeof(T));
            return xmldes.Deserialize(sr) as T;
        }
        catch { }
        return null;
    }
}
