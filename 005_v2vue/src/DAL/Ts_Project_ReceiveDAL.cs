/*
 * Loads Ts_Project_Receive rows by calling the base QueryList with no arguments and returning them
 * as a list.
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
    /// 项目月份收货量
    /// </summary>
    public class Ts_Project_ReceiveDAL : BaseDAL<Ts_Project_Receive>
    {
        public Ts_Project_ReceiveDAL( FlagDbType type ) : base( type )
        {
        }

        public List<Ts_Project_Receive> GetList()
        {
            return this.QueryList<Ts_Project_Receive>().ToList();
        }
    }
}
