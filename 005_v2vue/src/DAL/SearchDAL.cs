/*
 * Shared base for the barcode, bm, mc and zjm product searches. It binds BaseDAL to Tb_Shopsp and
 * supplies GetSpById plus one SYSLOG logger.
 */
using Dapper;
using log4net;
using Model;
using Model.Enums;
using Model.Tool;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace DAL
{
    public class BaseSearchDAL : BaseDAL<Tb_Shopsp>
    {
        public BaseSearchDAL(FlagDbType type)
            : base(type)
        {
        }
        /// <summary>
        /// Returns a list, which is empty when the id is deleted or in state 2 or 9, so a search's
        /// Data can hold zero rows.
        /// </summary>
        protected List<Tb_Shopsp> GetSpById(string id)
        {
            return this.QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') and id = @id", new { id = id }).ToList();
        }
        protected static ILog Log = LogManager.GetLogger("SYSLOG");

    }
}
