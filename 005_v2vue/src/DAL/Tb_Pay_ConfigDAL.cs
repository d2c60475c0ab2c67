/*
 * Returns the Tb_Pay_Config rows that match the filter object given to Get, forwarding it
 * unchanged to QueryList on the database selected by the constructor's FlagDbType.
 */
using Model;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data.SQLite;
using Model.Enums;
namespace DAL
{
    /// <summary>
    /// 计费设置
    /// </summary>
    public class Tb_Pay_ConfigDAL : BaseDAL<Tb_Pay_Config>
    {
        public Tb_Pay_ConfigDAL(FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取计费设置
        /// </summary>
        public List<Tb_Pay_Config> Get(object param)
        {
            return QueryList<Tb_Pay_Config>(param).ToList();
        }
    }
}
