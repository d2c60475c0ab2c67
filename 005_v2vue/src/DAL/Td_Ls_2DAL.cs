/*
 * Reads and deletes Td_Ls_2 lines. A string argument selects the GetList overload that matches
 * id_lsjb; any other argument goes to the filter-object version.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Td_Ls_2DAL : BaseDAL<Td_Ls_2>
    {
        public Td_Ls_2DAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Td_Ls_2> GetList(object param)
        {
            return QueryList<Td_Ls_2>(param).ToList();
        }

        public bool DeleteItem(string param)
        {
            param = param?.Replace("'", "''");
            string sql = "delete from Td_Ls_2 where id_bill ='" + param + "'";
            return Delete(sql);
        }

        public List<Td_Ls_2> GetList(string id_lsjb)
        {
            id_lsjb = id_lsjb?.Replace("'", "''");
            // Both halves left join from the header table, so a header with no lines still yields
            // one row whose b columns are all null.
            string sql = @"select b.* from td_ls_1 a left join Td_Ls_2 b on a.id = b.id_bill where a.id_lsjb='"+ id_lsjb + @"' union all 
                            select b.* from td_ls_1c a left join Td_Ls_2c b on a.id = b.id_bill where a.id_lsjb='"+ id_lsjb + "'";
            return QueryList<Td_Ls_2>(sql).ToList();
        }
    }
}
