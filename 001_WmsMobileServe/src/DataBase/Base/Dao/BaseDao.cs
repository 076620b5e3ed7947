using WmsMobileServe.Annotation;

namespace WmsMobileServe.DataBase.Base.Dao;

/// <summary>
/// 基础类
/// </summary>
[Component]
public class BaseDao {

    /// <summary>
    /// 操作数据库
    /// </summary>
    /// <returns></returns>
    public DataBaseClient dataBaseClient() {
        // Each call asks DataBaseClient.Get() again, so callers hold no client of their own.
        return DataBaseClient.Get();
    }
}
