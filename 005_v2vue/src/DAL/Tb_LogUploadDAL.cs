/*
 * Stores upload-log rows in tb_logupload and tracks the highest nlast value.
 */
using System.Linq;
using Model;
using Model.Enums;

namespace DAL
{
    public class Tb_LogUploadDAL : BaseDAL<TB_LogUpload>
    {
        public Tb_LogUploadDAL(FlagDbType type)
            : base(type)
        {
        }
        public int GetCount(object param)
        {
            return Count(param);
        }

        public long GetNlast(object param = null)
        {
            string sql = "select max(nlast) from tb_logupload";
            long successlast = 0;
             // On an empty table the null max becomes "" through string.Concat, so TryParse fails
             // and 0 is returned.
             long.TryParse(string.Concat(ExecuteScalar(sql)),out successlast);
            return successlast;
        }

        public bool Update(Model.TB_LogUpload model)
        {
            return UpdatePart(model);
        }

        public TB_LogUpload GetItem(object param)
        {
            return QueryList<TB_LogUpload>(param).FirstOrDefault();
        }


        public int Add(TB_LogUpload model)
        {
           return Insert(model);
        }

        public void DeleteLogUpload()
        {
            // Keeps only the rows that hold the highest nlast; for example, nlast values 3, 5 and
            // 5 leave both 5 rows. On an empty table the null max deletes nothing.
            string sql = @"delete from tb_logupload
                    where nlast< (select max(nlast) from tb_logupload)";
           // The delete runs through ExecuteScalar, and its result is discarded.
           ExecuteScalar(sql);
        }

    }
}
