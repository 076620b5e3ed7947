/*
 * SqlSugar entity for T_RK_WARE_NOTICE_TAB with camelCase JSON keys, in which every numeric and
 * date column is nullable. StockInService's two binding paths read only the first matching row and
 * take BarCode, WarehouseId, Remark and ProducLotId from it; the old EBS path also takes
 * ProvoderId.
 */
using System;
using System.Text.Json.Serialization;
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po;

[SugarTable("T_RK_WARE_NOTICE_TAB")]
public class TRKWareNoticeTab
{
    /// <summary>
    /// Read from WAREHOUSING_ID. The MES binding looks notices up by it, and both paths copy it to
    /// WAREHOUSE_ID_TO_WMS of new shelf rows and into the InsertWithCux tuple.
    /// </summary>
    [JsonPropertyName("warehouseId")] 
    [SugarColumn(ColumnName = "WAREHOUSING_ID")]
    public string WarehouseId { get; set; }

    /// <summary>
    /// Matched against the box's GoodId in the MES path and against the first detail's ItemId in
    /// the old EBS path.
    /// </summary>
    [JsonPropertyName("goodsId")] 
    [SugarColumn(ColumnName = "GOODS_ID")]
    public string GoodsId { get; set; }

    [JsonPropertyName("amount")] 
    [SugarColumn(ColumnName = "AMOUNT")]
    public int? Amount { get; set; }
    
    [JsonPropertyName("arramount")]
    [SugarColumn(ColumnName = "ARRAMOUNT")]
    public int? ArrAmount { set; get; }
    
    [JsonPropertyName("productionDate")]
    [SugarColumn(ColumnName = "PRODUCTION_DATE")]
    public DateTime? ProductionDate { set; get; }

    [JsonPropertyName("storageId")]
    [SugarColumn(ColumnName = "STORAGE_ID")]
    public string StorageId { get; set; }

    [JsonPropertyName("storageAreaId")]
    [SugarColumn(ColumnName = "STORAGE_AREA_ID")]
    public string StorageAreaId { set; get; }

    [JsonPropertyName("packageId")]
    [SugarColumn(ColumnName = "PACKAGE_ID")]
    public string PackageId { set; get; }

    /// <summary>
    /// Copied unchanged into REMARK of every shelf row created from this notice.
    /// </summary>
    [JsonPropertyName("remark")]
    [SugarColumn(ColumnName = "REMARK")]
    public string Remark { set; get; }

    [JsonPropertyName("unit")]
    [SugarColumn(ColumnName = "UNIT")]
    public string Unit { set; get; }

    [JsonPropertyName("goodsTypeId")]
    [SugarColumn(ColumnName = "GOODS_TYPE_ID")]
    public string GoodsTypeId { set; get; }

    /// <summary>
    /// Uses the JSON key "provoderId" and the column PROVIDER_ID; in the old EBS path it ends the
    /// fallback WAREHOUSE_SING key.
    /// </summary>
    [JsonPropertyName("provoderId")]
    [SugarColumn(ColumnName = "PROVIDER_ID")]
    public string ProvoderId { set; get; }

    [JsonPropertyName("purchaseId")]
    [SugarColumn(ColumnName = "PURCHASE_ID")]
    public string PurchaseId { set; get; }

    /// <summary>
    /// Becomes GOODSSHELF_NO of new shelf rows and BOX_NUMBER of related-box rows; the old EBS path
    /// also finds the notice by it.
    /// </summary>
    [JsonPropertyName("barCode")]
    [SugarColumn(ColumnName = "BARCODE")]
    public string BarCode { set; get; }

    [JsonPropertyName("printSts")]
    [SugarColumn(ColumnName = "PRINTSTS")]
    public string PrintSts { set; get; }

    [JsonPropertyName("goodsMeasureId")]
    [SugarColumn(ColumnName = "GOODS_MEASURE_ID")]
    public string GoodsMeasureId { set; get; }

    [JsonPropertyName("printNum")]
    [SugarColumn(ColumnName = "PRINTNUM")]
    public decimal? PrintNum { get; set; }

    [JsonPropertyName("diskSts")]
    [SugarColumn(ColumnName = "DISKSTS")]
    public string DiskSts { get; set; }

    [JsonPropertyName("customerId")]
    [SugarColumn(ColumnName = "CUSTOMER_ID")]
    public string CustomerId { get; set; }

    /// <summary>
    /// Chooses the save path: null means a plain insert of the shelf rows, and any value means
    /// InsertWithCux.
    /// </summary>
    [JsonPropertyName("producLotId")]
    [SugarColumn(ColumnName = "PRODUCLOTID")]
    public string ProducLotId { get; set; }

    /// <summary>
    /// The column is NET_WEIGH while the JSON key is "netWeight"; renaming the property changes
    /// neither.
    /// </summary>
    [JsonPropertyName("netWeight")]
    [SugarColumn(ColumnName = "NET_WEIGH")]
    public decimal? NetWeight { get; set; }
    
    [JsonPropertyName("poHeaderId")]
    [SugarColumn(ColumnName = "PO_HEADER_ID")]
    public int? PoHeaderId { set; get; }

    [JsonPropertyName("poLineId")]
    [SugarColumn(ColumnName = "PO_LINE_ID")]
    public int? PoLineId { set; get; }

    [JsonPropertyName("lineLocationId")]
    [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
    public int? LineLocationId { set; get; }

    [JsonPropertyName("shipToOrganizationCode")]
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
    public string ShipToOrganizationCode { set; get; }

    [JsonPropertyName("shipToOrganizationId")]
    [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_ID")]
    public string ShipToOrganizationId { set; get; }

    [JsonPropertyName("lineNum")]
    [SugarColumn(ColumnName = "LINE_NUM")]
    public int? LineNum { set; get; }

    [JsonPropertyName("shipmentNum")]
    [SugarColumn(ColumnName = "SHIPMENT_NUM")]
    public int? ShipmentNum { set; get; }

    /// <summary>
    /// The JSON key "poDistrobutionId" follows the property's spelling while the column is
    /// PO_DISTRIBUTION_ID.
    /// </summary>
    [JsonPropertyName("poDistrobutionId")]
    [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
    public int? PoDistrobutionId { set; get; }

    [JsonPropertyName("distributionNum")]
    [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
    public int? DistributionNum { set; get; }

    [JsonPropertyName("goodsName")]
    [SugarColumn(ColumnName = "GOODS_NAME")]
    public string GoodsName { set; get; }
}
