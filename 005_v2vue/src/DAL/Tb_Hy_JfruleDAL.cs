/*
 * Returns tb_hy_jfrule rows that are not deleted and whose day_b to day_e range contains dt, with
 * both ends inclusive. dt is compared as a quoted literal.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Hy_JfruleDAL : BaseDAL<Tb_Hy_Jfrule>
    {
        public Tb_Hy_JfruleDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取会员积分规则
        /// </summary>
        public List<Tb_Hy_Jfrule> GetList( string dt)
        {
            dt = dt?.Replace("'", "''");
            var strSql = $@"select * from tb_hy_jfrule where flag_delete = 0 and day_b <='{dt}' and day_e>='{dt}'";
            return QueryList<Tb_Hy_Jfrule>(strSql).ToList();
        }
    }
}
