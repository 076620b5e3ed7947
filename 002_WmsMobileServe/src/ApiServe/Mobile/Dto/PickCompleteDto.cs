/*
 * One confirmed pick line; PickComplete accepts a JSON array of these in a single request.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    public class PickCompleteDto
    {
        [JsonPropertyName("pickingId")]
        public string PickingId { get; set; } = null!;

        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; } = null!;

        [JsonPropertyName("goodsId")]
        public string GoodsId { get; set; } = null!;

        /// <summary>
        /// The picked quantity is sent as a string.
        /// </summary>
        [JsonPropertyName("pickingNum")]
        public string PickingNum { get; set; } = null!;
    }
}
