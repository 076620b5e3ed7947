/*
 * Maps rows of the CUX_WMS_PO_LINES_ITF_ZH table through SqlSugar and gives each column a
 * camel-case JSON name for the mobile API. Every property is nullable, so a null column reads as
 * null rather than as zero or an empty value.
 */
using System;
using SqlSugar;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo;

/// <summary>
///  采购订单接口归档表
/// </summary>
[SugarTable("CUX_WMS_PO_LINES_ITF_ZH")]
public class CuxWmsPoLinesItfView
{  
    [SugarColumn(ColumnName="PO_HEADER_ID")]
    [JsonPropertyName("poHeaderId")]
    public int? PoHeaderId{get;set;}
    [SugarColumn(ColumnName="PO_LINE_ID")]
    [JsonPropertyName("poLineId")]
    public int? PoLineId{get;set;}
    [SugarColumn(ColumnName="LINE_LOCATION_ID")]
    [JsonPropertyName("lineLocationId")]
    public int? LineLocationId{get;set;}
    /// <summary>
    /// The column read here is SHIP_TO_ORGANIZATION_CODE, even though the property and JSON names
    /// drop the word code.
    /// </summary>
    [SugarColumn(ColumnName="SHIP_TO_ORGANIZATION_CODE")]
    [JsonPropertyName("shipToOrganization")]
    public string? ShipToOrganization{get;set;}
    [SugarColumn(ColumnName="LINE_NUM")]
    [JsonPropertyName("lineNum")]
    public int? LineNum{get;set;}
    /// <summary>
    /// ItemId is a long while the other id columns are int, so changing its type affects both the
    /// database mapping and the JSON shape.
    /// </summary>
    [SugarColumn(ColumnName="ITEM_ID")]
    [JsonPropertyName("itemId")]
    public long? ItemId{get;set;}
    /// <summary>
    /// The column is SEGMENT but the property and JSON name are Segment1/segment1, so SQL and
    /// clients refer to this value by different names.
    /// </summary>
    [SugarColumn(ColumnName="SEGMENT")]
    [JsonPropertyName("segment1")]
    public string? Segment1{get;set;}
    [SugarColumn(ColumnName="ITEM_DESCRIPTION")]
    [JsonPropertyName("itemDesc")]
    public string? ItemDesc{get;set;}
    [SugarColumn(ColumnName="PUR_UOM_CODE")]
    [JsonPropertyName("purUomCode")]
    public string? PurUomCode{get;set;}
    [SugarColumn(ColumnName="INV_UOM_CODE")]
    [JsonPropertyName("invUomCode")]
    public string? InvUomCode{get;set;}
    [SugarColumn(ColumnName="CONVERSION_RATE")]
    [JsonPropertyName("conversionRate")]
    public int? ConversionRate{get;set;}
    [SugarColumn(ColumnName="ITEM_TYPE")]
    [JsonPropertyName("itemType")]
    public string? ItemType{get;set;}
    [SugarColumn(ColumnName="SHIPMENT_NUM")]
    [JsonPropertyName("shipmentNum")]
    public int? ShipmentNum{get;set;}
    /// <summary>
    /// The JSON name is exactly "noteToReceicer", matching the property spelling, so renaming
    /// either one changes what clients must send and read.
    /// </summary>
    [SugarColumn(ColumnName="NOTE_TO_RECEIVER")]
    [JsonPropertyName("noteToReceicer")]
    public string? NoteToReceicer{get;set;}
    [SugarColumn(ColumnName="PO_DISTRIBUTION_ID")]
    [JsonPropertyName("poDistributionId")]
    public int? PoDistributionId{get;set;}
    /// <summary>
    /// The JSON name uses a capital T, "disTributionNum", so it is not the plain camel case of the
    /// column name.
    /// </summary>
    [SugarColumn(ColumnName="DISTRIBUTION_NUM")]
    [JsonPropertyName("disTributionNum")]
    public int? DisTributionNum{get;set;}
    [SugarColumn(ColumnName="QUANTITY")]
    [JsonPropertyName("quantity")]
    public int? Quantity{get;set;}
    /// <summary>
    /// The JSON name "quantityReceives" differs in form from the QUANTITY_RECEIVED column, so the
    /// two names cannot be derived from each other.
    /// </summary>
    [SugarColumn(ColumnName="QUANTITY_RECEIVED")]
    [JsonPropertyName("quantityReceives")]
    public int? QuantityReceives{get;set;}
    [SugarColumn(ColumnName="QUANTITY_CANCELLED")]
    [JsonPropertyName("quantityCancelled")]
    public int? QuantityCancelled{get;set;}
    [SugarColumn(ColumnName="CLOSED_CODE")]
    [JsonPropertyName("closedCode")]
    public string? ClosedCode{get;set;}
    [SugarColumn(ColumnName="LAST_UPDATE_DATE")]
    [JsonPropertyName("lastUpdateDate")]
    public DateTime? LastUpdateDate{get;set;}
    [SugarColumn(ColumnName="LAST_UPDATED_BY")]
    [JsonPropertyName("lastUpdatedBy")]
    public int? LastUpdatedBy{get;set;}
    [SugarColumn(ColumnName="STATUS")]
    [JsonPropertyName("status")]
    public int? Status{get;set;}
}
