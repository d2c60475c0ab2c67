/*
 * Reads, bulk-inserts and deletes Tb_Dzc rows by forwarding each call to the matching BaseDAL
 * helper, on the database picked through the constructor's FlagDbType.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_DzcDAL : BaseDAL<Tb_Dzc>
    {
        public Tb_DzcDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_Dzc> Get(object param = null)
        {
           return QueryList<Tb_Dzc>(param).ToList();
        }
        public long Add(List<Tb_Dzc> list) {
            return base.Insert(list);
        }
        public bool Del(Tb_Dzc model)
        {
            return base.Delete(model);
        }

    }
}
