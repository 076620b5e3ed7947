/*
 * Builds SqlSugar clients for a SQL Server database; each Instance call returns a new
 * SqlSugarScope that closes its connection after every operation.
 */
using SqlSugar;

using WmsMobileServe.Annotation;

namespace WmsMobileServe.DataBase.Base
{
    [Component]
    public class DataBaseClient
    {

        public SqlSugarScope Instance() => new SqlSugarScope(new ConnectionConfig
        {
            ConnectionString = "Data Source=127.0.0.1;Initial Catalog=WmsDb;User ID=sa;Password=<password>",
            DbType = DbType.SqlServer,
            IsAutoCloseConnection = true,
        },
        db =>
        {
            
        });
    }
}
