/*
 * Sends synchronous JSON POST and query-string GET requests and returns an ApiResponseInfo
 * describing each call. SetBaseUrl must be called first, since each request URL is BaseUrl
 * followed by the method text. An optional callback set by SetResponseAction receives the record
 * of every finished or failed call when executeAction is true. Both methods create a fresh
 * HttpClient per call and wait on the async calls with .Result. They catch all exceptions into the
 * returned record.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.Utils.HttpUtils
{
    public class WebApiClient
    {
        /// <summary>
        /// A null callback means no observer runs after a call.
        /// </summary>
        private Action<ApiResponseInfo> ResponseAction;

        private string BaseUrl;

        public void SetResponseAction(Action<ApiResponseInfo> action)
        {
            ResponseAction = action;
        }

        public void SetBaseUrl(string url)
        {
            this.BaseUrl = url;
        }

        public ApiResponseInfo<TResponse> HttpPost<TRequest, TResponse>(TRequest requestEntity, 
            string method = "", int time = 1000 * 10, bool executeAction = true) where TRequest : class where TResponse : class, new()
        {
            // This is plain concatenation: base "api/" plus method "order/list" gives
            // "api/order/list", so the separating slash must come from one of them.
            string url = BaseUrl + method;
            var apiResponseInfo = new ApiResponseInfo<TResponse>()
            {
                RequestTime = DateTime.Now,
                RequestUrl = url,
                RequestMethod = method
            };
            try
            {
                using HttpClient httpClient = new HttpClient
                {
                    BaseAddress = new Uri(BaseUrl),
                    Timeout = TimeSpan.FromMilliseconds(time)
                };
                var jsonOption = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
                    MaxDepth = 999
                };
                var requestJson = JsonSerializer.Serialize(requestEntity, jsonOption);
                apiResponseInfo.RequestMsg = requestJson;
                // IsSend becomes true once serialization succeeds, even if the POST itself then
                // fails.
                apiResponseInfo.IsSend = true;
                HttpContent httpContent = new StringContent(requestJson, System.Text.Encoding.UTF8, "application/json");
                // A non-success status code does not throw, so its body is still read and
                // deserialized. A timeout throws, and the catch records it.
                var response = httpClient.PostAsync(url, httpContent).Result;
                var result = response.Content.ReadAsStringAsync().Result;
                apiResponseInfo.ResponseMsg = result;
                if (typeof(TResponse) == typeof(string))
                {
                    apiResponseInfo.ResponseEntity = new TResponse() { };
                }
                else
                {
                    // Deserialization uses default options, which match property names
                    // case-sensitively unless JsonPropertyName says otherwise. An empty or invalid
                    // body throws into the catch, leaving ResponseMsg set and ResponseEntity null.
                    apiResponseInfo.ResponseEntity = JsonSerializer.Deserialize<TResponse>(result);
                }
                
                apiResponseInfo.ResponseTime = DateTime.Now;
                apiResponseInfo.UseTime = (apiResponseInfo.ResponseTime.Value - apiResponseInfo.RequestTime.Value).TotalMilliseconds;
                // If the callback itself throws here, the catch block records that exception and
                // calls the callback a second time.
                if (ResponseAction != null && executeAction)
                {
                    ResponseAction(apiResponseInfo);
                }
            }
            catch (Exception ex)
            {
                apiResponseInfo.Exception = ex;
                apiResponseInfo.ResponseTime = DateTime.Now;
                apiResponseInfo.UseTime = (apiResponseInfo.ResponseTime.Value - apiResponseInfo.RequestTime.Value).TotalMilliseconds;
                if (ResponseAction != null && executeAction)
                {
                    ResponseAction(apiResponseInfo);
                }
            }
            
            return apiResponseInfo;
        }

        /// <summary>
        /// Returns the raw body in ResponseMsg without deserializing it. Dictionary entries become
        /// query parameters in enumeration order.
        /// </summary>
        public ApiResponseInfo HttpGet(Dictionary<string, object> request, string method = "", int time = 1000 * 10, bool executeAction = true)
        {
            string url = BaseUrl + method;
            var apiResponseInfo = new ApiResponseInfo()
            {
                RequestTime = DateTime.Now,
                RequestUrl = url,
            };
            try
            {
                using HttpClient httpClient = new HttpClient
                {
                    Timeout = TimeSpan.FromMilliseconds(time)
                };

                // Values are URL-encoded, so spaces, & or = in a value reach the server as they are.
                // An empty dictionary sends the bare URL.
                foreach (var item in request)
                {
                    // For example, {"id": 5, "name": "a b"} becomes "?id=5&name=a%20b", and a null
                    // value becomes "id=".
                    if (string.IsNullOrWhiteSpace(apiResponseInfo.RequestMsg))
                        apiResponseInfo.RequestMsg = $"?{item.Key}={Uri.EscapeDataString(item.Value?.ToString() ?? "")}";
                    else
                        apiResponseInfo.RequestMsg = $"{apiResponseInfo.RequestMsg}&{item.Key}={Uri.EscapeDataString(item.Value?.ToString() ?? "")}";
                }

                apiResponseInfo.IsSend = true;

                url = url + apiResponseInfo.RequestMsg;

                // This client has no BaseAddress, so BaseUrl must make the URL absolute, otherwise
                // GetAsync throws and the catch records it.
                var response = httpClient.GetAsync(url).Result;
                var result = response.Content.ReadAsStringAsync().Result;
                apiResponseInfo.ResponseMsg = result;
                apiResponseInfo.ResponseTime = DateTime.Now;
                apiResponseInfo.UseTime = (apiResponseInfo.ResponseTime.Value - apiResponseInfo.RequestTime.Value).TotalMilliseconds;
                if (ResponseAction != null && executeAction)
                {
                    ResponseAction(apiResponseInfo);
                }
            }
            catch (Exception ex)
            {
                apiResponseInfo.Exception = ex;
                apiResponseInfo.ResponseTime = DateTime.Now;
                apiResponseInfo.UseTime = (apiResponseInfo.ResponseTime.Value - apiResponseInfo.RequestTime.Value).TotalMilliseconds;
                if (ResponseAction != null && executeAction)
                {
                    ResponseAction(apiResponseInfo);
                }
            }

            return apiResponseInfo;
        }
    }
}
