/*
 * Mobile outbound endpoint under api/mobile/stockOut; its single POST takes no body and has
 * StockOutService create an empty-vehicle outbound task.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;

/// <summary>
/// 移动端出库
/// </summary>
[Route("api/mobile/stockOut")]
[ApiController]
public class StockOutController : ControllerBase
{
    private readonly StockOutService _stockOutService;
    public StockOutController(StockOutService stockOutService)
    {
        _stockOutService = stockOutService;
    }

    /// <summary>
    /// 出空载具
    /// </summary>
    [HttpPost("outEmptyVehicle")]
    public MobileApiResponse OutEmptyVehicle()
    {
        // Takes no input, so each call can create another task.
        return _stockOutService.OutEmptyVehicle();
    }
}
