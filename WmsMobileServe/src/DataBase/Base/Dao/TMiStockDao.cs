/*
 * Looks up stock rows by the vehicle number stored in their Ctl property, through the injected
 * database client.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using SqlSugar;
using WmsMobileServe.Annotation;
using WmsMobileServe.DataBase.Base.Po;

namespace WmsMobileServe.DataBase.Base.Dao
{
    [Component]
    public class TMiStockDao
    {
        private DataBaseClient client;

        public TMiStockDao(DataBaseClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Returns an empty list when nothing matches and null when the query throws, so callers
        /// must handle both.
        /// </summary>
        public List<TMiStock>? SelectWithVehicleNo (string vehicleNo)
        {
            try
            {

                return client.Instance().Queryable<TMiStock>().Where(w => w.Ctl == vehicleNo)
                    .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
