/*
 * Maps a row of CUX_WMS_PO_LINES_ITF_ZH for SqlSugar and for the mobile JSON. Column and JSON
 * names are fixed by attributes, so renaming a property changes neither, though several keys
 * differ from their columns, such as Segment1 reading SEGMENT and QuantityReceives reading
 * QUANTITY_RECEIVED. CuxWmsPoLinesItfDao.SelectCanUse projects interface rows into this type and
 * filters on PoHeaderId, QuantityReceives, Quantity and ItemId. All numeric and date fields are
 * nullable, and in SQL a null QuantityReceives or Quantity makes the received-below-ordered test
 * unknown, so such rows are not returned.
 */
using System;
using SqlSugar;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo;

/// <summary>
/// PO行实体类
/// </summary>
[SugarTable("CUX_WMS_PO_LINES_ITF_ZH")]
public class CuxWmsPoLinesItfView
{
    /// <summary>
    /// 采购单头（订单id）
    /// </summary>
    [SugarColumn(ColumnName = "PO_HEADER_ID")]
    [JsonPropertyName("poHeaderId")]
    public int? PoHeaderId { set; get; }

    /// <summary>
    /// 采购单行
    /// </summary>
    [SugarColumn(ColumnName = "PO_LINE_ID")]
    [JsonPropertyName("poLineId")]
    public int? PoLineId { set; get; }

    /// <summary>
    /// 发运行Id
    /// </summary>
    [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
    [JsonPropertyName("lineLocationId")]
    public int? LineLocationId { set; get; }

    /// <summary>
    /// 库存组织
    /// </summary>
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
    [JsonPropertyName("shipToOrganization")]
    public string ShipToOrganization { set; get; }

    /// <summary>
    /// 采购单行号
    /// </summary>
    [SugarColumn(ColumnName = "LINE_NUM")]
    [JsonPropertyName("lineNum")]
    public int? LineNum { set; get; }

    /// <summary>
    /// 物料id
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_ID")]
    [JsonPropertyName("itemId")]
    public long? ItemId { set; get; }

    /// <summary>
    /// 物料编码
    /// </summary>
    [SugarColumn(ColumnName = "SEGMENT")]
    [JsonPropertyName("segment1")]
    public string Segment1 { set; get; }

    /// <summary>
    /// 物料描述
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_DESCRIPTION")]
    [JsonPropertyName("itemDesc")]
    public string ItemDesc { set; get; }

    /// <summary>
    /// 采购
    /// </summary>
    [SugarColumn(ColumnName = "PUR_UOM_CODE")]
    [JsonPropertyName("purUomCode")]
    public string PurUomCode { set; get; }

    /// <summary>
    /// 库存单位
    /// </summary>
    [SugarColumn(ColumnName = "INV_UOM_CODE")]
    [JsonPropertyName("invUomCode")]
    public string InvUomCode { set; get; }

    /// <summary>
    /// 换算率
    /// </summary>
    [SugarColumn(ColumnName = "CONVERSION_RATE")]
    [JsonPropertyName("conversionRate")]
    public int? ConversionRate { set; get; }

    /// <summary>
    /// 物料类型
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_TYPE")]
    [JsonPropertyName("itemType")]
    public string ItemType { set; get; }

    /// <summary>
    /// Read from SHIPMENT_NUM and sent as "shipmentNum"; a null column stays null rather than
    /// becoming 0.
    /// </summary>
    [SugarColumn(ColumnName = "SHIPMENT_NUM")]
    [JsonPropertyName("shipmentNum")]
    public int? ShipmentNum { set; get; }

    /// <summary>
    /// 备注
    /// </summary>
    [SugarColumn(ColumnName = "NOTE_TO_RECEIVER")]
    [JsonPropertyName("noteToReceicer")]
    public string NoteToReceicer { set; get; }

    /// <summary>
    /// 定位表
    /// </summary>
    [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
    [JsonPropertyName("poDistributionId")]
    public int? PoDistributionId { set; get; }

    /// <summary>
    /// The JSON key "disTributionNum" keeps this capitalization, so clients must send and read it
    /// exactly so; the column is DISTRIBUTION_NUM.
    /// </summary>
    [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
    [JsonPropertyName("disTributionNum")]
    public int? DisTributionNum { set; get; }

    /// <summary>
    /// 订购数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY")]
    [JsonPropertyName("quantity")]
    public int? Quantity { get; set; }

    /// <summary>
    /// 接收数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY_RECEIVED")]
    [JsonPropertyName("quantityReceives")]
    public int? QuantityReceives { get; set; }

    /// <summary>
    /// 取消的数量
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY_CANCELLED")]
    [JsonPropertyName("quantityCancelled")]
    public int? QuantityCancelled { get; set; }

    /// <summary>
    /// 行是否已关闭
    /// </summary>
    [SugarColumn(ColumnName = "CLOSED_CODE")]
    [JsonPropertyName("closedCode")]
    public string ClosedCode { get; set; }

    /// <summary>
    /// ebs更新时间
    /// </summary>
    [SugarColumn(ColumnName = "LAST_UPDATE_DATE")]
    [JsonPropertyName("lastUpdateDate")]
    public DateTime? LastUpdateDate { get; set; }

    /// <summary>
    /// ebs更新人
    /// </summary>
    [SugarColumn(ColumnName = "LAST_UPDATED_BY")]
    [JsonPropertyName("lastUpdatedBy")]
    public int? LastUpdatedBy { get; set; }

    /// <summary>
    /// 数据状态
    /// </summary>
    [SugarColumn(ColumnName = "STATUS")]
    [JsonPropertyName("status")]
    public int? Status { get; set; }
    
}
