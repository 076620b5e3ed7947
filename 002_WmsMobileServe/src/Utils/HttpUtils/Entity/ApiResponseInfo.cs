/*
 * Holds the record of one HTTP call made by WebApiClient: URL, method, request and response text,
 * timestamps, elapsed time and any exception. ToString formats it as a multi-line log entry. The
 * generic subclass also carries the response deserialized into T.
 */
using System.Text;

namespace WmsMobileServe.Utils.HttpUtils.Entity
{
    public class ApiResponseInfo
    {
        public string? RequestUrl { get; set; }

        public string? RequestMsg { get; set; }

        public string? ResponseMsg { get; set; }

        public DateTime? RequestTime { get; set; }

        public DateTime? ResponseTime { get; set; }

        /// <summary>
        /// Set to true once the request text is built, just before sending. It stays false if the
        /// call failed before that point.
        /// </summary>
        public bool IsSend { get; set; } = false;

        public string? RequestMethod { get; set; }
        
        public double UseTime { get; set; }

        public Exception Exception { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append($"【 接口地址: {RequestUrl} 】");
            sb.Append($"\r\n【 请求方法: {RequestMethod} 】");
            sb.Append($"\r\n【 请求数据: {RequestMsg} 】");
            sb.Append($"\r\n【 请求时间: {RequestTime} 】");
            sb.Append($"\r\n【 响应数据: {ResponseMsg} 】");
            sb.Append($"\r\n【 响应时间: {ResponseTime} 】");
            sb.Append($"\r\n【 运行时间: {UseTime} 】");
            // Exception details appear only when the call failed, and the trailing blank lines
            // separate entries.
            if (Exception != null)
            {
                sb.Append($"\r\n【 异常信息: {Exception.Message} 】");
                sb.Append($"\r\n【 堆栈信息: {Exception.StackTrace} 】\r\n\r\n");
            }
            return sb.ToString();
        }
    }

    public class ApiResponseInfo<T> : ApiResponseInfo
        where T : class, new()
    {
        public  T  ResponseEntity { get; set; }
    }
}
