/*
 * Holds the static response callback that MesApiClient registers; its body is empty, so responses
 * passed to it are ignored.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils.HttpUtils.Entity;

namespace WmsMobileServe.ApiClient;

public class ApiClientResponseEvent
{
    public static void ApiResponse(ApiResponseInfo responseInfo)
    {
    }
}
