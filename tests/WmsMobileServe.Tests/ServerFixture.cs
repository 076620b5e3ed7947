using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;
using Xunit;

namespace WmsMobileServe.Tests;

/// <summary>
/// The server as Program.cs joins it, its settings pointing at the test database (scripts/test.sh
/// exports DataBase__ConnectionString) and at the MES stand-in on 127.0.0.1:8099.
/// </summary>
public class ServerFixture : IDisposable
{
    private readonly WebApplicationFactory<Program> _factory;
    private readonly string _connectionString = Environment.GetEnvironmentVariable("DataBase__ConnectionString")
        ?? "Host=127.0.0.1;Database=wms_test;Username=wms;Password=wms";

    public HttpClient Client { get; }

    public IServiceProvider Services => _factory.Services;

    public ServerFixture()
    {
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
            .UseSetting("DataBase:DbType", "PostgreSQL")
            .UseSetting("DataBase:ConnectionString", _connectionString)
            .UseSetting("Mes:BaseUrl", "http://127.0.0.1:8099")
            .UseSetting("Mes:PackStockIpPort", "127.0.0.1:8099"));
        Client = _factory.CreateClient();
    }

    public async Task<JsonNode> Get(string url) => (await Client.GetFromJsonAsync<JsonNode>(url))!;

    public async Task<JsonNode> Post(string url, object body)
    {
        var response = await Client.PostAsJsonAsync(url, body);
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<JsonNode>())!;
    }

    /// <summary>
    /// Runs SQL on the test database with $1, $2… bound to the values; the rows as column → value.
    /// </summary>
    public List<Dictionary<string, object?>> Sql(string sql, params object?[] values)
    {
        using var connection = new NpgsqlConnection(_connectionString);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        foreach (var value in values) command.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object?>>();
        while (reader.Read())
            rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
        return rows;
    }

    public static string NewId(string prefix, int length = 10) => prefix + Guid.NewGuid().ToString("N")[..length].ToUpperInvariant();

    public void Dispose()
    {
        Client.Dispose();
        _factory.Dispose();
    }
}

/// <summary>
/// Every test shares one server and runs one at a time, since some count rows across a table.
/// </summary>
[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}
