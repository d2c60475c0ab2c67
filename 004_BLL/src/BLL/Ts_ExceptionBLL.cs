/*
 * Deletes stored exception records for a bill id; its DAL is bound to the local database whatever
 * dbType the other classes use.
 */
using Model.Enums;

namespace BLL
{
    public class Ts_ExceptionBLL : BaseBLL
    {
        // LOCALDB
        private readonly DAL.Ts_ExceptionDAL DAL = new DAL.Ts_ExceptionDAL(Model.Enums.FlagDbType.LOCALDB);

        /// <summary>
        /// 删除异常数据
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public bool Delete(string id_bill)
        {
            return DAL.Delete(id_bill);
        }
    }
}
