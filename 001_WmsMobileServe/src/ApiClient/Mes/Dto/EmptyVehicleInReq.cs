using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto;

/// <summary>
/// 空车入库请求
/// </summary>
public class EmptyVehicleInReq
{
    /// <summary>
    /// 车牌号
    /// </summary>
    [JsonPropertyName("vehicleNo")]
    public string VehicleNo { get; set; }
}
