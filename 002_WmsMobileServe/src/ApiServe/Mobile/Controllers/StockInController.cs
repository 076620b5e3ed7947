/*
 * Mobile endpoints under api/mobile/stockIn for putting vehicles into stock and looking up inbound
 * data. Most actions resolve a service from the Autofac container in AppHost.Context on each
 * request and return its MobileApiResponse unchanged, without catching exceptions. GetGoodsDetail
 * works differently: it calls MesApiClient itself and unwraps the reply in three stages, first the
 * transport result, then the XML envelope, then the JSON payload. Each failing stage returns code
 * 1 with its own message, and code 0 marks success.
 */
using Autofac;
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.BaseInfo.Po;
using WmsMobileServe.BaseInfoServe.BaseInfoServe.CuxWmsPoLinesItfServe;
using WmsMobileServe.BaseInfoServe.BaseInfoServe.TVehicleInServe;
using WmsMobileServe.BaseService.ServeModel;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils.Common;
using WmsMobileServe.Utils.Logs;

namespace WmsMobileServe.ApiServe.Mobile.Controllers
{
    [Route("api/mobile/stockIn")]
    [ApiController]
    public class StockInController : ControllerBase
    {
        /// <summary>
        /// Returns the fixed text test; the value Decrypt returns is not used.
        /// </summary>
        [HttpGet("test")]
        public string ApiTest()
        {
            string a = "test";
            StringUtils.Decrypt(a);
            return "test";
        }


        /// <summary>
        /// 空车入库
        /// </summary>
        /// <returns></returns>
        [HttpPost("emptyVehicleIn")]
        public MobileApiResponse EmptyVehicleIn(
            [FromBody] EmptyVehicleInReq request
            )
        {
            var tVehicleInServe = AppHost.Context.Resolve<TVehicleInServe>();
            return  tVehicleInServe.EmptyVehicleIn(request);
        }




        /// <summary>
        /// 绑定物料（不带批次）（默认收货）
        /// </summary>
        /// <returns></returns>
        [HttpPost("bindingVehicleIn")]
        public MobileApiResponse BindingVehicleIn(
            [FromBody] BindingVehicleInRequest request
            )
        {
            var tVehicleInServe = AppHost.Context.Resolve<TVehicleInServe>();
            return tVehicleInServe.BindingVehicleIn(request);
        }



        /// <summary>
        /// 查询采购订单明细
        /// </summary>
        /// <returns></returns>
        [HttpGet("getCuxData")]
        public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData()
        {
            var cuxWmsPoLinesItfServe = AppHost.Context.Resolve<CuxWmsPoLinesItfServe>();
            // Takes no parameters from the client and passes null as the service's only argument.
            return cuxWmsPoLinesItfServe.GetCuxData(null);
        }


        /// <summary>
        /// 获取物料明细
        /// </summary>
        /// <returns></returns>
        [HttpPost("getCanUseGoods")]
        public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods(
            [FromBody] GetCanUseGoodsRequest request
            )
        {
            var cuxPoLinesItfServe = AppHost.Context.Resolve<CuxWmsPoLinesItfServe>();
            // The third argument is always 0 here, and OrderId and GoodsId go from the body to the
            // service without checks.
            return cuxPoLinesItfServe.GetCanUseGoods(request.OrderId, request.GoodsId, 0);
        }



        /// <summary>
        /// 获取ERP外箱标签信息
        /// </summary>
        /// <returns></returns>
        [HttpGet("getGoodsDetail")]
        public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail(
            [FromQuery] string boxNo
            )
        {
            // Example trace: a transport failure whose respMsg is "timeout" returns code 1 with
            // "timeout". A reply that gives null from XML parsing returns the box-info error, and
            // a Data string that gives null from JSON parsing returns the detail-data error.
            var mesApiClient = AppHost.Context.Resolve<ApiClient.Mes.MesApiClient>();
            var response = mesApiClient.GetOutBoxInfo(boxNo);

            if (!response.respState)
            {
                return new MobileApiResponse<GetGoodsDetailResp>(1, response.respMsg);
            }

            var outBoxinfo = response.TryDeserializeXmlTwice<GetOutBoxInfoResp>();
            if (outBoxinfo == null)
            {
                return new MobileApiResponse<GetGoodsDetailResp>(1, "获取ERP外箱信息异常");
            }

            // Data should hold a JSON object shaped like GetGoodsDetailResp; a null result ends
            // the request with code 1.
            var goodsDetailResp = outBoxinfo.Data.DeserializeJson<GetGoodsDetailResp>();
            if (goodsDetailResp == null)
            {
                return new MobileApiResponse<GetGoodsDetailResp>(1, "获取ERP外箱详细数据异常");
            }
            // GoodsId is overwritten with GoodsDesc, so if MES sends goodsDesc "X1", the client
            // receives "X1" in both goodsId and goodsDesc.
            goodsDetailResp.GoodsId = goodsDetailResp.GoodsDesc;
            return new MobileApiResponse<GetGoodsDetailResp>(0, "请求成功") { Data = goodsDetailResp };
        }




        /// <summary>
        /// MES入库
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("bindingVehicleInMes")]
        public MobileApiResponse BindingVehicleInMes(
            [FromBody] BindingVehicleInReq request 
            )
        {
            var tVehicleInServe = AppHost.Context.Resolve<TVehicleInServe>();
            // MES inbound uses BindingVehicleInReq, whose goods lines share their JSON names with
            // the GetGoodsDetail reply.
            return tVehicleInServe.BindingInOrder(request);
        }



        /// <summary>
        /// EMS入库回告
        /// </summary>
        /// <returns></returns>
        [HttpPost("bindingVehicleInEbsOld")]
        public MobileApiResponse BindingVehicleInEbsOld(
            [FromBody] BindingVehicleInEbsOldReq request
            )
        {
            var tVehicleInServe = AppHost.Context.Resolve<TVehicleInServe>();
            return tVehicleInServe.BindingInEbsOldOrder(request);
        }



        /// <summary>
        /// EMS入库回告新接口
        /// </summary>
        /// <returns></returns>
        [HttpPost("bindingVehicleInEbs")]
        public MobileApiResponse BindingVehicleInEbs(
            [FromBody] BindingVehicleInEbsReq request
            )
        {
            var tVehicleInServe = AppHost.Context.Resolve<TVehicleInServe>();
            // The old and new EBS endpoints take different request types and call different
            // service methods, BindingInEbsOldOrder and BindingInEbsOrder.
            return tVehicleInServe.BindingInEbsOrder(request);
        }
    }
}
