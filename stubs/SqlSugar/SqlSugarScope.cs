// Stand-in for SqlSugar (not served by the package registry here): the scope that every DAO shares,
// running its work on PostgreSQL through Npgsql.
using Npgsql;

namespace SqlSugar;

public class SqlSugarScope
{
    private readonly NpgsqlDataSource _dataSource;

    /// <summary>
    /// One scope serves concurrent requests, so the open transaction belongs to the calling flow.
    /// </summary>
    private readonly AsyncLocal<NpgsqlTransaction?> _transaction = new();

    public SqlSugarScope(ConnectionConfig config)
    {
        if (config.DbType != DbType.PostgreSQL)
            throw new NotSupportedException($"The SqlSugar stand-in serves PostgreSQL only, not {config.DbType}.");
        _dataSource = NpgsqlDataSource.Create(config.ConnectionString);
    }

    public ISugarQueryable<T> Queryable<T>() where T : class, new() =>
        new SugarQueryable<T>(this, EntityInfo.Of(typeof(T)).TableName, new SqlExpression(), new List<string>());

    public ISugarQueryable<T> SqlQueryable<T>(string sql) where T : class, new() =>
        new SugarQueryable<T>(this, $"({sql}) t", new SqlExpression(), new List<string>());

    public SugarInsertable<T> Insertable<T>(T[] insertObjs) where T : class, new() => new(this, insertObjs);

    public SugarInsertable<T> Insertable<T>(List<T> insertObjs) where T : class, new() => new(this, insertObjs);

    public SugarUpdateable<T> Updateable<T>() where T : class, new() => new(this);

    public SugarDeleteable<T> Deleteable<T>() where T : class, new() => new(this);

    /// <summary>
    /// Runs the action in one transaction: committed when it returns, rolled back when it throws.
    /// </summary>
    public DbResult<bool> UseTran(Action action)
    {
        using var connection = _dataSource.OpenConnection();
        using var transaction = connection.BeginTransaction();
        _transaction.Value = transaction;
        try
        {
            action();
            transaction.Commit();
            return new DbResult<bool> { IsSuccess = true };
        }
        catch (Exception)
        {
            transaction.Rollback();
            return new DbResult<bool> { IsSuccess = false };
        }
        finally
        {
            _transaction.Value = null;
        }
    }

    /// <summary>
    /// Runs a command inside the flow's transaction, or on a pooled connection closed at once.
    /// </summary>
    internal TResult Execute<TResult>(string sql, SqlExpression expression, Func<NpgsqlCommand, TResult> run)
    {
        var transaction = _transaction.Value;
        using var connection = transaction == null ? _dataSource.OpenConnection() : null;
        using var command = new NpgsqlCommand(sql, transaction?.Connection ?? connection, transaction);
        command.Parameters.AddRange(expression.Parameters.ToArray());
        return run(command);
    }
}
