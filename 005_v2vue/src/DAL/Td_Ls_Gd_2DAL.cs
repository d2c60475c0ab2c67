/*
 * Reads Td_Ls_Gd_2 rows by a filter object and deletes all rows whose id_bill equals the given
 * value, after doubling single quotes. A null id becomes the literal ''.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_Gd_2DAL : BaseDAL<Td_Ls_Gd_2>
    {
        public Td_Ls_Gd_2DAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Td_Ls_Gd_2> GetList(object param)
        {
            return QueryList<Td_Ls_Gd_2>(param).ToList();
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        public bool DeleteItem(string param)
        {
            param = param?.Replace("'", "''");
            string sql = "delete from td_ls_gd_2 where id_bill ='" + param + "'";
            return Delete(sql);
        }
    }
}
