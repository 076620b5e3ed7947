/*
 * Exposes the mobile picking endpoints under api/mobile/pick. Each request goes straight to
 * PickService, and its wrapped result is returned unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;

/// <summary>
/// 移动端 - 出库拣货
/// </summary>
[Route("api/mobile/pick")]
[ApiController]
public class PickController : ControllerBase
{
    private readonly PickService _pickService;

    public PickController(PickService pickService)
    {
        _pickService = pickService;
    }

    /// <summary>
    /// 扫描载具号，上架位置显示拣货任务
    /// </summary>
    [HttpGet("getPickTask")]
    public MobileApiResponse<List<TPickGoods>> GetPickTask([FromQuery] string vehicleNo)
    {
        return _pickService.GetPickTask(vehicleNo);
    }

    /// <summary>
    /// 拣货完成
    /// </summary>
    [HttpPost("pickComplete")]
    public MobileApiResponse PickComplete([FromBody] List<PickCompleteDto> request)
    {
        // The body is a list, so several picked lines can be confirmed in one call.
        return _pickService.PickComplete(request);
    }
}
