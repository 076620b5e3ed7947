/*
 * Works on pick tasks and empty-box stock. It reads a vehicle's displayed pick tasks, sets LineEnd
 * to "Y" on picked lines, inserts tasks with a message result, and lists stock rows of a given
 * control code that have status 98.
 */
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public partial class TPickingGoodsDao {

    /// <summary>
    /// 查询待出库拣货任务
    /// </summary>
    /// <returns></returns>
    public List<TPickGoods> SelectPickTask(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        return sqlSugarClient.Queryable<TPickGoods>()
            .Where(item => item.VehicleNo == vehicleNo)
            .Where(item => item.PickIsDisplay == "1")
            .ToList();
    }


    /// <summary>
    /// 查询一个单空箱对应的入库任务单，后面还会继续入库的
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public List<TPickGoods> SelectPickTask_Empty(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Same query as SelectPickTask: tasks for the vehicle whose PickIsDisplay is "1".
        return sqlSugarClient.Queryable<TPickGoods>()
            .Where(item => item.VehicleNo == vehicleNo)
            .Where(item => item.PickIsDisplay == "1")
            .ToList();
    }

    /// <summary>
    /// 拣货完成
    /// </summary>
    /// <param name="pickData"></param>
    /// <returns></returns>
    public bool PickComplete(List<(string containerID, string serialNumber, decimal? qty)> pickData) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        List<SugarParameter> parameters = new();
        // Builds one parenthesised clause per item with indexed parameters and joins them with OR.
        // Two items give "(…@containerId0…) OR (…@containerId1…)" with six parameters. A null
        // quantity is sent as 0. Aggregate without a seed throws on an empty list, so at least one
        // item is required.
        string whereSql = pickData.Select((item, index) => {
            parameters.Add(new SugarParameter($"@containerId{index}", item.containerID));
            parameters.Add(new SugarParameter($"@serialNumber{index}", item.serialNumber));
            parameters.Add(new SugarParameter($"@qty{index}", item.qty ?? 0));
            return $"(container_id = @containerId{index} AND serial_number = @serialNumber{index} AND ORDERED_QUANTITY = @qty{index})";
        }).Aggregate((a, b) => a + " OR " + b);
        // True when at least one row was updated. Items that match no row are ignored without
        // error.
        return sqlSugarClient.Updateable<TPickGoods>()
            .SetColumns(item => new TPickGoods() {
                LineEnd = "Y"
            })
            .Where(whereSql, parameters.ToArray())
            .ExecuteCommand() > 0;
    }

    /// <summary>
    /// 插入PickTask
    /// </summary>
    /// <param name="pickGoods"></param>
    /// <returns></returns>
    public string InsertReturnErr(params TPickGoods[] pickGoods) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Reports the outcome as EnumInfo.Success or an error message instead of a bool, for
        // callers that pass the text on.
        return sqlSugarClient.Insertable(pickGoods).ExecuteCommand() > 0
            ? EnumInfo.Success : "PickTask数据插入数据库失败！";
    }

    /// <summary>
    /// 查询库存表中的空箱
    /// </summary>
    /// <param name="CTL"></param>
    /// <returns></returns>
    public List<TMiStock> SelectEmptyBox(string CTL) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Status 98 is fixed here. The caller supplies only the control code, e.g. EMPTY_P24 from
        // OutEmptyVehicle.
        return sqlSugarClient.Queryable<TMiStock>()
            .Where(item => item.CTL == CTL)
            .Where(item => item.Status == 98)
            .ToList();
    }
}
