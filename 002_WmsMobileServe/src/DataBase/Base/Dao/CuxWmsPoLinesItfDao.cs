/*
 * Reads the purchase-order interface table through the static cuxWmsPoLinesItfSimpleClient. Each
 * method builds one SqlSugar query and returns a list, which is empty when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 采购订单中间表dao
/// </summary>
[Component]
public class CuxWmsPoLinesItfDao
{
    /// <summary>
    /// WhereIF drops the filter for a null status, so null returns every row.
    /// </summary>
    public List<CuxWmsPoLinesItf> SelectWithStatus(int? status)
    {
        return CuxWmsPoLinesItfStaticManager.cuxWmsPoLinesItfSimpleClient.AsQueryable()
            .WhereIF(status != null,c => c.STATUS == status).ToList();
    }
    
    /// <summary>
    /// 根据各种条件查询数据
    /// </summary>
    /// <param name="cuxWmsPoLinesItf"></param>
    /// <returns></returns>
    public List<CuxWmsPoLinesItf> Select(CuxWmsPoLinesItf cuxWmsPoLinesItf)
    {
        return CuxWmsPoLinesItfStaticManager.cuxWmsPoLinesItfSimpleClient.AsQueryable().Where(CommonOperation.WhereJoin(cuxWmsPoLinesItf))
            .ToList();
    }

    /// <summary>
    /// 根据订单号和物料编码获取可用的数据
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="goodId"></param>
    /// <returns></returns>
    public List<CuxWmsPoLinesItfView> SelectCanUse(string orderId,long? goodId)
    {
        // Keeps lines of header orderId whose received quantity is below the ordered one and, when
        // goodId is given, only that item. Convert.ToInt32 sits inside the expression that
        // SqlSugar translates.
        return CuxWmsPoLinesItfStaticManager.cuxWmsPoLinesItfSimpleClient.AsQueryable()
            .Select<CuxWmsPoLinesItfView>().Where(
                s =>
                    s.PoHeaderId == Convert.ToInt32(orderId) &&
                    s.QuantityReceives < s.Quantity
            ).WhereIF(goodId != null,s => s.ItemId==goodId).ToList();
    }
}
