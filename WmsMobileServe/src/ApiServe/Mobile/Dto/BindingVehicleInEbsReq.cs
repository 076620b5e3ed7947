/*
 * JSON request for the EBS-named binding call: a vehicle number, a task type and goods lines
 * identified by PO header, item and batch.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class BindingVehicleInEbsReq
{
    [JsonPropertyName("vehicleNo")]
    public string? VehicleNo { get; set; }

    /// <summary>
    /// ASN 或者 RN
    /// </summary>
    [JsonPropertyName("taskType")]
    public int? TaskType { get; set; }

    [JsonPropertyName("bindingGoods")]
    public List<BindingGoods>? BindingGoodsDetails { get; set; }
}

public class BindingGoods
{
    [JsonPropertyName("poHeaderId")] 
    public string? PoHeaderId { get; set; }

    [JsonPropertyName("itemId")]
    public string? ItemId { get; set; }

    [JsonPropertyName("batch")]
    public string? Batch { get; set; }

    /// <summary>
    /// Quantity is a string here, unlike the decimal quantities of the old variant, so parsing is
    /// left to the consumer.
    /// </summary>
    [JsonPropertyName("quantity")]
    public string? Quantity { get; set; }
}
