/*
 * Thin data access for Tb_Dinnerarea rows built on BaseDAL. Each method forwards straight to an
 * inherited helper, so the database chosen by the FlagDbType given to the constructor serves every
 * call.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_DinnerareaDAL : BaseDAL<Tb_Dinnerarea>
    {
        public Tb_DinnerareaDAL(Model.Enums.FlagDbType type) : base(type) { }
        public long Add(List<Tb_Dinnerarea> list)
        {
            return base.Insert(list);
        }

        public bool Delete()
        {
            return base.Delete<Tb_Dinnerarea>();
        }

        public int GetCount()
        {
            return base.Count(null);
        }

        public List<Tb_Dinnerarea> GetList(object param = null)
        {
            return QueryList<Model.Tb_Dinnerarea>(param).ToList();
        }
    }
}
