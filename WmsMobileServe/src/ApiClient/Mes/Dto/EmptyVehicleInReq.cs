/*
 * Request body carrying a single vehicle code under JSON key vehicleNo.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto;

public class EmptyVehicleInReq
{
    /// <summary>
    /// 载具编码
    /// </summary>
    [JsonPropertyName("vehicleNo")]
    public string VehicleNo { get; set; }
}
