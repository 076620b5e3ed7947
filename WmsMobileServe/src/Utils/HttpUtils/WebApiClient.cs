/*
 * Sends blocking HTTP POST and GET requests to a base URL plus a method path. Each outcome comes
 * back as an ApiResponseInfo that records the request text, the URL, the timings, and either the
 * response text or an exception. POST serialises the request with Newtonsoft.Json and deserialises
 * a successful body into TResponse. GET builds a URL-encoded query from a dictionary and keeps the
 * raw body. Every call creates its own HttpClient and, unless executeAction is false, passes the
 * result to the callback set by a constructor or SetResponseAction.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;
using WmsMobileServe.Utils.HttpUtils.Entity;

using Newtonsoft.Json;

namespace WmsMobileServe.Utils.HttpUtils;

public class WebApiClient {
    /// <summary>
    /// Leaves the base URL empty and sets no callback, so each method argument must then be a whole
    /// URL.
    /// </summary>
    public WebApiClient() {

    }

    /// <summary>
    /// Called with every result when executeAction is true; while it is null, results are only
    /// returned.
    /// </summary>
    private Action<ApiResponseInfo>? _apiAction = null;
    /// <summary>
    /// Joined to method by plain concatenation with no separator, so base "B/" and method "order"
    /// give "B/order".
    /// </summary>
    private string _baseUrl = string.Empty;

    public WebApiClient(Action<ApiResponseInfo> apiAction) {
        this._apiAction = apiAction;

    }
    public WebApiClient(string url, Action<ApiResponseInfo> action) {
        _baseUrl = url;
        this._apiAction = action;
    }

    public void SetResponseAction(Action<ApiResponseInfo> action) {
        _apiAction = action;
    }

    public void SetBaseUrl(string url) {
        _baseUrl = url;
    }

    /// <summary>
    /// 远程建议客户端 调用接口
    /// </summary>
    /// <param name="requestEntity">请求实体</param>
    /// <param name="method">接口名称</param>
    /// <param name="time">超时时间</param>
    /// <param name="executeAction">是否执行回调</param>
    /// <returns>返回执行结果</returns>
    public ApiResponseInfo<TResponse> HttpPost<TRequest, TResponse>(TRequest requestEntity, string method = "", int time = 10 * 1000, bool executeAction = true)
        where TRequest : class
        where TResponse : class, new() {
        ApiResponseInfo<TResponse> result = new ApiResponseInfo<TResponse>() { RequestMethod = "POST" };

        var requestUrl = _baseUrl + method;
        Stopwatch stopwatch = new Stopwatch();
        // Serialising happens before the try, so an exception here reaches the caller and skips
        // the callback. It also falls outside UseTime.
        var requestJson = JsonConvert.SerializeObject(requestEntity);
        stopwatch.Start();
        try {
            var content = new StringContent(requestJson, Encoding.UTF8, "application/json");
            using HttpClient client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // time is in milliseconds, so the default 10 * 1000 is 10 seconds.
            client.Timeout = new TimeSpan(0, 0, 0, 0, time);
            result.RequestTime = DateTime.Now;
            var task = client.PostAsync(requestUrl, content);
            // Wait blocks the calling thread. A failed or timed-out send is rethrown wrapped in an
            // AggregateException, and the catch stores that as Exception.
            task.Wait();
            using var response = task.Result;
            if (response.IsSuccessStatusCode) {
                var readAsStringAsyncTask = response.Content.ReadAsStringAsync();
                readAsStringAsyncTask.Wait();
                var responseJson = readAsStringAsyncTask.Result;
                // IsSend is set before deserialising. If the body is not valid JSON for TResponse,
                // control goes to the catch, which resets IsSend to false while ResponseMsg keeps
                // the body.
                result.IsSend = true;
                result.RequestMsg = requestJson;
                result.RequestUrl = requestUrl;
                result.ResponseMsg = responseJson;
                result.ResponseEntity = JsonConvert.DeserializeObject<TResponse>(responseJson);
            }
            else {
                var httpStatus = response.StatusCode;
                var readAsStringAsyncTask = response.Content.ReadAsStringAsync();
                readAsStringAsyncTask.Wait();
                var responseJson = readAsStringAsyncTask.Result;
                result.IsSend = false;
                result.RequestMsg = requestJson;
                result.RequestUrl = requestUrl;
                // A non-success status does not throw. Instead, the exception message is the
                // status name in brackets followed by the body, e.g. "[NotFound]...", and
                // ResponseMsg stays null.
                result.Exception = new Exception($"[{httpStatus}]{responseJson}");
            }

        }
        catch (Exception e) {
            result.IsSend = false;
            result.RequestMsg = requestJson;
            result.RequestUrl = requestUrl;
            result.Exception = e;
        }
        //日志信息
        result.ResponseTime = DateTime.Now;
        stopwatch.Stop();
        result.ResponseTime = DateTime.Now;
        // UseTime spans client setup, the send and the body read.
        result.UseTime = stopwatch.Elapsed.TotalMilliseconds;
        if (executeAction) {
            // The callback runs synchronously before the method returns, so an exception thrown in
            // it propagates to the caller.
            _apiAction?.Invoke(result);
        }
        return result;
    }
    /// <summary>
    /// Get远程接口调用
    /// </summary>
    /// <param name="request"></param>
    /// <param name="method"></param>
    /// <param name="time"></param>
    /// <param name="executeAction"></param>
    /// <returns></returns>
    public ApiResponseInfo HttpGet(Dictionary<string, object?>? request, string method = "", int time = 10 * 1000, bool executeAction = true) {
        ApiResponseInfo result = new ApiResponseInfo() { RequestMethod = "GET" };

        string param = "";
        if (request != null) {
            foreach (var item in request) {
                if (param.Length > 0) param += "&";
                // Values are URL-encoded; e.g. {a:1, b:"x&y"} gives "a=1&b=x%26y", and a null value
                // gives "a=".
                param += $"{item.Key}={Uri.EscapeDataString(item.Value?.ToString() ?? "")}";
            }
        }
        // Only a null or empty dictionary leaves the query empty, since every pair contributes at
        // least "="; in that case no "?" is appended.
        string requestUrl = _baseUrl + method + (string.IsNullOrEmpty(param) ? "" : "?" + param);
        Stopwatch stopwatch = new Stopwatch();

        stopwatch.Start();
        try {
            using HttpClient client = new HttpClient();
            client.Timeout = new TimeSpan(0, 0, 0, 0, time);
            result.RequestTime = DateTime.Now;
            var task = client.GetAsync(requestUrl);
            task.Wait();
            using var response = task.Result;
            if (response.IsSuccessStatusCode) {
                var readAsStringAsyncTask = response.Content.ReadAsStringAsync();
                readAsStringAsyncTask.Wait();
                var responseJson = readAsStringAsyncTask.Result;
                result.IsSend = true;
                // For GET, RequestMsg holds the query string rather than a JSON body.
                result.RequestMsg = param;
                result.RequestUrl = requestUrl;
                // The body is not deserialised; callers parse ResponseMsg themselves.
                result.ResponseMsg = responseJson;
            }
            else {
                var httpStatus = response.StatusCode;
                var readAsStringAsyncTask = response.Content.ReadAsStringAsync();
                readAsStringAsyncTask.Wait();
                var responseJson = readAsStringAsyncTask.Result;
                result.IsSend = false;
                result.RequestMsg = param;
                result.RequestUrl = requestUrl;
                result.Exception = new Exception($"[{httpStatus}]{responseJson}");
            }

        }
        catch (Exception e) {
            result.IsSend = false;
            result.RequestMsg = param;
            result.RequestUrl = requestUrl;
            result.Exception = e;
        }
        //日志信息
        result.ResponseTime = DateTime.Now;
        stopwatch.Stop();
        result.ResponseTime = DateTime.Now;
        result.UseTime = stopwatch.Elapsed.TotalMilliseconds;
        if (executeAction) {
            _apiAction?.Invoke(result);
        }
        return result;
    }
}
