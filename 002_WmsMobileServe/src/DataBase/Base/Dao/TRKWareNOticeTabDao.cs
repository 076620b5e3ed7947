/*
 * Finds notice rows whose WarehouseId equals orderId and whose GoodsId equals goodsId; the MES
 * binding passes "RK" plus a box number as orderId.
 */
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public class TRKWareNOticeTabDao
{
    public List<TRKWareNoticeTab> SelectWithOrderIdAndGoodsId(string orderId,string goodsId)
    {
        return TRKWareNoticeStaticManager.SimpleClient.AsQueryable()
            .Where(c=>c.WarehouseId == orderId && c.GoodsId == goodsId).ToList();
    }
}
