/*
 * Client for the MES web service. It is built from the configuration key Mes:BaseUrl and sets up
 * both the inherited WebApiClient (base URL and response callback) and its own HttpClient.
 * GetOutBoxInfo sends a box serial as query parameter pSN through the inherited HttpGet.
 * HttpGetAsync builds the query itself and sends it through the private HttpClient. It records
 * timing, body and errors in an ApiResponseInfo instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection.Metadata;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;
using WmsMobileServe.Utils.HttpUtils;
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.ApiClient.Mes;

[Component]
public class MesApiClient : WebApiClient
{
    /// <summary>
    /// Owned by this instance with a 30-second timeout; used only by HttpGetAsync, not by the
    /// inherited HttpGet.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly string _baseUrl;

    /// <summary>
    /// Chains to the string constructor first, so _baseUrl and _httpClient exist before the base
    /// client is configured; if the key is missing, the null reaches TrimEnd and throws.
    /// </summary>
    public MesApiClient(IConfiguration configuration) : this(configuration["Mes:BaseUrl"]!)
    {
        SetBaseUrl(configuration["Mes:BaseUrl"]!);
        SetResponseAction(ApiClientResponseEvent.ApiResponse);
    }

    /// <summary>
    /// 获取出库箱号
    /// </summary>
    /// <param name="boxNo"></param>
    /// <returns></returns>
    public ApiResponseInfo GetOutBoxInfo(string boxNo)
    {
        var  dic = new Dictionary<string, object>();
        dic.Add("pSN", boxNo);
        return this.HttpGet(dic, "/Camstar/PackStock.asmx/getOutBoxInf", time: 10000);
    }



    /// <summary>
    /// 创建一个新的 WebApiClient 实例
    /// </summary>
    public MesApiClient(string baseUrl)
    {
        // Trailing slashes are removed so apiPath values starting with '/' join cleanly; for
        // example "srv/" becomes "srv", and "/api" then gives "srv/api".
        _baseUrl = baseUrl.TrimEnd('/');
        _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(30)
        };
    }

    /// <summary>
    /// 发送GET请求（异步）
    /// </summary>
    public async Task<ApiResponseInfo> HttpGetAsync(Dictionary<string, object> parameters,
        string apiPath)
    {
        var responseInfo = new ApiResponseInfo
        {
            RequestTime = DateTime.Now,
            RequestMethod = "GET"
        };

        try
        {
            // 构建查询字符串
            var queryString = new StringBuilder();
            foreach (var param in parameters)
            {
                if (queryString.Length > 0) queryString.Append('&');
                // Keys and values are URL-encoded and null values become empty, so {pSN: "A 1", x:
                // null} gives "pSN=A+1&x="; with no parameters the URL still ends in '?'.
                queryString.Append($"{WebUtility.UrlEncode(param.Key)}={WebUtility.UrlEncode(param.Value?.ToString() ?? "")}");
            }

            // 构建完整URL
            string requestUrl = $"{_baseUrl}{apiPath}?{queryString}";
            responseInfo.RequestUrl = requestUrl;
            responseInfo.RequestMsg = queryString.ToString();

            // 发送请求
            HttpResponseMessage response = await _httpClient.GetAsync(requestUrl);
            string responseContent = await response.Content.ReadAsStringAsync();

            // 填充响应信息
            responseInfo.ResponseTime = DateTime.Now;
            responseInfo.ResponseMsg = responseContent;
            // Non-2xx responses still return the body, but IsSend is false and Exception is set
            // below, so callers see both.
            responseInfo.IsSend = response.IsSuccessStatusCode;
            responseInfo.UseTime = (responseInfo.ResponseTime - responseInfo.RequestTime).Value.TotalMilliseconds;

            // 检查HTTP状态码
            if (!response.IsSuccessStatusCode)
            {
                responseInfo.Exception = new HttpRequestException($"HTTP请求失败，状态码: {response.StatusCode}");
            }

            return responseInfo;
        }
        catch (Exception ex)
        {
            // 记录异常
            responseInfo.ResponseTime = DateTime.Now;
            // Network failures and timeouts are returned rather than thrown; ResponseMsg stays
            // unset on this path.
            responseInfo.IsSend = false;
            responseInfo.Exception = ex;
            responseInfo.UseTime = (responseInfo.ResponseTime - responseInfo.RequestTime).Value.TotalMilliseconds;
            return responseInfo;
        }
    }
}
