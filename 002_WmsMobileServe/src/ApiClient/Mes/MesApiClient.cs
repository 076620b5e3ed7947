/*
 * Calls the MES SOAP service to look up an outer box by its number. GetOutBoxInfo escapes the box
 * number with SecurityElement.Escape, so characters such as < or & become entities instead of
 * breaking the XML. It then wraps the number in a SOAP 1.1 envelope and posts it through the
 * inherited WebApiClient along with the SOAPAction string. The ApiResponseInfo comes back
 * unparsed, and StockInController.GetGoodsDetail checks and decodes it.
 */
using System.Security;
using System.Web;
using WmsMobileServe.Annotation;
using WmsMobileServe.Utils.HttpUtils;
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.ApiClient.Mes
{
    [Component]
    public class MesApiClient : WebApiClient
    {
        public MesApiClient() : base("MES-SERVE")
        {
        }



        public ApiResponseInfo GetOutBoxInfo(string boxNo)
        {
            string serviceUrl = $"wsdl/InterfaceSrv.asmx";
            // Names the same operation as the body element, WMSGetOutBoxInfo, in the tempuri.org
            // namespace.
            string soapAction = "http://tempuri.org/WMSGetOutBoxInfo";

            // SOAP请求内容
            string soapContent = $"<wms:WMSGetOutBoxInfo xmlns:wms=\"http://tempuri.org/\"><wms:boxNo>{SecurityElement.Escape(boxNo)}</wms:boxNo></wms:WMSGetOutBoxInfo>";

            // 构造SOAP请求
            string soapRequest = $@"
            <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:wms=""http://tempuri.org/"">
                <soapenv:Header/>
                <soapenv:Body>
                    {soapContent}
                </soapenv:Body>
            </soapenv:Envelope>";

            return PostAsync(serviceUrl, soapRequest, soapAction);
        }
    }
}
