/*
 * Checks the two pick endpoints against rows the tests insert straight into T_CK_PICKINGWAVEGOODS:
 * listing a vehicle's waiting lines and recording picked quantities. Each test uses fresh vehicle
 * numbers from ServerFixture.NewId so only its own rows match CTL, then reads the code, data and
 * message fields of the JSON reply.
 */
using Xunit;

namespace WmsMobileServe.Tests;

[Collection("server")]
public class PickTests
{
    private readonly ServerFixture _server;

    public PickTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task GetPickTaskReturnsOnlyTheVehiclesWaitingLines()
    {
        string vehicleNo = ServerFixture.NewId("PV");
        // G1 waits on the vehicle with status '6', G2 is on the vehicle with status '9', G3 waits
        // on another vehicle; only G1 may come back, so the listing must filter on both CTL and
        // status '6'.
        _server.Sql("INSERT INTO T_CK_PICKINGWAVEGOODS (PICKINGID, GOOD_ID, CTL, STATUS) VALUES ('P1', 'G1', $1, '6'), ('P2', 'G2', $1, '9'), ('P3', 'G3', $2, '6')",
            vehicleNo, ServerFixture.NewId("PV"));
        // %20 puts a space on each side of the vehicle number, so the match only succeeds if the
        // endpoint trims it.
        var response = await _server.Get($"/api/mobile/pick/getPickTask?vehicleNo=%20{vehicleNo}%20");
        Assert.Equal(200, (int)response["code"]!);
        var line = Assert.Single(response["data"]!.AsArray());
        Assert.Equal(("G1", vehicleNo), ((string)line!["goodsId"]!, (string)line["vehicleNo"]!));

        // A vehicle with no lines at all gives 400 with the no-goods message rather than an empty
        // list.
        var none = await _server.Get($"/api/mobile/pick/getPickTask?vehicleNo={ServerFixture.NewId("PV")}");
        Assert.Equal(400, (int)none["code"]!);
        Assert.Equal("该托盘没有待检货物", (string)none["message"]!);
    }

    [Fact]
    public async Task PickCompleteStoresDecimalQuantitiesAndZeroForNonNumbers()
    {
        string vehicleNo = ServerFixture.NewId("PV");
        _server.Sql("INSERT INTO T_CK_PICKINGWAVEGOODS (PICKINGID, GOOD_ID, CTL, STATUS) VALUES ('P1', 'G1', $1, '6'), ('P2', 'G2', $1, '6'), ('P3', 'G3', $1, '6')", vehicleNo);
        // G1 gets a decimal quantity and G2 a non-number; G3 is left out of the request.
        var response = await _server.Post("/api/mobile/pick/pickComplete", new[]
        {
            new { vehicleNo, goodsId = "G1", pickingNum = "3.5" },
            new { vehicleNo, goodsId = "G2", pickingNum = "abc" },
        });
        Assert.Equal(200, (int)response["code"]!);
        var rows = _server.Sql("SELECT GOOD_ID, STATUS, GOODS_NUM_SJ FROM T_CK_PICKINGWAVEGOODS WHERE CTL = $1 ORDER BY GOOD_ID", vehicleNo);
        // Posted lines move to status '9' with GOODS_NUM_SJ set, 3.5 kept exactly and 'abc' stored
        // as 0, while G3 keeps status '6' and a null quantity.
        Assert.Equal(new (string, string, decimal?)[] { ("G1", "9", 3.5m), ("G2", "9", 0m), ("G3", "6", null) },
            rows.Select(r => ((string)r["good_id"]!, (string)r["status"]!, (decimal?)r["goods_num_sj"])));

        // An empty array is refused with 400.
        var empty = await _server.Post("/api/mobile/pick/pickComplete", Array.Empty<object>());
        Assert.Equal(400, (int)empty["code"]!);
    }
}
