/*
 * Inbound notice row stored in T_RK_WARE_NOTICE_TAB, mapped by SqlSugar and serialised with the
 * listed JSON names. StockInService builds lists of these from MES or EBS data and passes them to
 * the ApiWmsClient CreateLogRKN01 variants. BindingVehicleInMes reads existing rows by six
 * purchase-order keys, and TRKWareNOticeTabDao reads them by PoHeaderId and GoodsId. String
 * properties have no initialisers, so any left unset stay null.
 */
using SqlSugar;
using System.Text.Json.Serialization;

namespace WmsMobileServe.DataBase.Base.Po;

/// <summary>
/// Qas入库通知单
/// </summary>
[SugarTable("T_RK_WARE_NOTICE_TAB")]
public class TRKWareNoticeTab {

    /// <summary>
    /// The property and JSON say warehouse while the column is WAREHOUSING_ID.
    /// </summary>
    [JsonPropertyName("warehouseId")]
    /// <summary>
    /// WAREHOUSING_ID
    /// </summary>
    [SugarColumn(ColumnName = "WAREHOUSING_ID")]
    public string WarehouseId { get; set; }


    /// <summary>
    /// Matched together with the order id in TRKWareNOticeTabDao. EmptyVehicleIn builds a notice
    /// with only this field set.
    /// </summary>
    [JsonPropertyName("goodsId")]
    /// <summary>
    /// GOODS_ID
    /// </summary>
    [SugarColumn(ColumnName = "GOODS_ID")]
    public string GoodsId { get; set; }


    [JsonPropertyName("amount")]
    /// <summary>
    /// AMOUNT
    /// </summary>
    [SugarColumn(ColumnName = "AMOUNT")]
    public int? Amount { get; set; }


    /// <summary>
    /// The JSON name is all lower case, arramount, unlike the camel-case names around it.
    /// </summary>
    [JsonPropertyName("arramount")]
    /// <summary>
    /// ARRAMOUNT
    /// </summary>
    [SugarColumn(ColumnName = "ARRAMOUNT")]
    public int? ArrAmount { get; set; }


    [JsonPropertyName("productionDate")]
    /// <summary>
    /// PRODUCTION_DATE
    /// </summary>
    [SugarColumn(ColumnName = "PRODUCTION_DATE")]
    public DateTime? ProductionDate { get; set; }

    [JsonPropertyName("storageId")]
    /// <summary>
    /// STORAGE_ID
    /// </summary>
    [SugarColumn(ColumnName = "STORAGE_ID")]
    public string StorageId { get; set; }


    [JsonPropertyName("storageAreaId")]
    /// <summary>
    /// STORAGE_AREA_ID
    /// </summary>
    [SugarColumn(ColumnName = "STORAGE_AREA_ID")]
    public string StorageAreaId { get; set; }


    [JsonPropertyName("packageId")]
    /// <summary>
    /// PACKAGE_ID
    /// </summary>
    [SugarColumn(ColumnName = "PACKAGE_ID")]
    public string PackageId { get; set; }


    [JsonPropertyName("remark")]
    /// <summary>
    /// REMARK
    /// </summary>
    [SugarColumn(ColumnName = "REMARK")]
    public string Remark { get; set; }


    [JsonPropertyName("unit")]
    /// <summary>
    /// UNIT
    /// </summary>
    [SugarColumn(ColumnName = "UNIT")]
    public string Unit { get; set; }


    [JsonPropertyName("goodsTypeId")]
    /// <summary>
    /// GOODS_TYPE_ID
    /// </summary>
    [SugarColumn(ColumnName = "GOODS_TYPE_ID")]
    public string GoodsTypeId { get; set; }


    /// <summary>
    /// The JSON name and property keep the spelling provoder while the column is PROVIDER_ID, so
    /// clients must use provoderId.
    /// </summary>
    [JsonPropertyName("provoderId")]
    /// <summary>
    /// PROVIDER_ID
    /// </summary>
    [SugarColumn(ColumnName = "PROVIDER_ID")]
    public string ProvoderId { get; set; }


    [JsonPropertyName("purchaseId")]
    /// <summary>
    /// PURCHASE_ID
    /// </summary>
    [SugarColumn(ColumnName = "PURCHASE_ID")]
    public string PurchaseId { get; set; }


    [JsonPropertyName("barCode")]
    /// <summary>
    /// BARCODE
    /// </summary>
    [SugarColumn(ColumnName = "BARCODE")]
    public string BarCode { get; set; }


    [JsonPropertyName("printSts")]
    /// <summary>
    /// PRINTSTS
    /// </summary>
    [SugarColumn(ColumnName = "PRINTSTS")]
    public string PrintSts { get; set; }


    [JsonPropertyName("goodsMeasureId")]
    /// <summary>
    /// GOODS_MEASURE_ID
    /// </summary>
    [SugarColumn(ColumnName = "GOODS_MEASURE_ID")]
    public string GoodsMeasureId { get; set; }


    [JsonPropertyName("printNum")]
    /// <summary>
    /// PRINTNUM
    /// </summary>
    [SugarColumn(ColumnName = "PRINTNUM")]
    public decimal? PrintNum { get; set; }


    [JsonPropertyName("diskSts")]
    /// <summary>
    /// DISKSTS
    /// </summary>
    [SugarColumn(ColumnName = "DISKSTS")]
    public string DiskSts { get; set; }


    [JsonPropertyName("customerId")]
    /// <summary>
    /// CUSTOMER_ID
    /// </summary>
    [SugarColumn(ColumnName = "CUSTOMER_ID")]
    public string CustomerId { get; set; }


    /// <summary>
    /// Column, property and JSON all use the spelling produc without the t.
    /// </summary>
    [JsonPropertyName("producLotId")]
    /// <summary>
    /// PRODUCLOTID
    /// </summary>
    [SugarColumn(ColumnName = "PRODUCLOTID")]
    public string ProducLotId { get; set; }


    /// <summary>
    /// Maps to column NET_WEIGH, without the final T, while the JSON name is netWeight.
    /// </summary>
    [JsonPropertyName("netWeight")]
    /// <summary>
    /// NET_WEIGH
    /// </summary>
    [SugarColumn(ColumnName = "NET_WEIGH")]
    public decimal? NetWeight { get; set; }


    /// <summary>
    /// Compared as text with the order id in TRKWareNOticeTabDao, so header 12 matches "12" but not
    /// "012".
    /// </summary>
    [JsonPropertyName("poHeaderId")]
    /// <summary>
    /// PO_HEADER_ID
    /// </summary>
    [SugarColumn(ColumnName = "PO_HEADER_ID")]
    public int? PoHeaderId { get; set; }


    /// <summary>
    /// One of the six keys, with PoHeaderId, LineLocationId, ShipmentNum, PoDistrobutionId and
    /// DistributionNum, that BindingVehicleInMes uses to find the notice row for an interface line.
    /// All six must be equal for a match.
    /// </summary>
    [JsonPropertyName("poLineId")]
    /// <summary>
    /// PO_LINE_ID
    /// </summary>
    [SugarColumn(ColumnName = "PO_LINE_ID")]
    public int? PoLineId { get; set; }


    [JsonPropertyName("lineLocationId")]
    /// <summary>
    /// LINE_LOCATION_ID
    /// </summary>
    [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
    public int? LineLocationId { get; set; }


    [JsonPropertyName("shipToOrganizationCode")]
    /// <summary>
    /// SHIP_TO_ORGANIZATION_CODE
    /// </summary>
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
    public string ShipToOrganizationCode { get; set; }


    [JsonPropertyName("shipToOrganizationId")]
    /// <summary>
    /// SHIP_TO_ORGANIZATION_ID
    /// </summary>
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_ID")]
    public string ShipToOrganizationId { get; set; }


    [JsonPropertyName("lineNum")]
    /// <summary>
    /// LINE_NUM
    /// </summary>
    [SugarColumn(ColumnName = "LINE_NUM")]
    public int? LineNum { get; set; }


    [JsonPropertyName("shipmentNum")]
    /// <summary>
    /// SHIPMENT_NUM
    /// </summary>
    [SugarColumn(ColumnName = "SHIPMENT_NUM")]
    public int? ShipmentNum { get; set; }


    /// <summary>
    /// Spelled PoDistrobutionId in code and JSON but mapped to PO_DISTRIBUTION_ID.
    /// BindingVehicleInMes compares it with the interface line's PoDistributionId.
    /// </summary>
    [JsonPropertyName("poDistrobutionId")]
    /// <summary>
    /// PO_DISTRIBUTION_ID
    /// </summary>
    [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
    public int? PoDistrobutionId { get; set; }


    /// <summary>
    /// Compared in BindingVehicleInMes with the interface line's DisTributionNum, which has
    /// different casing.
    /// </summary>
    [JsonPropertyName("distributionNum")]
    /// <summary>
    /// DISTRIBUTION_NUM
    /// </summary>
    [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
    public int? DistributionNum { get; set; }


    [JsonPropertyName("goodsName")]
    /// <summary>
    /// GOODS_NAME
    /// </summary>
    [SugarColumn(ColumnName = "GOODS_NAME")]
    public string GoodsName { get; set; }
}
