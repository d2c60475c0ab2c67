/*
 * Loads the POS function permissions that a user gets through their roles, joining each role grant
 * with its function definition.
 */
using System.Linq;
using Model;
using Model.Enums;
using System.Collections.Generic;

namespace DAL
{
    public class Tb_Role_Pos_FunctionDAL : BaseDAL<Tb_Role_Pos_Function>
    {
        public Tb_Role_Pos_FunctionDAL(FlagDbType type)
            : base(type)
        {
        }
        public List<Model.Tb_Role_Pos_Function> GetListByIdUser(string id_user)
        {
            // A function granted by several of the user's roles yields one row per role. Stopped
            // functions and deleted user-role links are excluded, and flag_use is returned with
            // each row.
            string sql = "select a.maxvalue, a.minvalue, b.bm, b.mc, b.version, b.flag_type ,a.flag_use from tb_role_pos_function a, tb_pos_function b where a.id_pos_function = b.id " +
                        " and b.flag_stop = 0 and a.id_role in ( select id_role from tb_user_role where id_user = @id_user and flag_delete = 0 )";
            return this.QueryList<Model.Tb_Role_Pos_Function>(sql, new { id_user = id_user }).ToList();
        }

        public List<Model.Tb_Role_Pos_Function> GetListByIdUser1(string id_user)
        {
            // Same as GetListByIdUser except that only grants with a.flag_use = 1 are returned.
            string sql = "select a.flag_use,a.maxvalue, a.minvalue, b.bm, b.mc, b.version, b.flag_type from tb_role_pos_function a, tb_pos_function b where a.id_pos_function = b.id and a.flag_use = 1 " +
                        " and b.flag_stop = 0 and a.id_role in ( select id_role from tb_user_role where id_user = @id_user and flag_delete = 0 )";
            return this.QueryList<Model.Tb_Role_Pos_Function>(sql, new { id_user = id_user }).ToList();
        }

        public int GetCount()
        {
            // No condition object is passed, so Count runs with its null default over the
            // tb_role_pos_function table.
            return this.Count();
        }
    }
}
