/*
 * Manages ts_print_config rows (insert, partial update, delete) and lists each row joined with the
 * name of its print template.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_Print_ConfigDAL : BaseDAL<Ts_Print_Config>
    {
        public Ts_Print_ConfigDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public int Add(Ts_Print_Config model)
        {
            return base.Insert<Ts_Print_Config>(model);
        }

        public bool Update(Ts_Print_Config model)
        {
            return base.UpdatePart<Ts_Print_Config>(model);
        }

        public List<Ts_Print_Config_Query> GetList()
        {
            // The left join keeps configs whose id_template has no matching ts_print_template row;
            // mc_template is NULL for those.
            string sql = string.Format(@"select a.*,b.name as mc_template from ts_print_config a left join ts_print_template b on a.id_template = b.id");
            return base.QueryList<Ts_Print_Config_Query>(sql).ToList();
        }

        public bool DeleteItem(Ts_Print_Config model)
        {
            return base.Delete(model);
        }

    }

}
