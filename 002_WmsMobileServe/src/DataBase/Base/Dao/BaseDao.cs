/*
 * Returns the "WMS" client from ServeDictionary.DatSqlSugarScopeMap, or a new default-constructed
 * DataBaseClient when that key is missing.
 */
using System;
using WmsMobileServe.Annotation;
using WmsMobileServe.Dictionary;

namespace WmsMobileServe.DataBase.Base.Dao;

[Component]
public class BaseDao
{
    public DataBaseClient dataBaseClient()
    {
        return ServeDictionary.DatSqlSugarScopeMap.TryGetValue("WMS", out var clientLocal) ? clientLocal : new System.Lazy<DataBaseClient>().Value;
    }
}
