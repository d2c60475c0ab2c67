/*
 * Thin wrapper over BaseDAL for td_ls_skc, offering filtered list reads, single-item reads and
 * partial updates through UpdatePart.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_SkcDAL : BaseDAL<Td_Ls_Skc>
    {
        public Td_Ls_SkcDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Td_Ls_Skc> GetList(object param)
        {
            return base.QueryList<Td_Ls_Skc>(param).ToList();
        }

        public Td_Ls_Skc GetItem(object param)
        {
            // Takes the first match of the filter, or the default value when no row matches.
            return base.QueryList<Td_Ls_Skc>(param).FirstOrDefault();
        }

        public bool Update(Td_Ls_Skc model)
        {
            return base.UpdatePart(model);
        }

    }
}
