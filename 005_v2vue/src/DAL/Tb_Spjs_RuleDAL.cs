/*
 * Reads a Tb_Spjs_Rule header matched by a filter object, then its Tb_Spjs_Rule_1 and
 * Tb_Spjs_Rule_2 rows by header id with flag_delete = 0. Single quotes in id_bill are doubled
 * before it goes into the SQL.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace DAL
{
    /// <summary>
    /// 商品计时设置
    /// </summary>
    public class Tb_Spjs_RuleDAL : BaseDAL<Tb_Spjs_Rule>
    {
        public Tb_Spjs_RuleDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取商品计时设置
        /// </summary>
        public Tb_Spjs_Rule GetTb_Spjs_Rule(object param)
        {
            // FirstOrDefault gives null when nothing matches, so check the result before using its
            // id for the two line queries.
            return QueryList<Tb_Spjs_Rule>(param).FirstOrDefault();

        }
        /// <summary>
        /// 获取商品计时表身
        /// </summary>
        public List<Tb_Spjs_Rule_1> GetTb_Spjs_Rule_1(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            string strSql = $@"select * from Tb_Spjs_Rule_1 where flag_delete = 0 and id_bill ='" + id_bill + "';";
            return QueryList<Tb_Spjs_Rule_1>(strSql).ToList();
        }
        /// <summary>
        /// 获取商品计时表身-附单
        /// </summary>
        public List<Tb_Spjs_Rule_2> GetTb_Spjs_Rule_2(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            string strSql = $@"select * from Tb_Spjs_Rule_2 where flag_delete = 0 and id_bill ='" + id_bill + "';";
            return QueryList<Tb_Spjs_Rule_2>(strSql).ToList();
        }
    }
}
