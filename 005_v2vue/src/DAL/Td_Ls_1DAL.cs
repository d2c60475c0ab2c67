/*
 * Reads Td_Ls_1 rows by filter object or count, and by id_lsjb or id across both td_ls_1 and
 * td_ls_1c. Rows from the two tables are merged with union all into one Td_Ls_1 list.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_1DAL : BaseDAL<Td_Ls_1>
    {
        public Td_Ls_1DAL(Model.Enums.FlagDbType type) : base(type) { }
        public int GetCount(object param)
        {
            return base.Count(param);
        }
        public List<Td_Ls_1> GetList(object param)
        {
            return QueryList<Td_Ls_1>(param).ToList();
        }
        public List<Td_Ls_1> GetLs1List(string id_lsjb)
        {
            id_lsjb = id_lsjb?.Replace("'", "''");
            // This query returns only bm_djlx LS010, LS030 and LS040, while GetTHList takes LS020
            // and LS090. union all keeps every row, so a row present in both tables comes back
            // twice.
            var sql = @"select a.* from td_ls_1 a  where a.id_lsjb='"+ id_lsjb + "'and bm_djlx in ('LS010','LS030','LS040') union all \r\n                  select a.* from td_ls_1c a where a.id_lsjb='"+ id_lsjb + "' and bm_djlx in ('LS010','LS030','LS040')";
            return QueryList<Td_Ls_1>(sql).ToList();
        }

        public List<Td_Ls_1> GetTHList(string id_lsjb)
        {
            id_lsjb = id_lsjb?.Replace("'", "''");
            var sql = @"select a.* from td_ls_1 a where a.id_lsjb='" + id_lsjb + "' and bm_djlx in ('LS020','LS090') union all \r\n                            select a.* from td_ls_1c a where a.id_lsjb='"+ id_lsjb + "' and bm_djlx in ('LS020','LS090')";
            return QueryList<Td_Ls_1>(sql).ToList();
        }

        public List<Td_Ls_1> GetLs1ListById_Bill(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            // Matches on the row id instead of id_lsjb, with no bm_djlx filter, so each table
            // contributes at most the rows carrying that id.
            var sql = @"select a.* from td_ls_1 a where a.id='" + id_bill + "' union all \r\n                  select a.* from td_ls_1c a where a.id='" + id_bill + "'";
            return QueryList<Td_Ls_1>(sql).ToList();
        }
    }
}
