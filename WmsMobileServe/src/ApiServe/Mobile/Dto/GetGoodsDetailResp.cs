/*
 * Response for goods detail by box number. Its property names and JSON keys match
 * BindingGoodsDetails one to one, but the quantities here are nullable decimals while there they
 * are strings.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class GetGoodsDetailResp
{
    [JsonPropertyName("boxNo")]
    public string? BoxNo { get; set; }
    [JsonPropertyName("numPerBox")]
    public decimal? NumPerBox { get; set; }
    [JsonPropertyName("goodsNum")]
    public decimal? GoodsNum { get; set; }
    /// <summary>
    /// Serialized under picketNum, matching the binding request lines.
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
    /// CustomerId is the one field this type shares with BindingGoodsDetails but not with
    /// BindingGoodsEbsDetails.
    /// </summary>
    [JsonPropertyName("customerId")]
    public string? CustomerId { get; set; }
}
