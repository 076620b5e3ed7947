/*
 * Body for the new EBS inbound endpoint: a vehicle, an optional task type and goods lines.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    public class BindingVehicleInEbsReq
    {
        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; } = null!;

        [JsonPropertyName("taskType")]
        public int? TaskType { get; set; }

        /// <summary>
        /// The JSON key bindingGoods fills this list of BindingGoods, not BindingGoodsEbsDetails;
        /// with no initializer, it stays null when the key is absent.
        /// </summary>
        [JsonPropertyName("bindingGoods")]
        public List<BindingGoods> BindingGoodsDetails { get; set; }
    }
    public class BindingGoods
    {
        [JsonPropertyName("poHeaderId")]
        public string PoHeaderId { get; set; }

        [JsonPropertyName("itemId")]
        public string ItemId { get; set; }

        [JsonPropertyName("batch")]
        public string Batch { get; set; }

        [JsonPropertyName("quantity")]
        public string Quantity { get; set; }
    }
}
