/*
 * Wraps calls to a MES web API on top of WebApiClient. GetOutBoxInfo builds a query dictionary and
 * blocks on HttpGetAsync. HttpGetAsync sends a GET through the base class and turns both responses
 * and exceptions raised while sending or reading into an ApiResponseInfo, with a status, code,
 * body and message, instead of throwing. The full URL and the request JSON are recorded before
 * sending, so they are present even on failure.
 */
using System.Net;
using System.Text.Json;
using WmsMobileServe.Annotation;
using WmsMobileServe.Utils.HelpUtils;
using WmsMobileServe.Utils.HttpUtils;
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.ApiClient.Mes;

[Component]
public class MesApiClient : WebApiClient
{
     // MES提供的API
    private const string OutBoxInfoPath = "/mes_cdcgl/wms/get/packetOutbound";           // 获取出箱包料单信息

    public MesApiClient() : base() { }

    public MesApiClient(string baseUrl) : base(baseUrl) { }

    /// <summary>
    /// 获取出箱包料单
    /// </summary>
    /// <param name="boxNo">箱号</param>
    public ApiResponseInfo GetOutBoxInfo(string boxNo)
    {
        var dic = new Dictionary<string, object>
        {
            {"maktx", boxNo}
        };
        // Blocks the calling thread until the request finishes; the query sends the box number
        // under the key "maktx".
        return HttpGetAsync(dic, OutBoxInfoPath).Result;
    }

    /// <summary>
    /// 发送HttpGet请求
    /// </summary>
    /// <param name="parameters"></param>
    /// <param name="apiPath"></param>
    public async Task<ApiResponseInfo> HttpGetAsync(Dictionary<string, object> parameters, string apiPath)
    {
        // 发送请求s
        var apiResp = new ApiResponseInfo
        {
            Url = BaseUrl + apiPath,
            Request = JsonSerializer.Serialize(parameters),
        };
        try
        {
            var response = await SendRequestAsync(HttpMethod.Get, apiPath, parameters);
            var statusCode = (int) response.StatusCode;

            // 成功
            var respStr = await response.Content.ReadAsStringAsync();
            // Success needs both a status from 200 to 300 and a body whose code is "S". For
            // example, a 200 whose code is "E" skips this branch and, being below 300, lands in
            // the final fallback.
            if (statusCode is >= 200 and <= 300 && respStr.ParseToObject<MesDefaultApiResp<object>>().code == "S")
            {
                apiResp.ApiStatus = ApiEnums.ApiStatus.Success;
                apiResp.ResponseBody = respStr;
                apiResp.ResponseStatusCode = statusCode;
                return apiResp;
            }

            // 失败
            if (statusCode is >=  300 and <= 599)
            {
                apiResp.ApiStatus = ApiEnums.ApiStatus.Fail;
                apiResp.ResponseStatusCode = statusCode;
                apiResp.ResponseBody = respStr.HasValue() ? respStr : response.ReasonPhrase;
                apiResp.ErrorMessage = response.ReasonPhrase;
                return apiResp;
            }
            
            // Reached for 2xx responses without code "S" and for statuses below 200 or above 599.
            apiResp.ApiStatus = ApiEnums.ApiStatus.Fail;
            apiResp.ResponseStatusCode = statusCode;
            apiResp.ResponseBody = respStr;
            apiResp.ErrorMessage = response.ReasonPhrase;
            return apiResp;
        }
        catch (HttpRequestException ex)
        {
            Console.WriteLine($"网络请求失败: {ex.StatusCode} - {ex.Message}");
            apiResp.ApiStatus = ApiEnums.ApiStatus.Fail;
            apiResp.ResponseStatusCode = (int)HttpStatusCode.InternalServerError;
            apiResp.ResponseBody = ex.Message;
            apiResp.ErrorMessage = $"网络请求失败: {ex.Message}";
            return apiResp;
        }
        catch (OperationCanceledException)
        {
            // Timeouts surface as OperationCanceledException and are reported as 504; this catch
            // must stay before the general Exception catch, which would otherwise take them.
            Console.WriteLine("请求超时");
            apiResp.ApiStatus = ApiEnums.ApiStatus.Fail;
            apiResp.ResponseStatusCode = (int)HttpStatusCode.GatewayTimeout;
            apiResp.ResponseBody = "请求超时";
            apiResp.ErrorMessage = "请求超时";
            return apiResp;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"发生意外错误: {ex.Message}");
            apiResp.ApiStatus = ApiEnums.ApiStatus.Fail;
            apiResp.ResponseStatusCode = (int)HttpStatusCode.InternalServerError;
            apiResp.ResponseBody = ex.Message;
            apiResp.ErrorMessage = $"发生意外错误: {ex.Message}";
            return apiResp;
        }
    }
}
