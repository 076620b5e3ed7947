using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

/// <summary>
/// 入库绑定请求（MES入库）
/// </summary>
public class BindingVehicleInEbsReq
{
    /// <summary>
    /// 车牌号
    /// </summary>
    [JsonPropertyName("vehicleNo")] 
    public string VehicleNo { get; set; }

    /// <summary>
    /// 入库类型（1-入库到晚上、2-成品入库）
    /// </summary>
    [JsonPropertyName("taskType")] 
    public int? TaskType { get; set; }

    /// <summary>
    /// 绑定物料列表
    /// </summary>
    [JsonPropertyName("bindingGoods")]
    public List<BindingGoods> BindingGoodsDetails { get; set; } = [];
}

/// <summary>
/// 绑定物料
/// </summary>
public class BindingGoods
{
    /// <summary>
    /// 入库单ID
    /// </summary>
    [JsonPropertyName("poHeaderId")] 
    public string PoHeaderId { get; set; }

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
    /// 数量
    /// </summary>
    [JsonPropertyName("quantity")] 
    public string Quantity { get; set; }
}
