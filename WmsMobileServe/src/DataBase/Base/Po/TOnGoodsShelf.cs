/*
 * Maps one row of the T_ONGOODSSHELF table for SqlSugar, with each property bound to its column
 * through SugarColumn. TOnGoodsShelfDao inserts these rows, selects them by Ctl (optionally with
 * Status "0") and deletes them by Ctl. Ctl and Status are the fields the queries filter on, while
 * the remaining fields are carried as plain data. Quantities are nullable decimals and dates are
 * nullable DateTime, so any of them may come back unset.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po
{
    [SugarTable("T_ONGOODSSHELF")]
    public class TOnGoodsShelf
    {
        /// <summary>
        /// LotId is the table's only declared primary key. The null! initializer gives it no real
        /// default, so an instance left unassigned carries null despite the non-nullable type.
        /// </summary>
        [SugarColumn(ColumnName = "LOT_ID", IsPrimaryKey = true)]
        public string LotId { get; set; } = null!;

        /// <summary>
        /// 商品编号
        /// </summary>
        [SugarColumn(ColumnName = "GOODSID")]
        public string? GoodsId { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [SugarColumn(ColumnName = "PROVIDER_ID")]
        public string? ProviderId { get; set; }

        /// <summary>
        /// 库位
        /// </summary>
        [SugarColumn(ColumnName = "LOCATION_ID")]
        public string? LocationId { get; set; }

        [SugarColumn(ColumnName = "STO_NUM")]
        public decimal? StoNum { get; set; }

        [SugarColumn(ColumnName = "ACC_NUM")]
        public decimal? AccNum { get; set; }

        [SugarColumn(ColumnName = "SHELF_NUM")]
        public decimal? ShelfNum { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [SugarColumn(ColumnName = "STOCK_NUM")]
        public decimal? StockNum { get; set; }

        [SugarColumn(ColumnName = "ONDATE")]
        public DateTime? OnDate { get; set; }

        [SugarColumn(ColumnName = "ONSHELFUSERID")]
        public string? OnShelfUserId { get; set; }

        [SugarColumn(ColumnName = "STORAGE_ID")]
        public string? StorageId { get; set; }

        [SugarColumn(ColumnName = "STORAGE_AREA_ID")]
        public string? StorageAreaId { get; set; }

        /// <summary>
        /// 托盘编号
        /// </summary>
        [SugarColumn(ColumnName = "UPGOODS_ID")]
        public string? UpGoodsId { get; set; }

        [SugarColumn(ColumnName = "GOODS_TYPEID")]
        public string? GoodsTypeId { get; set; }

        [SugarColumn(ColumnName = "STORAGE_MODE")]
        public string? StorageMode { get; set; }

        /// <summary>
        /// The property is spelled ProdictionDate while its column is PRODUCTION_DATE, so query
        /// lambdas must use the property spelling.
        /// </summary>
        [SugarColumn(ColumnName = "PRODUCTION_DATE")]
        public DateTime? ProdictionDate { get; set; }

        /// <summary>
        /// Holds the vehicle number that every TOnGoodsShelfDao read and delete filters on.
        /// </summary>
        [SugarColumn(ColumnName = "CTL")]
        public string? Ctl { get; set; }

        [SugarColumn(ColumnName = "BARCODE")]
        public string? BarCode { get; set; }

        [SugarColumn(ColumnName = "CUSTOMER_ID")]
        public string? CustomerId { get; set; }

        [SugarColumn(ColumnName = "GOODSNAME")]
        public string? GoodsName { get; set; }

        /// <summary>
        /// A string, not a number: SelectWithVehicleNo_Empty compares it with "0".
        /// </summary>
        [SugarColumn(ColumnName = "STATUS")]
        public string? Status { get; set; }

        /// <summary>
        /// Has no SugarColumn attribute, so SqlSugar binds it to a column by the property name
        /// PRODUCLOTID itself.
        /// </summary>
        public string? PRODUCLOTID { get; set; }

        [SugarColumn(ColumnName = "UNIT")]
        public string? Unit { get; set; }

        [SugarColumn(ColumnName = "BAOZHIQI")]
        public string? BAOZHIQI { get; set; }

        [SugarColumn(ColumnName = "INSTAND")]
        public string? INSTAND { get; set; }

        [SugarColumn(ColumnName = "WGH")]
        public string? WGH { get; set; }

        [SugarColumn(ColumnName = "TASKTYPE")]
        public string? TaskType { get; set; }

        /// <summary>
        /// 新落位生成的外键
        /// </summary>
        [SugarColumn(ColumnName = "GOODS_MEASURE_ID")]
        public string? GoodsMeasureId { get; set; }

        /// <summary>
        /// 包装数量
        /// </summary>
        [SugarColumn(ColumnName = "PACKING_NUM")]
        public decimal? PackingNum { get; set; }

        /// <summary>
        /// 破损数量
        /// </summary>
        [SugarColumn(ColumnName = "DAMAGE_NUM")]
        public decimal? DamageNum { get; set; }

        /// <summary>
        /// 称重料单位
        /// </summary>
        [SugarColumn(ColumnName = "SCALE_UNIT")]
        public string? ScaleUnit { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "REMARK")]
        public string? Remark { get; set; }

    }
}
