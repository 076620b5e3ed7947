/*
 * Body for the bindingVehicleIn endpoint: a vehicle, a target area and goods lines. Each line ties
 * an item and batch to a purchase order header, line and line location.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    public class BindingVehicleInRequest
    {
        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; }

        /// <summary>
        /// The default "1" applies only when inArea is absent; an explicit JSON null replaces it
        /// with null.
        /// </summary>
        [JsonPropertyName("inArea")]
        public string InArea { get; set; } = "1"; // 默认值为"1"

        [JsonPropertyName("goods")]
        public List<BindingVehicleInRequestBindingGoods> Goods { get; set; }
    }

    /// <summary>
    /// Some strings are marked nullable and others are not, but binding checks none of them; the
    /// null! on the three PO keys only silences warnings.
    /// </summary>
    public class BindingVehicleInRequestBindingGoods
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("segment1")]
        public string Segment1 { get; set; }

        [JsonPropertyName("itemId")]
        public string ItemId { get; set; }

        [JsonPropertyName("batch")]
        public string Batch { get; set; }

        /// <summary>
        /// Quantity and weight are held as text; this type does not convert them to numbers.
        /// </summary>
        [JsonPropertyName("quantity")]
        public string Quantity { get; set; }

        [JsonPropertyName("goodsTypeId")]
        public string GoodsTypeId { get; set; }

        [JsonPropertyName("weight")]
        public string? Weight { get; set; }

        [JsonPropertyName("productData")]
        public string? ProductData { get; set; }

        [JsonPropertyName("area")]
        public string? Area { get; set; }

        [JsonPropertyName("sendOrderId")]
        public string SendOrderId { get; set; }

        [JsonPropertyName("pruBatch")]
        public string? PruBatch { get; set; }

        [JsonPropertyName("goodsName")]
        public string GoodsName { get; set; }

        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        [JsonPropertyName("poHeaderId")]
        public string PoHeaderId { get; set; } = null!;

        [JsonPropertyName("poLineId")]
        public string PoLineId { get; set; } = null!;

        [JsonPropertyName("lineLocationId")]
        public string LineLocationId { get; set; } = null!;
    }
}
