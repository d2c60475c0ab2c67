/*
 * Reads a product's taste data with SQL run in a ReadCommitted transaction through BaseBLL.
 * GetGroupList lists the taste groups linked to an id_xtsp, and GetTasteList lists one group's
 * tastes for that id_xtsp with price and group name. Both skip link rows whose flag_delete is set.
 */
using System.Collections.Generic;
using System.Linq;
using DAL;
using Model;

namespace BLL
{
    public class Tb_Sp_Taste_GroupBLL : BaseBLL
    {
        public List<Tb_Taste_Group> GetGroupList(string id_xtsp,int flag_type=0)
        {
            List<Tb_Taste_Group> list = null;
            Transaction((conn, tran) =>
            {
                string where = string.Empty;
                // A flag_type of 0 means no type filter; any other value is added to the where
                // clause, so GetGroupList(id, 2) keeps only groups of type 2.
                if (flag_type != 0)
                {
                    where = string.Format("and b.flag_type={0}", flag_type);
                }
                string sql = $"select a.id_taste_group id,b.mc,b.flag_multiple from tb_sp_taste_group a inner join tb_taste_group b on a.id_taste_group =b.id where a.flag_delete=0 and a.id_xtsp =@id_xtsp {where} group by id_taste_group";
                list = conn.QueryList<Tb_Taste_Group>(sql, new { id_xtsp }, tran).ToList();

            }, dbType, System.Data.IsolationLevel.ReadCommitted);
            return list;
        }

        public List<Tb_Taste_Query> GetTasteList(string id_xtsp, string id_taste_group, int flag_type)
        {
            List<Tb_Taste_Query> list = null;
            Transaction((conn, tran) =>
            {
                // "b.id is NOT NULL" drops link rows whose taste is missing from the left join;
                // flag_type is written into the SQL text as an int, while both ids go in as
                // parameters.
                string sql = $"select b.mc,a.price,c.mc group_mc from tb_sp_taste_group a left join tb_taste b on a.id_taste =b.id left join tb_taste_group c on a.id_taste_group =c.id  where a.id_taste_group =@id_taste_group and a.id_xtsp =@id_xtsp and b.id is NOT NULL and b.flag_type={flag_type} and a.flag_delete=0 group by a.id_taste,b.mc,a.price,c.mc";
                list = conn.QueryList<Tb_Taste_Query>(sql, new { id_taste_group, id_xtsp }, tran).ToList();
            }, dbType, System.Data.IsolationLevel.ReadCommitted);
            return list;
        }

    }
}
