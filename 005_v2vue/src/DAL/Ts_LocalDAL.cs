/*
 * Stores region settings in ts_local, keyed by bm. Both Add overloads replace rather than append:
 * inside one ExecTransaction they first delete rows with the same bm, then insert. Get returns all
 * rows or the row for one bm. ClearTsLocal empties the table in a transaction.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 地区设置
    /// </summary>
    public class Ts_LocalDAL : BaseDAL<Ts_Local>
    {
        public Ts_LocalDAL( FlagDbType type ) : base( type )
        {
        }

        public int Add( Ts_Local model )
        {
            // The delegate sets res through the closure; it stays 0 unless the insert runs.
            int res = 0;

            this.ExecTransaction( delegate ( IDbConnection conn, IDbTransaction tran )
            {
                //删除
                string sql = "delete from ts_local where bm ='" + EscapeSql( model.bm ) + "'";
                // The delete must come first so the new row does not sit beside an older row with
                // the same bm.
                conn.Delete( sql, tran );

                //添加
                res = conn.Insert( model, tran );
            } );

            return res;
        }

        public int Add( List<Ts_Local> list )
        {
            int res = 0;

            this.ExecTransaction( delegate ( IDbConnection conn, IDbTransaction tran )
            {
                // All deletes run before the batch insert. So two models in the list with the same
                // bm are both inserted.
                foreach ( var model in list )
                {
                    //删除
                    string sql = "delete from ts_local where bm ='" + EscapeSql( model.bm ) + "'";
                    conn.Delete( sql, tran );
                }

                //添加
                res = conn.BatchInsert( list, tran: tran );
            } );

            return res;
        }

        public List<Ts_Local> Get()
        {
            string sql = string.Format( @"select * from ts_local" );

            return this.QueryList<Ts_Local>( sql ).ToList();
        }

        public Ts_Local Get( string bm )
        {
            // bm is quoted into the literal. A null bm gives bm ='', because string.Format renders
            // null as empty.
            string sql = string.Format( @"select * from ts_local where bm ='{0}'", EscapeSql( bm ) );

            return this.QueryModel( sql );
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSql( string value )
        {
            return value == null ? null : value.Replace( "'", "''" );
        }

        public bool ClearTsLocal()
        {
            bool res = false;

            this.ExecTransaction( delegate ( IDbConnection conn, IDbTransaction tran )
            {
                string sql = "delete from ts_local ";
                // The statement has no WHERE clause, so it targets every row. res takes what
                // Delete returns.
                res = conn.Delete( sql, tran );
            } );

            return res;
        }
    }
}
