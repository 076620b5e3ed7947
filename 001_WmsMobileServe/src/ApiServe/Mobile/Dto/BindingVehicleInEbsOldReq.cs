/*
 * Request body for the older EBS binding call: a vehicle number, an optional task type and the
 * goods lines bound to that vehicle.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class BindingVehicleInEbsOldReq {

    [JsonPropertyName("vehicleNo")]
    public string VehicleNo { get; set; }

    [JsonPropertyName("taskType")]
    public int? TaskType { get; set; }

    [JsonPropertyName("bindingGoods")]
    public List<BindingGoodsEbsDetails> BindingGoodsDetails { get; set; }
}
