using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    /// <summary>
    /// Pick完成请求DTO
    /// </summary>
    public class PickCompleteDto
    {
        /// <summary>
        /// 领料单号
        /// </summary>
        [JsonPropertyName("pickingId")]
        public string? PickingId { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        [JsonPropertyName("vehicleNo")]
        public string? VehicleNo { get; set; }
        
        /// <summary>
        /// 物料Id
        /// </summary>
        [JsonPropertyName("goodsId")]
        public string? GoodsId { get; set; }

        /// <summary>
        /// 领料数量
        /// </summary>
        [JsonPropertyName("pickingNum")]
        public string? PickingNum { get; set; }
    }
}
