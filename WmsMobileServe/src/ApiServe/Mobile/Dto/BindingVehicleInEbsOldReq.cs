/*
 * JSON request for the older EBS-named binding call: a vehicle number, a task type and a list of
 * goods lines. Unlike BindingGoodsDetails, the quantity fields here are nullable decimals rather
 * than strings, and each line also carries PO header, line and line-location ids.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class BindingVehicleInEbsOldReq
{
    [JsonPropertyName("vehicleNo")]
    public string? VehicleNo { get; set; }


    /// <summary>
    /// ASN 或者 RN
    /// </summary>
    [JsonPropertyName("taskType")]
    public int? TaskType { get; set; }

    [JsonPropertyName("bindingGoods")]
    public List<BindingGoodsEbsDetails>? BindingGoodsDetails { get; set; }
}

public class BindingGoodsEbsDetails
{
    [JsonPropertyName("boxNo")]
    public string? BoxNo { get; set; }

    /// <summary>
    /// All quantities are nullable, so omitted fields arrive as null rather than zero.
    /// </summary>
    [JsonPropertyName("numPerBox")]
    public decimal? NumPerBox { get; set; }

    [JsonPropertyName("goodsNum")]
    public decimal? GoodsNum { get; set; }

    /// <summary>
    /// The property PacketNum binds from JSON key picketNum, not packetNum, so clients must send
    /// picketNum.
    /// </summary>
    [JsonPropertyName("picketNum")]
    public decimal? PacketNum { get; set; }

    [JsonPropertyName("otherNum")]
    public decimal? OtherNum { get; set; }

    [JsonPropertyName("goodsId")]
    public string? GoodsId { get; set; }

    [JsonPropertyName("saleOrderNo")]
    public string? SaleOrderNo { get; set; }

    [JsonPropertyName("packetLevel")]
    public string? PacketLevel { get; set; }

    [JsonPropertyName("cycle")]
    public string? Cycle { get; set; }

    [JsonPropertyName("customSaleOrderNo")]
    public string? CustomSaleOrderNo { get; set; }

    [JsonPropertyName("minorWarehouseId")]
    public string? MinorWarehouseId { get; set; }

    [JsonPropertyName("goodsDesc")]
    public string? GoodsDesc { get; set; }

    /// <summary>
    /// The PO ids are kept as strings exactly as received; no numeric parsing happens at binding.
    /// </summary>
    [JsonPropertyName("poHeaderId")]
    public string? PoHeaderId { get; set; }

    [JsonPropertyName("poLineId")]
    public string? PoLineId { get; set; }

    [JsonPropertyName("lineLocationId")]
    public string? LineLocationId { get; set; }
}
