using SugarColumn = SqlSugar.SugarColumn;
using SugarTable = SqlSugar.SugarTable;

namespace WmsMobileServe.DataBase.Base.Po
{
    /// <summary>
    /// LOT_ID is the only primary key, so each lot has one shelving row, and keyed updates and
    /// deletes match on it.
    /// </summary>
    [SugarTable("T_ONGOODSSHELF")]
    public class TOnGoodsShelf 
    {
        /// <summary>
        /// Desc:批次
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "LOT_ID", IsPrimaryKey = true)]
        public string LotId { get; set; }

        /// <summary>
        /// Desc:货物ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "GOODSID")]
        public string GoodsId { get; set; }

        /// <summary>
        /// Desc:供应商
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "PROVIDER_ID")]
        public string ProviderId { get; set; }

        /// <summary>
        /// Desc:库位
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "LOCATION_ID")]
        public string LocationId { get; set; }

        /// <summary>
        /// Desc:进库数量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STO_NUM")]
        public decimal? StoNum { get; set; }

        /// <summary>
        /// Desc:累计库存
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "ACC_NUM")]
        public decimal? AccNum { get; set; }

        /// <summary>
        /// Desc:实货物数量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "SHELF_NUM")]
        public decimal? ShelfNum { get; set; }

        /// <summary>
        /// Desc:库存数量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STOCK_NUM")]
        public decimal? StockNum { get; set; }

        /// <summary>
        /// Desc:入库日期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "ONDATE")]
        public DateTime? OnDate { get; set; }

        /// <summary>
        /// Desc:上架操作员
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "ONSHELFUSERID")]
        public string OnShelfUserId { get; set; }

        /// <summary>
        /// Desc:所在仓库编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STORAGE_ID")]
        public string StorageId { get; set; }

        /// <summary>
        /// Desc:所在库区编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STORAGE_AREA_ID")]
        public string StorageAreaId { get; set; }

        /// <summary>
        /// Desc:上级货物编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "UPGOODS_ID")]
        public string UpGoodsId { get; set; }

        /// <summary>
        /// Desc:货物类别编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "GOODS_TYPEID")]
        public string GoodsTypeId { get; set; }

        /// <summary>
        /// Desc:存储模式
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STORAGE_MODE")]
        public string StorageMode { get; set; }

        /// <summary>
        /// Desc:生产日期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "PRODUCTION_DATE")]
        public DateTime? ProdictionDate { get; set; }

        /// <summary>
        /// Desc:车牌号
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "CTL")]
        public string Ctl { get; set; }

        /// <summary>
        /// Desc:货物编号
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "BARCODE")]
        public string BarCode { get; set; }

        /// <summary>
        /// Desc:客户编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "CUSTOMER_ID")]
        public string CustomerId { get; set; }

        /// <summary>
        /// Desc:货物名称
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "GOODSNAME")]
        public string GoodsName { get; set; }

        /// <summary>
        /// Desc:状态(从收货时就生成
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "STATUS")]
        public string Status { get; set; }

        /// <summary>
        /// Has no SugarColumn attribute, so SqlSugar maps it to a column named PRODUCLOTID by
        /// property name.
        /// </summary>
        public string PRODUCLOTID {get; set;}

        /// <summary>
        /// Desc:单位
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "UNIT")]
        public string Unit { get; set; }

        /// <summary>
        /// Desc:保质期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "BAOZHIQI")]
        public string BAOZHIQI{ get; set; }


        /// <summary>
        /// Desc:单位重量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "WGH")]
        public string WGH{ get; set; }

        /// <summary>
        /// Desc:收货类型
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "TASKTYPE")]
        public string TaskType{ get; set; }



        /// <summary>
        /// Desc:指定的计量单位-存储
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "GOODS_MEASURE_ID")]
        public string GoodsMeasureId { get; set; }

        /// <summary>
        /// Desc:整装数量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "PACKING_NUM")]
        public decimal? PackingNum { get; set; }

        /// <summary>
        /// Desc:破损数量
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "DAMAGE_NUM")]
        public decimal? DamageNum { get; set; }

        /// <summary>
        /// Desc:小数位的数量单位
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "SCALE_UNIT")]
        public string ScaleUnit { get; set; }

        /// <summary>
        /// Desc:备注
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "REMARK")]
        public string Remark { get; set; }

        /// <summary>
        /// Desc:采购订单头ID
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "PO_HEADER_ID")]
        public string PoHeaderId { get; set; }

        /// <summary>
        /// Desc:采购订单行ID
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "PO_LINE_ID")]
        public string PoLineId { get; set; }

    }
}
