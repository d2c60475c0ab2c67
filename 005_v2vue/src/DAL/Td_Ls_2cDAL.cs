/*
 * Reads Td_Ls_2c rows by filter object and deletes every row for one id_bill, doubling single
 * quotes in the id before building the delete text.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Td_Ls_2cDAL : BaseDAL<Td_Ls_2c>
    {
        public Td_Ls_2cDAL(Model.Enums.FlagDbType type) : base(type) { }

        public List<Td_Ls_2c> GetList(object param)
        {
            return QueryList<Td_Ls_2c>(param).ToList();
        }

        public bool DeleteItem(string param)
        {
            param = param?.Replace("'", "''");
            string sql = "delete from Td_Ls_2c where id_bill ='" + param + "'";
            return Delete(sql);
        }
    }
}
