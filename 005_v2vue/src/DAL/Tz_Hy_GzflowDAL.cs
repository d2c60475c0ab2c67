/*
 * Appends rows to tz_hy_gzflow through the base Insert. It reads back every row with a given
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
    public class Tz_Hy_GzflowDAL : BaseDAL<Tz_Hy_Gzflow>
    {
        public Tz_Hy_GzflowDAL( FlagDbType type ) : base( type )
        {
        }

        public int Add( Tz_Hy_Gzflow model )
        {
            return base.Insert( model );
        }

        public List<Tz_Hy_Gzflow> GetList( string id_lsjb )
        {
            string sql = "select * from tz_hy_gzflow where id_lsjb=@id_lsjb";
            return this.QueryList<Tz_Hy_Gzflow>( sql, new { id_lsjb = id_lsjb } ).ToList();
        }
    }
}
