/*
 * Reads an XML root element named string in the declared namespace, keeping its text content as
 * Data.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto;

[XmlRoot("string", Namespace = "http://tempuri.org/")]
public class GetOutBoxInfoResp
{
    [XmlText]
    public string Data { get; set; }
}
