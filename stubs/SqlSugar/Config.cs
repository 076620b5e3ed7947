// Stand-in for SqlSugar (not served by the package registry here): connection settings and results.
namespace SqlSugar;

/// <summary>
/// Database kinds that callers can name; this stand-in serves PostgreSQL only.
/// </summary>
public enum DbType
{
    Oracle,
    PostgreSQL
}

public class ConnectionConfig
{
    public string? ConfigId { get; set; }
    public DbType DbType { get; set; }
    public string ConnectionString { get; set; } = "";
    /// <summary>
    /// Connections always go back to the pool after each operation here.
    /// </summary>
    public bool IsAutoCloseConnection { get; set; }
}

public class DbResult<T>
{
    public bool IsSuccess { get; set; }
}
