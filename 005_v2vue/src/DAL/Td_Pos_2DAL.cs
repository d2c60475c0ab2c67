/*
 * Reads td_pos_2 rows through a BaseDAL filter and writes a batch of edited rows back inside one
 * transaction.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Pos_2DAL : BaseDAL<Td_Pos_2>
    {
        public Td_Pos_2DAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Td_Pos_2> GetList(object param)
        {
            return base.QueryList<Td_Pos_2>(param).ToList();
        }

        public bool Update(List<Td_Pos_2> list)
        {
            // res keeps only the result of the last conn.Update call. An empty list skips the loop
            // and returns false.
            bool res = false;
            ExecTransaction((conn, tran) =>
            {
                foreach (Td_Pos_2 s in list)
                {

                    res = conn.Update(s, tran);
                }
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }



    }
}
