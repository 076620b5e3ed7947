/*
 * Holds the vehicle number, task type and goods details under camelCase JSON keys;
 * StockInService.BindingVehicleIn builds it for task type "1" and BindingVehicleInEbsOld reads it.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 车辆入库绑定请求（旧版EBS）
/// </summary>
public class BindingVehicleInEbsOldReq
{
    [JsonPropertyName("vehicleNo")]
    public string VehicleNo { get; set; }

    [JsonPropertyName("taskType")]
    public int? TaskType { get; set; }

    [JsonPropertyName("bindingGoods")]
    public List<BindingGoodsEbsDetails> BindingGoodsDetails { get; set; }
}
