/*
 * Keeps the database client passed to the constructor and hands the same reference back from
 * dataBaseClient().
 */
using WmsMobileServe.Annotation;

namespace WmsMobileServe.DataBase.Base.Dao
{
    [Component]
    public class BaseDao
    {
        private DataBaseClient client;

        public DataBaseClient dataBaseClient() { return client; }
        public BaseDao(DataBaseClient client)
        {
            this.client = client;
        }
    }
}
