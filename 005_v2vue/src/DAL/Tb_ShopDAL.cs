/*
 * Reads shops from tb_shop. GetList returns shops not deleted and with flag_state 1, sorted by mc.
 * GetItem returns the first row the base query yields for a parameter object.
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
    /// 门店
    /// </summary>
    public class Tb_ShopDAL : BaseDAL<Tb_Shop>
    {
        public Tb_ShopDAL( FlagDbType type ) : base( type )
        {
        }

        public List<Tb_Shop> GetList()
        {
            string sql = string.Format( @"select * from tb_shop where flag_delete=0 and flag_state=1 order by mc" );

            return this.QueryList<Tb_Shop>( sql ).ToList();
        }

        public Tb_Shop GetItem(object param)
        {
            // FirstOrDefault gives null when the query returns no rows.
            return this.QueryList<Tb_Shop>(param, null).FirstOrDefault();
        }
    }
}
