/*
 * Reads and writes shelf rows keyed by vehicle number. It covers a batch insert, an
 * insert-and-flag transaction for empty-box outbound, look-ups of rows still marked PickIsDisplay
 * 1, and deletion of a vehicle's rows. InsertWithCux is the one method that runs in a transaction.
 * Both of its failure branches throw inside UseTran, so the insert rolls back and the method
 * returns false.
 */
using SqlSugar;
using System.Text;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public partial class TOnGoodsShelfDao {
    /// <summary>
    /// 插入上架数据
    /// </summary>
    /// <param name="onGoodsShelfs"></param>
    /// <returns></returns>
    public int Insert(params TOnGoodsShelf[] onGoodsShelfs) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        return sqlSugarClient.Insertable(onGoodsShelfs).ExecuteCommand();
    }

    /// <summary>
    /// 插入出库数据，有对应cux_
    /// </summary>
    /// <param name="onGoodsShelfs"></param>
    /// <param name="values"></param>
    /// <returns></returns>
    public bool InsertWithCux(List<TOnGoodsShelf> onGoodsShelfs, List<(string, string, string)> values) {
        var sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // UseTran commits only when the lambda completes normally. A thrown exception rolls the
        // transaction back and shows up as IsSuccess false instead of propagating.
        return sqlSugarClient.AsTenant().UseTran(() => {
            int insert = Insert(onGoodsShelfs.ToArray());
            // An empty list or a failed insert gives no rows, which aborts the whole transaction.
            if (insert <= 0) {
                LogUtils.WriteLog(LogLevelEnum.Error, LogCategory.ToString(LogCategory.DATABASE) + "空箱出库新增t_on_goods_shelf数据插入数据库失败：" + onGoodsShelfs.ToJsonString());
                throw new Exception("空箱出库新增t_on_goods_shelf数据插入数据库失败！");
            }
            StringBuilder sb = new($"{LogCategory.ToString(LogCategory.DATABASE)}空箱出库新增t_on_goods_shelf，Eqrp Out插入成功：");
            foreach (var on in onGoodsShelfs) {
                sb.Append(on.ToJsonString());
            }
            LogUtils.WriteLog(LogLevelEnum.Info, sb.ToString());
            
            // With no keys, only the insert is committed.
            if (values.Count > 0) {
                // Each tuple becomes one parameter holding EquipmentNo, TrayNo and VehicleNo
                // joined with no separator. For example, (E1, T2, V3) gives @key0 = "E1T2V3",
                // which the SQL compares with the three columns concatenated.
                SugarParameter[] keyParameters = values
                    .Select((v, index) => new SugarParameter($"@key{index}", $"{v.Item1}{v.Item2}{v.Item3}"))
                    .ToArray();
                // Only rows with PalletFlag 15 are switched to PickIsDisplay 0. Updating zero rows
                // throws, which also undoes the insert above.
                int updateTab = sqlSugarClient.Updateable<TOnGoodsShelf>()
                    .SetColumns(item => new TOnGoodsShelf() {
                        PickIsDisplay = 0
                    })
                    .Where(item => item.PalletFlag == 15)
                    .Where($"{nameof(TOnGoodsShelf.EquipmentNo)}+{nameof(TOnGoodsShelf.TrayNo)}+{nameof(TOnGoodsShelf.VehicleNo)}" +
                        $" IN ({string.Join(", ", keyParameters.Select(p => p.ParameterName))})", keyParameters)
                    .ExecuteCommand();
                if (updateTab <= 0) {
                    LogUtils.WriteLog(LogLevelEnum.Error, LogCategory.ToString(LogCategory.DATABASE) + "空箱出库新增t_on_goods_shelf数据插入数据库失败，delete:" + values.ToJsonString());
                    throw new Exception("Eqrp Out更新t_on_goods_shelf数据插入数据库失败！");
                }
                LogUtils.WriteLog(LogLevelEnum.Info, $"{LogCategory.ToString(LogCategory.DATABASE)}空箱出库新增t_on_goods_shelf成功，Eqrp Out更新成功：" + values.ToJsonString());
            }
        }).IsSuccess;
    }

    /// <summary>
    /// 根据车号查数据
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public List<TOnGoodsShelf> SelectWithVehicleNo(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Rows set to PickIsDisplay 0 by InsertWithCux drop out of this query, so StockInService's
        // vehicle checks no longer block that vehicle.
        return sqlSugarClient.Queryable<TOnGoodsShelf>()
            .Where(item => item.VehicleNo == vehicleNo)
            .Where(item => item.PickIsDisplay == 1)
            .ToList();
    }

    /// <summary>
    /// 查询一个单空箱的数据是否存在本地表
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public List<TOnGoodsShelf> SelectWithVehicleNo_Empty(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Same filter as SelectWithVehicleNo: rows for the vehicle with PickIsDisplay 1.
        return sqlSugarClient.Queryable<TOnGoodsShelf>()
            .Where(item => item.VehicleNo == vehicleNo)
            .Where(item => item.PickIsDisplay == 1)
            .ToList();
    }


    /// <summary>
    /// 根据车号删除
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public bool DeleteWithVehicleNo(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Removes every row for the vehicle, whatever its PickIsDisplay. Returns true only when at
        // least one row was deleted.
        return sqlSugarClient.Deleteable<TOnGoodsShelf>()
            .Where(item => item.VehicleNo == vehicleNo)
            .ExecuteCommand() > 0;
    }
}
