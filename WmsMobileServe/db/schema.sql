-- PostgreSQL schema of the tables that the mobile jobs read and write, with the columns their
-- entity classes map (DataBase/Base/Po). Safe to run again: existing tables are kept.

-- 上架任务 (TOnGoodsShelf)
CREATE TABLE IF NOT EXISTS T_ONGOODSSHELF (
    LOT_ID            VARCHAR PRIMARY KEY,
    GOODSID           VARCHAR,
    PROVIDER_ID       VARCHAR,
    LOCATION_ID       VARCHAR,
    STO_NUM           NUMERIC,
    ACC_NUM           NUMERIC,
    SHELF_NUM         NUMERIC,
    STOCK_NUM         NUMERIC,
    ONDATE            TIMESTAMP,
    ONSHELFUSERID     VARCHAR,
    STORAGE_ID        VARCHAR,
    STORAGE_AREA_ID   VARCHAR,
    UPGOODS_ID        VARCHAR,
    GOODS_TYPEID      VARCHAR,
    STORAGE_MODE      VARCHAR,
    PRODUCTION_DATE   TIMESTAMP,
    CTL               VARCHAR,
    BARCODE           VARCHAR,
    CUSTOMER_ID       VARCHAR,
    GOODSNAME         VARCHAR,
    STATUS            VARCHAR,
    PRODUCLOTID       VARCHAR,
    UNIT              VARCHAR,
    BAOZHIQI          VARCHAR,
    INSTAND           VARCHAR,
    WGH               VARCHAR,
    TASKTYPE          VARCHAR,
    GOODS_MEASURE_ID  VARCHAR,
    PACKING_NUM       NUMERIC,
    DAMAGE_NUM        NUMERIC,
    SCALE_UNIT        VARCHAR,
    REMARK            VARCHAR
);

-- 库存表 (TMiStock)
CREATE TABLE IF NOT EXISTS T_MI_STOCK (
    CTL      VARCHAR,
    STS      VARCHAR,
    BARCODE  VARCHAR
);

-- 拣货单 (TPickGoods)
CREATE TABLE IF NOT EXISTS T_CK_PICKINGWAVEGOODS (
    PICKINGID     VARCHAR,
    GOOD_ID       VARCHAR,
    GOODS_NAME    VARCHAR,
    CTL           VARCHAR,
    LOC_ID        VARCHAR,
    MISTOCK_NUM   NUMERIC,
    PICKING_NUM   NUMERIC,
    GOODS_NUM_SJ  NUMERIC,
    STATUS        VARCHAR,
    OUTSTAND      VARCHAR,
    BARCODE       VARCHAR
);

-- 采购订单行 (CuxWmsPoLinesItf)
CREATE TABLE IF NOT EXISTS CUX_WMS_PO_LINES_ITF_ZH (
    PO_HEADER_ID               INTEGER,
    PO_LINE_ID                 INTEGER,
    LINE_LOCATION_ID           INTEGER,
    SHIP_TO_ORGANIZATION_CODE  VARCHAR,
    LINE_NUM                   INTEGER,
    ITEM_ID                    BIGINT,
    SEGMENT1                   VARCHAR,
    ITEM_DESCRIPTION           VARCHAR,
    PUR_UOM_CODE               VARCHAR,
    INV_UOM_CODE               VARCHAR,
    CONVERSION_RATE            INTEGER,
    ITEM_TYPE                  VARCHAR,
    SHIPMENT_NUM               INTEGER,
    NOTE_TO_RECEIVER           VARCHAR,
    PO_DISTRIBUTION_ID         INTEGER,
    DISTRIBUTION_NUM           INTEGER,
    QUANTITY                   INTEGER,
    QUANTITY_RECEIVED          INTEGER,
    QUANTITY_CANCELLED         INTEGER,
    CLOSED_CODE                VARCHAR,
    LAST_UPDATE_DATE           TIMESTAMP,
    LAST_UPDATED_BY            INTEGER,
    STATUS                     INTEGER
);

-- 采购订单头：CuxWmsPoLinesItfDao.SelectCanUse joins it on PO_HEADER_ID and reads SEGMENT1
CREATE TABLE IF NOT EXISTS CUX_WMS_PO_HEADES_ITF_ZH (
    PO_HEADER_ID  INTEGER,
    SEGMENT1      VARCHAR
);
