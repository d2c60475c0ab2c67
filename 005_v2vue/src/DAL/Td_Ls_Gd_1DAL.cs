/*
 * Reads, counts and deletes Td_Ls_Gd_1 rows, and reads the largest nalst value as a string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_Gd_1DAL : BaseDAL<Td_Ls_Gd_1>
    {
        public Td_Ls_Gd_1DAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Td_Ls_Gd_1> GetList(object param)
        {
            return QueryList<Td_Ls_Gd_1>(param).ToList();
        }

        public int GetCount(object param)
        {
            return base.Count(param);
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        public bool DeleteItem(Td_Ls_Gd_1 param)
        {
            return Delete(param);
        }
        public string GetMaxPaihao()
        {
            var sql = "select max(nalst) from td_ls_gd_1";
            // Appending "" turns the scalar into text, so a null or DBNull result becomes an empty
            // string.
            return ExecuteScalar(sql)+"";
        }
    }
}
