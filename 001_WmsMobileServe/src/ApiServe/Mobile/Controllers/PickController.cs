/*
 * Exposes the mobile picking endpoints. Each action creates a fresh PickService and returns its
 * response as is. Any exception becomes an error response carrying 500 and the exception message.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;
using Dto;

/// <summary>
/// 移动端领料接口
/// </summary>
[Route("api/mobile/pick")]
[ApiController]
public class PickController : ControllerBase
{
    /// <summary>
    /// 获取出库任务
    /// </summary>
    /// <param name="vehicleNo">车牌号</param>
    [HttpGet("getPickTask")]
    public MobileApiResponse<List<TPickGoods>> GetPickTask([FromQuery] string vehicleNo)
    {
        try
        {
            var service = new PickService();
            // The vehicle number from the query string is passed on without checks here, so empty
            // or missing values reach the service.
            return service.GetPickTask(vehicleNo);
        }
        catch (Exception e)
        {
            return MobileApiResponse<List<TPickGoods>>.Error($"获取出库任务失败:{e.Message}", 500);
        }
    }
    
    /// <summary>
    /// Pick完成
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>处理结果</returns>
    [HttpPost("pickComplete")]
    public MobileApiResponse PickComplete([FromBody] List<PickCompleteDto> request)
    {
        try
        {
            var service = new PickService();
            return service.PickComplete(request);
        }
        catch (Exception e)
        {
            // The message prefix lets the client tell a completion failure from a task-fetch
            // failure.
            return MobileApiResponse.Error($"Pick完成失败:{e.Message}", 500);
        }
    }
}
