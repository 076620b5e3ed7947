/*
 * One confirmed pick line: task id, vehicle, goods and picked quantity, all strings; the
 * controller accepts a list of them.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto;

public class PickCompleteDto
{
    /// <summary>
    /// 拣货任务ID
    /// </summary>
    [JsonPropertyName("pickingId")]
    public string? PickingId { get; set; }

    /// <summary>
    /// 载具号
    /// </summary>
    [JsonPropertyName("vehicleNo")]
    public string? VehicleNo { get; set; }

    [JsonPropertyName("goodsId")]
    public string? GoodsId { get; set; }

    /// <summary>
    /// A string, so numeric conversion is left to the service.
    /// </summary>
    [JsonPropertyName("pickingNum")]
    public string? PickingNum { get; set; }
}
