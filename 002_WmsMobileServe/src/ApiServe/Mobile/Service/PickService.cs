/*
 * Serves mobile picking: GetPickTask lists the picking rows bound to a vehicle, and PickComplete
 * writes picked quantities through the picking DAO in one call. Whatever that write does, the
 * finally block logs the outcome, records a DeviceMsg whose shipeNo carries the status, and passes
 * the same JSON to the completer stored under the NonMod key, if there is one. pickData.PICK_STS
 * is the state the two parts share: "W" on success, "E" on failure, and still "" when the DAO
 * throws.
 */
using System.Collections.Generic;
using System.Linq;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.Annotation;
using WmsMobileServe.AppRunning;
using WmsMobileServe.AppRunning.PlatFormManger;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.CommunicationInfrastructure.DataSending;
using WmsMobileServe.CommunicationInfrastructure.Dto;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Dictionary;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;

[Component]
public class PickService
{
    public MobileApiResponse<List<TPickGoods>> GetPickTask(string vehicleNo)
    {
        return MobileApiResponse<List<TPickGoods>>.Success(data: CuxWmsPickingGoodStaticManager.pickingGoodsDao.SelectPickTask(vehicleNo));
    }

    public MobileApiResponse PickComplete(List<PickCompleteDto> request)
    {
        var goods = new List<TPickGoods>();
        // Starting from "" means an exception from the DAO leaves a status that the finally block
        // reports as failure.
        var pickData = new TPickingStatusData()
        {
            PICK_STS = ""
        };
        var billType = 20;
        try
        {
            // Each request item becomes a (VehicleNo, GoodsId, decimal quantity) tuple for the
            // update.
            if (CuxWmsPickingGoodStaticManager.pickingGoodsDao.PickComplete(
                    request.Select(c => (c.VehicleNo, c.GoodsId, c.PickingNum.ToDecimal())).ToList()))
            {
                pickData.PICK_STS = "W";
                return MobileApiResponse.Success();
            }
            else
            {
                pickData.PICK_STS = "E";
                return MobileApiResponse.Fail();
            }
        }
        finally
        {
            CommonOperation.RecordTheLog("拣配任务", $"拣货完成,{JsonSerializeExtensions.SerializeObject(request)}",
                pickData.PICK_STS == "W" ? "成功" : "失败");
            DeviceMsg deviceMsg = new DeviceMsg()
            {
                idName= "ASK_PICKING_INFORMATIONALARM",
                billType= billType,
                shipeNo=pickData.PICK_STS,
                failureMode=pickData.PICK_STS == "W" ? "成功":"失败",
                listInfo=goods,
                   invCode ="",
           pullInAreaCode="",
           sendAomat="",
           taskVehicle="",
           vehicleNo="",
           isSuccess="",
           actionResult=""
            };
            var sendInfo = JsonSerializeExtensions.SerializeObject(deviceMsg);
            CommonOperation.RecordTheFileAndMessage("拣配任务", "ASK_PICKING_INFORMATIONALARM", sendInfo,"组合库存数量里上下架单、拣配单更新");

            // With no completer stored under this key the notification is skipped; the log and the
            // file record above still happen.
            ModPublish.ProcessTaskSendCompleter.TryGetValue(
                $"{Mods.NonMod}_{SendAndReceiveTaskDictionary.ProcessTaskSendCompleter}",
                out var complete);
            if (complete is not null)
            {
                complete("线下出库——生成了拣货数据", "ASK_PICKING_INFORMATIONALARM", sendInfo, goods,pickData);
            }
        }
    }
}
