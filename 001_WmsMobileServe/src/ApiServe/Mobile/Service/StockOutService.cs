/*
 * Sends every empty box in stock (control code EMPTY_P24, status 98) out in one stock-out request.
 * A running text log is built along the way and returned as the success detail. FillEqpOut fills
 * the request body from the stock rows and appends to the same builder. Execute then sends the
 * body, and a false result turns the reply into a failure.
 */
using System.Text;
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiClient.Mes;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiClient.Mes.Vo;
using WmsMobileServe.ApiClient.Wms;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.DataBase.QAS.Dao;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;

[Component]
public partial class StockOutService {

    public MobileApiResponse OutEmptyVehicle() {
        return BaseUtil.DepletePackaging(response => {
            TPickingGoodsDao stockDao = GenericUtils.Singleton<TPickingGoodsDao>();
            List<TMiStock> tMiStocks = stockDao.SelectEmptyBox(EnumCtl.EMPTY_P24);
            // With no empty boxes, nothing is sent and the reply carries the DataIsNull message.
            if (tMiStocks.Count == 0) {
                return response.WithMessage(EnumInfo.DataIsNull).GetData();
            }

            StringBuilder stringBuilder = new StringBuilder($"空壳库库存 ctl = {EnumCtl.EMPTY_P24} 共找到{tMiStocks.Count}条数据");
            StockOutReqBody stockOutReqBody = new();
            StockOutReqBodyUtils.FillEqpOut(nameof(OutEmptyVehicle), stockOutReqBody, tMiStocks, stringBuilder);
            StockOutService stockOutService = GenericUtils.Singleton<StockOutService>();
            if (!stockOutService.Execute(nameof(OutEmptyVehicle), stockOutReqBody, stringBuilder)) {
                return response.Fail(response, "空箱出库失败").GetData();
            }

            return response.Success(response, "SUCCESS", stringBuilder.ToString()).GetData();
        });
    }
}
