// Stand-in for SqlSugar (not served by the package registry here): maps a class to its table and columns.
using System.Collections.Concurrent;
using System.Data.Common;
using System.Globalization;
using System.Reflection;

namespace SqlSugar;

internal sealed class EntityInfo
{
    private static readonly ConcurrentDictionary<Type, EntityInfo> Cache = new();

    public string TableName { get; }
    /// <summary>
    /// Every public read-write property, under its SugarColumn name or, without one, its own name.
    /// </summary>
    public List<(PropertyInfo Property, string Column)> Columns { get; }

    private EntityInfo(Type type)
    {
        TableName = type.GetCustomAttribute<SugarTable>()?.TableName ?? type.Name;
        Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite)
            .Select(p => (p, p.GetCustomAttribute<SugarColumn>()?.ColumnName ?? p.Name))
            .ToList();
    }

    public static EntityInfo Of(Type type) => Cache.GetOrAdd(type, t => new EntityInfo(t));

    public string ColumnOf(MemberInfo member) =>
        Columns.First(c => c.Property.Name == member.Name).Column;

    /// <summary>
    /// Reads every row into a new T; columns match without regard to case, since PostgreSQL folds
    /// unquoted names to lower case, and a column no property maps is passed over.
    /// </summary>
    public static List<T> Read<T>(DbDataReader reader) where T : class, new()
    {
        var columns = Of(typeof(T)).Columns;
        var fields = Enumerable.Range(0, reader.FieldCount)
            .Select(i => columns.FirstOrDefault(c => string.Equals(c.Column, reader.GetName(i), StringComparison.OrdinalIgnoreCase)).Property)
            .ToArray();
        var list = new List<T>();
        while (reader.Read())
        {
            var item = new T();
            for (int i = 0; i < fields.Length; i++)
            {
                var property = fields[i];
                if (property == null || reader.IsDBNull(i)) continue;
                var target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(item, Convert.ChangeType(reader.GetValue(i), target, CultureInfo.InvariantCulture));
            }
            list.Add(item);
        }
        return list;
    }
}
