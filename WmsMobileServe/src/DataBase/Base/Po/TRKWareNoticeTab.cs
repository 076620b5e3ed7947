/*
 * Describes one inbound-notice line in T_RK_WARE_NOTICE_TAB for both SqlSugar and
 * System.Text.Json. SugarColumn fixes the column and JsonPropertyName fixes the JSON key, and the
 * two are set independently of the property name. Besides goods, quantity, storage and printing
 * fields, it carries PoHeaderId, PoLineId and LineLocationId. These are the same three key names
 * by which purchase-order line rows are filtered and updated elsewhere in this document. Every
 * property is nullable and no primary key is declared.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po
{
    /// <summary>
    /// Some names keep their spelling exactly as written, and clients and the database must use
    /// them as is. The JSON keys provoderId, arramount and poDistrobutionId are examples, and
    /// NetWeight maps to the column NET_WEIGH. Renaming a property changes neither name, but
    /// editing the attribute strings changes what clients and the database see.
    /// </summary>
    [SugarTable("T_RK_WARE_NOTICE_TAB")]
    public class TRKWareNoticeTab
    {
        /// <summary>
        /// 入库单号
        /// </summary>
        [JsonPropertyName("warehouseId")]
        [SugarColumn(ColumnName = "WAREHOUSING_ID")]
        public string? WarehouseId { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [JsonPropertyName("goodsId")]
        [SugarColumn(ColumnName = "GOODS_ID")]
        public string? GoodsId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonPropertyName("amount")]
        [SugarColumn(ColumnName = "AMOUNT")]
        public int? Amount { get; set; }
        /// <summary>
        /// 已送货数量
        /// </summary>
        [JsonPropertyName("arramount")]
        [SugarColumn(ColumnName = "ARRAMOUNT")]
        public int? ArrAmount { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        [JsonPropertyName("productionDate")]
        [SugarColumn(ColumnName = "PRODUCTION_DATE")]
        public DateTime? ProductionDate { get; set; }
        /// <summary>
        /// 送货地库房
        /// </summary>
        [JsonPropertyName("storageId")]
        [SugarColumn(ColumnName = "STORAGE_ID")]
        public string? StorageId { get; set; }
        /// <summary>
        /// 存储区
        /// </summary>
        [JsonPropertyName("storageAreaId")]
        [SugarColumn(ColumnName = "STORAGE_AREA_ID")]
        public string? StorageAreaId { get; set; }
        /// <summary>
        /// Amount and ArrAmount above are int?, while other quantities in this type, such as
        /// PrintNum and NetWeight, are decimal?. Fractional counts therefore cannot be held in
        /// those two.
        /// </summary>
        [JsonPropertyName("packageId")]
        [SugarColumn(ColumnName = "PACKAGE_ID")]
        public string? PackageId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonPropertyName("remark")]
        [SugarColumn(ColumnName = "REMARK")]
        public string? Remark { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        [JsonPropertyName("unit")]
        [SugarColumn(ColumnName = "UNIT")]
        public string? Unit { get; set; }
        /// <summary>
        /// 商品分类
        /// </summary>
        [JsonPropertyName("goodsTypeId")]
        [SugarColumn(ColumnName = "GOODS_TYPE_ID")]
        public string? GoodsTypeId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonPropertyName("provoderId")]
        [SugarColumn(ColumnName = "PROVIDER_ID")]
        public string? ProvoderId { get; set; }
        /// <summary>
        /// 采购批号
        /// </summary>
        [JsonPropertyName("purchaseId")]
        [SugarColumn(ColumnName = "PURCHASE_ID")]
        public string? PurchaseId { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        [JsonPropertyName("barCode")]
        [SugarColumn(ColumnName = "BARCODE")]
        public string? BarCode { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        [JsonPropertyName("printSts")]
        [SugarColumn(ColumnName = "PRINTSTS")]
        public string? PrintSts { get; set; }
        /// <summary>
        /// 新落位生成的外键
        /// </summary>
        [JsonPropertyName("goodsMeasureId")]
        [SugarColumn(ColumnName = "GOODS_MEASURE_ID")]
        public string? GoodsMeasureId { get; set; }
        /// <summary>
        /// 打印张数
        /// </summary>
        [JsonPropertyName("printNum")]
        [SugarColumn(ColumnName = "PRINTNUM")]
        public decimal? PrintNum { get; set; }
        /// <summary>
        /// Stored as a string in DISKSTS and sent as diskSts; this type puts no limit on its
        /// values.
        /// </summary>
        [JsonPropertyName("diskSts")]
        [SugarColumn(ColumnName = "DISKSTS")]
        public string? DiskSts { get; set; }
        /// <summary>
        /// 货主
        /// </summary>
        [JsonPropertyName("customerId")]
        [SugarColumn(ColumnName = "CUSTOMER_ID")]
        public string? CustomerId { get; set; }
        /// <summary>
        /// 同一批次唯一码
        /// </summary>
        [JsonPropertyName("producLotId")]
        [SugarColumn(ColumnName = "PRODUCLOTID")]
        public string? ProducLotId { get; set; }
        /// <summary>
        /// 计件重量 
        /// </summary>
        [JsonPropertyName("netWeight")]
        [SugarColumn(ColumnName = "NET_WEIGH")]
        public decimal? NetWeight { get; set; }
        /// <summary>
        /// PoHeaderId, PoLineId and LineLocationId are int? here, while
        /// TOnGoodsShelfDao.InsertWithCux takes the same three keys as strings and compares them
        /// with the columns' ToString(). Values copied from this type must be turned into text
        /// first; for example, 12 becomes "12". ShipToOrganizationId below is a string, unlike
        /// these ids.
        /// </summary>
        [JsonPropertyName("poHeaderId")]
        [SugarColumn(ColumnName = "PO_HEADER_ID")]
        public int? PoHeaderId { get; set; }
        /// <summary>
        /// 行标识
        /// </summary>
        [JsonPropertyName("poLineId")]
        [SugarColumn(ColumnName = "PO_LINE_ID")]
        public int? PoLineId { get; set; }
        /// <summary>
        /// 地点
        /// </summary>
        [JsonPropertyName("lineLocationId")]
        [SugarColumn(ColumnName = "LINE_LOCATION_ID")]
        public int? LineLocationId { get; set; }
        /// <summary>
        /// 发运到库房编码
        /// </summary>
        [JsonPropertyName("shipToOrganizationCode")]
        [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_CODE")]
        public string? ShipToOrganizationCode { get; set; }
        /// <summary>
        /// 发运到库房外键id
        /// </summary>
        [JsonPropertyName("shipToOrganizationId")]
        [SugarColumn(ColumnName = "SHIP_TO_ORGANIZATION_ID")]
        public string? ShipToOrganizationId { get; set; }
        /// <summary>
        /// 行号
        /// </summary>
        [JsonPropertyName("lineNum")]
        [SugarColumn(ColumnName = "LINE_NUM")]
        public int? LineNum { get; set; }
        /// <summary>
        /// 运送次数
        /// </summary>
        [JsonPropertyName("shipmentNum")]
        [SugarColumn(ColumnName = "SHIPMENT_NUM")]
        public int? ShipmentNum { get; set; }
        /// <summary>
        /// 应采购明细表外键ＩＤ
        /// </summary>
        [JsonPropertyName("poDistrobutionId")]
        [SugarColumn(ColumnName = "PO_DISTRIBUTION_ID")]
        public int? PoDistrobutionId { get; set; }
        /// <summary>
        /// 分布的编号
        /// </summary>
        [JsonPropertyName("distributionNum")]
        [SugarColumn(ColumnName = "DISTRIBUTION_NUM")]
        public int? DistributionNum { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonPropertyName("goodsName")]
        [SugarColumn(ColumnName = "GOODS_NAME")]
        public string? GoodsName { get; set; }
    }
}
