using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 入库绑定请求（MES入库）
/// </summary>
public class BindingVehicleInReq
{
    /// <summary>
    /// 车牌号
    /// </summary>
    [JsonPropertyName("vehicleNo")]
    public string VehicleNo { get; set; }

    /// <summary>
    /// 库区
    /// </summary>
    [JsonPropertyName("inArea")]
    public string InArea { get; set; }

    /// <summary>
    /// 小仓库Id
    /// </summary>
    [JsonPropertyName("minorWarehouseId")]
    public string MinorWarehouseId { get; set; }

    /// <summary>
    /// 绑定物料列表
    /// </summary>
    [JsonPropertyName("bindingGoods")]
    public List<BindingGoodsDetails> BindingGoodsDetails { get; set; }

    /// <summary>
    /// 端口号
    /// </summary>
    [JsonPropertyName("port")]
    public string port { get; set; }
}

/// <summary>
/// 绑定物料明细
/// </summary>
public class BindingGoodsDetails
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
    public string NumPerBox { get; set; }
    /// <summary>
    /// 零件数量
    /// </summary>
    [JsonPropertyName("goodsNum")]
    public string GoodsNum { get; set; }
    /// <summary>
    /// 小包装数量
    /// </summary>
    [JsonPropertyName("picketNum")]
    public string PacketNum { get; set; }
    /// <summary>
    /// 其他数量
    /// </summary>
    [JsonPropertyName("otherNum")]
    public string OtherNum { get; set; }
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
    /// 客户ID
    /// </summary>
    [JsonPropertyName("customerId")]
    public string CustomerId { get; set; }
}
