/*
 * Reads td_ls_jb_1 headers and td_ls_jb_2 lines, and inserts headers.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_Jb_1DAL : BaseDAL<Td_Ls_Jb_1>
    {
        public Td_Ls_Jb_1DAL(Model.Enums.FlagDbType type) : base(type) { }
        public Td_Ls_Jb_1 GetModel(string id = "")
        { 
            var sql = "select * from td_ls_jb_1 where flag_jb = 0";
            // With the default "", the flag_jb = 0 query is used. Otherwise the id is sent as the
            // Dapper parameter @id; a null id is not "" and also takes this path.
            return id == "" ? base.QueryModel(sql) : base.QueryModel("select * from td_ls_jb_1 where id = @id", new { id });
        }
        public void Add(Td_Ls_Jb_1 model)
        {
            base.Insert(model);
        }
        public List<Td_Ls_Jb_1> Getls_jb_1(string rq)
        {
            rq = rq?.Replace("'", "''");
            // strftime reduces rq to yyyy-MM-dd text, so rq must be passed in that shape to match.
            // Only flag_jb = 1 headers are included.
            var sql = @"
select * from td_ls_jb_1
where flag_jb=1 and strftime('%Y-%m-%d',rq)  ='" + rq + "'";
            return QueryList<Td_Ls_Jb_1>(sql).ToList();
        }
        public List<Td_Ls_Jb_2> Getls_jb_2(string rq)
        {
            rq = rq?.Replace("'", "''");
            // Returns the lines of exactly the headers that Getls_jb_1 returns for the same rq.
            var sql = $@" select * from td_ls_jb_2
                  where id_bill in (select id from td_ls_jb_1 where flag_jb=1 and strftime('%Y-%m-%d',rq)  ='{rq}') ";
            return QueryList<Td_Ls_Jb_2>(sql).ToList();
        }
    }
}
