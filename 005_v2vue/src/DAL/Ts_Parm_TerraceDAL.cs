/*
 * Reads ts_parm_terrace rows by calling BaseDAL's QueryList with no filter.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Ts_Parm_TerraceDAL : BaseDAL<Ts_Parm_Terrace>
    {
        public Ts_Parm_TerraceDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Ts_Parm_Terrace> Get()
        {
            return base.QueryList<Ts_Parm_Terrace>().ToList();
        }
    }

}
