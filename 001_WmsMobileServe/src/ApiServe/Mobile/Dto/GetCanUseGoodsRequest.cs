using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 获取可用货物信息请求
/// </summary>
public class GetCanUseGoodsRequest
{
    /// <summary>
    /// 销售单号
    /// </summary>
    [JsonPropertyName("orderId")]
    public string OrderId { get; set; }

    /// <summary>
    /// 零件Id
    /// </summary>
    [JsonPropertyName("goodsId")]
    public string GoodsId { get; set; }
}
