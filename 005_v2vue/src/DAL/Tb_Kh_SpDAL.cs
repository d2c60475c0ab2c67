/*
 * Loads member product rows from tb_kh_sp, leaving out those with flag_delete set, as a list of
 * Tb_Kh_Sp.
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
    /// 会员的商品
    /// </summary>
    public class Tb_Kh_SpDAL : BaseDAL<Tb_Kh_Sp>
    {
        public Tb_Kh_SpDAL( FlagDbType type ) : base( type )
        {
        }

        public List<Tb_Kh_Sp> Get()
        {
            // The text has no braces, so string.Format returns it unchanged.
            string sql = string.Format( @"select * from tb_kh_sp where flag_delete=0" );

            return this.QueryList<Tb_Kh_Sp>( sql ).ToList();
        }
    }
}
