using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 绑定物料明细（EBS入库）
/// </summary>
public class BindingGoodsEbsDetails
{
    /// <summary>
    /// 箱号
    /// </summary>
    [JsonPropertyName("boxNo")]
    public string BoxNo { get; set; }
    /// <summary>
    /// 箱容量
    /// </summary>
    [JsonPropertyName("numPerBox")]
    public decimal? NumPerBox { get; set; }
    /// <summary>
    /// 零件数量
    /// </summary>
    [JsonPropertyName("goodsNum")]
    public decimal? GoodsNum { get; set; }
    /// <summary>
    /// 小包装数量
    /// </summary>
    [JsonPropertyName("picketNum")]
    public decimal? PacketNum { get; set; }
    /// <summary>
    /// 其他数量
    /// </summary>
    [JsonPropertyName("otherNum")]
    public decimal? OtherNum { get; set; }
    /// <summary>
    /// 零件Id
    /// </summary>
    [JsonPropertyName("goodsId")]
    public string GoodsId { get; set; }
    /// <summary>
    /// 销售单号
    /// </summary>
    [JsonPropertyName("saleOrderNo")]
    public string SaleOrderNo { get; set; }
    /// <summary>
    /// 小包装类型
    /// </summary>
    [JsonPropertyName("packetLevel")]
    public string PacketLevel { get; set; }
    /// <summary>
    /// 生产批次/周期
    /// </summary>
    [JsonPropertyName("cycle")]
    public string Cycle { get; set; }
    /// <summary>
    /// 客户销售单号
    /// </summary>
    [JsonPropertyName("customSaleOrderNo")]
    public string CustomSaleOrderNo { get; set; }
    /// <summary>
    /// 小仓库Id
    /// </summary>
    [JsonPropertyName("minorWarehouseId")]
    public string MinorWarehouseId { get; set; }
    /// <summary>
    /// 零件描述
    /// </summary>
    [JsonPropertyName("goodsDesc")]
    public string GoodsDesc { get; set; }
    /// <summary>
    /// 采购单ID
    /// </summary>
    [JsonPropertyName("poHeaderId")]
    public string PoHeaderId { get; set; }
    /// <summary>
    /// 采购单明细ID
    /// </summary>
    [JsonPropertyName("poLineId")]
    public string PoLineId { get; set; }
    /// <summary>
    /// 行位置Id
    /// </summary>
    [JsonPropertyName("lineLocationId")]
    public string LineLocationId { get; set; }
}
