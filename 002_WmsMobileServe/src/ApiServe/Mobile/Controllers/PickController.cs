/*
 * Mobile endpoints under api/mobile/pick for reading and confirming pick tasks. Each action
 * resolves TPickGoodsServe from the Autofac container in AppHost.Context on every request and
 * returns the service's MobileApiResponse unchanged.
 */
using Autofac;
using WmsMobileServe.DataBase.Base.Po;
using Microsoft.AspNetCore.Mvc;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.ApiServe.Mobile.VO;
using WmsMobileServe.BaseInfo;
using WmsMobileServe.BaseInfo.Po;
using WmsMobileServe.BaseInfoServe.BaseInfoServe.CuxWmsPoLinesItfServe;
using WmsMobileServe.BaseInfoServe.BaseInfoServe.TPickGoodsServe;
using WmsMobileServe.BaseInfoServe.BaseInfoServe.TVehicleInServe;
using WmsMobileServe.BaseService.ServeModel;

namespace WmsMobileServe.ApiServe.Mobile.Controllers
{
    [Route("api/mobile/pick")]
    [ApiController]
    public class PickController : ControllerBase
    {
        /// <summary>
        /// 获取拣货任务
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>

        [HttpGet("getPickTask")]
        public MobileApiResponse<List<TPickGoods>> GetPickTask(
            [FromQuery] string vehicleNo 
            )
        {
            var tPickGoodsServe = AppHost.Context.Resolve<TPickGoodsServe>();
            return tPickGoodsServe.GetPickTask(vehicleNo);
        }


        //拣货完成
        [HttpPost("pickComplete")]
        public MobileApiResponse PickComplete([FromBody] List<PickCompleteDto> request)
        {
            // Exceptions from resolving or running the service become code 1, with the exception
            // message after a fixed prefix. GetPickTask has no such handling, so its exceptions
            // reach ASP.NET Core.
            try
            {
                var tPickGoodsServe = AppHost.Context.Resolve<TPickGoodsServe>();
                // The whole list from the body is passed to the service in one call.
                return tPickGoodsServe.PickComplete(request);
            }
            catch (Exception ex)
            {
                return new MobileApiResponse(1, $"请求参数错误:{ex.Message}");
            }
        }
    }
}
