/*
 * Maps one row of the CUX_WMS_PO_LINES_ITF_ZH table to SqlSugar columns, and gives each property
 * an explicit camel-case key for System.Text.Json.
 */
using System.Text.Json.Serialization;
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po;

/// <summary>
/// 采购订单行-PO_LINES
/// </summary>
[SugarTable("CUX_WMS_PO_LINES_ITF_ZH")]
public class CuxWmsPoLinesItf {
    /// <summary>
    /// JsonPropertyName sets these keys even though Program turns the naming policy off, so
    /// controllers send and read poHeaderId, not PoHeaderId. Newtonsoft.Json, which WebApiClient
    /// uses, ignores these attributes.
    /// </summary>
    [SugarColumn(ColumnName = "PO_HEADER_ID")]
    [JsonPropertyName("poHeaderId")]
    public int? PoHeaderId { get; set; }

    [SugarColumn(ColumnName = "PO_LINE_ID")]
    [JsonPropertyName("poLineId")]
    public int? PoLineId { get; set; }

    [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
    [JsonPropertyName("lineLocationId")]
    public int? LineLocationId { get; set; }

    /// <summary>
    /// The column name ends in _CODE, but the property and the JSON key drop it.
    /// </summary>
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
    [JsonPropertyName("shipToOrganization")]
    public string? ShipToOrganization { get; set; }

    [SugarColumn(ColumnName = "LINE_NUM")]
    [JsonPropertyName("lineNum")]
    public int? LineNum { get; set; }

    /// <summary>
    /// ItemId is the only long here; the other ids are int?.
    /// </summary>
    [SugarColumn(ColumnName = "ITEM_ID")]
    [JsonPropertyName("itemId")]
    public long? ItemId { get; set; }

    [SugarColumn(ColumnName = "SEGMENT1")]
    [JsonPropertyName("segment1")]
    public string? Segment1 { get; set; }

    [SugarColumn(ColumnName = "ITEM_DESCRIPTION")]
    [JsonPropertyName("itemDesc")]
    public string? ItemDesc { get; set; }

    [SugarColumn(ColumnName = "PUR_UOM_CODE")]
    [JsonPropertyName("purUomCode")]
    public string? PurUomCode { get; set; }

    [SugarColumn(ColumnName = "INV_UOM_CODE")]
    [JsonPropertyName("invUomCode")]
    public string? InvUomCode { get; set; }

    [SugarColumn(ColumnName = "CONVERSION_RATE")]
    [JsonPropertyName("conversionRate")]
    public int? ConversionRate { get; set; }

    [SugarColumn(ColumnName = "ITEM_TYPE")]
    [JsonPropertyName("itemType")]
    public string? ItemType { get; set; }

    [SugarColumn(ColumnName = "SHIPMENT_NUM")]
    [JsonPropertyName("shipmentNum")]
    public int? ShipmentNum { get; set; }

    [SugarColumn(ColumnName = "NOTE_TO_RECEIVER")]
    [JsonPropertyName("noteToReceicer")]
    public string? NoteToReceicer { get; set; }

    [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
    [JsonPropertyName("poDistributionId")]
    public int? PoDistributionId { get; set; }

    /// <summary>
    /// The key keeps the capital T, disTributionNum. A lower-case t still matches only because the
    /// controllers' web defaults compare names case-insensitively.
    /// </summary>
    [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
    [JsonPropertyName("disTributionNum")]
    public int? DisTributionNum { get; set; }

    [SugarColumn(ColumnName = "QUANTITY")]
    [JsonPropertyName("quantity")]
    public int? Quantity { get; set; }

    /// <summary>
    /// Reads the QUANTITY_RECEIVED column but is exposed under quantityReceives.
    /// </summary>
    [SugarColumn(ColumnName = "QUANTITY_RECEIVED")]
    [JsonPropertyName("quantityReceives")]
    public int? QuantityReceives { get; set; }

    [SugarColumn(ColumnName = "QUANTITY_CANCELLED")]
    [JsonPropertyName("quantityCancelled")]
    public int? QuantityCancelled { get; set; }

    [SugarColumn(ColumnName = "CLOSED_CODE")]
    [JsonPropertyName("closedCode")]
    public string? ClosedCode { get; set; }

    /// <summary>
    /// Every property is nullable, so a NULL column loads as null rather than as a default value.
    /// </summary>
    [SugarColumn(ColumnName = "LAST_UPDATE_DATE")]
    [JsonPropertyName("lastUpdateDate")]
    public DateTime? LastUpdateDate { get; set; }

    [SugarColumn(ColumnName = "LAST_UPDATED_BY")]
    [JsonPropertyName("lastUpdatedBy")]
    public int? LastUpdatedBy { get; set; }

    /// <summary>
    /// Status is an int? here, while the stock table's STS status is a string.
    /// </summary>
    [SugarColumn(ColumnName = "STATUS")]
    [JsonPropertyName("status")]
    public int? Status { get; set; }
}
