using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 入库绑定请求
/// </summary>
public class BindingVehicleInRequest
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
    /// 货物
    /// </summary>
    [JsonPropertyName("goods")] 
    public List<BindingVehicleInRequestBindingGoods> Goods { get; set; }
}

/// <summary>
/// 入库绑定请求物料
/// </summary>
public class BindingVehicleInRequestBindingGoods
{
    /// <summary>
    /// 主键Id
    /// </summary>
    [JsonPropertyName("id")] 
    public string Id { get; set; }
    
    /// <summary>
    /// po单号
    /// </summary>
    [JsonPropertyName("segment1")]
    public string Segment1 { get; set; }

    /// <summary>
    /// 物料ID
    /// </summary>
    [JsonPropertyName("itemId")] 
    public string ItemId { get; set; }

    /// <summary>
    /// 批次
    /// </summary>
    [JsonPropertyName("batch")] 
    public string Batch { get; set; }

    /// <summary>
    /// PRU批次
    /// </summary>
    [JsonPropertyName("pruBatch")] 
    public string PruBatch { get; set; }

    /// <summary>
    /// 物料名称
    /// </summary>
    [JsonPropertyName("goodsName")] 
    public string GoodsName { get; set; }

    /// <summary>
    /// 数量
    /// </summary>
    [JsonPropertyName("quantity")] 
    public string Quantity { get; set; }

    /// <summary>
    /// 物料类型ID
    /// </summary>
    [JsonPropertyName("goodsTypeId")] 
    public string GoodsTypeId { get; set; }

    /// <summary>
    /// 重量
    /// </summary>
    [JsonPropertyName("weight")] 
    public string Weight { get; set; }

    /// <summary>
    /// 生产日期
    /// </summary>
    [JsonPropertyName("productData")] 
    public string ProductData { get; set; }

    /// <summary>
    /// 库区
    /// </summary>
    [JsonPropertyName("area")] 
    public string Area { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    [JsonPropertyName("unit")] 
    public string Unit { get; set; }

    /// <summary>
    /// 销售单ID
    /// </summary>
    [JsonPropertyName("sendOrderId")] 
    public string SendOrderId { get; set; }

    /// <summary>
    /// 采购单明细ID
    /// </summary>
    [JsonPropertyName("poLineId")] 
    public string PoLineId { get; set; }
    
    /// <summary>
    /// 采购单ID
    /// </summary>
    [JsonPropertyName("poHeaderId")] 
    public string PoHeaderId { get; set; }

    /// <summary>
    /// 端口号
    /// </summary>
    [JsonPropertyName("PORT")] 
    public string PORT { get; set; }
    
    /// <summary>
    /// 行位置Id
    /// </summary>
    [JsonPropertyName("lineLocationId")] 
    public string LineLocationId { get; set; }
}
