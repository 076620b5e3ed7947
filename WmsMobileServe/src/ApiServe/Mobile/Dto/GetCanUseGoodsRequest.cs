/*
 * Body for the usable-goods query: an order id and a goods id, both optional strings.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class GetCanUseGoodsRequest
{
    [JsonPropertyName("orderId")]
    public string? OrderId { get; set; }

    [JsonPropertyName("goodsId")]
    public string? GoodsId { get; set; }
}
