/*
 * Deserializes an XML reply whose root element is named string into one text property.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto
{
    /// <summary>
    /// 获取出入库单明细
    /// </summary>
    [XmlRoot("string", Namespace = "http://tempuri.org/")]
    public class GetOutBoxInfoResp
    {
        /// <summary>
        /// The root element's whole text content lands here unparsed, as a single string.
        /// </summary>
        [XmlText]
        public string Data { get; set; }
    }

}
