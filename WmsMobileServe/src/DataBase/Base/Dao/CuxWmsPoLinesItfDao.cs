/*
 * Reads purchase-order line rows from the interface table through the injected database client in
 * three ways: by status, by any mix of filled-in fields on a sample row, or by joining lines to
 * their headers for one order number and item. Each method catches any exception and returns null.
 * A null result therefore means either a null status argument or a failed query, while an empty
 * list means the query ran and matched nothing.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao
{
    [Component]
    public class CuxWmsPoLinesItfDao
    {
        private DataBaseClient client;

        public CuxWmsPoLinesItfDao(DataBaseClient client)
        {
            this.client = client;
        }

        public List<CuxWmsPoLinesItf>? SelectWithStatus(int? status)
        {
            try
            {
                if (status == null) 
                    return null;
                return client.Instance()
                    .Queryable<CuxWmsPoLinesItf>()
                    .Where(x => x.Status == status)
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<CuxWmsPoLinesItf>? Select(CuxWmsPoLinesItf cuxWmsPoLinesItf)
        {
            try
            {
                // Each WhereIF adds an equality test only when that field of the sample is
                // non-null, and the tests are joined with AND. For example, a sample with
                // PoHeaderId 12 and Status 0 and everything else null filters on just those two
                // columns. An all-null sample returns the whole table.
                ISugarQueryable<CuxWmsPoLinesItf> query = client.Instance()
                    .Queryable<CuxWmsPoLinesItf>()
                    .WhereIF(cuxWmsPoLinesItf.PoHeaderId != null, w => w.PoHeaderId == cuxWmsPoLinesItf.PoHeaderId)
                    .WhereIF(cuxWmsPoLinesItf.PoLineId != null, w => w.PoLineId == cuxWmsPoLinesItf.PoLineId)
                    .WhereIF(cuxWmsPoLinesItf.LineLocationId != null, w => w.LineLocationId == cuxWmsPoLinesItf.LineLocationId)
                    .WhereIF(cuxWmsPoLinesItf.ShipToOrganization != null, w => w.ShipToOrganization == cuxWmsPoLinesItf.ShipToOrganization)
                    .WhereIF(cuxWmsPoLinesItf.LineNum != null, w => w.LineNum == cuxWmsPoLinesItf.LineNum)
                    .WhereIF(cuxWmsPoLinesItf.ItemId != null, w => w.ItemId == cuxWmsPoLinesItf.ItemId)
                    .WhereIF(cuxWmsPoLinesItf.Segment1 != null, w => w.Segment1 == cuxWmsPoLinesItf.Segment1)
                    .WhereIF(cuxWmsPoLinesItf.ItemDesc != null, w => w.ItemDesc == cuxWmsPoLinesItf.ItemDesc)
                    .WhereIF(cuxWmsPoLinesItf.PurUomCode != null, w => w.PurUomCode == cuxWmsPoLinesItf.PurUomCode)
                    .WhereIF(cuxWmsPoLinesItf.Quantity != null, w => w.Quantity == cuxWmsPoLinesItf.Quantity)
                    .WhereIF(cuxWmsPoLinesItf.QuantityReceives != null, w => w.QuantityReceives == cuxWmsPoLinesItf.QuantityReceives)
                    .WhereIF(cuxWmsPoLinesItf.Status != null, w => w.Status == cuxWmsPoLinesItf.Status);
                return query.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<CuxWmsPoLinesItfView>? SelectCanUse(string orderId, long? goodId)
        {
            try
            {
                // orderId is matched against the header's SEGMENT1, which is also copied into the
                // view as SEGMENT, and goodId is matched against the line's ITEM_ID. Only lines
                // whose CLOSED_CODE is OPEN or CLOSED_FOR_INVOICE are kept. The anonymous object's
                // member names must stay equal to the @orderId and @goodId placeholders, because
                // parameters are bound by those names.
                ISugarQueryable<CuxWmsPoLinesItfView> query = client.Instance().SqlQueryable<CuxWmsPoLinesItf>(@"
                SELECT a.*, b.SEGMENT1 AS SEGMENT FROM CUX_WMS_PO_LINES_ITF_ZH a 
RIGHT JOIN CUX_WMS_PO_HEADES_ITF_ZH b ON a.PO_HEADER_ID = b.PO_HEADER_ID WHERE b.SEGMENT1 = @orderId AND a.ITEM_ID = @goodId AND (a.CLOSED_CODE = 'OPEN' OR a.CLOSED_CODE = 'CLOSED_FOR_INVOICE')
                ").AddParameters(new { orderId, goodId }).Select<CuxWmsPoLinesItfView>();
                return query.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
