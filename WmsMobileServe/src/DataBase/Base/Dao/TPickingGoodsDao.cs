/*
 * Reads and writes picking rows and stock rows through the shared DataBaseClient. Every method
 * catches any exception and reports it in its return value instead: null for queries, false for
 * the pick update, and the exception message for inserts. PickComplete runs all its row updates
 * inside one UseTran call and reports the transaction's IsSuccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao
{
    /// <summary>
    /// 拣货单 dao
    /// </summary>
    [Component]
    public class TPickingGoodsDao
    {
        private DataBaseClient client;

        public TPickingGoodsDao(DataBaseClient client)
        {
            this.client = client;
        }

        public List<TPickGoods> SelectPickTask(string vehicleNo)
        {
            try
            {
                // Only rows with status "6" are returned. PickComplete sets matched rows to "9",
                // so a completed row drops out of this query.
                return client.Instance().Queryable<TPickGoods>()
                    .Where(w => w.VehicleNo == vehicleNo && w.Status == "6")
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<TPickGoods> SelectPickTask_Empty(string vehicleNo)
        {
            try
            {
                // This is the same lookup as SelectPickTask without the status filter, so it
                // returns the vehicle's rows of every status.
                return client.Instance().Queryable<TPickGoods>()
                    .Where(w => w.VehicleNo == vehicleNo)
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool PickComplete(List<(string, string, decimal?)> pickData)
        {
            try
            {
                var tran = client.Instance().UseTran(() =>
                {
                    foreach (var item in pickData)
                    {
                        var vehicleNo = item.Item1;
                        var goodsId = item.Item2;
                        var pickingNum = item.Item3;
                        // Every row that matches the vehicle and goods id gets status "9" and the
                        // picked quantity in GoodsNumSj. A pair that matches no row updates
                        // nothing and does not make the transaction fail.
                        client.Instance().Updateable<TPickGoods>()
                            .SetColumns(s => s.Status == "9")
                            .SetColumns(s => s.GoodsNumSj == pickingNum)
                            .Where(w => w.VehicleNo == vehicleNo && w.GoodsId == goodsId)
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

        public string InsertReturnErr(params TPickGoods[] pickGoods)
        {
            try
            {
                client.Instance().Insertable(pickGoods).ExecuteCommand();
                // An empty string means the insert succeeded, and any other value is the
                // exception's message, so callers must test for emptiness rather than for null.
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Matches stock rows whose Barcode is "000000", for the given Ctl when one is given; null
        /// means the query failed.
        /// </summary>
        public List<TMiStock> SelectEmptyBox(string? CTL = null)
        {
            try
            {
                return client.Instance().Queryable<TMiStock>()
                    .WhereIF(CTL != null, w => w.Ctl == CTL)
                    .Where(w => w.Barcode == "000000")
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
