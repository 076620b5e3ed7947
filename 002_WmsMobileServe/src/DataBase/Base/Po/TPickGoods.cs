using SugarColumn = SqlSugar.SugarColumn;
using SugarTable = SqlSugar.SugarTable;
using System.Text.Json.Serialization;

namespace WmsMobileServe.DataBase.Base.Po
{
    /// <summary>
    ///拣货单明细
    /// </summary>
    [SugarTable("T_CK_PICKINGWAVEGOODS")]
    public class TPickGoods
    {
        /// <summary>
        /// 拣货单号
        /// </summary>
        [SugarColumn(ColumnName = "PICKINGID")]
        [JsonPropertyName("pickingId")]
        public string PickingId { get; set; }

        /// <summary>
        /// 货品编码
        /// </summary>
        [SugarColumn(ColumnName = "GOOD_ID")]
        [JsonPropertyName("goodsId")]
        public string GoodsId { get; set; }

        /// <summary>
        /// 货品名称
        /// </summary>
        [SugarColumn(ColumnName = "GOODS_NAME")]
        [JsonPropertyName("goodsName")]
        public string GoodsName { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        [SugarColumn(ColumnName = "CTL")]
        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; }

        /// <summary>
        /// 库位编码
        /// </summary>
        [SugarColumn(ColumnName = "LOC_ID")]
        [JsonPropertyName("location")]
        public string Location { get; set; }

        /// <summary>
        /// 可拣货数量
        /// </summary>
        [SugarColumn(ColumnName = "MISTOCK_NUM")]
        [JsonPropertyName("miStockNum")]
        public decimal? MiStockNum { get; set; }

        /// <summary>
        /// 任务数量
        /// </summary>
        [SugarColumn(ColumnName = "PICKING_NUM")]
        [JsonPropertyName("pickingNum")]
        public decimal? PickingNum { get; set; }

        /// <summary>
        /// 实捡货数量
        /// </summary>
        [SugarColumn(ColumnName = "GOODS_NUM_SJ")]
        [JsonPropertyName("goodsNumSj")]
        public decimal? GoodsNumSj { get; set; }

        /// <summary>
        /// 任务状态（0未拣货 1拣货中 2已拣货）
        /// </summary>
        [SugarColumn(ColumnName = "STATUS")]
        [JsonPropertyName("status")]
        public string Status { get; set; }
        /// <summary>
        /// 出库通知单号（拣货单与出库通知对应表）
        /// </summary>
        [SugarColumn(ColumnName = "OUTSTAND")]
        [JsonPropertyName("outStand")]
        public string OutStand { get; set; }
    }
}
