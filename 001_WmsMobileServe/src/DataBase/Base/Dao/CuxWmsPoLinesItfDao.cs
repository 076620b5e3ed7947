/*
 * Queries purchase-order interface lines through the shared database client: by status, by the six
 * PO keys, and by order and goods id for lines still in the success status.
 */
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 目前所有方法业务方面均不可修改，不要调用其它dao，只调用db
/// </summary>
[Component]
public partial class CuxWmsPoLinesItfDao {

    /// <summary>
    /// 根据状态查询
    /// </summary>
    /// <param name="status"></param>
    public List<CuxWmsPoLinesItf> SelectWithStatus(int? status) {
        return dataBaseClient().QueryMany<CuxWmsPoLinesItf>(item => item.Status == status);
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="cuxWmsPoLinesItf"></param>
    public List<CuxWmsPoLinesItf> Select(CuxWmsPoLinesItf cuxWmsPoLinesItf) {

        // All six keys must equal the probe's values. Every row that matches is returned, so
        // duplicate lines in the table all come back.
        return dataBaseClient()
            .QueryMany<CuxWmsPoLinesItf>(item =>
                item.PoHeaderId == cuxWmsPoLinesItf.PoHeaderId
                && item.PoLineId == cuxWmsPoLinesItf.PoLineId
                && item.LineLocationId == cuxWmsPoLinesItf.LineLocationId
                && item.ShipmentNum == cuxWmsPoLinesItf.ShipmentNum
                && item.PoDistributionId == cuxWmsPoLinesItf.PoDistributionId
                && item.DisTributionNum == cuxWmsPoLinesItf.DisTributionNum);
    }

    /// <summary>
    /// 按照订单id 和 料品id 查询可入切Success的
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="goodId"></param>
    /// <returns></returns>
    public List<CuxWmsPoLinesItfView> SelectCanUse(string orderId, long? goodId) {
        // PoHeaderId is converted to text for the comparison, so an orderId of "0012" does not
        // match header 12. Only rows in the EbsConstant.STATUS_SUCCESS status qualify.
        return dataBaseClient().QueryMany<CuxWmsPoLinesItfView>(item =>
            item.PoHeaderId.ToString() == orderId
            && item.ItemId == goodId
            && item.Status == (int)EbsConstant.STATUS_SUCCESS);
    }
}
