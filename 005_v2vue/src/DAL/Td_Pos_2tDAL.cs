/*
 * Reads td_pos_2t rows through a BaseDAL filter and writes a batch of edited rows back inside one
 * transaction.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Pos_2tDAL : BaseDAL<Td_Pos_2t>
    {
        public Td_Pos_2tDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Td_Pos_2t> GetList(object param)
        {
            return base.QueryList<Td_Pos_2t>(param).ToList();
        }

        public bool Update(List<Td_Pos_2t> list)
        {
            // res keeps only the result of the last conn.Update call. An empty list skips the loop
            // and returns false.
            bool res = false;
            ExecTransaction((conn, tran) =>
            {
                foreach (Td_Pos_2t s in list)
                {
                    res = conn.Update(s, tran);
                }
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }
    }
}
