/*
 * Reads payment methods from tb_pay. GetList returns those not stopped, ordered by flag_type.
 * GetAllList returns every row, and GetCount asks the base class for a count.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 收银方式
    /// </summary>
    public class Tb_PayDAL : BaseDAL<Tb_Pay>
    {
        public Tb_PayDAL( FlagDbType type ) : base( type )
        {
        }

        public List<Tb_Pay> GetList()
        {
            string sql = string.Format( @"select * from tb_pay where flag_stop=0 order by flag_type" );

            return this.QueryList<Tb_Pay>( sql ).ToList();
        }

        /// <summary>
        /// 获取所有收银方式
        /// </summary>
        /// <returns></returns>
        public List<Tb_Pay> GetAllList()
        {
            string sql = string.Format( @"select * from tb_pay" );

            return this.QueryList<Tb_Pay>( sql ).ToList();
        }

        public int GetCount()
        {
            // The cast decides which Count overload receives the null: the one whose parameter is
            // object.
            return base.Count( (object)null );
        }
    }
}
