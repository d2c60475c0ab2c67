/*
 * Exposes two read calls over payment records, each passed straight to a Tb_PayDAL created for the
 * configured database type.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
     public class Tb_PayBLL : BaseBLL
    {
         readonly Tb_PayDAL DAL = new Tb_PayDAL(BaseBLL.dbType); 

         public List<Tb_Pay> Get()
         {
             return DAL.GetList();
         }

         public List<Tb_Pay> GetAllList()
         {
             return DAL.GetAllList();
         }
    }
}
