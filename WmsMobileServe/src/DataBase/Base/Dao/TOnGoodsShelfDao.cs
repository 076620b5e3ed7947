/*
 * Writes, reads and deletes on-shelf rows keyed by the vehicle number in Ctl. It can also record
 * new shelf rows and mark the matching purchase-order lines as Status 1 in one transaction.
 * Failures are swallowed: inserts report 0 or false, and queries report null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao
{
    [Component]
    public class TOnGoodsShelfDao
    {
        private DataBaseClient client;

        public TOnGoodsShelfDao(DataBaseClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteCommand, or 0 if the insert throws, so a 0
        /// alone does not show whether an error occurred.
        /// </summary>
        public int Insert(params TOnGoodsShelf[] onGoodsShelfs)
        {
            try
            {
                return client.Instance().Insertable<TOnGoodsShelf>(onGoodsShelfs).ExecuteCommand();
            }
            catch (Exception)
            {
                return 0;

            }
        }

        public bool InsertWithCux(List<TOnGoodsShelf> onGoodsShelfs, List<(string, string, string)> values)
        {
            try
            {
                // The shelf insert and every status update run inside one SqlSugar transaction, so
                // an exception in any of them rolls all of them back and IsSuccess comes back
                // false. Each tuple holds header id, line id and line location id as strings,
                // compared with the columns' ToString(). For example, ("12","3","7") sets Status 1
                // on the line with PoHeaderId 12, PoLineId 3 and LineLocationId 7.
                DbResult<bool> tran = client.Instance().UseTran(() =>
                {
                    client.Instance().Insertable<TOnGoodsShelf>(onGoodsShelfs).ExecuteCommand();
                    foreach (var item in values)
                    {
                        client.Instance().Updateable<CuxWmsPoLinesItf>()
                            .SetColumns(s => s.Status == 1)
                            .Where(w =>
                            w.PoHeaderId.ToString() == item.Item1 &&
                            w.PoLineId.ToString() == item.Item2 &&
                            w.LineLocationId.ToString() == item.Item3
                            )
                            .ExecuteCommand();
                    }
                });
                return tran.IsSuccess;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<TOnGoodsShelf>? SelectWithVehicleNo(string vehicleNo)
        {
            try
            {
                return client.Instance().Queryable<TOnGoodsShelf>().Where(w => w.Ctl == vehicleNo).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public List<TOnGoodsShelf>? SelectWithVehicleNo_Empty(string vehicleNo)
        {
            try
            {
                // Same lookup as SelectWithVehicleNo, but it keeps only rows whose Status is the
                // string "0".
                return client.Instance().Queryable<TOnGoodsShelf>().Where(w => w.Ctl == vehicleNo&&w.Status=="0").ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public bool DeleteWithVehicleNo(string vehicleNo)
        {
            try
            {
                // True only when at least one row was deleted; no matching rows and a thrown error
                // both give false.
                return client.Instance().Deleteable<TOnGoodsShelf>().Where(w => w.Ctl == vehicleNo).ExecuteCommand() > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
