/*
 * Reads picking rows by BINDING_VEHIVLE_CODE and marks them picked through
 * CuxWmsPickingGoodStaticManager.SimpleClient.
 */
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public class TPickingGoodsDao
{
    public List<TPickGoods> SelectPickTask(string vehicleNo) => CuxWmsPickingGoodStaticManager.SimpleClient.AsQueryable().Where(c=>c.BINDING_VEHIVLE_CODE == vehicleNo).ToList();

    /// <summary>
    /// Every tuple sets PICK_NUM and PICK_STATUS "1" on rows matching its vehicle and
    /// ALLOT_GOODS_CODE, all in one UseTran. An error in any update gives false, while a tuple that
    /// matches no row still counts as success.
    /// </summary>
    public bool PickComplete(List<(string,string,decimal?)> pickData)
    {
        return CuxWmsPickingGoodStaticManager.SimpleClient.Context.Ado.UseTran(() =>
        {
            foreach (var pick in pickData)
            {
                CuxWmsPickingGoodStaticManager.SimpleClient.Update(c => new TPickGoods
                    {
                        PICK_NUM = pick.Item3,
                        PICK_STATUS = "1"
                    },
                    c => c.BINDING_VEHIVLE_CODE == pick.Item1 && c.ALLOT_GOODS_CODE == pick.Item2);
            }
        }).IsSuccess;
    }
}
