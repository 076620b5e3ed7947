/*
 * Exposes a static callback that takes an ApiResponseInfo; its body does nothing with it.
 */
using WmsMobileServe.BaseService.ServeModel;
using WmsMobileServe.Utils.HttpUtils.Entity;
using WmsMobileServe.Utils.Logs;

namespace WmsMobileServe.ApiClient
{
    public class ApiClientResponseEvent
    {
        public static void ApiResponse(ApiResponseInfo responseInfo)
        {
        }
    }
}
