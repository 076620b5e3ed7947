/*
 * Describes one goods line of a picking wave as stored in T_CK_PICKINGWAVEGOODS, so the same
 * object can be read by SqlSugar and written as JSON. Each property carries two independent names.
 * JsonPropertyName sets the camelCase key that System.Text.Json uses, and SugarColumn sets the
 * database column.
 */
using System.Text.Json.Serialization;
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po
{
    /// <summary>
    /// No property is marked as a primary key and every field is nullable, so nothing in this type
    /// alone identifies a single row. VehicleNo is stored in CTL, the same column name the shelf
    /// rows use for the vehicle number.
    /// </summary>
    [SugarTable("T_CK_PICKINGWAVEGOODS")]
    public class TPickGoods
    {
        /// <summary>
        /// 出库单号
        /// </summary>
        [JsonPropertyName("pickingId")]
        [SugarColumn(ColumnName = "PICKINGID")]
        public string? PickingId { get; set; }
        /// <summary>
        /// 商品编码（SKU编码）
        /// </summary>
        [JsonPropertyName("goodsId")]
        [SugarColumn(ColumnName = "GOOD_ID")]
        public string? GoodsId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonPropertyName("goodsName")]
        [SugarColumn(ColumnName = "GOODS_NAME")]
        public string? GoodsName { get; set; }
        /// <summary>
        /// 箱号/车身号
        /// </summary>
        [JsonPropertyName("vehicleNo")]
        [SugarColumn(ColumnName = "CTL")]
        public string? VehicleNo { get; set; }
        /// <summary>
        /// 拣货位-库位
        /// </summary>
        [JsonPropertyName("location")]
        [SugarColumn(ColumnName = "LOC_ID")]
        public string? Location { get; set; }
        /// <summary>
        /// 应出库数量
        /// </summary>
        [JsonPropertyName("miStockNum")]
        [SugarColumn(ColumnName = "MISTOCK_NUM")]
        public decimal? MiStockNum { get; set; }
        /// <summary>
        /// 拣货数量
        /// </summary>
        [JsonPropertyName("pickingNum")]
        [SugarColumn(ColumnName = "PICKING_NUM")]
        public decimal? PickingNum { get; set; }
        /// <summary>
        /// [实拣数量]
        /// </summary>
        [JsonPropertyName("goodsNumSj")]
        [SugarColumn(ColumnName = "GOODS_NUM_SJ")]
        public decimal? GoodsNumSj { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonPropertyName("status")]
        [SugarColumn(ColumnName = "STATUS")]
        public string? Status { get; set; }
        /// <summary>
        /// 是否TMS出库
        /// </summary>
        [JsonPropertyName("outStand")]
        [SugarColumn(ColumnName = "OUTSTAND")]
        public string? OutStand { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        [JsonPropertyName("barCode")]
        [SugarColumn(ColumnName = "BARCODE")]
        public string? BarCode { get; set; }
    }
}
