/*
 * Holds a static hook that accepts an ApiResponseInfo; its body is empty, so calling ApiResponse
 * has no effect on the response or on any state.
 */
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.ApiClient;

/// <summary>
/// 具体参考：
/// https://learn.microsoft.com/zh-cn/dotnet/fundamentals/code-analysis/quality-rules/ca1063?source=recommendations
/// https://learn.microsoft.com/zh-cn/dotnet/csharp/programming-guide/delegates/how-to-publish-events-that-conform-to-net-framework-guidelines
/// </summary>
public class ApiClientResponseEvent
{
    public static void ApiResponse(ApiResponseInfo responseInfo)
    {
        
    }
}
