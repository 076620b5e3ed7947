/*
 * Creates inbound shelf tasks (TOnGoodsShelf rows) for carriers arriving on handheld devices:
 * empty carriers, barcode-bound goods, boxes reported to MES, and EBS purchase lines. Most entry
 * points follow the same order. They validate the request, refuse the vehicle if it already has an
 * inbound task or a stock record, build one task per item in memory, and then write the whole
 * batch in a single call whose result decides success. GetGoodsDetail and GetCanUseGoods are
 * lookups. The first parses MES box text into quantities and codes; the second picks the first
 * purchase-order line with quantity left. BindingVehicleInMes also reports every box to MES in
 * parallel through GetWmsData before writing, and it removes an existing empty-carrier task for
 * the vehicle. Problems found by the checks come back as MobileApiResponse.Fail messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SqlSugar;
using WmsMobileServe.ApiClient.Mes;
using WmsMobileServe.ApiClient.Mes.Dto;
using WmsMobileServe.ApiServe.Mobile.Dto;
using WmsMobileServe.ApiServe.Mobile.Vo;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.Base.Po;
using WmsMobileServe.Utils;
using WmsMobileServe.Utils.HttpUtils;
using WmsMobileServe.Utils.HttpUtils.Entity;
using Log = WmsMobileServe.Utils.Log;

namespace WmsMobileServe.ApiServe.Mobile.Service
{
    /// <summary>
    /// 入库服务
    /// </summary>
    [Component]
    public class StockInService
    {
        /// <summary>
        /// Used only by GetGoodsDetail to fetch box information from MES.
        /// </summary>
        private readonly MesApiClient mesApiClient;

        /// <summary>
        /// Inbound task table access. It is queried by vehicle to block duplicate tasks, and every
        /// entry point writes its new tasks through it.
        /// </summary>
        private readonly TOnGoodsShelfDao onGoodsShelfDao;

        /// <summary>
        /// Used only by BindingVehicleInEbsOld, to refuse a carrier that still has an outbound
        /// task.
        /// </summary>
        private readonly TPickingGoodsDao pickingGoodsDao;

        /// <summary>
        /// Stock lookups by vehicle. Any stock row for the carrier blocks a new inbound task in
        /// every binding method.
        /// </summary>
        private readonly TMiStockDao miStockDao;

        /// <summary>
        /// Purchase-order line interface rows, read by GetCanUseGoods and GetCuxData.
        /// </summary>
        private readonly CuxWmsPoLinesItfDao cuxWmsPoLinesItfDao;

        /// <summary>
        /// Read only for the Mes:PackStockIpPort setting in BindingVehicleInMes.
        /// </summary>
        private readonly IConfiguration configuration;

        /// <summary>
        /// The constructor only stores its collaborators and performs no checks on them.
        /// </summary>
        public StockInService(IConfiguration configuration, MesApiClient mesApiClient,
            TOnGoodsShelfDao onGoodsShelfDao, 
            TPickingGoodsDao pickingGoodsDao, 
            TMiStockDao miStockDao, 
            CuxWmsPoLinesItfDao cuxWmsPoLinesItfDao)
        {
            this.mesApiClient = mesApiClient;
            this.onGoodsShelfDao = onGoodsShelfDao;
            this.pickingGoodsDao = pickingGoodsDao;
            this.miStockDao = miStockDao;
            this.cuxWmsPoLinesItfDao = cuxWmsPoLinesItfDao;
            this.configuration = configuration;
        }

        /// <summary>
        /// 空载具入库
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse EmptyVehicleIn(EmptyVehicleInReq request)
        {
            // Only emptiness is checked here. Unlike the binding methods, the carrier number needs
            // no CPC prefix.
            if (string.IsNullOrEmpty(request.VehicleNo)) return MobileApiResponse.Fail("传入的载具号为空");

            //根据载具号查询是否存在任务，存在则不能进行操作
            List<TOnGoodsShelf>? onGoodsShelfs = onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo);
            // A null result means the query itself failed, while an empty list means the carrier
            // is free. That is why the two cases return different messages.
            if (onGoodsShelfs == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (onGoodsShelfs.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 存在入库任务，请核实后再试");

            //根据载具号查询是否存在库存中，存在则不能操作
            List<TMiStock>? miStocks = miStockDao.SelectWithVehicleNo(request.VehicleNo);
            // The stock check runs only after the task check has found nothing, so a carrier with
            // both a task and stock reports the task message.
            if (miStocks == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (miStocks.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 仍在库中，请核实后再试");

            //构建数据
            // Each empty carrier is registered as a single unit, so every count field is 1 and
            // StockNum is 0.
            TOnGoodsShelf onGoodsShelf = new TOnGoodsShelf()
            {
                LotId = UUIDUtils.GetNewUUID2(),
                GoodsId = "000000",
                ProviderId = "恒达",
                LocationId = "",
                StoNum = 1,
                AccNum = 1,
                ShelfNum = 1,
                StockNum = 0,
                OnDate = DateTime.Now,
                OnShelfUserId = "Mobile_Android",
                StorageId = "",
                StorageAreaId = "",
                UpGoodsId = UUIDUtils.GetNewUUID2(),
                GoodsTypeId = "0",
                StorageMode = "空托入库",
                ProdictionDate = DateTime.Now,
                Ctl = request.VehicleNo,
                BarCode = "",
                CustomerId = "恒达",
                GoodsName = "空载具",
                Status = "0",
                Unit = "",
                TaskType = "1", //1表示入库
                GoodsMeasureId = UUIDUtils.GetNewUUID2(),
                PackingNum = 1,
                DamageNum = 1,
                Remark = ""
            };

            //写入入库任务
            int count = onGoodsShelfDao.Insert(onGoodsShelf);
            // Insert returning 0 is treated as a write failure. No exception is expected here.
            if (count > 0)
            {
                return MobileApiResponse.Success($"空载具：{request.VehicleNo} 产生入库任务成功");
            }
            return MobileApiResponse.Fail($"空载具：{request.VehicleNo} 产生入库任务失败，数据无法插入");
        }


        /// <summary>
        /// 获取箱子对应的详情信息
        /// </summary>
        /// <param name="boxNo"></param>
        /// <returns></returns>
        public MobileApiResponse<GetGoodsDetailResp> GetGoodsDetail(string boxNo)
        {
            // SerializeObject quotes the box number in the log, and a null argument is logged as
            // null because logging happens before validation.
            Log.WriteLog($"获取箱子号对应的信息" + JsonConvert.SerializeObject(boxNo));
            if (string.IsNullOrEmpty(boxNo)) return MobileApiResponse<GetGoodsDetailResp>.Fail("无法识别的箱子号");
            // Trimming comes after the emptiness check, so whitespace-only input passes that check
            // and is sent to MES as an empty string. The trimmed value is also the BoxNo returned
            // to the caller.
            boxNo = boxNo.Trim();
            // IsSend false means the request never completed. The exception text is included in
            // the message when one was recorded and is blank otherwise.
            ApiResponseInfo apiResponse = mesApiClient.GetOutBoxInfo(boxNo);
            if (!apiResponse.IsSend)
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"请求MES货物物料信息失败，异常信息：{apiResponse.Exception?.Message}");
            }
            string? responseMsg = apiResponse.ResponseMsg;
            if (string.IsNullOrEmpty(responseMsg))
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回的信息无法识别，信息：{responseMsg}");
            }
            // The MES body is XML. A null result is treated as a parse failure and reported
            // together with the raw text.
            GetOutBoxInfoResp? resp = XmlUtils.Deserialize<GetOutBoxInfoResp>(responseMsg);
            if (resp == null)
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回的信息无法解析，信息：{responseMsg}");
            }
            // A null Data becomes an empty string. Split then yields a single empty element, so
            // the length check below fails with the format message instead of throwing.
            string data = resp.Data ?? "";
            // MES Data is expected as "<code>:<fields>", and only the text between the first and
            // second ':' is used. Any colon inside the field part cuts the remaining fields off.
            string[] codeAndFields = data.Split(':');
            if (codeAndFields.Length < 2)
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回的信息格式不正确，信息：{responseMsg}");
            }
            string code = codeAndFields[0];
            // The comparison is ordinal and case-sensitive. "Succ:..." passes, while "SUCC:..." or
            // "Fail:..." returns the box error together with the full response.
            if (code != "Succ")
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回箱子错误，信息：{responseMsg}");
            }
            string fieldsText = codeAndFields[1];
            // Example: "x|10|40|4|0|G1|SO1|L1|C1|CS1|W1|D1|CU1|z" splits into exactly 14 parts,
            // which is the minimum accepted.
            string[] fields = fieldsText.Split("|");
            // At least 14 '|' fields are required, yet only indexes 1 through 12 are read. Index 0
            // and anything past 12 are ignored.
            if (fields.Length < 14)
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回的箱子信息参数数量不足，信息：{fieldsText}");
            }
            // Tracing that example: NumPerBox 10, GoodsNum 40, PacketNum 4 and OtherNum 0. Fields
            // 5 to 12 (G1 through CU1) are copied as text without any checks.
            string numPerBox = fields[1];
            string goodsNum = fields[2];
            string packetNum = fields[3];
            string otherNum = fields[4];
            // All four quantities are checked as numbers before any conversion. This lets the
            // ToDecimal calls below run on validated text.
            if (StringUtils.IsNotNumber(numPerBox) || StringUtils.IsNotNumber(goodsNum) || StringUtils.IsNotNumber(packetNum) || StringUtils.IsNotNumber(otherNum))
            {
                return MobileApiResponse<GetGoodsDetailResp>.Fail($"MES返回的箱子信息内的数量存在不是数字情况，信息：{fieldsText}");
            }
            //数据检查
            GetGoodsDetailResp getGoodsDetailResp = new GetGoodsDetailResp()
            {
                BoxNo = boxNo,
                NumPerBox = StringUtils.ToDecimal(numPerBox),
                GoodsNum = StringUtils.ToDecimal(goodsNum),
                PacketNum = StringUtils.ToDecimal(packetNum),
                OtherNum = StringUtils.ToDecimal(otherNum),
                GoodsId = fields[5],
                SaleOrderNo = fields[6],
                PacketLevel = fields[7],
                Cycle = fields[8],
                CustomSaleOrderNo = fields[9],
                MinorWarehouseId = fields[10],
                GoodsDesc = fields[11],
                CustomerId = fields[12]
            };
            // Every check has passed at this point, and the parsed box is returned with the
            // message SUCCESS.
            return MobileApiResponse<GetGoodsDetailResp>.Success("SUCCESS",getGoodsDetailResp);
        }

        /// <summary>
        /// 获取可用的物料信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse<CuxWmsPoLinesItfView> GetCanUseGoods(GetCanUseGoodsRequest request)
        {
            // The whole request is serialized into the log before validation, so invalid requests
            // are recorded too.
            Log.WriteLog($"根据订单行和物料号" + JsonConvert.SerializeObject(request));
            // GoodsId must be numeric because the DAO takes it as an Int64. A numeric string too
            // large for long would make Convert.ToInt64 throw.
            if (string.IsNullOrEmpty(request.OrderId) || string.IsNullOrEmpty(request.GoodsId) || !StringUtils.IsNumber(request.GoodsId))
            {
                return MobileApiResponse<CuxWmsPoLinesItfView>.Fail("传入的参数不正确");
            }
            // The order id is passed as text and the material number as Int64. A null list from
            // the DAO means the query failed.
            List<CuxWmsPoLinesItfView>? cuxWmsPoLinesItfViews = cuxWmsPoLinesItfDao.SelectCanUse(request.OrderId, Convert.ToInt64(request.GoodsId));
            if (cuxWmsPoLinesItfViews == null) return MobileApiResponse<CuxWmsPoLinesItfView>.Fail("数据服务异常，请稍后再试");
            // An empty list means the order line and material pair has no purchase rows at all.
            // The case where rows exist but none has quantity left is reported separately below.
            if (cuxWmsPoLinesItfViews.Count < 1) return MobileApiResponse<CuxWmsPoLinesItfView>.Fail("该入库单行和物料无入库单数据");
            // The first line with a positive remaining quantity (Quantity minus QuantityReceives)
            // wins, in the order the DAO returns them. For example, Quantity 10 and
            // QuantityReceives 10 gives 0, so that line is skipped. A null in either field gives
            // null, which is also skipped.
            foreach (var cuxWmsPoLines in cuxWmsPoLinesItfViews)
            {
                int? count = cuxWmsPoLines.Quantity - cuxWmsPoLines.QuantityReceives;
                if (count > 0 && count != null)
                {
                    // The whole interface row is returned. The remaining quantity computed above
                    // is not placed in the response.
                    return MobileApiResponse<CuxWmsPoLinesItfView>.Success("查询成功", cuxWmsPoLines);
                }
            }
            // Reached when every row has a zero, negative or null remaining quantity.
            return MobileApiResponse<CuxWmsPoLinesItfView>.Fail("无可入库的数量或数量不足，请检查采购单可入库数量");
        }

        /// <summary>
        /// 绑定条码入库
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse BindingVehicleIn(BindingVehicleInRequest request)
        {
            // The full request, including every goods item, is logged before any check.
            Log.WriteLog($"码盘入库" + JsonConvert.SerializeObject(request));
            if (string.IsNullOrEmpty(request.VehicleNo)) return MobileApiResponse.Fail("载具号为空");
            // The carrier must start with CPC. No length rule applies here, unlike in
            // BindingVehicleInMes.
            if (!request.VehicleNo.StartsWith("CPC"))return MobileApiResponse.Fail("传入的箱号不是CPC成品仓箱子格式");
            List<BindingVehicleInRequestBindingGoods>? requestBindingGoods = request.Goods;
            if (requestBindingGoods == null|| requestBindingGoods.Count < 1)
            {
                return MobileApiResponse.Fail("传入的数据为空");
            }

            // Tasks are collected here and written in one Insert after the loop. An item that
            // fails a check therefore leaves nothing written for the request.
            List<TOnGoodsShelf> tOnGoodsShelves = new List<TOnGoodsShelf>();
            // Each item's Batch is checked for existing tasks and stock on its own. Any hit aborts
            // the whole request before anything is inserted.
            foreach (var it in requestBindingGoods)
            {
                // Duplicate checks in this loop look up each item's Batch, not request.VehicleNo.
                // Batch is also stored as GoodsMeasureId, while every task's Ctl is the request's
                // vehicle.
                string vehicleNo = it.Batch;//载具号为箱号
                if (string.IsNullOrEmpty(vehicleNo))
                    return MobileApiResponse.Fail("载具号不能为空");
                //根据载具号查询是否存在任务，存在则不能进行操作
                List<TOnGoodsShelf>? onGoodsShelves = onGoodsShelfDao.SelectWithVehicleNo(vehicleNo);
                if (onGoodsShelves == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
                if (onGoodsShelves.Count > 0) return MobileApiResponse.Fail($"该载具号：{vehicleNo} 存在入库任务，请核实后再试");

                //根据载具号查询是否存在库存中，存在则不能操作
                List<TMiStock>? miStocks = miStockDao.SelectWithVehicleNo(vehicleNo);
                if (miStocks == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
                if (miStocks.Count > 0) return MobileApiResponse.Fail($"该载具号：{vehicleNo} 仍在库中，请核实后再试");
                // A missing production batch, or one whose first 8 characters are not a yyyyMMdd
                // date, defaults to 19970102, which is parsed below as yyyyMMdd.
                if (string.IsNullOrEmpty(it.ProductData) || it.ProductData.Length < 8
                    || !DateTime.TryParseExact(it.ProductData.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                    it.ProductData = "19970102";
                //构建数据                
                TOnGoodsShelf onGoodsShelf = new TOnGoodsShelf()
                {
                    LotId = UUIDUtils.GetNewUUID2(),
                    GoodsId = it.ItemId,
                    ProviderId = it.Segment1,
                    LocationId = "",
                    StoNum = 1,
                    AccNum = 1,
                    ShelfNum = Convert.ToInt32(it.Quantity),
                    StockNum = 0,
                    OnDate = DateTime.Now,
                    OnShelfUserId = "Mobile_Android",
                    StorageId = "",
                    StorageAreaId = it.Area,
                    UpGoodsId = UUIDUtils.GetNewUUID2(),
                    GoodsTypeId = it.GoodsTypeId,
                    StorageMode = "码盘入库",
                    //根据产品批判断，无则赋值为19970102
                    ProdictionDate = new DateTime(Convert.ToInt32(it.ProductData.Substring(0,4)),
                        Convert.ToInt32(it.ProductData.Substring(4, 2)), Convert.ToInt32(it.ProductData.Substring(6, 2)),0,0,0),
                    Ctl = request.VehicleNo,
                    BarCode = it.SendOrderId,
                    CustomerId = it.PruBatch,
                    GoodsName = it.GoodsName,
                    WGH = it.Weight,
                    BAOZHIQI = "",
                    Status = "0",
                    PRODUCLOTID = it.LineLocationId,
                    Unit = it.Unit,
                    TaskType = request.InArea,
                    GoodsMeasureId = it.Batch,
                    PackingNum = 1,
                    DamageNum = 1,
                    Remark = ""
                };
                // Each task keeps the request's InArea as TaskType and takes ShelfNum from the
                // item Quantity. All other counts are fixed at 1 or 0 as in the empty-carrier
                // case.
                tOnGoodsShelves.Add(onGoodsShelf);
            }
            //写入入库任务
            int count = onGoodsShelfDao.Insert(tOnGoodsShelves.ToArray());
            // Any positive row count from the batch insert is reported as success for the whole
            // request.
            if (count > 0)
            {
                return MobileApiResponse.Success($"载具：{request.VehicleNo} 产生入库任务成功");
            }
            return MobileApiResponse.Fail($"载具：{request.VehicleNo} 产生入库任务失败，数据无法插入");
        }

        /// <summary>
        /// 绑定条码入库到mes系统
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse BindingVehicleInMes(BindingVehicleInReq request)
        {
            // The try covers the entire method. Any exception from a DAO, a conversion or the MES
            // step becomes the generic failure below, and the details go only to the log.
            try
            {
                Log.WriteLog("MES码盘入库 请求数据：" + JsonConvert.SerializeObject(request));
                // 1. 基础参数校验
                if (!string.IsNullOrEmpty(request.VehicleNo))
                {
                    // 校验载具号前缀和长度
                    if (!request.VehicleNo.StartsWith("CPC") || request.VehicleNo.Length != 8)
                    {
                        // The carrier must be exactly CPC plus five more characters. For example,
                        // "CPC12345" passes, while "CPC1234" or "CPX12345" is refused.
                        return MobileApiResponse.Fail("传入的箱号不是正确的成品仓箱子格式");
                    }
                }
                else
                {
                    return MobileApiResponse.Fail("传入的数据无法识别");
                }

            // 2. 删除空托任务
            var emptyList = onGoodsShelfDao.SelectWithVehicleNo_Empty(request.VehicleNo);
            // emptyList is not null-checked, unlike the other DAO results. An existing
            // empty-carrier task for this vehicle does not fail the check at step 4; it is deleted
            // only after every check has passed, just before the new tasks are written.

                // 3. 校验货物明细
                if (request.BindingGoodsDetails == null || (request.BindingGoodsDetails.Count < 1 && request.InArea == "1"))
                    return MobileApiResponse.Fail("传入的数据为空");

                // 4. 检查是否已有入库任务
                var existingTasks = onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo);
                // A null result means the task query failed. It is checked before the comparison
                // with emptyList below.
                if (existingTasks == null)
                    return MobileApiResponse.Fail("数据服务异常，请稍后再试");
                // When emptyList has entries, existingTasks is not consulted at all. For example,
                // one empty task and two other tasks still let the request continue, while zero
                // empty tasks and one other task refuse it.
                if (emptyList.Count == 0 && existingTasks.Count > 0)
                    return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 存在入库任务，请核实后再试");

                // 5. 检查库存记录
                var miStocks = miStockDao.SelectWithVehicleNo(request.VehicleNo);
                if (miStocks == null)
                    return MobileApiResponse.Fail("数据服务异常，请稍后再试");
                // Stock on the carrier always blocks, whether or not an empty-carrier task exists.
                if (miStocks.Count > 0)
                    return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 仍在库中，请核实后再试");

                // 6. 校验周期和物料编号合法性
                var cycleNos = request.BindingGoodsDetails.Select(x => x.Cycle).Distinct().Count();
                // All boxes must share one Cycle and one GoodsId, and a null counts as a value of
                // its own. For example, cycles A, A and B give a count of 2, so the request is
                // refused before any MES call.
                var goodsIdNos = request.BindingGoodsDetails.Select(x => x.GoodsId).Distinct().Count();
                bool isCycle = cycleNos > 1;
                bool isGoodsId = goodsIdNos > 1;
                if (isCycle || isGoodsId)
                    return MobileApiResponse.Fail("有周期或者物料编号大于一种的情况，请检查后重新绑定");

                // 7. 向MES系统上报每个箱子入库
                List<TOnGoodsShelf> tOnGoodsShelves = new List<TOnGoodsShelf>();
                List<string> errorList = new List<string>();
                // This is the host and port of the PackStock service, read once per request and
                // placed directly into each URL.
                string MesIpPort = configuration["Mes:PackStockIpPort"]!;
                // The parallelism limit caps how many box reports are in flight at once. Each
                // GetWmsData call can wait up to its own timeout.
                ParallelOptions parallelOptions = new ParallelOptions() { MaxDegreeOfParallelism = 25 };
                // Up to 25 box reports run at once. The lock on errorList keeps the adds and their
                // log lines from interleaving, and it covers the response check too. Any failed
                // box fails the whole request before a task is written, but boxes already reported
                // to MES stay reported.
                Parallel.ForEach(request.BindingGoodsDetails, parallelOptions, box =>
                {
                    string boxNo = box.BoxNo;
                    string subInventory = box.MinorWarehouseId;
                    // The MES location is built from the sub-inventory plus "-WMS-00". For
                    // example, sub-inventory "A1" gives location "A1-WMS-00".
                    string location = box.MinorWarehouseId + "-WMS-00";
                    try
                    {
                        // All three query values are URL-escaped, and a null box number or
                        // sub-inventory is sent as empty. GetWmsData returns empty text on any
                        // request error, so timeouts and HTTP errors normally land in the
                        // empty-response branch rather than in the catch below.
                        string result = GetWmsData($"http://{MesIpPort}/Camstar/PackStock.asmx/PackStockIn?pkwPackLot={Uri.EscapeDataString(boxNo ?? "")}&pCustPackId=&pSubInventory={Uri.EscapeDataString(subInventory ?? "")}&pLocation={Uri.EscapeDataString(location)}", "");
                        lock (errorList)
                        {
                            // A blank or whitespace-only reply counts as a failed box, because it
                            // is indistinguishable from a failed request.
                            if (string.IsNullOrWhiteSpace(result))
                            {
                                Log.WriteLog($"MES返回空响应(箱号:{box.BoxNo})");
                                errorList.Add(box.BoxNo);
                                return;
                            }
                            // A reply containing "Error" still counts as a success when it carries
                            // the message naming the finished-goods station. Only replies with
                            // "Error" and without that text mark the box as failed.
                            if (result.Contains("Error") && !result.Contains("当前工位 '成品仓'"))
                            {
                                Log.WriteLog($"MES返回错误(箱号:{box.BoxNo}): {result}");
                                errorList.Add(box.BoxNo);
                            }
                            else
                            {
                                Log.WriteLog($"MES入库成功(箱号:{box.BoxNo}): {result}");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions raised while building or sending this box's request
                        // reach here. They are recorded under the same lock as the reply checks.
                        lock (errorList)
                        {
                            Log.WriteLog($"请求失败(箱号:{box.BoxNo}): {ex}");
                            errorList.Add(box.BoxNo);
                        }
                    }
                });
                // Failed box numbers are joined with commas in the order they were recorded. Under
                // parallel execution this order need not match the request order.
                if (errorList.Count > 0)
                    return MobileApiResponse.Fail($"上报mes失败：{string.Join(",", errorList)}");

                // 8. 遍历货物明细
                foreach (var box in request.BindingGoodsDetails)
                {
                    // Boxes with no material number are skipped silently. They are not inserted,
                    // even though they were already reported to MES.
                    if (string.IsNullOrEmpty(box.GoodsId))
                        continue;

                    // 根据入库区域设置物料描述和存储模式
                    string goodsDesc = request.InArea == "1" ? box.GoodsDesc : "去包装线托盘";
                    // InArea "1" keeps the box description and marks the task as MES pallet
                    // inbound. Any other value, including null, uses the fixed packing-line text
                    // and storage mode.
                    string storageMode = request.InArea == "1" ? "MES码盘入库" : "MES码盘包装线";
                    
                    
                    // The quantity texts are converted with StringUtils.ToDecimal: OtherNum goes
                    // to StoNum, NumPerBox to AccNum, GoodsNum to ShelfNum and PacketNum to
                    // StockNum. MinorWarehouseId fills both StorageAreaId and PRODUCLOTID,
                    // SaleOrderNo fills both ProviderId and GoodsMeasureId, and the request port
                    // is stored in INSTAND.
                    TOnGoodsShelf onGoodsShelf = new TOnGoodsShelf()
                    {
                        LotId = UUIDUtils.GetNewUUID2(),
                        GoodsId = box.GoodsId.Trim(),
                        ProviderId = box.SaleOrderNo,
                        LocationId = "",
                        StoNum = StringUtils.ToDecimal(box.OtherNum),
                        AccNum = StringUtils.ToDecimal(box.NumPerBox),
                        ShelfNum = StringUtils.ToDecimal(box.GoodsNum),
                        StockNum = StringUtils.ToDecimal(box.PacketNum),
                        OnDate = DateTime.Now,
                        OnShelfUserId = "Mobile_Android",
                        StorageId = "",
                        StorageAreaId = box.MinorWarehouseId,
                        UpGoodsId = UUIDUtils.GetNewUUID2(),
                        GoodsTypeId = box.PacketLevel,
                        StorageMode = storageMode,
                        ProdictionDate = DateTime.Now,
                        Ctl = request.VehicleNo,
                        BarCode = box.BoxNo,
                        CustomerId = box.CustomerId,
                        GoodsName = goodsDesc,
                        Status = "0",
                        PRODUCLOTID = box.MinorWarehouseId,
                        Unit = "",
                        TaskType = request.InArea,
                        GoodsMeasureId = box.SaleOrderNo,
                        PackingNum = 1,
                        DamageNum = 1,
                        ScaleUnit = box.Cycle,
                        Remark = box.CustomSaleOrderNo,
                        INSTAND = request.port,
                    };
                    tOnGoodsShelves.Add(onGoodsShelf);
                }
                // The delete runs after every check and MES report has passed and just before the
                // insert. Its result is only logged, so the insert proceeds either way.
                if (emptyList.Count > 0)
                {
                    // The delete is keyed by vehicle number, the same key used by the empty-task
                    // lookup at the start.
                    bool isDeleted = onGoodsShelfDao.DeleteWithVehicleNo(request.VehicleNo);
                    if (isDeleted)
                    {
                        Log.WriteLog("删除成功！");
                    }
                    else
                    {
                        Log.WriteLog("删除失败或没有匹配的记录。");
                    }
                }
                // The success check depends on Insert returning the number of rows written. With
                // zero rows the request ends in the failure message.
                int count = onGoodsShelfDao.Insert(tOnGoodsShelves.ToArray());
                // 9. 结果返回
                if (count > 0)
                {
                    Log.WriteLog($"{request.VehicleNo}入库任务生成成功");
                    return MobileApiResponse.Success($"载具：{request.VehicleNo} 产生入库任务成功");
                }
                return MobileApiResponse.Fail($"载具：{request.VehicleNo} 产生入库任务失败，数据无法插入");
            }
            catch (Exception ex)
            {
                // 记录异常日志
                Log.WriteLog($"BindingVehicleInMes 发生异常: {ex.Message}\n{ex.StackTrace}");
                // 返回通用错误信息，避免暴露内部细节
                return MobileApiResponse.Fail("系统内部错误，请稍后重试");
            }
        }

        /// <summary>
        /// Returns every interface row with status 0 unfiltered, and a null DAO result becomes a
        /// plain ERROR failure.
        /// </summary>
        public MobileApiResponse<List<CuxWmsPoLinesItf>> GetCuxData()
        {
            // Status 0 selects the purchase-order interface rows. A null result means the query
            // failed.
            var data = cuxWmsPoLinesItfDao.SelectWithStatus(0);
            if (data == null) return MobileApiResponse<List<CuxWmsPoLinesItf>>.Fail("ERROR");
            return MobileApiResponse<List<CuxWmsPoLinesItf>>.Success("SUCCESS", data);
        }

        /// <summary>
        /// 绑定条码入库到ebs系统
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse BindingVehicleInEbsOld(BindingVehicleInEbsOldReq request)
        {
            Log.WriteLog($"Ebs 码盘入库" + JsonConvert.SerializeObject(request));
            // A missing vehicle and a null goods list share one message, while an empty list gets
            // its own message below.
            if (string.IsNullOrEmpty(request.VehicleNo) || request.BindingGoodsDetails == null) return MobileApiResponse.Fail("传入的数据无法识别");
            // Only the CPC prefix is required here, with no length rule.
            if (!request.VehicleNo.StartsWith("CPC")) return MobileApiResponse.Fail("传入的箱号不是CPC成品仓箱子格式");
            if (request.BindingGoodsDetails.Count < 1)
            {
                return MobileApiResponse.Fail("传入的数据为空");
            }

            //根据载具号查询是否存在任务，存在则不能进行操作
            List<TOnGoodsShelf>? onGoodsShelves = onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo);
            if (onGoodsShelves == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (onGoodsShelves.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 存在入库任务，请核实后再试");

            //根据载具号查询是否存在库存中，存在则不能操作
            List<TMiStock>? miStocks = miStockDao.SelectWithVehicleNo(request.VehicleNo);
            if (miStocks == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (miStocks.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 仍在库中，请核实后再试");

            //根据载具号在出库任务中是否存在
            List<TPickGoods>? pickGoods = pickingGoodsDao.SelectPickTask_Empty(request.VehicleNo);
            if (pickGoods == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (pickGoods.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 存在出库任务，请核实后再试");

            List<TOnGoodsShelf> tOnGoodsShelves = new List<TOnGoodsShelf>();
            // Each key tuple is added at the same index as its shelf task, so InsertWithCux can
            // pair them by position. The third element comes from LineLocationId.
            List<(string PoHeaderId, string PoLineId, string PoLinesId)> wmsPoKeys = new List<(string PoHeaderId, string PoLineId, string PoLinesId)>();
            // The quantities and codes are copied from each detail as given, with no parsing or
            // checks, and TaskType comes from the request's TaskType as text.
            foreach (BindingGoodsEbsDetails it in request.BindingGoodsDetails)
            {
                //构建数据
                TOnGoodsShelf onGoodsShelf = new TOnGoodsShelf()
                {
                    LotId = UUIDUtils.GetNewUUID2(),
                    GoodsId = it.GoodsId,
                    ProviderId = it.SaleOrderNo,
                    LocationId = "",
                    StoNum = it.OtherNum,
                    AccNum = it.NumPerBox,
                    ShelfNum = it.GoodsNum,
                    StockNum = it.PacketNum,
                    OnDate = DateTime.Now,
                    OnShelfUserId = "Mobile_Android",
                    StorageId = "",
                    StorageAreaId = it.MinorWarehouseId,
                    UpGoodsId = UUIDUtils.GetNewUUID2(),
                    GoodsTypeId = it.PacketLevel,
                    StorageMode = "EBS码盘入库",
                    ProdictionDate = DateTime.Now,
                    Ctl = request.VehicleNo,
                    BarCode = it.BoxNo,
                    CustomerId = it.CustomSaleOrderNo,
                    GoodsName = it.GoodsDesc,
                    Status = "0",
                    Unit = "",
                    TaskType = request.TaskType.ToString(),
                    GoodsMeasureId = it.SaleOrderNo,
                    PackingNum = 1,
                    DamageNum = 1,
                    ScaleUnit = it.Cycle,
                    Remark = ""
                };
                tOnGoodsShelves.Add(onGoodsShelf);
                wmsPoKeys.Add((it.PoHeaderId, it.PoLineId, it.LineLocationId));
            }

            //写入入库任务
            bool result = onGoodsShelfDao.InsertWithCux(tOnGoodsShelves, wmsPoKeys);
            // InsertWithCux reports a single bool for the tasks and their purchase-order keys
            // together, so no row count is available here.
            if (result)
            {
                return MobileApiResponse.Success($"载具：{request.VehicleNo} 产生入库任务成功");
            }
            return MobileApiResponse.Fail($"载具：{request.VehicleNo} 产生入库任务失败，数据无法插入");
        }
        
        /// <summary>
        /// 绑定条码入库到ebs系统
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApiResponse BindingVehicleInEbs(BindingVehicleInEbsReq request)
        {
            // There is no CPC prefix check and no request logging in this method, and the vehicle
            // number is used as given.
            if (string.IsNullOrEmpty(request.VehicleNo) || request.BindingGoodsDetails == null) return MobileApiResponse.Fail("传入的数据无法识别");
            if (request.BindingGoodsDetails.Count < 1)
            {
                return MobileApiResponse.Fail("传入的数据为空");
            }

            // The same task-then-stock order applies as in the other binding methods, and each
            // check can end the request on its own.
            List<TOnGoodsShelf>? onGoodsShelves = onGoodsShelfDao.SelectWithVehicleNo(request.VehicleNo);
            if (onGoodsShelves == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (onGoodsShelves.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 存在入库任务，请核实后再试");

            //根据载具号查询是否存在库存中，存在则不能操作
            List<TMiStock>? miStocks = miStockDao.SelectWithVehicleNo(request.VehicleNo);
            if (miStocks == null) return MobileApiResponse.Fail("数据服务异常，请稍后再试");
            if (miStocks.Count > 0) return MobileApiResponse.Fail($"该载具号：{request.VehicleNo} 仍在库中，请核实后再试");

            List<TOnGoodsShelf> tOnGoodsShelves = new List<TOnGoodsShelf>();
            // Each goods item becomes one task. The PO header id is stored as ProviderId, Batch as
            // GoodsMeasureId, and Quantity is converted with StringUtils.ToDecimal. Area, type,
            // barcode and customer fields are left unset.
            foreach (BindingGoods it in request.BindingGoodsDetails)
            {
                //构建数据
                TOnGoodsShelf onGoodsShelf = new TOnGoodsShelf()
                {
                    LotId = UUIDUtils.GetNewUUID2(),
                    GoodsId = it.ItemId,
                    ProviderId = it.PoHeaderId,
                    LocationId = "",
                    StoNum = 1,
                    AccNum = 1,
                    ShelfNum = StringUtils.ToDecimal(it.Quantity),
                    StockNum = 0,
                    OnDate = DateTime.Now,
                    OnShelfUserId = "Mobile_Android",
                    StorageId = "",
                    UpGoodsId = UUIDUtils.GetNewUUID2(),
                    StorageMode = "EBS码盘入库",
                    ProdictionDate = DateTime.Now,
                    Ctl = request.VehicleNo,
                    Status = "0",
                    TaskType = request.TaskType.ToString(),
                    GoodsMeasureId = it.Batch,
                    PackingNum = 1,
                    DamageNum = 1,
                    Remark = ""
                };
                // Tasks are held in memory until the loop finishes, so none is written unless the
                // whole list is built.
                tOnGoodsShelves.Add(onGoodsShelf);
            }

            //写入入库任务
            int count = onGoodsShelfDao.Insert(tOnGoodsShelves.ToArray());
            // Any positive row count from the batch insert counts as success for the whole
            // carrier.
            if (count > 0)
            {
                return MobileApiResponse.Success($"载具：{request.VehicleNo} 产生入库任务成功");
            }
            return MobileApiResponse.Fail($"载具：{request.VehicleNo} 产生入库任务失败，数据无法插入");
        }
        /// <summary>
        /// 发送 GET 请求
        /// </summary>
        /// <param name="url">请求 URL</param>
        /// <param name="sts">未使用</param>
        /// <returns>返回响应内容，失败时返回空字符串</returns>
        public string GetWmsData(string url, string sts)
        {
            // The result starts empty and stays empty on any exception, so callers read an empty
            // string as a failed request.
            string result = "";
            try
            {
                // The full URL, including the escaped query values, is logged before sending.
                Log.WriteLog($"WCS调用MES 入库接口发送:{url}");

                // 创建 HTTP 请求
                var request = WebRequest.Create(url) as HttpWebRequest;
                request.ContentType = "text/html";
                request.Method = "GET";
                // The 2000 ms timeout applies to GetResponse, so a silent MES endpoint costs each
                // box about two seconds before it is recorded as failed.
                request.Timeout = 2000; // 超时时间 2 秒

                // 获取响应
                var response = request.GetResponse() as HttpWebResponse;
                // The body is always decoded as UTF-8, whatever the response headers declare.
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd(); // 读取返回内容
                    Log.WriteLog($"WCS调用MES 入库接口返回:{result}");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace, and the method then
                // falls through to return the empty result.
                Log.WriteLog($"WCS调用MES 入库接口异常:{ex.Message}");
            }

            // Returns either the complete response text or an empty string. Callers cannot tell an
            // empty reply from a failed request.
            return result;
        }


    }
}
