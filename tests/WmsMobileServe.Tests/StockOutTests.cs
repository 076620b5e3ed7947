/*
 * Checks that asking for an empty carrier writes a pick task only when stock holds one.
 */
using Xunit;

namespace WmsMobileServe.Tests;

[Collection("server")]
public class StockOutTests
{
    private readonly ServerFixture _server;

    public StockOutTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>
    /// Counts waiting pick rows for goods id 000000 with OUTSTAND '113'; the test compares counts,
    /// since other rows may already match.
    /// </summary>
    private int EmptyCarrierTasks() =>
        _server.Sql("SELECT * FROM T_CK_PICKINGWAVEGOODS WHERE GOOD_ID = '000000' AND STATUS = '0' AND OUTSTAND = '113'").Count;

    [Fact]
    public async Task OutEmptyVehicleWritesATaskOnlyWhenAnEmptyCarrierIsInStock()
    {
        // Removing every 000000 stock row first guarantees the no-carrier case.
        _server.Sql("DELETE FROM T_MI_STOCK WHERE BARCODE = '000000'");
        int before = EmptyCarrierTasks();
        var none = await _server.Post("/api/mobile/stockOut/outEmptyVehicle", new { });
        Assert.Equal(400, (int)none["code"]!);
        Assert.Equal("库内没有找到可用的空载具", (string)none["message"]!);
        Assert.Equal(before, EmptyCarrierTasks());

        // One 000000 stock row with STS '0' is then enough for a task to be written.
        _server.Sql("INSERT INTO T_MI_STOCK (CTL, STS, BARCODE) VALUES ($1, '0', '000000')", ServerFixture.NewId("MS"));
        var found = await _server.Post("/api/mobile/stockOut/outEmptyVehicle", new { });
        Assert.Equal(200, (int)found["code"]!);
        Assert.Equal(before + 1, EmptyCarrierTasks());
    }
}
