/*
 * Binds the text of the SOAP reply's string element to Data, which callers then parse as JSON.
 */
using System.Xml.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto
{
    [XmlRoot("string", Namespace = "http://tempuri.org/")]
    public class GetOutBoxInfoResp
    {
        [XmlText]
        public string Data { get; set; } = null!;
    }
}
