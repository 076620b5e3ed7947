/*
 * Maps rows of the T_MI_STOCK table through SqlSugar to objects with two string columns, CTL and
 * STS.
 */
using SqlSugar;

namespace WmsMobileServe.DataBase.Base.Po
{
    [SugarTable("T_MI_STOCK")]
    public class TMiStock
    {
        /// <summary>
        /// 车牌
        /// </summary>
        [SugarColumn(ColumnName = "CTL")]
        public string Ctl { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [SugarColumn(ColumnName = "STS")]
        public string Status { get; set; }
    }
}
