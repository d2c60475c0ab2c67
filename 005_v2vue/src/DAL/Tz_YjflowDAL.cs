/*
 * Writes tz_yj_flow rows through the base Insert and reads them by id_yj or id_lsjb. The id is
 * written into the SQL literal, with single quotes doubled and null turned into an empty string.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tz_YjflowDAL : BaseDAL<tz_yj_flow>
    {
        public Tz_YjflowDAL( FlagDbType type ) : base( type )
        {
        }

        public int Add( tz_yj_flow model )
        {
            return base.Insert( model );
        }

        public tz_yj_flow GetItem( string id )
        {
            // The lookup is by id_yj, not by the row's own id, so a null id searches for id_yj=''.
            string sql = "select * from tz_yj_flow where id_yj='" + ( id ?? string.Empty ).Replace( "'", "''" ) + "'";
            return base.QueryModel( sql );
        }

        public List<tz_yj_flow> GetList( string jb )
        {
            string sql = "select * from tz_yj_flow where id_lsjb='" + ( jb ?? string.Empty ).Replace( "'", "''" ) + "'";
            return this.QueryList<tz_yj_flow>( sql ).ToList();
        }
    }
}
