/*
 * Reads Tb_Kh rows, either all of them or only those linked to one id_shop_relate.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections;
    using System.Collections.Generic;

    public class Tb_KhBLL : BaseBLL
    {
        private readonly Tb_KhDAL customerDAL = new Tb_KhDAL(BaseBLL.dbType);

        public List<Tb_Kh> Get()
        {
            return this.customerDAL.Get();
        }

        public List<Tb_Kh> Get(string id_shop_relate)
        {
            // The filter values are passed as strings: flag_delete "0", flag_state "1", and the
            // given id_shop_relate.
            Hashtable param = new Hashtable {
                { 
                    "flag_delete",
                    "0"
                },
                { 
                    "flag_state",
                    "1"
                },
                { 
                    "id_shop_relate",
                    id_shop_relate
                }
            };
            return this.customerDAL.Get(param);
        }
    }
}
