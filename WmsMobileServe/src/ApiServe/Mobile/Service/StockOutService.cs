/*
 * Creates an outbound task for an empty vehicle. It first asks TPickingGoodsDao for empty boxes
 * and fails if none exist. It then inserts one TPickGoods placeholder with a fresh id and turns
 * the DAO's error text into the response.
 */
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;


[Component]
public class StockOutService
{
    readonly TPickingGoodsDao _pickingGoodsDao;
    public StockOutService(TPickingGoodsDao pickingGoodsDao)
    {
        _pickingGoodsDao = pickingGoodsDao;
    }

    /// <summary>
    /// 出空载具
    /// </summary>
    public MobileApiResponse OutEmptyVehicle()
    {
        // Only the count is checked; none of the found boxes is attached to the task, whose
        // VehicleNo stays empty.
        var emptyBoxes = _pickingGoodsDao.SelectEmptyBox();
        if (emptyBoxes == null || emptyBoxes.Count == 0)
        {
            return MobileApiResponse.Fail("库内没有找到可用的空载具");
        }
        // Placeholder values are written as given: GoodsId 000000, zero quantities, Status "0",
        // OutStand "113" and Location "-".
        TPickGoods outTask = new TPickGoods()
        {
            PickingId = UUIDUtils.GetNewUUID2(),
            GoodsId = "000000",
            GoodsName = "空载具（移动端出空托）",
            VehicleNo = "",
            MiStockNum = 0,
            PickingNum = 0,
            GoodsNumSj = 0,
            Status = "0",
            OutStand = "113",
            Location = "-"
        };
        // An empty returned string is treated as success; any other text is shown to the user as
        // the failure reason.
        var res = _pickingGoodsDao.InsertReturnErr([outTask]);
        if (res == "")
            return MobileApiResponse.Success($"空载具产生出库任务成功");
        else
            return MobileApiResponse.Fail($"空载具产生出库任务失败，异常信息：{res}");
    }
}
