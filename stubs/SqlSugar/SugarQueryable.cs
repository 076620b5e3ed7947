// Stand-in for SqlSugar (not served by the package registry here): queries over a table or over given SQL.
using System.Linq.Expressions;
using Npgsql;

namespace SqlSugar;

public interface ISugarQueryable<T>
{
    ISugarQueryable<T> Where(Expression<Func<T, bool>> expression);
    ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> expression);
    ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression);
    /// <summary>
    /// Adds each public property of the object as a parameter of the same name.
    /// </summary>
    ISugarQueryable<T> AddParameters(object parameters);
    /// <summary>
    /// The same rows, mapped to TResult by column name.
    /// </summary>
    ISugarQueryable<TResult> Select<TResult>() where TResult : class, new();
    List<T> ToList();
}

internal sealed class SugarQueryable<T> : ISugarQueryable<T> where T : class, new()
{
    private readonly SqlSugarScope _scope;
    private readonly string _source;
    private readonly SqlExpression _expression;
    private readonly List<string> _conditions;
    private string _orderBy = "";

    public SugarQueryable(SqlSugarScope scope, string source, SqlExpression expression, List<string> conditions)
    {
        _scope = scope;
        _source = source;
        _expression = expression;
        _conditions = conditions;
    }

    public ISugarQueryable<T> Where(Expression<Func<T, bool>> expression)
    {
        _conditions.Add(_expression.Condition(expression));
        return this;
    }

    public ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> expression) =>
        isWhere ? Where(expression) : this;

    public ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression)
    {
        // Each call replaces the previous ordering in this stub, whereas SqlSugar appends further
        // OrderBy calls as extra sort keys.
        _orderBy = " ORDER BY " + _expression.Column(expression);
        return this;
    }

    public ISugarQueryable<T> AddParameters(object parameters)
    {
        foreach (var property in parameters.GetType().GetProperties())
            _expression.Parameters.Add(new NpgsqlParameter(property.Name, property.GetValue(parameters) ?? DBNull.Value));
        return this;
    }

    public ISugarQueryable<TResult> Select<TResult>() where TResult : class, new() =>
        new SugarQueryable<TResult>(_scope, _source, _expression, _conditions);

    public List<T> ToList()
    {
        return _scope.Execute($"SELECT * FROM {_source}{SqlExpression.Where(_conditions)}{_orderBy}", _expression, command =>
        {
            using var reader = command.ExecuteReader();
            return EntityInfo.Read<T>(reader);
        });
    }
}
