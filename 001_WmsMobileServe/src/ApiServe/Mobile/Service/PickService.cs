/*
 * Serves the mobile picking flow: it fetches a vehicle's open pick lines and marks picked lines as
 * ended. Both calls run inside BaseUtil.DepletePackaging. Its callback fills the supplied response
 * and hands it back through GetData.
 */
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;

[Component]
public class PickService {

    public MobileApiResponse<List<TPickGoods>> GetPickTask(string vehicleNo) {
        return BaseUtil.DepletePackaging(response => {
            List<TPickGoods>? list = GenericUtils.Singleton<TPickingGoodsDao>().SelectPickTask(vehicleNo);
            // An empty list goes back with just the not-found message set; code 200 and the data
            // are set only when the list is non-empty.
            if (list.Count == 0) {
                return response.WithMessage("未查询到对应的任务数据").GetData();
            }
            return response.WithCode(200).WithData(list).GetData();
        });
    }

    public MobileApiResponse PickComplete(List<PickCompleteDto> request) {
        return BaseUtil.DepletePackaging(response => {
            // Each DTO becomes a (container, serial, quantity) tuple. The DAO matches rows on all
            // three, so a quantity that differs from the stored ordered quantity marks nothing.
            List<(string containerID, string serialNumber, decimal? qty)> pickData = request
                .Select(item => (item.ContainerID, item.SerialNumber, (decimal?)item.OrderedQuantity)).ToList();
            bool complete = GenericUtils.Singleton<TPickingGoodsDao>().PickComplete(pickData);
            return complete
                ? response.Success(response, "拣货完成").GetData()
                : response.Fail(response, "拣货失败").GetData();
        });
    }
}
