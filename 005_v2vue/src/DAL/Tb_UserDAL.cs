/*
 * Reads and writes users in tb_user. Add and Update pass the model to the base insert and partial
 * update. GetItem and GetChild each return one user, GetList returns active users of active shops,
 * and GetCount counts through the base class.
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
    /// 用户
    /// </summary>
    public class Tb_UserDAL : BaseDAL<Tb_User>
    {
        public Tb_UserDAL( FlagDbType type ) : base( type )
        {
        }

        public long Add( Model.Tb_User user )
        {
            return this.Insert( user );
        }

        public int GetCount()
        {
            return Count( (object)null );
        }

        public Tb_User GetItem( object param = null )
        {
            var sql = string.Format( @"select * from tb_user" );
            // With param left null, the base QueryModel receives only the bare select.
            return QueryModel( sql, param );
        }

        public bool Update( Tb_User model )
        {
            return UpdatePart( model );
        }


        public Tb_User GetChild( string username, string parentname )
        {
            // The exists test only asks that some user named parentname exists and is not tied to
            // the child row. So this returns the user named username whenever both names are
            // present.
            string sql = @"select * from tb_user where username=@username and exists(select 1 from tb_user where username=@parentname)";
            return this.QueryModel( sql, new { username, parentname } );
        }

        /// <summary>
        /// 获取有效的用户
        /// </summary>
        /// <returns></returns>
        public List<Tb_User> GetList()
        {
            // A user is listed only when flag_state is 1 and id_shop points at a shop that is not
            // deleted and has flag_state 1. Users with no such shop are dropped.
            string sql = string.Format( @"select * from tb_user db where db.flag_state = 1 and exists ( select id from tb_shop where id = db.id_shop and flag_delete = 0 and flag_state = 1)" );

            return this.QueryList<Tb_User>( sql ).ToList();
        }
    }
}
