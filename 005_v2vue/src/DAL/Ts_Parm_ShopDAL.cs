/*
 * Loads shop parameter settings by calling the base QueryList with no arguments and copying the
 * result into a list.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 参数设置
    /// </summary>
    public class Ts_Parm_ShopDAL : BaseDAL<Ts_Parm_Shop>
    {
        public Ts_Parm_ShopDAL( FlagDbType type ) : base( type )
        {
        }

        public List<Ts_Parm_Shop> Get()
        {
            return this.QueryList<Ts_Parm_Shop>().ToList();
        }
    }
}
