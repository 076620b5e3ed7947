/*
 * JSON shape of one box line in a MES inbound request (BindingVehicleInReq). Its JSON names match
 * GetGoodsDetailResp, so a client can send back what the box lookup returned. PacketNum is bound
 * to the key picketNum, so a payload that uses packetNum leaves it null.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    /// <summary>
    /// Quantities are nullable decimals and stay null when omitted. The strings are initialized to
    /// null!, which only silences nullable warnings, so a missing key still leaves them null at
    /// runtime.
    /// </summary>
    public class BindingGoodsDetails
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
    }
}
