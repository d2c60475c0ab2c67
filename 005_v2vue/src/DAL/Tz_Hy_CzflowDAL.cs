/*
 * Appends rows to tz_hy_czflow through the base Insert. It reads back every row with a given
 * id_lsjb, which is bound as the @id_lsjb parameter rather than written into the SQL text.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tz_Hy_CzflowDAL : BaseDAL<Tz_Hy_Czflow>
    {
        public Tz_Hy_CzflowDAL( FlagDbType type ) : base( type )
        {

        }

        public int Add( Tz_Hy_Czflow model )
        {
            return base.Insert( model );
        }

        public List<Tz_Hy_Czflow> GetList( string id_lsjb )
        {
            string sql = "select * from tz_hy_czflow where id_lsjb=@id_lsjb";
            return this.QueryList<Tz_Hy_Czflow>( sql, new { id_lsjb = id_lsjb } ).ToList();
        }
    }
}
