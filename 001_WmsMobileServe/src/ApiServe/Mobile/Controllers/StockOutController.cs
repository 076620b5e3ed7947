/*
 * Exposes the empty-vehicle exit endpoint, which takes no request body and returns the
 * StockOutService result directly.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;

/// <summary>
/// 移动端出库接口
/// </summary>
[Route("api/mobile/stockOut")]
[ApiController]
public class StockOutController : ControllerBase
{
    /// <summary>
    /// 空车出厂接口
    /// </summary>
    /// <returns>操作结果</returns>
    [HttpPost("outEmptyVehicle")]
    public MobileApiResponse OutEmptyVehicle()
    {
        // There is no try/catch here, so service exceptions propagate to the framework rather than
        // becoming a MobileApiResponse error.
        var service = new StockOutService();
        return service.OutEmptyVehicle();
    }
}
