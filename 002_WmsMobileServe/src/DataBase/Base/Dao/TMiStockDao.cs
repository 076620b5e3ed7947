/*
 * Returns the stock rows whose VEHIVLE_NO equals the given vehicle number, read through the static
 * ciStockSimpleClient; an unknown vehicle gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.Annotation;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 库存表dao
/// </summary>
[Component]
public class TMiStockDao
{
    public List<TMiStock> SelectWithVehicleNo(string vehicleNo)
    {
        return CuxWmsMiStockStaticManager.ciStockSimpleClient.AsQueryable()
            .Where(c => c.VEHIVLE_NO == vehicleNo).ToList();
    }
}
