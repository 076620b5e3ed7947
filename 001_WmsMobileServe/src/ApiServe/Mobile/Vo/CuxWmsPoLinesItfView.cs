/*
 * Read model of a purchase-order interface line. SqlSugar maps it to CUX_WMS_PO_LINES_ITF_ZH, and
 * it is serialised to the mobile client with camel-case JSON names.
 * CuxWmsPoLinesItfDao.SelectCanUse filters it on PoHeaderId, ItemId and Status, keeping only rows
 * in the EbsConstant.STATUS_SUCCESS status, and StockInService.GetCanUseGoods returns the first
 * match. Every property is nullable, so a database null reaches the client as a JSON null rather
 * than a default number.
 */
using SqlSugar;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo;

/// <summary>
/// Several JSON names differ from the property or column, and they are what clients read. SEGMENT
/// is sent as segment1, SHIP_TO_ORGANIZATION_CODE as shipToOrganization, QUANTITY_RECEIVED as
/// quantityReceives, NOTE_TO_RECEIVER as noteToReceicer, and DISTRIBUTION_NUM as disTributionNum.
/// Renaming a C# property keeps these wire names, but editing a JsonPropertyName changes what
/// clients receive. PoHeaderId is converted to text and compared with the requested order id, so
/// header 12 matches "12" but not "012".
/// </summary>
[SugarTable("CUX_WMS_PO_LINES_ITF_ZH")]
public class CuxWmsPoLinesItfView {

    /// <summary>
    /// PO头
    /// </summary>
    [SugarColumn(ColumnName = "PO_HEADER_ID")]
    [JsonPropertyName("poHeaderId")]
    public int? PoHeaderId { get; set; }

    /// <summary>
    /// PO行
    /// </summary>
    [SugarColumn(ColumnName = "PO_LINE_ID")]
    [JsonPropertyName("poLineId")]
    public int? PoLineId { get; set; }

    /// <summary>
    /// 行地点
    /// </summary>
    [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
    [JsonPropertyName("lineLocationId")]
    public int? LineLocationId { get; set; }

    /// <summary>
    /// 收货库存组织
    /// </summary>
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
    [JsonPropertyName("shipToOrganization")]
    public string? ShipToOrganization { get; set; }

    /// <summary>
    /// 序号
    /// </summary>
    [SugarColumn(ColumnName = "LINE_NUM")]
    [JsonPropertyName("lineNum")]
    public int? LineNum { get; set; }

    /// <summary>
    /// 料品ID
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_ID")]
    [JsonPropertyName("itemId")]
    public long? ItemId { get; set; }

    /// <summary>
    /// 料号
    /// </summary>
    [SugarColumn(ColumnName = "SEGMENT")]
    [JsonPropertyName("segment1")]
    public string? Segment1 { get; set; }

    /// <summary>
    /// 料品描述
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_DESCRIPTION")]
    [JsonPropertyName("itemDesc")]
    public string? ItemDesc { get; set; }


    /// <summary>
    /// 采购单位
    /// </summary>
    [SugarColumn(ColumnName = "PUR_UOM_CODE")]
    [JsonPropertyName("purUomCode")]
    public string? PurUomCode { get; set; }

    /// <summary>
    /// 实际单位
    /// </summary>
    [SugarColumn(ColumnName = "INV_UOM_CODE")]
    [JsonPropertyName("invUomCode")]
    public string? InvUomCode { get; set; }

    /// <summary>
    /// 转化单位
    /// </summary>
    [SugarColumn(ColumnName = "CONVERSION_RATE")]
    [JsonPropertyName("conversionRate")]
    public int? ConversionRate { get; set; }

    /// <summary>
    /// 料品类型
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_TYPE")]
    [JsonPropertyName("itemType")]
    public string? ItemType { get; set; }

    /// <summary>
    /// 发货通知单行号
    /// </summary>
    [SugarColumn(ColumnName = "SHIPMENT_NUM")]
    [JsonPropertyName("shipmentNum")]
    public int? ShipmentNum { get; set; }

    /// <summary>
    /// 收货通知
    /// </summary>
    [SugarColumn(ColumnName = "NOTE_TO_RECEIVER")]
    [JsonPropertyName("noteToReceicer")]
    public string? NoteToReceicer { get; set; }

    /// <summary>
    /// 发货明细ID
    /// </summary>
    [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
    [JsonPropertyName("poDistributionId")]
    public int? PoDistributionId { get; set; }

    /// <summary>
    /// 发货序号
    /// </summary>
    [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
    [JsonPropertyName("disTributionNum")]
    public int? DisTributionNum { get; set; }

    /// <summary>
    /// 数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY")]
    [JsonPropertyName("quantity")]
    public int? Quantity { get; set; }

    /// <summary>
    /// 完成数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY_RECEIVED")]
    [JsonPropertyName("quantityReceives")]
    public int? QuantityReceives { get; set; }

    /// <summary>
    /// 取消数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY_CANCELLED")]
    [JsonPropertyName("quantityCancelled")]
    public int? QuantityCancelled { get; set; }

    /// <summary>
    /// 关闭位置| status
    /// </summary>
    [SugarColumn(ColumnName = "CLOSED_CODE")]
    [JsonPropertyName("closedCode")]
    public string? ClosedCode { get; set; }

    /// <summary>
    /// 最后更新日期
    /// </summary>
    [SugarColumn(ColumnName = "LAST_UPDATE_DATE")]
    [JsonPropertyName("lastUpdateDate")]
    public DateTime? LastUpdateDate { get; set; }


    /// <summary>
    /// 最后更新人
    /// </summary>
    [SugarColumn(ColumnName = "LAST_UPDATED_BY")]
    [JsonPropertyName("lastUpdatedBy")]
    public int? LastUpdatedBy { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    [SugarColumn(ColumnName = "STATUS")]
    [JsonPropertyName("status")]
    public int? Status { get; set; }
}
