/*
 * Lists and bulk-inserts Tb_Dzc_Address rows. The read passes a fixed select-all statement to
 * QueryList instead of a filter object.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Dzc_AddressDAL : BaseDAL<Tb_Dzc_Address>
    {
        public Tb_Dzc_AddressDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_Dzc_Address> Get()
        {
            var strSql = $@"select * from tb_dzc_address ";
            return QueryList<Tb_Dzc_Address>(strSql).ToList();
        }
        public long Add(List<Tb_Dzc_Address> list)
        {
            return base.Insert(list);
        }
    }
}
