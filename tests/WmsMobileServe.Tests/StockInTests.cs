/*
 * Exercises the stock-in endpoints end to end: each test calls one through ServerFixture, then
 * checks the reply's code, message or data and the rows in T_ONGOODSSHELF or the CUX_WMS
 * purchase-order tables. Rows an endpoint needs are inserted first with raw SQL. Fresh vehicle
 * numbers, batches and random header ids keep each test's rows apart, since the database is shared
 * with the other suites in the server collection and may hold rows from earlier runs. Where a
 * refusal is expected, the tests also check that no task row was written.
 */
using Xunit;

namespace WmsMobileServe.Tests;

[Collection("server")]
public class StockInTests
{
    private readonly ServerFixture _server;

    public StockInTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>
    /// Ordered by GOODS_MEASURE_ID, which holds the batch, so multi-line bindings come back in
    /// batch order.
    /// </summary>
    private List<Dictionary<string, object?>> Tasks(string vehicleNo) =>
        _server.Sql("SELECT * FROM T_ONGOODSSHELF WHERE CTL = $1 ORDER BY GOODS_MEASURE_ID", vehicleNo);

    [Fact]
    public async Task ServerAnswersTest()
    {
        // This endpoint answers with plain text rather than the JSON reply the other helpers
        // parse, so it is read as a string.
        Assert.Equal("OK", await _server.Client.GetStringAsync("/api/mobile/stockIn/test"));
    }

    [Fact]
    public async Task EmptyVehicleInWritesOneTaskAndRefusesRepeatsAndEmptyNumbers()
    {
        string vehicleNo = ServerFixture.NewId("EV");
        // The first request writes exactly one task, with goodsid 000000, the same goods id
        // StockOutTests counts as empty-carrier tasks.
        var first = await _server.Post("/api/mobile/stockIn/emptyVehicleIn", new { vehicleNo });
        Assert.Equal(200, (int)first["code"]!);
        var row = Assert.Single(Tasks(vehicleNo));
        Assert.Equal("000000", row["goodsid"]);

        // A second request for the same vehicle is refused while its task exists and writes no
        // second row.
        var again = await _server.Post("/api/mobile/stockIn/emptyVehicleIn", new { vehicleNo });
        Assert.Equal(400, (int)again["code"]!);
        Assert.Contains("存在入库任务", (string)again["message"]!);
        Assert.Single(Tasks(vehicleNo));

        // Comparing with the count taken before, rather than with zero, keeps the check valid when
        // rows with an empty CTL are already in the shared database.
        int before = Tasks("").Count;
        var empty = await _server.Post("/api/mobile/stockIn/emptyVehicleIn", new { vehicleNo = "" });
        Assert.Equal(400, (int)empty["code"]!);
        Assert.Equal(before, Tasks("").Count);
    }

    [Fact]
    public async Task BindingVehicleInWritesATaskPerBatch()
    {
        // The row order asserted below relies on the id made from "BA" sorting before the one made
        // from "BB".
        string vehicleNo = ServerFixture.NewId("CPC"), batchA = ServerFixture.NewId("BA"), batchB = ServerFixture.NewId("BB");
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleIn", new
        {
            vehicleNo,
            inArea = "1",
            goods = new[]
            {
                new { itemId = "1001", batch = batchA, quantity = "12", productData = "20261201" },
                new { itemId = "1002", batch = batchB, quantity = "7", productData = "20261130" },
            }
        });
        Assert.Equal(200, (int)response["code"]!);
        var rows = Tasks(vehicleNo);
        // One task per goods line, with the batch in goods_measure_id.
        Assert.Equal(2, rows.Count);
        Assert.Equal((batchA, 12m, new DateTime(2026, 12, 1)), ((string)rows[0]["goods_measure_id"]!, (decimal)rows[0]["shelf_num"]!, (DateTime)rows[0]["production_date"]!));
        Assert.Equal((batchB, 7m, new DateTime(2026, 11, 30)), ((string)rows[1]["goods_measure_id"]!, (decimal)rows[1]["shelf_num"]!, (DateTime)rows[1]["production_date"]!));
    }

    [Fact]
    public async Task BindingVehicleInRefusesABatchThatIsATaskAndAShortVehicleNo()
    {
        string taken = ServerFixture.NewId("EV"), vehicleNo = ServerFixture.NewId("CPC");
        // The empty-vehicle task puts taken under CTL in T_ONGOODSSHELF, so using taken as a batch
        // below collides with an existing task.
        await _server.Post("/api/mobile/stockIn/emptyVehicleIn", new { vehicleNo = taken });
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleIn", new
        {
            vehicleNo,
            goods = new[] { new { itemId = "1001", batch = ServerFixture.NewId("BA"), quantity = "1" }, new { itemId = "1001", batch = taken, quantity = "1" } }
        });
        // No task may be written, not even for the fresh first batch.
        Assert.Equal(400, (int)response["code"]!);
        Assert.Empty(Tasks(vehicleNo));

        // With vehicle number AB the refusal carries the CPC format message, a different text from
        // the MES binding's.
        var shortNo = await _server.Post("/api/mobile/stockIn/bindingVehicleIn", new { vehicleNo = "AB", goods = new[] { new { batch = "x" } } });
        Assert.Equal(400, (int)shortNo["code"]!);
        Assert.Equal("传入的箱号不是CPC成品仓箱子格式", (string)shortNo["message"]!);
    }

    [Fact]
    public async Task GetCuxDataReturnsOnlyStatusZeroLines()
    {
        // A random header in [1 000 000, int.MaxValue) keeps these lines apart from other rows in
        // the shared table.
        int header = Random.Shared.Next(1_000_000, int.MaxValue);
        _server.Sql("INSERT INTO CUX_WMS_PO_LINES_ITF_ZH (PO_HEADER_ID, PO_LINE_ID, ITEM_ID, STATUS, NOTE_TO_RECEIVER) VALUES ($1, 1, 5, 0, 'n'), ($1, 2, 6, 1, 'n')", header);
        var response = await _server.Get("/api/mobile/stockIn/getCuxData");
        Assert.Equal(200, (int)response["code"]!);
        var lines = response["data"]!.AsArray();
        Assert.All(lines, l => Assert.Equal(0, (int)l!["status"]!));
        var line = Assert.Single(lines, l => (int?)l!["poHeaderId"] == header);
        // ITEM_ID comes back as a 64-bit number and NOTE_TO_RECEIVER under noteToReceicer.
        Assert.Equal((1, 5L, "n"), ((int)line!["poLineId"]!, (long)line["itemId"]!, (string)line["noteToReceicer"]!));
    }

    [Fact]
    public async Task GetCanUseGoodsReturnsTheFirstLineWithQuantityLeft()
    {
        string orderId = ServerFixture.NewId("PO");
        int header = Random.Shared.Next(1_000_000, int.MaxValue);
        long item = Random.Shared.NextInt64(1_000_000, long.MaxValue);
        _server.Sql("INSERT INTO CUX_WMS_PO_HEADES_ITF_ZH (PO_HEADER_ID, SEGMENT1) VALUES ($1, $2)", header, orderId);
        // The order number is the header's SEGMENT1; a line's SEGMENT1 holds its item code.
        _server.Sql(@"INSERT INTO CUX_WMS_PO_LINES_ITF_ZH (PO_HEADER_ID, PO_LINE_ID, ITEM_ID, SEGMENT1, QUANTITY, QUANTITY_RECEIVED, CLOSED_CODE) VALUES
            ($1, 1, $2, $3, 10, 10, 'OPEN'), ($1, 2, $2, $3, 10, 4, 'CLOSED'), ($1, 3, $2, $3, 10, 4, 'CLOSED_FOR_INVOICE')", header, item, "ITEM-" + item);

        // goodsId is the numeric ITEM_ID as a string; the item code in the lines' SEGMENT1 is
        // never sent.
        var response = await _server.Post("/api/mobile/stockIn/getCanUseGoods", new { orderId, goodsId = item.ToString() });
        Assert.Equal(200, (int)response["code"]!);
        Assert.Equal((3, orderId), ((int)response["data"]!["poLineId"]!, (string)response["data"]!["segment1"]!));

        // A goodsId that does not parse as a number gives 400.
        var notNumber = await _server.Post("/api/mobile/stockIn/getCanUseGoods", new { orderId, goodsId = "12a" });
        Assert.Equal(400, (int)notNumber["code"]!);
    }

    [Fact]
    public async Task BindingVehicleInEbsOldWritesTasksAndClosesTheirLinesInOneGo()
    {
        string vehicleNo = ServerFixture.NewId("CPC");
        int header = Random.Shared.Next(1_000_000, int.MaxValue);
        // Three open lines (status 0) with line locations 11, 12 and 13.
        _server.Sql("INSERT INTO CUX_WMS_PO_LINES_ITF_ZH (PO_HEADER_ID, PO_LINE_ID, LINE_LOCATION_ID, STATUS) VALUES ($1, 1, 11, 0), ($1, 2, 12, 0), ($1, 3, 13, 0)", header);
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleInEbsOld", new
        {
            vehicleNo,
            taskType = 1,
            bindingGoods = new[]
            {
                new { boxNo = "B1", goodsNum = 5m, saleOrderNo = "S1", poHeaderId = header.ToString(), poLineId = "1", lineLocationId = "11" },
                new { boxNo = "B2", goodsNum = 6m, saleOrderNo = "S2", poHeaderId = header.ToString(), poLineId = "2", lineLocationId = "12" },
            }
        });
        Assert.Equal(200, (int)response["code"]!);
        Assert.Equal(new[] { "B1", "B2" }, Tasks(vehicleNo).Select(r => (string)r["barcode"]!));
        var status = _server.Sql("SELECT STATUS FROM CUX_WMS_PO_LINES_ITF_ZH WHERE PO_HEADER_ID = $1 ORDER BY PO_LINE_ID", header);
        Assert.Equal(new[] { 1, 1, 0 }, status.Select(r => (int)r["status"]!));
    }

    [Fact]
    public async Task BindingVehicleInEbsOldRefusesAVehicleWithAPickTask()
    {
        string vehicleNo = ServerFixture.NewId("CPC");
        // A pick row with status '0' on the vehicle is enough to block stock-in.
        _server.Sql("INSERT INTO T_CK_PICKINGWAVEGOODS (PICKINGID, CTL, STATUS) VALUES ($1, $2, '0')", ServerFixture.NewId("PK"), vehicleNo);
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleInEbsOld", new { vehicleNo, bindingGoods = new[] { new { boxNo = "B1" } } });
        Assert.Equal(400, (int)response["code"]!);
        Assert.Contains("存在出库任务", (string)response["message"]!);
        // No task row is written for the refused vehicle.
        Assert.Empty(Tasks(vehicleNo));
    }

    [Fact]
    public async Task BindingVehicleInEbsWritesATaskPerLine()
    {
        string vehicleNo = ServerFixture.NewId("EB");
        // Each goods line maps onto a task: itemId to goodsid, poHeaderId to provider_id, batch to
        // goods_measure_id, quantity to shelf_num and taskType to tasktype as text.
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleInEbs", new
        {
            vehicleNo,
            taskType = 2,
            bindingGoods = new[]
            {
                new { poHeaderId = "501", itemId = "7001", batch = "L1", quantity = "3.5" },
                new { poHeaderId = "502", itemId = "7002", batch = "L2", quantity = "8" },
            }
        });
        Assert.Equal(200, (int)response["code"]!);
        Assert.Equal($"载具：{vehicleNo} 产生入库任务成功", (string)response["message"]!);
        var rows = Tasks(vehicleNo);
        Assert.Equal(2, rows.Count);
        // Rows are in batch order, L1 before L2; 3.5 keeps its fraction and each task starts at
        // status '0'.
        Assert.Equal(("7001", "501", "L1", 3.5m, "2", "EBS码盘入库", "0"),
            ((string)rows[0]["goodsid"]!, (string)rows[0]["provider_id"]!, (string)rows[0]["goods_measure_id"]!, (decimal)rows[0]["shelf_num"]!,
             (string)rows[0]["tasktype"]!, (string)rows[0]["storage_mode"]!, (string)rows[0]["status"]!));
        Assert.Equal(("7002", 8m), ((string)rows[1]["goodsid"]!, (decimal)rows[1]["shelf_num"]!));

        // A second binding on a vehicle that already has tasks is refused and leaves the two rows
        // as they were.
        var again = await _server.Post("/api/mobile/stockIn/bindingVehicleInEbs", new { vehicleNo, bindingGoods = new[] { new { itemId = "7003", quantity = "1" } } });
        Assert.Equal(400, (int)again["code"]!);
        Assert.Equal(2, Tasks(vehicleNo).Count);
    }
}
