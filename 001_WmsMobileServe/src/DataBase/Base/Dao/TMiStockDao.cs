/*
 * Reads stock rows for one vehicle number, keeping only those whose PickIsDisplay equals "1".
 */
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 目前所有方法业务方面均不可修改，不要调用其它dao，只调用db
/// </summary>
[Component]
public partial class TMiStockDao {

    /// <summary>
    /// 根据车号查询
    /// </summary>
    /// <param name="vehicleNo"></param>
    /// <returns></returns>
    public List<TMiStock> SelectWithVehicleNo(string vehicleNo) {
        SqlSugarClient sqlSugarClient = dataBaseClient().GetSqlSugarClient();
        // Here PickIsDisplay is compared as the string "1", whereas TOnGoodsShelf compares it as
        // the integer 1.
        return sqlSugarClient.Queryable<TMiStock>()
            .Where(item => item.VehicleNo == vehicleNo && item.PickIsDisplay=="1").ToList();
    }
}
