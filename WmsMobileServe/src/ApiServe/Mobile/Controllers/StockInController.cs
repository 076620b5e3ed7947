/*
 * Mobile inbound endpoints under api/mobile/stockIn, each forwarding its bound request to
 * StockInService and returning the service response as is. There are several binding variants: a
 * generic vehicle binding, one taking the MES-called payload, and two EBS-named ones (old and
 * new). Other routes return CuxWmsPoLinesItf rows, usable goods for an order, and goods detail by
 * box number.
 */
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Service;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.ApiServe.Mobile.Controllers;

/// <summary>
/// 移动端入库
/// </summary>
[Route("api/mobile/stockIn")]
[ApiController]
public class StockInController : ControllerBase
{
    private readonly StockInService _stockInService;
    public StockInController(StockInService stockInService)
    {
        _stockInService = stockInService;
    }

    /// <summary>
    /// 测试API
    /// </summary>
    [HttpGet("test")]
    public string ApiTest()
    {
        // Returns a constant without touching the service, so it only shows that routing works.
        return "OK";
    }

    /// <summary>
    /// 空载具进行绑定
    /// </summary>
    [HttpPost("emptyVehicleIn")]
    public MobileApiResponse EmptyVehicleIn([FromBody] EmptyVehicleInReq request)
    {
        return _stockInService.EmptyVehicleIn(request);
    }

    /// <summary>
    /// 整车绑定入库
    /// </summary>
    [HttpPost("bindingVehicleIn")]
    public MobileApiResponse BindingVehicleIn([FromBody] BindingVehicleInRequest request)
    {
        return _stockInService.BindingVehicleIn(request);
    }

    /// <summary>
    /// GET with no parameters; the service decides which CuxWmsPoLinesItf rows to return.
    /// </summary>
    [HttpGet("getCuxData")]
    public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData()
    {
        return _stockInService.GetCuxData();
    }

    /// <summary>
    /// POST even though it only queries; orderId and goodsId come from the JSON body.
    /// </summary>
    [HttpPost("getCanUseGoods")]
    public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods([FromBody] GetCanUseGoodsRequest request)
    {
        return _stockInService.GetCanUseGoods(request);
    }

    /// <summary>
    /// boxNo is read from the query string and passed through unchanged.
    /// </summary>
    [HttpGet("getGoodsDetail")]
    public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail([FromQuery] string boxNo)
    {
        return _stockInService.GetGoodsDetail(boxNo);
    }

    /// <summary>
    /// Takes the MES-called payload, whose quantities are strings, distinct from the
    /// bindingVehicleIn request type.
    /// </summary>
    [HttpPost("bindingVehicleInMes")]
    public MobileApiResponse BindingVehicleInMes([FromBody] BindingVehicleInReq request)
    {
        return _stockInService.BindingVehicleInMes(request);
    }


    /// <summary>
    /// The old EBS variant takes per-box lines with decimal quantities, while the new one below
    /// takes PO header, item, batch and quantity strings.
    /// </summary>
    [HttpPost("bindingVehicleInEbsOld")]
    public MobileApiResponse BindingVehicleInEbsOld([FromBody] BindingVehicleInEbsOldReq request)
    {
        return _stockInService.BindingVehicleInEbsOld(request);
    }

    [HttpPost("bindingVehicleInEbs")]
    public MobileApiResponse BindingVehicleInEbs([FromBody] BindingVehicleInEbsReq request)
    {
        return _stockInService.BindingVehicleInEbs(request);
    }
}
