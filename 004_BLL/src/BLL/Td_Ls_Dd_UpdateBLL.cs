/*
 * Passes id_bill to a DAL bound to the TabletPos database: GetCount returns its count for that
 * bill, and Add records the bill.
 */
using DAL;
using Model.Enums;

namespace BLL
{
    public class Td_Ls_Dd_UpdateBLL : BaseBLL
    {
        Td_Ls_Dd_UpdateDAL DAL = new Td_Ls_Dd_UpdateDAL(FlagDbType.TabletPos);

        public int GetCount(string id_bill)
        {
            return DAL.GetCount(id_bill);
        }

        public void Add(string id_bill)
        {
            DAL.Add(id_bill);
        }
    }
}
