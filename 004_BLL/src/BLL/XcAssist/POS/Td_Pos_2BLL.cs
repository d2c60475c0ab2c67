/*
 * Reads Td_Pos_2 lines from the XCASSISTUPLOAD database, passing an optional filter object
 * straight to the DAL.
 */
using DAL;
using Model;
using System.Collections.Generic;
using Utility;
using Model.Enums;

namespace BLL
{
    public class Td_Pos_2BLL : BaseBLL
    {
        Td_Pos_2DAL DAL = new Td_Pos_2DAL(FlagDbType.XCASSISTUPLOAD);

        public List<Td_Pos_2> GetList(object param = null)
        {
            return DAL.GetList(param);
        }
    }
}
