using System;
using System.Text;

namespace WmsMobileServe.Utils.HttpUtils.Entity;

/// <summary>
/// 远程服务端响应实体Bass
/// </summary>
public class ApiResponseInfo {
    /// <summary>
    /// 请求的地址
    /// </summary>
    public string? RequestUrl { get; set; }
    /// <summary>
    /// 请求的信息
    /// </summary>
    public string? RequestMsg { get; set; }
    /// <summary>
    /// 响应的信息
    /// </summary>
    public string? ResponseMsg { get; set; }
    /// <summary>
    /// 请求时间
    /// </summary>
    public DateTime? RequestTime { get; set; }
    /// <summary>
    /// 响应时间
    /// </summary>
    public DateTime? ResponseTime { get; set; }
    /// <summary>
    /// 是否发送成功
    /// </summary>
    public bool IsSend { get; set; }
    /// <summary>
    /// 请求方式
    /// </summary>
    public string? RequestMethod { get; set; }
    /// <summary>
    /// 使用毫秒数
    /// </summary>
    public double UseTime { get; set; }
    /// <summary>
    /// 异常信息
    /// </summary>
    public Exception? Exception { get; set; }

    /// <summary>
    /// Multi-line log summary; unset fields print as empty, and only the exception message is
    /// included, without the stack trace.
    /// </summary>
    public override string? ToString() {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"[请求结果] {IsSend}");
        sb.AppendLine($"[请求方式] {RequestMethod}");
        sb.AppendLine($"[请求地址] {RequestUrl}");
        sb.AppendLine($"[请求信息] {RequestMsg}");
        sb.AppendLine($"[响应信息] {ResponseMsg}");
        sb.AppendLine($"[请求时间] {RequestTime}");
        sb.AppendLine($"[响应时间] {ResponseTime}");
        sb.AppendLine($"[请求耗时] {UseTime} ms");
        // For failures caught around the blocking waits this is the AggregateException's message,
        // which wraps the underlying cause.
        if (Exception != null) {
            sb.AppendLine($"[异常信息] {Exception.Message}");
        }
        return sb.ToString();
    }
}
/// <summary>
/// 远程服务端响应实体
/// </summary>
public class ApiResponseInfo<T> : ApiResponseInfo where T : class, new() {
    /// <summary>
    /// 响应的实体
    /// </summary>
    public T? ResponseEntity { get; set; }
}
