/*
 * Drives the mobile server's box-detail and MES binding endpoints over HTTP and checks both the
 * JSON reply (code, data, message) and the rows left in T_ONGOODSSHELF. ServerFixture is shared
 * through the server collection and supplies the HTTP helpers, raw SQL access and the server's
 * service container, so one test can also call MesApiClient directly. Box builds every binding
 * payload with all goods fields fixed except box number and cycle. Each test takes a new vehicle
 * number so its task rows can be picked out by CTL.
 */
using Microsoft.Extensions.DependencyInjection;
using WmsMobileServe.ApiClient.Mes;
using Xunit;

namespace WmsMobileServe.Tests;

/// <summary>
/// Needs the MES stand-in (stubs/Mes) on 127.0.0.1:8099 with its sample boxes.json, as scripts/test.sh starts it.
/// </summary>
[Collection("server")]
public class MesTests
{
    private readonly ServerFixture _server;

    public MesTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>
    /// Only boxNo and cycle vary, and the goods id is the same for every box, so two boxes can
    /// differ only in cycle, which the mixed-cycle refusal below relies on.
    /// </summary>
    private static object Box(string boxNo, string cycle) => new { boxNo, numPerBox = "20", goodsNum = "20", picketNum = "1", otherNum = "0", goodsId = "FG10086", saleOrderNo = "SO2026001", packetLevel = "1", cycle, minorWarehouseId = "CPC01", goodsDesc = "成品电源模块", customerId = "CUST001" };

    /// <summary>
    /// The tests rely on this giving a number no earlier run used, since they assert that the rows
    /// under it are exactly the ones they wrote.
    /// </summary>
    private static string NewVehicleNo() => ServerFixture.NewId("CPC", 5);

    /// <summary>
    /// Rows come back keyed by lower-case column name, as PostgreSQL folds unquoted identifiers;
    /// ordering by BARCODE lets the assertions list boxes in order.
    /// </summary>
    private List<Dictionary<string, object?>> Tasks(string vehicleNo) =>
        _server.Sql("SELECT * FROM T_ONGOODSSHELF WHERE CTL = $1 ORDER BY BARCODE", vehicleNo);

    [Fact]
    public async Task GetGoodsDetailReadsTheBoxFieldsFromMes()
    {
        var response = await _server.Get("/api/mobile/stockIn/getGoodsDetail?boxNo=MESBOX0002");
        Assert.Equal(200, (int)response["code"]!);
        var data = response["data"]!;
        Assert.Equal((20m, 18m, 1m, 2m, "FG10086", "SO2026001", "2650", "CPC01", "CUST001"),
            ((decimal)data["numPerBox"]!, (decimal)data["goodsNum"]!, (decimal)data["picketNum"]!, (decimal)data["otherNum"]!,
             (string)data["goodsId"]!, (string)data["saleOrderNo"]!, (string)data["cycle"]!, (string)data["minorWarehouseId"]!, (string)data["customerId"]!));

        var unknown = await _server.Get("/api/mobile/stockIn/getGoodsDetail?boxNo=NOSUCHBOX");
        Assert.Equal(400, (int)unknown["code"]!);

        // The client is resolved from the running server's service container and sends pSN to the
        // box lookup; the request must go out and the raw reply must carry Succ: followed by the
        // box number and a pipe.
        var sent = await _server.Services.GetRequiredService<MesApiClient>()
            .HttpGetAsync(new Dictionary<string, object> { ["pSN"] = "MESBOX0002" }, "/Camstar/PackStock.asmx/getOutBoxInf");
        Assert.True(sent.IsSend);
        Assert.Contains("Succ:MESBOX0002|", sent.ResponseMsg);
    }

    [Fact]
    public async Task BindingVehicleInMesStocksTheBoxesInAtMesAndWritesTheirTasks()
    {
        string vehicleNo = NewVehicleNo();
        // Both boxes share one cycle, so this binding passes the single-cycle check.
        var response = await _server.Post("/api/mobile/stockIn/bindingVehicleInMes", new
        {
            vehicleNo,
            inArea = "1",
            bindingGoods = new[] { Box("MESBOX0001", "2650"), Box("MESBOX0002", "2650") }
        });
        Assert.Equal(200, (int)response["code"]!);
        var rows = Tasks(vehicleNo);
        // One task per box, in barcode order, each with the MES storage mode text.
        Assert.Equal(new[] { ("MESBOX0001", "MES码盘入库"), ("MESBOX0002", "MES码盘入库") }, rows.Select(r => ((string)r["barcode"]!, (string)r["storage_mode"]!)));
        using var mes = new HttpClient();
        string again = await mes.GetStringAsync("http://127.0.0.1:8099/Camstar/PackStock.asmx/PackStockIn?pkwPackLot=MESBOX0001");
        Assert.Contains("当前工位 '成品仓'", again);
    }

    [Fact]
    public async Task BindingVehicleInMesRefusesUnknownBoxesMixedCyclesAndBadVehicleNumbers()
    {
        string vehicleNo = NewVehicleNo();
        // One unknown box fails the whole request: the message starts with the MES-report failure
        // text and no task is written, not even for MESBOX0001.
        var unknown = await _server.Post("/api/mobile/stockIn/bindingVehicleInMes", new { vehicleNo, inArea = "1", bindingGoods = new[] { Box("MESBOX0001", "2650"), Box("NOSUCHBOX", "2650") } });
        Assert.Equal(400, (int)unknown["code"]!);
        Assert.StartsWith("上报mes失败", (string)unknown["message"]!);
        Assert.Empty(Tasks(vehicleNo));

        // Mixed cycles are refused before any box is reported to MES, so the box MES doesn't know goes unreported.
        var cycles = await _server.Post("/api/mobile/stockIn/bindingVehicleInMes", new { vehicleNo, inArea = "1", bindingGoods = new[] { Box("MESBOX0001", "2650"), Box("NOSUCHBOX", "2651") } });
        Assert.Equal((400, "有周期或者物料编号大于一种的情况，请检查后重新绑定"), ((int)cycles["code"]!, (string)cycles["message"]!));
        Assert.Empty(Tasks(vehicleNo));

        // A two-character vehicle number fails the format check even with a known box.
        var shortNo = await _server.Post("/api/mobile/stockIn/bindingVehicleInMes", new { vehicleNo = "AB", inArea = "1", bindingGoods = new[] { Box("MESBOX0001", "2650") } });
        Assert.Equal(400, (int)shortNo["code"]!);
        Assert.Equal("传入的箱号不是正确的成品仓箱子格式", (string)shortNo["message"]!);
    }
}
