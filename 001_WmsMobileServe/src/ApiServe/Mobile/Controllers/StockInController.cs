/*
 * Exposes the mobile stock-in endpoints: empty-vehicle entry, four vehicle-binding variants that
 * differ in request shape, purchase order lookup, available goods lookup and box detail lookup.
 * Each action creates a new StockInService, forwards the bound request unchanged and returns the
 * service response. Any exception becomes an error response with 500 and a prefixed message.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;
using Dto;

/// <summary>
/// 移动端入库接口
/// </summary>
[Route("api/mobile/stockIn")]
[ApiController]
public class StockInController : ControllerBase
{
    /// <summary>
    /// 测试接口
    /// </summary>
    [HttpGet("test")]
    public string ApiTest()
    {
        // Returns the constant "test" so a client can check the route is reachable without
        // touching the service.
        return "test";
    }

    /// <summary>
    /// 空车入库
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>操作结果</returns>
    [HttpPost("emptyVehicleIn")]
    public MobileApiResponse EmptyVehicleIn([FromBody] EmptyVehicleInReq request)
    {
        try
        {
            var service = new StockInService();
            // Each call builds its own StockInService, so no service state carries over between
            // requests.
            return service.EmptyVehicleIn(request);
        }
        catch (Exception e)
        {
            return MobileApiResponse.Error($"空车入库失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 入库绑定
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>操作结果</returns>
    [HttpPost("bindingVehicleIn")]
    public MobileApiResponse BindingVehicleIn([FromBody] BindingVehicleInRequest request)
    {
        try
        {
            var service = new StockInService();
            // Takes BindingVehicleInRequest, whose goods carry purchase order fields such as
            // segment1 and poLineId, unlike the MES and EBS variants below.
            return service.BindingVehicleIn(request);
        }
        catch (Exception e)
        {
            // All four binding actions use the same failure prefix, so the message alone does not
            // show which variant failed.
            return MobileApiResponse.Error($"入库绑定失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 获取采购单数据
    /// </summary>
    [HttpGet("getCuxData")]
    public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData()
    {
        try
        {
            var service = new StockInService();
            // Takes no input; any filtering of the purchase order lines happens inside the
            // service.
            return service.GetCuxData();
        }
        catch (Exception e)
        {
            return MobileApiResponse<List<CuxWmsPoLinesItf>>.Error($"获取采购单数据失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 获取可用货物信息
    /// </summary>
    /// <param name="request">请求参数</param>
    [HttpPost("getCanUseGoods")]
    public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods([FromBody] GetCanUseGoodsRequest request)
    {
        try
        {
            var service = new StockInService();
            // The body carries a sales order number and a part id for the service lookup.
            return service.GetCanUseGoods(request);
        }
        catch (Exception e)
        {
            return MobileApiResponse<CuxWmsPoLinesItfView>.Error($"获取可用货物信息失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 获取物料详情
    /// </summary>
    /// <param name="boxNo">箱号</param>
    [HttpGet("getGoodsDetail")]
    public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail([FromQuery] string boxNo)
    {
        try
        {
            var service = new StockInService();
            // The box number comes from the query string and is forwarded without checks.
            return service.GetGoodsDetail(boxNo);
        }
        catch (Exception e)
        {
            return MobileApiResponse<GetGoodsDetailResp>.Error($"获取物料详情失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 入库绑定（MES入库）
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>操作结果</returns>
    [HttpPost("bindingVehicleInMes")]
    public MobileApiResponse BindingVehicleInMes([FromBody] BindingVehicleInReq request)
    {
        try
        {
            var service = new StockInService();
            // BindingVehicleInReq carries area, minor warehouse, port and per-box details whose
            // quantities arrive as strings.
            return service.BindingVehicleInMes(request);
        }
        catch (Exception e)
        {
            return MobileApiResponse.Error($"入库绑定失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 入库绑定（EBS入库，旧）
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>操作结果</returns>
    [HttpPost("bindingVehicleInEbsOld")]
    public MobileApiResponse BindingVehicleInEbsOld([FromBody] BindingVehicleInEbsOldReq request)
    {
        try
        {
            var service = new StockInService();
            return service.BindingVehicleInEbsOld(request);
        }
        catch (Exception e)
        {
            return MobileApiResponse.Error($"入库绑定失败:{e.Message}", 500);
        }
    }

    /// <summary>
    /// 入库绑定（EBS入库）
    /// </summary>
    /// <param name="request">请求参数</param>
    /// <returns>操作结果</returns>
    [HttpPost("bindingVehicleInEbs")]
    public MobileApiResponse BindingVehicleInEbs([FromBody] BindingVehicleInEbsReq request)
    {
        try
        {
            var service = new StockInService();
            // BindingVehicleInEbsReq defaults its goods list to empty, so a body without
            // bindingGoods reaches the service with an empty list rather than null.
            return service.BindingVehicleInEbs(request);
        }
        catch (Exception e)
        {
            return MobileApiResponse.Error($"入库绑定失败:{e.Message}", 500);
        }
    }
}
