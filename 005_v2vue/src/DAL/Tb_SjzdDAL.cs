/*
 * Returns Tb_Sjzd rows matching an optional filter object; when none is given, null is passed to
 * QueryList.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_SjzdDAL : BaseDAL<Tb_Sjzd>
    {
        public Tb_SjzdDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_Sjzd> GetList(object param=null)
        {
           return QueryList<Tb_Sjzd>(param).ToList();
        }
    }
}
