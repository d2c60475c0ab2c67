/*
 * Keeps tz_yj rows. Add inserts through the base class and GetList reads the whole table. Update
 * builds an UPDATE statement from the model's values and runs it through the base ExecTransaction.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tz_YjDAL : BaseDAL<Model.Tz_Yj>
    {
        public Tz_YjDAL( FlagDbType type ) : base( type )
        {
        }

        public int Add( Tz_Yj model )
        {
            return base.Insert( model );
        }

        public int Update( Tz_Yj model )
        {
            string strsql = @"update tz_yj
                        set flag_state ='" + model.flag_state + "'";
            // je_qm is written only when it is nonzero, so an update never sets it to 0. For
            // example, flag_state 1, je_qm 0 and id 7 give set flag_state ='1' where id=7.
            if ( model.je_qm != 0 )
            {
                strsql += string.Format( " ,je_qm ='{0}'", model.je_qm );
            }
            strsql += " where id=" + model.id;
            return base.ExecTransaction( strsql );
        }

        public List<Tz_Yj> GetList()
        {
            string sql = "select * from tz_Yj";
            return this.QueryList<Tz_Yj>( sql ).ToList();
        }
    }
}
