// Stand-in for the MES web service PackStock.asmx, which can't be had here. It knows the boxes of a
// JSON data file (setting BoxesFile, default boxes.json beside this file), answers getOutBoxInf and
// PackStockIn from them, and keeps in memory which boxes were stocked in. It listens on
// 127.0.0.1:8099 unless --urls says otherwise.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Xml.Linq;

namespace Mes;

class Program {

    static void Main(string[] args) {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null) builder.WebHost.UseUrls("http://127.0.0.1:8099");
        string boxesFile = builder.Configuration["BoxesFile"] ?? Path.Combine(builder.Environment.ContentRootPath, "boxes.json");
        Dictionary<string, Box> boxes = JsonSerializer.Deserialize<List<Box>>(File.ReadAllText(boxesFile), new JsonSerializerOptions(JsonSerializerDefaults.Web))!
            .ToDictionary(b => b.BoxNo);
        // Box number → sub-inventory it was stocked into at the finished-goods station.
        ConcurrentDictionary<string, string> stockedIn = new ConcurrentDictionary<string, string>();

        WebApplication app = builder.Build();

        // Succ: and the box's 14 fields joined by '|', else a reply that is not Succ:.
        app.MapGet("/Camstar/PackStock.asmx/getOutBoxInf", (string? pSN) => {
            if (pSN == null || !boxes.TryGetValue(pSN, out Box? b)) return Reply($"Fail:箱号 {pSN} 在MES中不存在");
            return Reply("Succ:" + string.Join("|", b.BoxNo, b.NumPerBox, b.GoodsNum, b.PicketNum, b.OtherNum, b.GoodsId, b.SaleOrderNo,
                b.PacketLevel, b.Cycle, b.CustomSaleOrderNo, b.MinorWarehouseId, b.GoodsDesc, b.CustomerId, b.Remark));
        });

        // Stocks the box in at the finished-goods station once; a second time answers an Error naming it.
        app.MapGet("/Camstar/PackStock.asmx/PackStockIn", (string? pkwPackLot, string? pSubInventory, string? pLocation) => {
            if (pkwPackLot == null || !boxes.ContainsKey(pkwPackLot)) return Reply($"Error:箱号 {pkwPackLot} 在MES中不存在");
            if (!stockedIn.TryAdd(pkwPackLot, pSubInventory ?? "")) return Reply($"Error:箱号 {pkwPackLot} 当前工位 '成品仓'，不能重复入库");
            return Reply($"Success:箱号 {pkwPackLot} 已入库 {pSubInventory} {pLocation}");
        });

        app.Run();
    }

    /// <summary>
    /// The asmx answer: the text in a string element of the tempuri.org namespace.
    /// </summary>
    static IResult Reply(string text) =>
        Results.Text($"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<string xmlns=\"http://tempuri.org/\">{new XText(text)}</string>", "text/xml; charset=utf-8");
}

/// <summary>
/// One box of the data file.
/// </summary>
record Box(string BoxNo, int NumPerBox, int GoodsNum, int PicketNum, int OtherNum, string GoodsId, string SaleOrderNo,
    string PacketLevel, string Cycle, string CustomSaleOrderNo, string MinorWarehouseId, string GoodsDesc, string CustomerId, string Remark = "");
