/*
 * Returns Tb_Sjzd entries queried with flag_delete 0, flag_stop 0 and the given listdata, sorted
 * ascending by sortid, using a new DAL on each call.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
  public class Tb_SjzdBLL : BaseBLL
  {
    public List<Tb_Sjzd> GetList(int listdata)
    {
      Tb_SjzdDAL sjzdDal = new Tb_SjzdDAL(BaseBLL.dbType);
      var param = new
      {
        flag_delete = 0,
        flag_stop = 0,
        listdata = listdata
      };
      return sjzdDal.GetList(param).OrderBy<Tb_Sjzd, int>(t=>t.sortid).ToList<Tb_Sjzd>();
    }
  }
}
