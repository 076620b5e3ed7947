/*
 * Writes and reads shelf rows through the static onGoodsShelfSimpleClient. Insert and
 * InsertWithCux both pass the rows to CommonProcess.SetZone first. Inside a transaction,
 * InsertWithCux then adds each new row's GOOD_NUM to STOCK_IN_NUM of existing rows that match a
 * (WAREHOUSE_SING, WAREHOUSE_ID_TO_WMS, BOX_LABEL) tuple and inserts the new rows. It commits or
 * rolls back depending on whether the last attempt reported an error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 上架单Dao
/// </summary>
[Component]
public class TOnGoodsShelfDao
{
    /// <summary>
    /// 新增数据
    /// </summary>
    /// <param name="onGoodsShelfs"></param>
    /// <returns></returns>
    public int Insert(params TOnGoodsShelf[] onGoodsShelfs)
    {
        CommonProcess.SetZone(onGoodsShelfs);
        // StockInService treats a result that is not above zero as failure.
        return CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Insert(onGoodsShelfs);
    }

    /// <summary>
    /// 多表联合新增数据
    /// </summary>
    /// <param name="onGoodsShelfs"></param>
    /// <param name="values"></param>
    /// <returns></returns>
    public bool InsertWithCux(List<TOnGoodsShelf> onGoodsShelfs,List<(string,string,string)> values)
    {
        CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Context.Ado.BeginTran();
        CommonProcess.SetZone(onGoodsShelfs);
        // While checkBudget is above zero, a tuple for which IsAny finds no row under its key
        // filter is skipped, and the budget drops by one. After 20 such misses the update runs for
        // those tuples anyway. The budget is not reset between retries.
        var checkBudget = 20;
        // A failed attempt is tried again after 200 ms, at most 5 times; then nothing is committed
        // and false is returned.
        var retries = 5;
        string error;
        while ((error = CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Context.Ado.UseTran(() =>
               {
                   foreach (var item in onGoodsShelfs)
                   {
                       foreach (var value in values)
                       {
                           if(!CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.IsAny(
                                  CommonOperation.WhereJoin(new TOnGoodsShelf() { WAREHOUSE_SING = value.Item1 }))&&
                              checkBudget-->0)
                               continue;
                           // For example, an existing row with STOCK_IN_NUM 10 that a tuple
                           // matches, plus new rows with GOOD_NUM 5 and 3, ends at 18, because
                           // every new row adds to every matching row.
                           CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Update(c => new TOnGoodsShelf()
                               {
                                   STOCK_IN_NUM = c.STOCK_IN_NUM + item.GOOD_NUM,
                                   WAREHOUSE_ID_TO_WMS = c.WAREHOUSE_ID_TO_WMS,
                                   WAREHOUSE_SING = c.WAREHOUSE_SING
                               },
                               s => s.WAREHOUSE_SING == value.Item1 && s.WAREHOUSE_ID_TO_WMS == value.Item2 &&
                                    s.BOX_LABEL==value.Item3);
                       }
                   }
                   // The new rows go in after the updates, so only the rows already stored are added to.
                   CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Insert(onGoodsShelfs.ToArray());
               }).ErrorMessage) is not null && retries-- > 0)
            Thread.Sleep(200);

        // False is returned only when every attempt reported an error; a run in which no existing
        // row matched still inserts, commits and returns true.
        if (error is not null)
        {
            CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Context.Ado.RollbackTran();
            return false;
        }
        CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Context.Ado.CommitTran();
        return true;
    }

    /// <summary>
    /// 查询车辆在上架单中所绑定的容器
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public List<TOnGoodsShelf> SelectWithVehicleNo(string vehicleNo)
    {
        return CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.AsQueryable()
            .Where(c => c.VEHIVLE_NO == vehicleNo)
            .ToList();
    }
}
