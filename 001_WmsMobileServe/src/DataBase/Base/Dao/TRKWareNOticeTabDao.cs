/*
 * Finds inbound notice rows by order and goods id. The order id is compared with PoHeaderId
 * converted to text, so it must be given in plain decimal form.
 */
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public partial class TRKWareNOticeTabDao {

    /// <summary>
    /// 根据订单ID和料品ID查询
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="goodsId"></param>
    /// <returns></returns>
    public List<TRKWareNoticeTab> SelectWithOrderIdAndGoodsId(string orderId, string goodsId) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        return sqlSugarClient.Queryable<TRKWareNoticeTab>()
            .Where(item => item.PoHeaderId.ToString() == orderId && item.GoodsId == goodsId)
            .ToList();
    }
}
