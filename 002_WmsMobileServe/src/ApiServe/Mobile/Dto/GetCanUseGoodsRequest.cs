/*
 * Body for getCanUseGoods: an order id and an item id, both passed to the service.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    public class GetCanUseGoodsRequest
    {
        [JsonPropertyName("orderId")]
        public string OrderId { get; set; } = null!;

        [JsonPropertyName("goodsId")]
        public string GoodsId { get; set; } = null!;
    }
}
