// Stand-in for SqlSugar (not served by the package registry here): insert, update and delete.
using System.Linq.Expressions;

namespace SqlSugar;

public class SugarInsertable<T> where T : class, new()
{
    private readonly SqlSugarScope _scope;
    private readonly IReadOnlyList<T> _items;

    internal SugarInsertable(SqlSugarScope scope, IReadOnlyList<T> items)
    {
        _scope = scope;
        _items = items;
    }

    /// <summary>
    /// Writes every item in one statement and returns the rows written.
    /// </summary>
    public int ExecuteCommand()
    {
        if (_items.Count == 0) return 0;
        var entity = EntityInfo.Of(typeof(T));
        var expression = new SqlExpression();
        var rows = _items.Select(item =>
            "(" + string.Join(", ", entity.Columns.Select(c => expression.AddParameter(c.Property.GetValue(item)))) + ")");
        var sql = $"INSERT INTO {entity.TableName} ({string.Join(", ", entity.Columns.Select(c => c.Column))}) VALUES {string.Join(", ", rows)}";
        return _scope.Execute(sql, expression, command => command.ExecuteNonQuery());
    }
}

public class SugarUpdateable<T> where T : class, new()
{
    private readonly SqlSugarScope _scope;
    private readonly SqlExpression _expression = new();
    private readonly List<string> _sets = new();
    private readonly List<string> _conditions = new();

    internal SugarUpdateable(SqlSugarScope scope)
    {
        _scope = scope;
    }

    /// <summary>
    /// `s => s.Col == value` sets Col to value; several calls add up.
    /// </summary>
    public SugarUpdateable<T> SetColumns(Expression<Func<T, bool>> columns)
    {
        _sets.Add(_expression.Assignment(columns));
        return this;
    }

    public SugarUpdateable<T> Where(Expression<Func<T, bool>> expression)
    {
        _conditions.Add(_expression.Condition(expression));
        return this;
    }

    public int ExecuteCommand()
    {
        var sql = $"UPDATE {EntityInfo.Of(typeof(T)).TableName} SET {string.Join(", ", _sets)}{SqlExpression.Where(_conditions)}";
        return _scope.Execute(sql, _expression, command => command.ExecuteNonQuery());
    }
}

public class SugarDeleteable<T> where T : class, new()
{
    private readonly SqlSugarScope _scope;
    private readonly SqlExpression _expression = new();
    private readonly List<string> _conditions = new();

    internal SugarDeleteable(SqlSugarScope scope)
    {
        _scope = scope;
    }

    public SugarDeleteable<T> Where(Expression<Func<T, bool>> expression)
    {
        _conditions.Add(_expression.Condition(expression));
        return this;
    }

    public int ExecuteCommand()
    {
        return _scope.Execute($"DELETE FROM {EntityInfo.Of(typeof(T)).TableName}{SqlExpression.Where(_conditions)}", _expression, command => command.ExecuteNonQuery());
    }
}
