// Stand-in for SqlSugar (not served by the package registry here): table and column mapping attributes.
namespace SqlSugar;

[AttributeUsage(AttributeTargets.Class)]
public class SugarTable : Attribute
{
    public string TableName { get; }

    public SugarTable(string tableName)
    {
        TableName = tableName;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class SugarColumn : Attribute
{
    public string? ColumnName { get; set; }
    public bool IsPrimaryKey { get; set; }
}
