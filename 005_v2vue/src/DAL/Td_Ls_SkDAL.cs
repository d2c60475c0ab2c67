/*
 * Reads td_ls_sk payment rows, either through a QueryList filter object or for every bill under
 * one id_lsjb. The id_lsjb form searches both the td_ls_1/td_ls_sk pair and the td_ls_1c/td_ls_skc
 * pair.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_SkDAL : BaseDAL<Td_Ls_Sk>
    {
        public Td_Ls_SkDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Td_Ls_Sk> GetList(string id_lsjb)
        {
            // UNION ALL needs td_ls_sk and td_ls_skc to yield the same column list. Because of the
            // left joins, a bill with no payment row still adds one row whose columns are all
            // NULL.
            string sql = @"select b.* from td_ls_1 a left join td_ls_sk b on a.id = b.id_bill where a.id_lsjb=@id_lsjb union all 
                            select b.* from td_ls_1c a left join td_ls_skc b on a.id = b.id_bill where a.id_lsjb=@id_lsjb";
            return base.QueryList<Td_Ls_Sk>(sql, new { id_lsjb }).ToList();
        }

        public Td_Ls_Sk GetItem(object param)
        {
            return base.QueryList<Td_Ls_Sk>(param).FirstOrDefault();
        }
        public List<Td_Ls_Sk> GetList(object param)
        {
            return base.QueryList<Td_Ls_Sk>(param).ToList();
        }
    }
}
