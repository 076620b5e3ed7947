// Stand-in for SqlSugar (not served by the package registry here): turns the lambdas callers pass into
// SQL, every value going as a parameter.
using System.Linq.Expressions;
using System.Reflection;
using Npgsql;

namespace SqlSugar;

internal sealed class SqlExpression
{
    public List<NpgsqlParameter> Parameters { get; } = new();

    public string AddParameter(object? value)
    {
        var name = "@p" + Parameters.Count;
        Parameters.Add(new NpgsqlParameter(name, value ?? DBNull.Value));
        return name;
    }

    /// <summary>
    /// ==, !=, &amp;&amp; and || over entity members and captured values; a null value gives IS NULL.
    /// </summary>
    public string Condition(Expression expression)
    {
        if (expression is LambdaExpression lambda) return Condition(lambda.Body);
        if (expression is BinaryExpression binary)
        {
            switch (binary.NodeType)
            {
                case ExpressionType.AndAlso:
                    return $"({Condition(binary.Left)} AND {Condition(binary.Right)})";
                case ExpressionType.OrElse:
                    return $"({Condition(binary.Left)} OR {Condition(binary.Right)})";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                    bool equal = binary.NodeType == ExpressionType.Equal;
                    var (left, leftValue) = Operand(binary.Left);
                    var (right, rightValue) = Operand(binary.Right);
                    if (left == null) (left, right, rightValue) = (right, left, leftValue);
                    if (left == null) throw new NotSupportedException($"No column in {binary}");
                    if (right != null) return $"{left} {(equal ? "=" : "<>")} {right}";
                    if (rightValue == null) return $"{left} IS {(equal ? "" : "NOT ")}NULL";
                    return $"{left} {(equal ? "=" : "<>")} {AddParameter(rightValue)}";
            }
        }
        // Any other node throws in this stub, such as a <, >, <= or >= comparison, a negation or a
        // bare bool member, whereas SqlSugar translates these into SQL.
        throw new NotSupportedException($"Not translated to SQL: {expression}");
    }

    /// <summary>
    /// The column of an assignment written as `s => s.Col == value`, and the value's parameter.
    /// </summary>
    public string Assignment(LambdaExpression lambda)
    {
        if (lambda.Body is not BinaryExpression { NodeType: ExpressionType.Equal } binary)
            throw new NotSupportedException($"Not a column assignment: {lambda}");
        var (column, _) = Operand(binary.Left);
        var (_, value) = Operand(binary.Right);
        return $"{column} = {AddParameter(value)}";
    }

    public static string Where(List<string> conditions) =>
        conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);

    public string Column(LambdaExpression lambda) =>
        Operand(lambda.Body).Sql ?? throw new NotSupportedException($"No column in {lambda}");

    /// <summary>
    /// A column (an entity member, or its ToString() compared as text) as SQL, else the value.
    /// </summary>
    private static (string? Sql, object? Value) Operand(Expression expression)
    {
        if (expression is UnaryExpression { NodeType: ExpressionType.Convert } convert && UsesParameter(convert.Operand))
            return Operand(convert.Operand);
        if (expression is MemberExpression { Expression: ParameterExpression parameter } member)
            return (EntityInfo.Of(parameter.Type).ColumnOf(member.Member), null);
        if (expression is MethodCallExpression { Method.Name: "ToString", Object: not null } call && call.Arguments.Count == 0 && UsesParameter(call.Object))
            return ($"CAST({Operand(call.Object).Sql} AS TEXT)", null);
        if (UsesParameter(expression))
            throw new NotSupportedException($"Not translated to SQL: {expression}");
        return (null, Evaluate(expression));
    }

    private static object? Evaluate(Expression expression)
    {
        switch (expression)
        {
            case ConstantExpression constant:
                return constant.Value;
            case MemberExpression { Member: FieldInfo field } member:
                return field.GetValue(member.Expression == null ? null : Evaluate(member.Expression));
            case MemberExpression { Member: PropertyInfo property } member:
                return property.GetValue(member.Expression == null ? null : Evaluate(member.Expression));
            default:
                return Expression.Lambda(expression).Compile().DynamicInvoke();
        }
    }

    private static bool UsesParameter(Expression expression)
    {
        var finder = new ParameterFinder();
        finder.Visit(expression);
        return finder.Found;
    }

    private sealed class ParameterFinder : ExpressionVisitor
    {
        public bool Found { get; private set; }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            Found = true;
            return node;
        }
    }
}
