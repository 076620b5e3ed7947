/*
 * Request for the generic whole-vehicle binding: vehicle number, inbound area and goods lines
 * under JSON key goods. Each line mixes item data (item id, batch, quantity, weight, unit, name)
 * with order references such as PO header, line and line-location ids. Every value is a nullable
 * string.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 整车绑定入库请求参数
/// </summary>
public class BindingVehicleInRequest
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
    /// 商品入库信息
    /// </summary>
    [JsonPropertyName("goods")]
    public List<BindingVehicleInRequestBindingGoods>? Goods { get; set; }
}

public class BindingVehicleInRequestBindingGoods
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }
    [JsonPropertyName("segment1")]
    public string? Segment1 { get; set; }
    [JsonPropertyName("itemId")]
    public string? ItemId { get; set; }
    [JsonPropertyName("batch")]
    public string? Batch { get; set; }
    /// <summary>
    /// Quantity and weight are strings, so no numeric check happens at binding.
    /// </summary>
    [JsonPropertyName("quantity")]
    public string? Quantity { get; set; }
    [JsonPropertyName("goodsTypeId")]
    public string? GoodsTypeId { get; set; }
    [JsonPropertyName("weight")]
    public string? Weight { get; set; }
    [JsonPropertyName("productData")]
    public string? ProductData { get; set; }
    /// <summary>
    /// A line-level area alongside the request-level InArea; both are bound independently.
    /// </summary>
    [JsonPropertyName("area")]
    public string? Area { get; set; }
    [JsonPropertyName("sendOrderId")]
    public string? SendOrderId { get; set; }
    [JsonPropertyName("pruBatch")]
    public string? PruBatch { get; set; }
    [JsonPropertyName("goodsName")]
    public string? GoodsName { get; set; }
    [JsonPropertyName("unit")]
    public string? Unit { get; set; }
    [JsonPropertyName("poHeaderId")]
    public string? PoHeaderId { get; set; }
    [JsonPropertyName("poLineId")]
    public string? PoLineId { get; set; }
    /// <summary>
    /// Uses an explicit upper-case key PORT per line, whereas BindingVehicleInReq has a lower-case
    /// port at request level.
    /// </summary>
    [JsonPropertyName("PORT")]
    public string? PORT { get; set; }
    [JsonPropertyName("lineLocationId")]
    public string? LineLocationId { get; set; }
}
