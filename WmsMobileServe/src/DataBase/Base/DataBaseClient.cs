/*
 * Lazily creates one SqlSugarScope, held in a static field and shared by every DataBaseClient, and
 * returns it from Instance.
 */
using SqlSugar;

namespace WmsMobileServe.DataBase.Base;

/// <summary>
/// 数据客户端
/// </summary>
[Annotation.Component]
public class DataBaseClient {
    /// <summary>
    /// 客户端db实例
    /// </summary>
    private static SqlSugarScope? _instance;

    /// <summary>
    /// 程序配置：DataBase:DbType 与 DataBase:ConnectionString
    /// </summary>
    private readonly IConfiguration _configuration;

    public DataBaseClient(IConfiguration configuration) {
        _configuration = configuration;
    }

    /// <summary>
    /// 获取数据库客户端扫描实例
    /// </summary>
    /// <returns></returns>
    public SqlSugarScope Instance() {
        // Only the first call reads the configuration, and later calls return the cached scope.
        // Enum.Parse throws if DbType is missing or is not a SqlSugar DbType name.
        _instance ??= new SqlSugarScope(new ConnectionConfig() {
            //自动关闭连接
            IsAutoCloseConnection = true,
            ConfigId = "0",
            DbType = Enum.Parse<DbType>(_configuration["DataBase:DbType"]!),
            ConnectionString = _configuration["DataBase:ConnectionString"]!,
        });
        return _instance;
    }
}
