/*
 * Thin wrapper over BaseDAL for td_pos_sk, offering filtered list reads, single-item reads and
 * partial updates through UpdatePart.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Pos_SkDAL : BaseDAL<Td_Pos_Sk>
    {
        public Td_Pos_SkDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public List<Td_Pos_Sk> GetList(object param)
        {
            return base.QueryList<Td_Pos_Sk>(param).ToList();
        }
        public Td_Pos_Sk GetItem(object param)
        {
            // Takes the first match of the filter, or the default value when no row matches.
            return base.QueryList<Td_Pos_Sk>(param).FirstOrDefault();
        }

        public bool Update(Td_Pos_Sk model)
        {
            return base.UpdatePart(model);
        }

    }
}
