using System.Text.Json.Serialization;

using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po
{
    /// <summary>
    /// Maps purchase order line records, with JSON names for exchange with external services. Every
    /// column is nullable.
    /// </summary>
    [SugarTable("CUX_WMS_PO_LINES_ITF_ZH")]
    public class CuxWmsPoLinesItf
    {

        /// <summary>
        /// Desc:PO表标识
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "PO_HEADER_ID")]
        [JsonPropertyName("poHeaderId")]
        public int? PoHeaderId { get; set; }

        /// <summary>
        /// Desc:PO行标识
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "PO_LINE_ID")]
        [JsonPropertyName("poLineId")]
        public int? PoLineId { get; set; }

        /// <summary>
        /// Desc:行发运标识
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
        [JsonPropertyName("lineLocationId")]
        public int? LineLocationId { get; set; }

        /// <summary>
        /// Desc:库存组织
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
        [JsonPropertyName("shipToOrganization")]
        public string ShipToOrganization { get; set; }

        /// <summary>
        /// Desc:PO行号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "LINE_NUM")]
        [JsonPropertyName("lineNum")]
        public int? LineNum { get; set; }

        /// <summary>
        /// Desc:物料ID
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "ITEM_ID")]
        [JsonPropertyName("itemId")]
        public long? ItemId { get; set; }

        /// <summary>
        /// Desc:料号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "SEGMENT1")]
        [JsonPropertyName("segment1")]

        public string Segment1 { get; set; }

        /// <summary>
        /// Desc:物料描述
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "ITEM_DESCRIPTION")]
        [JsonPropertyName("itemDesc")]
        public string ItemDesc { get; set; }

        /// <summary>
        /// Desc:采购订单单位
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "PUR_UOM_CODE")]
        [JsonPropertyName("purUomCode")]
        public string PurUomCode { get; set; }

        /// <summary>
        /// Desc:库存单位
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "INV_UOM_CODE")]
        [JsonPropertyName("invUomCode")]
        public string InvUomCode { get; set; }

        /// <summary>
        /// Desc:采购订单单位 与 库存单位的转换关系
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "CONVERSION_RATE")]
        [JsonPropertyName("conversionRate")]
        public int? ConversionRate { get; set; }

        /// <summary>
        /// Desc:物料类型
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "ITEM_TYPE")]
        [JsonPropertyName("itemType")]
        public string ItemType { get; set; }

        /// <summary>
        /// Desc:ERP 发运行号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "SHIPMENT_NUM")]
        [JsonPropertyName("shipmentNum")]
        public int? ShipmentNum { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "NOTE_TO_RECEIVER")]
        [JsonPropertyName("noteToReceicer")]
        public string NoteToReceicer { get; set; }

        /// <summary>
        /// Desc:ERP物料分配号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
        [JsonPropertyName("poDistributionId")]
        public int? PoDistributionId { get; set; }

        /// <summary>
        /// Desc:ERP物料分配号
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
        [JsonPropertyName("disTributionNum")]
        public int? DisTributionNum { get; set; }

        /// <summary>
        /// Desc:订单数量
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "QUANTITY")]
        [JsonPropertyName("quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// Desc:已接收数量
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "QUANTITY_RECEIVED")]
        [JsonPropertyName("quantityReceives")]
        public int? QuantityReceives { get; set; }

        /// <summary>
        /// Desc:取消的物料数量
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "QUANTITY_CANCELLED")]
        [JsonPropertyName("quantityCancelled")]
        public int? QuantityCancelled { get; set; }

        /// <summary>
        /// Desc:行关闭代码（FULL订单需要)
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "CLOSED_CODE")]
        [JsonPropertyName("closedCode")]
        public string ClosedCode { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "LAST_UPDATE_DATE")]
        [JsonPropertyName("lastUpdateDate")]
        public DateTime? LastUpdateDate { get; set; }

        /// <summary>
        /// Desc:
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "LAST_UPDATED_BY")]
        [JsonPropertyName("lastUpdatedBy")]
        public int? LastUpdatedBy { get; set; }

        /// <summary>
        /// Desc:Y:更新中 N:处理完成 D:删除
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(ColumnName = "STATUS")]
        [JsonPropertyName("status")]
        public int? Status { get; set; }
    }
}
