/*
 * Handles stock-in requests from the mobile client: creating empty-box and goods inbound notices,
 * looking up box details, and recording the goods bound to a vehicle. Most binding calls share one
 * order: reject a vehicle that still has shelf rows with PickIsDisplay 1, build TRKWareNoticeTab
 * rows from EBS interface lines or MES container details, then submit them through an ApiWmsClient
 * CreateLogRKN01 variant. Where TOnGoodsShelf rows are written, they are inserted only after that
 * submit returns true, so a failed notice leaves no shelf rows. GetCuxData supplies the EBS paths
 * with interface lines in the success status.
 */
using WmsMobileServe.Annotation;
using WmsMobileServe.ApiClient.Mes;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiClient.Mes.Vo;
using WmsMobileServe.ApiClient.Wms;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.Controller.Mqtt;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.DataBase.QAS.Dao;
using WmsMobileServe.Utils;

namespace WmsMobileServe.ApiServe.Mobile.Service;

[Component]
public class StockInService {

    #region MES空箱入口

    /// <summary>
    /// Creates a one-line inbound notice that carries only the goods id, under the empty-box
    /// control code EMPTY_P24. Success or failure comes purely from the WMS client's boolean.
    /// </summary>
    public MobileApiResponse EmptyVehicleIn(EmptyVehicleInReq request) {
        return BaseUtil.DepletePackaging(response => {
            List<TRKWareNoticeTab> wareNoticeTabList = [new() {
                GoodsId = request.GoodsId
            }];
            return GenericUtils.Singleton<ApiWmsClient>()
                .CreateLogRKN01(wareNoticeTabList, EnumCtl.EMPTY_P24)
                ? response.Success().GetData()
                : response.Fail("空箱入库通知单创建失败").GetData();
        });
    }
    #endregion


    /// <summary>
    /// Tries MES first. If MES fails or returns null, it falls back to the EBS on-hand lot table.
    /// The MES error code and message reach the reply only when that table also has no row for the
    /// box.
    /// </summary>
    public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail(string boxNo) {
        return BaseUtil.DepletePackaging<GetGoodsDetailResp>(response => {
            //先走MES接口，失败才走EBS查
            MesCoreWebApiRes<MesResTemplateEntity>? getContainerDetailsRes = ApiMesClient.GetContainerDetails(boxNo);
            // Comparing with `== true` makes a null MES reply count as a failure, so the fallback
            // runs instead of a null dereference.
            if (getContainerDetailsRes?.Success == true) {
                //组装WMS对象，返回给MES，先不考虑入库
                return response.Success<GetGoodsDetailResp>(new GetGoodsDetailResp.MesRootConvert(getContainerDetailsRes).Convert()).GetData();
            } else {
                // Example: MES fails with error code E1 and the lot query returns 0 rows, so the
                // message starts "MES_ERROR_CODE:E1;MES_ERROR_MESSAGE:". When the reply itself is
                // null, both parts are empty.
                return GenericUtils.Singleton<QasInventoryOnHandTemp01Dao>().SelectWithLot(boxNo).Count > 0
                    ? response.Success<GetGoodsDetailResp>().WithData(new GetGoodsDetailResp.EbsRootConvert().Convert()).GetData()
                    : response.Fail<GetGoodsDetailResp>("MES_ERROR_CODE:" + getContainerDetailsRes?.ErrorCode + ";MES_ERROR_MESSAGE:" + getContainerDetailsRes?.ErrorMessage).GetData();
            }
        });
    }

    public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods(GetCanUseGoodsRequest request) {
        return BaseUtil.DepletePackaging(response => {
            List<CuxWmsPoLinesItfView> viewList = GenericUtils.Singleton<CuxWmsPoLinesItfDao>().SelectCanUse(request.OrderId, request.GoodsId);
            // Only the first matching line is returned, even when several PO lines share the same
            // order and goods id.
            return viewList.Count > 0
                ? response.Success<CuxWmsPoLinesItfView>().WithData(viewList.First()).GetData()
                : response.Fail<CuxWmsPoLinesItfView>().GetData();
        });
    }


    public MobileApiResponse BindingVehicleIn(BindingVehicleInRequest request) {
        return BaseUtil.DepletePackaging(response => {
            var onGoodsDao = GenericUtils.Singleton<TOnGoodsShelfDao>();
            List<TOnGoodsShelf> selectWithVehicleNo = onGoodsDao.SelectWithVehicleNo(request.VehicleNo);
            // A vehicle whose shelf rows are still marked for display counts as an unfinished
            // inbound and is rejected before any external call.
            if (selectWithVehicleNo.Count > 0) {
                return response.WithMessage("已存在未完成入库的该库存").GetData();
            }

            ApiWmsClient wmsClient = new ApiWmsClient();
            //去MES查
            var containerIds = request.BindingGoodsDetails.Select(item => item.ContainerID).ToList();
            // Container ids go to MES in one batch. The resulting dictionary maps each id to its
            // detail item, and CreateLogRkw04 turns that into notice rows.
            var getContainerDetailsDicRes = ApiMesClient.GetContainerDetailsDictionary(containerIds);
            List<TRKWareNoticeTab>? wareNoticeTabList = wmsClient.CreateLogRkw04(getContainerDetailsDicRes);
            bool resMesUp = wmsClient.CreateLogRKN01(wareNoticeTabList, EnumCtl.MES_OUT_WH, request.MaterialMovementId);
            if (resMesUp == false) {
                return response.WithMessage("入库通知单创建失败").GetData();
            }

            var shelfDao = GenericUtils.Singleton<TOnGoodsShelfDao>();
            // Shelf rows are built from the request lines, not from the MES reply, and all of them
            // go into a single batch insert.
            List<TOnGoodsShelf> onGoodsShelfs = request.BindingGoodsDetails.Select(item => wmsClient.GetGoodsDetailsConvert(item)).ToList();
            shelfDao.Insert([.. onGoodsShelfs]);

            return MobileApiResponse.Success();
        });
    }

    /// <summary>
    /// Tries the success-status EBS interface lines first and switches to MES only when none of
    /// those lines produced a notice row.
    /// </summary>
    public MobileApiResponse BindingVehicleInMes(BindingVehicleInReq request) {
        return BaseUtil.DepletePackaging(response => {
            var inService = GenericUtils.Singleton<StockInService>();
            // Data is null when GetCuxData finds no rows; the loop then runs zero times and the
            // MES lookup below takes over.
            List<CuxWmsPoLinesItf> cuxWmsPoLinesItfs = inService.GetCuxData().Data ?? [];

            // 本地数据库有车号数据，返回失败
            if (GenericUtils.Singleton<TOnGoodsShelfDao>().SelectWithVehicleNo(request.VehicleNo).Count > 0) {
                return response.Fail("当前载具存在未完成入库的物料").GetData();
            }

            // Incremented once per notice row actually added, so the rows get consecutive ids 1,
            // 2, 3… however many lines are skipped in between.
            int operationId = 1;

            ApiWmsClient wmsClient = new ApiWmsClient();
            var wareNoticeTabList = new List<TRKWareNoticeTab>();
            // 先走EBS接口，失败才走MES接口
            for (int i = 0; i < cuxWmsPoLinesItfs.Count; i++) {
                CuxWmsPoLinesItf cux = cuxWmsPoLinesItfs[i];
                try {
                    //去EBS查，扫出来的looNumber和AssetNumber和我们是否有相应的料品记录
                    GetThingCodeRes? getThingCodeRes = ApiWmsClient.GetThinCode(cux.Segment1);
                    // Matches the interface line to an existing notice row on six PO keys. First()
                    // yields null when nothing matches.
                    TRKWareNoticeTab? trkTab = DataBaseClient.Get().GetSqlSugarClient().Queryable<TRKWareNoticeTab>()
                        .Where(item => item.PoHeaderId == cux.PoHeaderId
                            && item.PoLineId == cux.PoLineId
                            && item.LineLocationId == cux.LineLocationId
                            && item.ShipmentNum == cux.ShipmentNum
                            && item.PoDistrobutionId == cux.PoDistributionId
                            && item.DistributionNum == cux.DisTributionNum)
                        .First();
                    // A line contributes a notice row only when both the matched notice row and
                    // the thing-code reply exist; otherwise it is dropped without a message.
                    if (trkTab != null && getThingCodeRes != null) {
                        wareNoticeTabList.Add(wmsClient.GetRkw04FromMesResAsset(MesResBoxUtils.WithOperationId(getThingCodeRes, operationId++), trkTab));
                    }
                } catch (Exception) {
                    // A line whose lookup throws is skipped; the remaining lines are still read.
                    continue;
                }
            }

            // EBS数据为0条，走MES接口查数据，拼接MES295--T_RK_WARE_NOTICE_TAB
            if (wareNoticeTabList.Count == 0) {
                // 集合方式查询
                List<string> containerIds = request.ContainerDetails.Select(item => item.ContainerID).ToList();
                // Values are nullable, so a container MES knows nothing about still appears as a
                // key.
                Dictionary<string, Response490ResultItem?> getContainerDetailsDicRes = ApiMesClient.GetContainerDetailsDictionary(containerIds);
                // The cached SAP_OR_MES text picks the builder: "false" uses the MES builder,
                // "true" the SAP variant. bool.Parse throws on any other text.
                wareNoticeTabList = bool.Parse(CfgCacheUtils.CfgCacheGet(CfgCacheUtils.SAP_OR_MES)) == false
                    ? wmsClient.CreateLogRkw04(getContainerDetailsDicRes) : wmsClient.CreateLogRkw04EslSap(getContainerDetailsDicRes);
            }

            // Unlike BindingVehicleIn, no material movement id is passed here.
            bool resMesUp = wmsClient.CreateLogRKN01(wareNoticeTabList, EnumCtl.MES_OUT_WH);
            // On failure, the request's LogItfRowId values are sent to UpdateLogItf before the
            // failure reply, so the interface rows are updated on this path as well as on success.
            if (resMesUp == false) {
                // EBS 入库数据下载通知到WMS完成-失败
                UpdateLogItfRes markErrRes = SapPelneviaApi.UpdateLogItf(new UpdateLogItfReq() {
                    UpdateMessageReqBody = new UpdateMessageReqBody() {
                        RowIdList = request.ContainerDetails.Select(item => item.LogItfRowId).ToList()
                    }
                });
                return response.WithMessage("入库通知单创建失败").GetData();
            }

            // EBS入库数据下载通知到WMS完成-跳过
            UpdateLogItfRes markRes = SapPelneviaApi.UpdateLogItf(new UpdateLogItfReq() {
                UpdateMessageReqBody = new UpdateMessageReqBody() {
                    RowIdList = request.ContainerDetails.Select(item => item.LogItfRowId).ToList()
                }
            });

            // Shelf rows come from the request's ContainerDetails and are written in one batch,
            // after the notice and the interface update.
            var shelfDao = GenericUtils.Singleton<TOnGoodsShelfDao>();
            List<TOnGoodsShelf> onGoodsShelfs = request.ContainerDetails.Select(item => wmsClient.GetGoodsDetailsConvert(item)).ToList();
            shelfDao.Insert([.. onGoodsShelfs]);

            return MobileApiResponse.Success();
        });
    }

    /// <summary>
    /// Returns interface lines whose status equals EbsConstant.STATUS_SUCCESS. With none, it
    /// returns a fail envelope with Data left null, which is why callers fall back to an empty
    /// list.
    /// </summary>
    public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData() {
        var selectList = GenericUtils.Singleton<CuxWmsPoLinesItfDao>().SelectWithStatus((int)EbsConstant.STATUS_SUCCESS);
        if (selectList.Count > 0) {
            return MobileApiResponse<List<CuxWmsPoLinesItf>>.Success(data: selectList);
        }
        return MobileApiResponse<List<CuxWmsPoLinesItf>>.Fail("没有数据");
    }


    /// <summary>
    /// Older EBS binding: notice rows are built directly from the request lines and sent through
    /// CreateLogRKN01old. Shelf rows are then inserted with one Insert call per row rather than in
    /// a batch.
    /// </summary>
    public MobileApiResponse BindingVehicleInEbsOld(BindingVehicleInEbsOldReq request) {
        return BaseUtil.DepletePackaging(response => {
            // 根据入参按车号查询
            var onGoodsDao = GenericUtils.Singleton<TOnGoodsShelfDao>();
            List<TOnGoodsShelf> selectWithVehicleNo = onGoodsDao.SelectWithVehicleNo(request.VehicleNo);
            if (selectWithVehicleNo.Count > 0) {
                return response.WithMessage("已执行过该任务").GetData();
            }

            var apiClient = new ApiWmsClient();
            List<TRKWareNoticeTab>? trkNoticeTabList = apiClient.CreateTabList(request.BindingGoodsDetails);
            bool rknResult = apiClient.CreateLogRKN01old(trkNoticeTabList, EnumCtl.MES_OUT_WH, request.MaterialMovementId);
            if (rknResult == false) {
                return response.WithMessage("入库通知单创建失败").GetData();
            }


            List<TOnGoodsShelf> onGoodsShelfs = request.BindingGoodsDetails.Select(apiClient.GetGoodsDetailsConvertOld).ToList();
            onGoodsShelfs.ForEach(item => onGoodsDao.Insert(item));

            return MobileApiResponse.Success();
        });
    }

    /// <summary>
    /// Builds notice rows from the success-status interface lines together with the request,
    /// submits them, and writes no shelf rows. Unlike the other binding calls, it does not check
    /// the vehicle for existing rows.
    /// </summary>
    public MobileApiResponse BindingVehicleInEbs(BindingVehicleInEbsReq request) {
        return BaseUtil.DepletePackaging(response => {
            var inService = GenericUtils.Singleton<StockInService>();
            List<CuxWmsPoLinesItf> cuxWmsPoLinesItfs = inService.GetCuxData().Data ?? [];
            // Data is null when GetCuxData finds no rows, which this check answers with the fail
            // reply.
            if (cuxWmsPoLinesItfs.Count == 0) {
                return response.Fail(EnumInfo.CuxSearchFindNoData).GetData();
            }

            var apiClient = new ApiWmsClient();
            List<TRKWareNoticeTab>? trkNoticeTabList = apiClient.CreateTabListEbs(cuxWmsPoLinesItfs, request);
            // An empty notice list stops here with TABLE_TAB_IS_NULL, before the WMS call.
            if (trkNoticeTabList.Count == 0) {
                return response.Fail(EnumInfo.TABLE_TAB_IS_NULL).GetData();
            }

            var rtnRes = GenericUtils.Singleton<ApiWmsClient>().CreateLogRKN01ebs(trkNoticeTabList, EnumCtl.MES_OUT_WH, request.MaterialMovementId);
            // Example: 3 notice rows and a current message M reply with "M,本次入库3条数据成功!". A failure
            // keeps M as the message.
            return rtnRes
                ? response.Success(message: response.Message + ",本次入库" + trkNoticeTabList.Count + "条数据成功!").GetData()
                : response.Fail(response.Message).GetData();
        });
    }



    public string GetWmsData(string value, string sts) {
        var data = SqlSugarFactory.GetDb<IWmsMobileDbClient>().Context.Ado.SqlQuery<string>(value + "@sts", new { sts });
        return data[0];
    }


}
