using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    /// <summary>
    /// Same fields as BindingGoodsDetails plus the purchase order header, line and line location
    /// IDs. The JSON name for PacketNum is "picketNum", so clients must send that spelling or the
    /// value stays null. The string members start as null! only to satisfy nullable checks;
    /// deserialization leaves them null when the JSON omits them.
    /// </summary>
    public class BindingGoodsEbsDetails
    {

        /// <summary>
        /// 箱号
        /// </summary>
        [JsonPropertyName("boxNo")]
        public string BoxNo { get; set; } = null!;
        /// <summary>
        /// 数量
        /// </summary>
        [JsonPropertyName("numPerBox")]
        public decimal? NumPerBox { get; set; }
        /// <summary>
        /// 盒数量
        /// </summary>
        [JsonPropertyName("goodsNum")]
        public decimal? GoodsNum { get; set; }
        /// <summary>
        /// 袋数量
        /// </summary>
        [JsonPropertyName("picketNum")]
        public decimal? PacketNum { get; set; }
        /// <summary>
        /// 其他数量
        /// </summary>
        [JsonPropertyName("otherNum")]
        public decimal? OtherNum { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        [JsonPropertyName("goodsId")]
        public string GoodsId { get; set; } = null!;
        /// <summary>
        /// 销售订单号
        /// </summary>
        [JsonPropertyName("saleOrderNo")]
        public string SaleOrderNo { get; set; } = null!;
        /// <summary>
        /// 包装级别
        /// </summary>
        [JsonPropertyName("packetLevel")]
        public string PacketLevel { get; set; } = null!;
        /// <summary>
        /// 周期
        /// </summary>
        [JsonPropertyName("cycle")]
        public string Cycle { get; set; } = null!;
        /// <summary>
        /// 客户销售订单号
        /// </summary>
        [JsonPropertyName("customSaleOrderNo")]
        public string CustomSaleOrderNo { get; set; } = null!;
        /// <summary>
        /// 小仓库ID
        /// </summary>
        [JsonPropertyName("minorWarehouseId")]
        public string MinorWarehouseId { get; set; } = null!;
        /// <summary>
        /// 物料描述
        /// </summary>
        [JsonPropertyName("goodsDesc")]
        public string GoodsDesc { get; set; } = null!;



        /// <summary>
        /// PO头ID
        /// </summary>
        [JsonPropertyName("poHeaderId")]
        public string PoHeaderId { get; set; } = null!;

        /// <summary>
        /// PO行ID
        /// </summary>
        [JsonPropertyName("poLineId")]
        public string PoLineId { get; set; } = null!;

        /// <summary>
        /// 行位置ID
        /// </summary>
        [JsonPropertyName("lineLocationId")]
        public string LineLocationId { get; set; } = null!;
    }
}
