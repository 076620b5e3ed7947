/*
 * Implements the mobile stock-in endpoints. Empty-vehicle binding and box lookup call the MES
 * client directly, GetCanUseGoods and GetCuxData read the purchase-order interface table, and
 * BindingVehicleIn chooses the MES or the old EBS binding path by task type. Both binding paths
 * call the external system, load the RK notice, refuse boxes that already have a shelf row, send
 * one LdInIn carrier message, and then save related-box rows and shelf rows. They save with a
 * plain insert or with InsertWithCux, depending on whether the notice has a production lot.
 * Methods that catch turn only HttpRequestException into a failure response; other exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using WmsMobileServe.ApiClient.Mes.Core;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.Annotation;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.CommunicationInfrastructure.DataSending;
using WmsMobileServe.CommunicationInfrastructure.Dto;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Dictionary;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;

/// <summary>
/// Mobile入库任务相关 - 业务实现类
/// </summary>
[Component]
public class StockInService
{
    /// <summary>
    /// 空车入库绑定
    /// </summary>
    /// <returns></returns>
    public MobileApiResponse EmptyVehicleIn(EmptyVehicleInReq request)
    {
        // A false result from the MES client becomes a failure with a fixed message, an
        // HttpRequestException is returned with its own message, and any other exception
        // propagates.
        try
        {
            if (!ApiClientProxyStaticFactory.CreateMesClient().EmptyVehicleIn(request))
                return MobileApiResponse.Fail("空车绑定失败");

            return MobileApiResponse.Success();
        }
        catch (HttpRequestException httpRequestException)
        {
            return MobileApiResponse.Fail(httpRequestException.Message);
        }
    }

    /// <summary>
    /// 根据箱号查询物料明细
    /// </summary>
    /// <returns></returns>
    public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail(string boxNo)
    {
        // On an HTTP error the failure response carries an empty GetGoodsDetailResp instead of
        // null data.
        try
        {
            var data = ApiClientProxyStaticFactory.CreateMesClient().GetGoodsDetail(boxNo);
            return MobileApiResponse<GetGoodsDetailResp>.Success(data: data);
        }
        catch (HttpRequestException httpRequestException)
        {
            return MobileApiResponse<GetGoodsDetailResp>.Fail(httpRequestException.Message, new GetGoodsDetailResp());
        }
    }

    /// <summary>
    /// 根据采购单号获取可用的物料
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>

    public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods(GetCanUseGoodsRequest request)
    {
        // SelectCanUse keeps lines of this order whose received quantity is below the ordered one,
        // optionally for one item. Only the first line is returned, and no match still gives code
        // 0 with null Data.
        var cuxWmsPoLinesItf =
            CuxWmsPoLinesItfStaticManager.cuxWmsPoLinesItfDao.SelectCanUse(request.OrderId, request.GoodId);
        return MobileApiResponse<CuxWmsPoLinesItfView>.Success(data: cuxWmsPoLinesItf.FirstOrDefault());
    }

    /// <summary>
    /// 绑定车辆入库信息
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public MobileApiResponse BindingVehicleIn(BindingVehicleInRequest request)
    {
        // Dispatch is on the string TaskType. "1" builds the old EBS request with fixed storage,
        // lot and organization values, "3" builds the MES request from box number, count and goods
        // id, and anything else, null included, fails. In the "1" branch CargoSpaceId "10" gives
        // StorageAreaCode "ZC03" and every other value gives "ZC02". A non-numeric OrderId or
        // ShipmentNum makes int.Parse throw out of this method, since nothing here catches.
        return request.TaskType switch
        {
            "1" => BindingVehicleInEbsOld(new BindingVehicleInEbsOldReq()
            {
                BindingGoodsDetails =
                    request.BindingGoodsList.ConvertAll(c => new BindingGoodsEbsDetails()
                    {
                        BinCount = c.BinCount,
                        BoxNo = c.BoxNo,
                        HeadId = int.Parse(c.OrderId),
                        ItemId = c.GoodId.ToString(),
                        LineDescriptionNote = request.LineDescriptionNote,
                        StorageAreaCode = c.CargoSpaceId == "10" ? "ZC03" : "ZC02",
                        StorageCode = "000",
                        Lot = "000",
                        OperationOrgId = "141",
                        ExpireDate = c.ExpireDate.ToString(),
                        ProdDate = c.ProdDate.ToString(),
                        Lpn = c.Lpn,
                        ShipmentNum = int.Parse(c.ShipmentNum)
                    }),
                VehicleNo = request.VehicleNo,
            }),
            "3"=>BindingVehicleInMes(new BindingVehicleInReq()
            {
                VehicleNo = request.VehicleNo,
                List = request.BindingGoodsList.ConvertAll(c => new BindingGoodsMes()
                {
                    BinCount = c.BinCount,
                    BoxNo = c.BoxNo,
                    GoodId = c.GoodId,
                })
            }),
            _=>MobileApiResponse.Fail("不存在此类型")
        };
    }

    /// <summary>
    /// 新版绑定车辆入库信息
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public MobileApiResponse BindingVehicleInMes(BindingVehicleInReq request)
    {
        var tOnGoodsShelfs = new List<TOnGoodsShelf>();
        // Declared before the try so the finally block can log it; it stays null when the MES call
        // throws before returning.
        MesApiResponse mesResponse = null;
        var stockModel = new List<TStockModel>();
        var tStockBin=new List<TStockBin>();
        try
        {
            #region 请求MES
            mesResponse = ApiClientProxyStaticFactory.CreateMesClient().BindingVehicleInMes(
                new BindingVehicleInMesReq()
                {
                    VehicleNo = request.VehicleNo,
                    List = request.List
                });
            
            // Success is checked at two levels, first the MES envelope and then the deserialized
            // payload, and each level's own message is returned on failure.
            if (!mesResponse.IsSuccess())
                return MobileApiResponse.Fail(mesResponse.Message);
            
            var bindingVehicleInResp = mesResponse.Data.Deserialize<BindingVehicleInMesResp>();
            
            if (!bindingVehicleInResp.IsSuccess)
                return MobileApiResponse.Fail(bindingVehicleInResp.Message);
            #endregion
            
            #region 校验部分字段
            // MES must report one gzlist entry per requested box, so three boxes against two
            // entries fail here. An empty List passes only when gzlist is empty too, and then
            // List[0] below throws.
            if (request.List.Count != bindingVehicleInResp.gzlist.Count)
            {
                return MobileApiResponse.Fail("传入总ERP单号不一致！");
            }

            // Only the first box locates the notice: its WarehouseId must be "RK" followed by that
            // box's BoxNoSubDate, and its GoodsId must be the box's GoodId. A null result becomes
            // an empty list so the count check works.
            var trkWareNotice = TRKWareNoticeStaticManager.WareNoticeDao.SelectWithOrderIdAndGoodsId(
                $"RK{request.List[0].BoxNoSubDate}",
                request.List[0].GoodId) ?? new List<TRKWareNoticeTab>();
            if (trkWareNotice.Count == 0)
            {
                return MobileApiResponse.Fail("未找到RK打印任务单！");
            }

            var existingRelatedBoxNumbers =
                CuxRelatedBoxNumberStaticManager.crbnDao.SelectByBoxNo(trkWareNotice.First().BarCode);
            
            // When the first box related to the notice barcode has BOX_STS "0", the vehicle must
            // already have a shelf row with a VENDOR_ID, and that row's ORDERS_CODE must equal the
            // first box's ErpNo.
            if (existingRelatedBoxNumbers.Count >0 &&existingRelatedBoxNumbers.First()?.BOX_STS == "0")
            {
                // The placeholder row stands in when the vehicle has no shelf rows, so the checks
                // below read it instead of throwing.
                var firstBoundShelf =
                    CuxWmsOnGoodsStaticManager.onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo).FirstOrDefault() ??
                    new TOnGoodsShelf();
                
                if (firstBoundShelf.VENDOR_ID == null)
                {
                    return MobileApiResponse.Fail("箱号未绑定过ERP单号！");
                }

                if (firstBoundShelf.ORDERS_CODE != request.List[0].ErpNo)
                {
                    return MobileApiResponse.Fail("本次ERP单号与与上次绑定ERP单号不一致！");
                }
            }
            #endregion
            
            #region 查询数据信息
            var boundShelfs =
                CuxWmsOnGoodsStaticManager.onGoodsShelfDao.SelectWithVehicleNo(request
                    .VehicleNo);

            var cuxRelatedBoxNumbers = new List<CuxRelatedBoxNumber>();
            // A non-numeric vehicle number makes int.Parse throw a FormatException, which the
            // catch below does not handle.
            var ledIn = new LdInIn()
            {
                CarrierID = int.Parse(request.VehicleNo)
            };
            
            // The key joins the first existing row's VENDOR_ID, RECEIVE_WAREHOUSE_ID and
            // SHIP_TO_LOCATION_ID with no separator, so "V1", "F2" and "L3" give "V1F2L3"; a
            // vehicle with no rows gets "". The key becomes every new row's WAREHOUSE_SING and
            // InsertWithCux's match key.
            var key = boundShelfs is { Count: > 0 }
                ? $"{boundShelfs[0].VENDOR_ID}{boundShelfs[0].RECEIVE_WAREHOUSE_ID}{boundShelfs[0].SHIP_TO_LOCATION_ID}"
                : "";
            #endregion
            
            foreach (var box in request.List)
            {
                // The duplicate check is made per box inside the loop, so a repeat found on a
                // later box returns after UpdateData was already issued for the earlier boxes.
                // Repeat has code 0 like Success, and only the message tells them apart.
                if (CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Count(c =>
                        c.BOX_LABEL == box.BoxNoSubDate) != 0)
                {
                    return MobileApiResponse.Repeat($"箱号{box.BoxNoSubDate}重复绑定,请更换箱子");
                }

                // Each box gets a new sender, which replaces the static
                // CommonStockBusiness.commonSendMethod; after the loop the last box's instance
                // stays there.
                CommonSendMethod commonMethodStock = new CommonSendMethod();
                commonMethodStock.billType = (int)BillTypeEnmu.BT31;
                CommonStockBusiness.commonSendMethod = commonMethodStock;
                // ToSqlString renders the SqlSugar update as SQL text without running it; that
                // text goes to UpdateData together with the CSGetIn message id.
                commonMethodStock.UpdateData(MessageIdEnmu.CSGetIn, new object[]
                {
                    CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Context.Updateable<StKinnerLocateRecord>()
                        .SetColumns(s => new StKinnerLocateRecord()
                        {
                            RECEIPT_DATE = DateTime.Now
                        })
                        .Where(s => s.THING_CODE == box.BoxNoSubDate && s.THING_CODE == box.GoodId)
                        .ToSqlString(),
                });

                // One LdIn per box holds the box number, the task type as text and the parsed
                // goods id, which throws for a non-numeric GoodId.
                ledIn.InList.Add(new LdIn()
                {
                    FromLevel = box.BoxNoSubDate,
                    ToLevel = request.TaskType.ToString(),
                    Flag = int.Parse(box.GoodId)
                });
                // The MES stock data is matched by goodCode. If MES sent no entry for this GoodId
                // the result is null, and the property reads below throw NullReferenceException.
                var stockModelMes = bindingVehicleInResp.goodList.FirstOrDefault(c => c.goodCode == box.GoodId);
                // Quantities start at zero. Task number, applicant and creation date come from the
                // vehicle's first existing shelf row and are null on a first binding.
                stockModel.Add(new TStockModel()
                {
                    STOCK_MODEL_CODE = stockModelMes.stockModel,
                    GOODS_CODE = stockModelMes.goodCode,
                    MATNR = stockModelMes.matnr,
                    QUANTITY_STOCK_MODEL = 0,
                    QUANTITY_DISPATCH = 0,
                    DATE_DISPATCH = DateTime.Now,
                    DISPATCH_WORKER_ID = new(),
                    DATA_STATUS = "0",
                    TASK_NO = boundShelfs.FirstOrDefault()?.ONGOODSSHELF_TASK_NO,
                    APPLY_WORKER_ID = boundShelfs.FirstOrDefault()?.CREATED_NAME,
                    DATE_CREATE = boundShelfs.FirstOrDefault()?.CREATED_DATE,
                    INDUSTRY = stockModelMes.mrpCotroller,
                    STORAGE_CODE = stockModelMes.storage
                    
                });
                // Cargo space letters "A" to "L" map to "ZC01" to "ZC12", so "C" gives "ZC03", and
                // any other value is kept as it is. The lot falls back from ybatch to lot to
                // "000".
                tStockBin.Add(new TStockBin()
                {
                    WAREHOUSE_ID = stockModelMes.storage,
                    ZONE_ID = box.CargoSpaceId switch
                    {
                        "A" => "ZC01",
                        "B" => "ZC02",
                        "C" => "ZC03",
                        "D" => "ZC04",
                        "E" => "ZC05",
                        "F" => "ZC06",
                        "G" => "ZC07",
                        "H" => "ZC08",
                        "I" => "ZC09",
                        "J" => "ZC10",
                        "K" => "ZC11",
                        "L" => "ZC12",
                        _ => box.CargoSpaceId
                    },
                    ORGANIZATION_ID = ServeDictionary.OrgId,
                    
                    SUBINVENTORY_CODE = "WL",
                    BIN_CODE = "WL",
                    
                    LOT_NUMBER = stockModelMes.ybatch ?? stockModelMes.lot ?? "000",
                    
                    ALTERNATE_BIN_NUMBER = stockModelMes.mrpCotroller,
                    
                    STORAGE_CODE =stockModelMes.storage,
                    
                    PACKING_NO =box.BoxNo,
                    
                    ITEM_ID = stockModelMes.matnr
                    
                });

                // Each box is linked to the notice barcode, so all boxes of one request share one
                // BOX_NUMBER.
                cuxRelatedBoxNumbers.Add(new CuxRelatedBoxNumber()
                {
                    BOX_NUMBER = trkWareNotice.First().BarCode,
                    RELATED_BOX_NUMBER = box.BoxNoSubDate
                });
                // New shelf rows start with INSTSTS "8" and STOCK_IN_NUM 0. The vendor comes from
                // MES supplierNo, and both location fields come from MES fac.
                tOnGoodsShelfs.Add(new TOnGoodsShelf
                {
                    BOX_LABEL = box.BoxNoSubDate,
                    
                    GOOD_NUM = box.BinCount,
                    
                    GOODSSHELF_NO = trkWareNotice.First().BarCode,
                    
                    WAREHOUSE_ID_TO_WMS = trkWareNotice.First().WarehouseId,

                    INSTSTS = "8",

                    VENDOR_ID = bindingVehicleInResp.Data.supplierNo,
                    SHIP_TO_LOCATION_ID = bindingVehicleInResp.Data.fac,
                    RECEIVE_WAREHOUSE_ID = bindingVehicleInResp.Data.fac,
                    STOCK_IN_NUM = 0,
                    STOCK_EXCPT_QTY = null,
                    CYCLEFLAG = "0", //新传
                    CYCLETIME = null, //新传
                    CHANGESTATE = "0", //新传
                    LASTPOSITION = null, //新传
                    BINCODE = box.BoxNo,
                    REMARK = trkWareNotice.First().Remark,
                    WAREHOUSE_SING = key,
                    VEHIVLE_NO = request.VehicleNo,
                });
            }

            // The carrier message is sent once, after every box passed the duplicate check, with
            // one LdIn per box.
            CommonOperation.IsDebugWmsCloseNetSending("未连接Nas",
                InformationObtaining.GetKv0StockInfo(request), null, ledIn);

            #region 保存库存
            // Stock, related boxes and shelf rows are saved in that order by separate calls. A
            // failure returns at once and leaves the earlier saves in place.
            if (!CommonOperation.SaveMesStock(stockModel, tStockBin)) return MobileApiResponse.Fail("保存库存数据失败");
            #endregion
            
            #region 保存CUX_RELATED_BOX_NUMBER
            if (!CuxRelatedBoxNumberStaticManager.crbnDao.Insert(cuxRelatedBoxNumbers.ToArray()))
                return MobileApiResponse.Fail("保存箱子与条码关联数据失败");
            #endregion

            #region 保存数据
            // Notices without a production lot insert new rows; notices with one update existing
            // rows and insert the new ones through InsertWithCux.
            if (trkWareNotice.First().ProducLotId is null &&
                !(CuxWmsOnGoodsStaticManager.onGoodsShelfDao.Insert(tOnGoodsShelfs.ToArray()) > 0))
                return MobileApiResponse.Fail("绑定失败");
            // With a production lot the rows go through InsertWithCux with one tuple: the key, the
            // notice WarehouseId and the first box's number.
            if (trkWareNotice.First().ProducLotId is not null &&
                !CuxWmsOnGoodsStaticManager.onGoodsShelfDao.InsertWithCux(tOnGoodsShelfs,
                    new List<(string, string,string)>
                        { (key, trkWareNotice.First().WarehouseId,request.List[0].BoxNoSubDate) }))
                return MobileApiResponse.Fail("组合箱未建立库存信息,请组合箱入库过后在入库绑定");
            #endregion

            return MobileApiResponse.Success();
        }
        catch (HttpRequestException httpRequestException)
        {
            return MobileApiResponse.Fail(httpRequestException.Message);
        }
        finally
        {
            // Runs on every exit, early returns and exceptions included, and logs the request and
            // whatever MES response was received.
            CommonOperation.RecordTheLog("mes入库绑定",
                $"mes入库绑定请求:{request.Serialize()},mes接口响应:{mesResponse.Serialize()}",
                "mes入库绑定");
        }
    }

    /// <summary>
    /// 查询中间表全部数据
    /// </summary>
    /// <returns></returns>
    public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData()
    {
        return MobileApiResponse<List<CuxWmsPoLinesItf>>.Success(data: CuxWmsPoLinesItfStaticManager.cuxWmsPoLinesItfSimpleClient.GetList());
    }

    /// <summary>
    /// 绑定车辆入库信息
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public MobileApiResponse BindingVehicleInEbsOld(BindingVehicleInEbsOldReq request)
    {
        var tOnGoodsShelfs = new List<TOnGoodsShelf>();
        var trkWareNotice = new List<TRKWareNoticeTab>();
        // Nothing fills this list or the two objects below. As a result ORDERS_CODE is always
        // null, and the VENDOR_ID and SHIP_TO_LOCATION_ID fallbacks read properties of fresh
        // objects.
        var cuxWmsPoLineItf = new List<CuxWmsPoLinesItf>();
        var tPurchaseOrder = new TPurchaseOrder();
        var ware = new TWarehouse();
        try
        {
            // The Java client is called before any local lookup; a false result ends the binding
            // with a failure, and nothing local is written.
            if (!ApiClientProxyStaticFactory.CreateJavaClient().BindingVehicleInEbsOld(request))
                return MobileApiResponse.Fail("绑定失败");

            // Unlike the MES path, the notice is found by BarCode equal to the first detail's
            // RkBoxSubcode and GoodsId equal to its ItemId.
            trkWareNotice = TRKWareNoticeStaticManager.WareNoticeSimpleClient.AsQueryable()
                .Where(c => c.BarCode == request.BindingGoodsDetails[0].RkBoxSubcode
                            && c.GoodsId == request.BindingGoodsDetails[0].ItemId).ToList() ?? new List<TRKWareNoticeTab>();
            if (trkWareNotice.Count == 0)
            {
                return MobileApiResponse.Fail("未找到RK打印任务单！");
            }

            var boundShelfs =
                CuxWmsOnGoodsStaticManager.onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo) ?? new List<TOnGoodsShelf>();
            
            var cuxRelatedBoxNumbers = new List<CuxRelatedBoxNumber>();
            var ledIn= new LdInIn()
            {
                CarrierID = int.Parse(request.VehicleNo)
            };
            // The key order here is SHIP_TO_LOCATION_ID, RECEIVE_WAREHOUSE_ID, VENDOR_ID, the
            // reverse of the MES path. With no existing row the key is ShipToOrganizationId, "000"
            // and the notice ProvoderId, so "S1" and "P9" give "S1000P9".
            var key = boundShelfs is { Count: > 0 }
                ? $"{boundShelfs[0].SHIP_TO_LOCATION_ID}{boundShelfs[0].RECEIVE_WAREHOUSE_ID}{boundShelfs[0].VENDOR_ID}"
                : $"{request.BindingGoodsDetails[0].ShipToOrganizationId}000{trkWareNotice[0].ProvoderId}";
            // Every box is checked for an existing shelf row before anything is saved. Each LdIn
            // takes the first detail's ShipmentNum as its Flag.
            foreach (var trayCode in request.BindingGoodsDetails.ConvertAll(c=>c.RkBoxSubcode))
            {
                if (CuxWmsOnGoodsStaticManager.onGoodsShelfSimpleClient.Count(c => c.BOX_LABEL == trayCode) != 0)
                {
                    return MobileApiResponse.Repeat($"箱号{trayCode}重复绑定,请更换箱子");
                }

                ledIn.InList.Add(new LdIn()
                {
                    FromLevel = trayCode,
                    ToLevel = request.TaskType.ToString(),
                    Flag = request.BindingGoodsDetails.First().ShipmentNum
                });
            }

            CommonOperation.IsDebugWmsCloseNetSending("未连接Nas",
                InformationObtaining.GetKv0StockInfo(request), null, ledIn);
            
            // detailIndex advances in step with the foreach, so Related_Tray_Number equals the
            // current detail's own RkBoxSubcode.
            var detailIndex = 0;
            foreach (var detail in request.BindingGoodsDetails)
            {
                cuxRelatedBoxNumbers.Add(new CuxRelatedBoxNumber()
                {
                    BOX_NUMBER = trkWareNotice.First().BarCode,
                    RELATED_BOX_NUMBER = detail.RkBoxSubcode
                });
                // STOCK_EXCPT_QTY is null for "未知" and parsed otherwise, so any other non-numeric
                // text throws. RECEIVE_WAREHOUSE_ID comes from the first detail for every row.
                tOnGoodsShelfs.Add(new TOnGoodsShelf
                {
                    BOX_LABEL = detail.RkBoxSubcode,
                    GOOD_NUM = detail.BinCount,
                    GOODSSHELF_NO = trkWareNotice.First().BarCode,
                    WAREHOUSE_ID_TO_WMS = trkWareNotice.First().WarehouseId,
                    INSTSTS ="8",
                    ORDERS_CODE = cuxWmsPoLineItf.FirstOrDefault(c=>c.POLINES_ITFID == detail.HeadId)?.INVOICENO,
                    VENDOR_ID = detail.Supplier ?? tPurchaseOrder.DE_EBS_CUST_VENDOR,
                    SHIP_TO_LOCATION_ID = detail.OperationOrgId ?? ware.WAREHOUSE_ID,
                    RECEIVE_WAREHOUSE_ID = request.BindingGoodsDetails[0].ShipToOrganizationId,
                    STOCK_IN_NUM = 0,
                    STOCK_EXCPT_QTY = detail.StockExceptQty == "未知" ? null : int.Parse(detail.StockExceptQty),
                    CYCLEFLAG = "0",//新传
                    CYCLETIME = null,//新传
                    CHANGESTATE ="0",//新传
                    LASTPOSITION = null,//新传
                    BINCODE =detail.BinCode,
                    REMARK = trkWareNotice.First().Remark,
                    WAREHOUSE_SING = key,
                    VEHIVLE_NO = request.VehicleNo,
                    RELATED_INSTSTS = "true",
                    Related_Tray_Number = request.BindingGoodsDetails[detailIndex++].RkBoxSubcode
                });
            }

            #region 保存CUX_RELATED_BOX_NUMBER
            // Related-box rows are saved before shelf rows and stay saved if the shelf save fails.
            if (!CuxRelatedBoxNumberStaticManager.crbnDao.Insert(cuxRelatedBoxNumbers.ToArray()))
                return MobileApiResponse.Fail("保存箱子与条码关联数据失败");
            #endregion

            #region 保存数据
            if(trkWareNotice.First().ProducLotId is null && !(CuxWmsOnGoodsStaticManager.onGoodsShelfDao.Insert(tOnGoodsShelfs.ToArray()) > 0))
                return MobileApiResponse.Fail("绑定失败");
            // The split is the same as in the MES path, but the tuple's box number is the first
            // detail's RkBoxSubcode.
            if (trkWareNotice.First().ProducLotId is not null && !CuxWmsOnGoodsStaticManager.onGoodsShelfDao.InsertWithCux(tOnGoodsShelfs,
                    new List<(string, string, string)>
                    {
                        (key, trkWareNotice.First().WarehouseId, request.BindingGoodsDetails.ConvertAll(c=>c.RkBoxSubcode).First())
                    }))
                return MobileApiResponse.Fail("组合箱未建立库存信息,请组合箱入库过后在入库绑定");
            #endregion

            return MobileApiResponse.Success();
        }
        catch (HttpRequestException httpRequestException)
        {
            return MobileApiResponse.Fail(httpRequestException.Message);
        }
        finally
        {
            // Logs the shelf rows built so far, which is an empty list when the call returns
            // before the build loop.
            JsonSerializeExtensions.RecordTheLog("入库绑定",
                JsonSerializeExtensions.SerializeObject(tOnGoodsShelfs));
        }
    }
    
    /// <summary>
    /// 绑定车辆入库信息
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public MobileApiResponse BindingVehicleInEbs(BindingVehicleInEbsReq request)
    {
        // Returns a failure for any request without reading it.
        return MobileApiResponse.Fail("该功能暂未开放");
    }
}
