/*
 * Serves the mobile picking flow. GetPickTask passes a trimmed vehicle number to TPickingGoodsDao
 * for the rows with status "6". PickComplete sends the picked quantities back for a single
 * transactional update. Both methods map the dao's result onto a MobileApiResponse, and a null or
 * false from the dao becomes a data-service failure message.
 */
using System;
using System.Collections.Generic;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service
{
    /// <summary>
    /// 检货服务
    /// </summary>
    [Component]
    public class PickService
    {

        private TPickingGoodsDao pickingGoodsDao;

        public PickService(TPickingGoodsDao pickingGoodsDao)
        {
            this.pickingGoodsDao = pickingGoodsDao;
        }

        /*
         * 通过台车号返回待检单
         */
        public Vo.MobileApiResponse<List<TPickGoods>> GetPickTask(string vehicleNo)
        {
            if (string.IsNullOrWhiteSpace(vehicleNo))
                return Vo.MobileApiResponse<List<TPickGoods>>.Fail("请求参数错误", null);
            vehicleNo = vehicleNo.Trim();
            // The dao returns null only when its query throws, so the two checks below keep a
            // failed query apart from a vehicle that has no rows.
            var data = pickingGoodsDao.SelectPickTask(vehicleNo);
            if (data == null)
                return Vo.MobileApiResponse<List<TPickGoods>>.Fail("数据服务异常", null);
            if (data.Count < 1)
                return Vo.MobileApiResponse<List<TPickGoods>>.Fail("该托盘没有待检货物", null);
            return Vo.MobileApiResponse<List<TPickGoods>>.Success("成功", data);
        }

        /*
         * 拣货完成
         */
        public Vo.MobileApiResponse PickComplete(List<Dto.PickCompleteDto> request)
        {
            if (request.Count < 1)
                return Vo.MobileApiResponse.Fail("请求参数错误");

            List<(string, string, decimal?)> data = new List<(string, string, decimal?)>();
            foreach (var item in request)
            {
                var pickingNum = item.PickingNum;
                // A quantity that fails IsDecimal is stored as zero instead of rejecting the
                // request. For example, "abc" or an empty string records 0 for that goods line.
                if (!pickingNum.IsDecimal())
                    pickingNum = "0";
                data.Add((item.VehicleNo, item.GoodsId, Convert.ToDecimal(pickingNum)));
            }
            var success = pickingGoodsDao.PickComplete(data);
            return success?Vo.MobileApiResponse.Success("完成"): Vo.MobileApiResponse.Fail("数据服务异常");

        }
    }
}
