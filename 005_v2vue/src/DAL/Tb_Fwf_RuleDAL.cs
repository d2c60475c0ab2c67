/*
 * Looks up a Tb_Fwf_Rule header for a shop and an area, then reads that header's Tb_Fwf_Rule_1
 * lines by its id. Each method builds its SQL text by hand after doubling single quotes in the
 * arguments.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace DAL
{
    /// <summary>
    /// 服务费类
    /// </summary>
    public class Tb_Fwf_RuleDAL : BaseDAL<Tb_Fwf_Rule>
    {
        public Tb_Fwf_RuleDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取服务费主表
        /// </summary>
        public Tb_Fwf_Rule GetTb_Fwf_Rule(string id_shops, string id_area)
        {
            id_shops = id_shops?.Replace("'", "''");
            id_area = id_area?.Replace("'", "''");
            // The conditions on b in WHERE drop rows with no matching tb_fwf_rule_2 entry. Sorting
            // by rq_create descending makes FirstOrDefault return the newest rule. A null argument
            // becomes the empty literal ''.
            string strSql = $@"SELECT a.* FROM tb_fwf_rule AS a LEFT JOIN tb_fwf_rule_2 AS b ON a.id=b.id_bill 
 WHERE a.id_shop ='"+ id_shops + "' AND b.id_area ='"+ id_area + "' AND  a.flag_delete=0 and b.flag_delete=0 ORDER BY a.rq_create DESC\r\n;";
            return QueryList<Tb_Fwf_Rule>(strSql).ToList().FirstOrDefault();
        }

        /// <summary>
        /// 获取服务费子表
        /// </summary>
        public List<Tb_Fwf_Rule_1> GetTb_Fwf_Rule_1(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            string strSql = $@"select * from Tb_Fwf_Rule_1 where id_bill ='" + id_bill+ "' and  flag_delete = 0 ;";
            return QueryList<Tb_Fwf_Rule_1>(strSql).ToList();
        }
    }
}
