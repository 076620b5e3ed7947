/*
 * Looks up notice rows for one purchase order and one goods id, ordered by PO line id, through the
 * shared DataBaseClient. A query exception yields null instead of propagating, so callers can tell
 * a failure from an empty list.
 */
using WmsMobileServe.Annotation;
using System;
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao
{
    [Component]
    public class TRKWareNOticeTabDao
    {

        private DataBaseClient client;

        public TRKWareNOticeTabDao(DataBaseClient client)
        {
            this.client = client;
        }

        public List<TRKWareNoticeTab> SelectWithOrderIdAndGoodsId(string orderId, string goodsId)
        {
            try
            {
                return client.Instance().Queryable<TRKWareNoticeTab>()
                    .Where(w => w.PurchaseId == orderId && w.GoodsId == goodsId)
                    .OrderBy(o => o.PoLineId)
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }


}
