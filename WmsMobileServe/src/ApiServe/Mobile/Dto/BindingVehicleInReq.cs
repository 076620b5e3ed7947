/*
 * Payload for the MES-called binding: vehicle, inbound area, minor warehouse id, port and per-box
 * goods lines. Every field, quantities included, is a nullable string, so numeric values arrive as
 * text for the consumer to parse.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// MES系统调用接口
/// </summary>
public class BindingVehicleInReq
{
    /// <summary>
    /// 载具号
    /// </summary>
    [JsonPropertyName("vehicleNo")]
    public string? VehicleNo { get; set; }

    /// <summary>
    /// 入库区域
    /// </summary>
    [JsonPropertyName("inArea")]
    public string? InArea { get; set; }

    /// <summary>
    /// Set at request level and also per goods line through BindingGoodsDetails.MinorWarehouseId;
    /// the two are bound independently.
    /// </summary>
    [JsonPropertyName("minorWarehouseId")]
    public string? MinorWarehouseId { get; set; }

    /// <summary>
    /// 商品入库信息
    /// </summary>
    [JsonPropertyName("bindingGoods")]
    public List<BindingGoodsDetails>? BindingGoodsDetails { get; set; }


    /// <summary>
    /// The lower-case property name port matches its JSON key, unlike the other PascalCase members.
    /// </summary>
    [JsonPropertyName("port")]
    public string? port { get; set; }
}

public class BindingGoodsDetails
{
    [JsonPropertyName("boxNo")]
    public string? BoxNo { get; set; }

    [JsonPropertyName("numPerBox")]
    public string? NumPerBox { get; set; }
    [JsonPropertyName("goodsNum")]
    public string? GoodsNum { get; set; }
    /// <summary>
    /// Binds from JSON key picketNum, as in the other box-line types.
    /// </summary>
    [JsonPropertyName("picketNum")]
    public string? PacketNum { get; set; }
    [JsonPropertyName("otherNum")]
    public string? OtherNum { get; set; }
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
    /// Unlike BindingGoodsEbsDetails, this line carries CustomerId instead of PO ids.
    /// </summary>
    [JsonPropertyName("customerId")]
    public string? CustomerId { get; set; }
}
