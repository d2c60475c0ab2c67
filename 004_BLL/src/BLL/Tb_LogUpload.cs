/*
 * Manages log-upload records both locally and with the server. GetLog asks the server for records
 * newer than the local maximum nlast, identifying this machine by the mac value from Ts_Local.
 * LogToUpload sends a file, and UpdateLogDownload reports a list of records back. Insert, Update,
 * GetCount and DeleteLogUpload act only on the local table.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;
    using System.Linq;
    using Utility;

    public class Tb_LogUploadBLL : BaseBLL
    {
        private readonly Tb_LogUploadDAL DAL = new Tb_LogUploadDAL(BaseBLL.dbType);
        private Ts_LocalDAL ts_LocalDAL = new Ts_LocalDAL(BaseBLL.dbType);

        public void DeleteLogUpload()
        {
            this.DAL.DeleteLogUpload();
        }

        public int GetCount(object param)
        {
            return this.DAL.GetCount(param);
        }

        public BaseResult GetLog()
        {
            long num = this.DAL.GetNlast(null);
            // The first Ts_Local row whose bm is "mac" supplies the value; when there is none, the
            // mac parameter is sent as null.
            string str = (from t in this.ts_LocalDAL.Get()
                where t.bm == "mac"
                select t).FirstOrDefault<Ts_Local>()?.value;
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "id_shop",
                    BaseBLL.id_shop
                },
                { 
                    "id_masteruser",
                    BaseBLL.id_masteruser
                },
                { 
                    "mac",
                    str
                },
                { 
                    "nlast",
                    num.ToString()
                }
            };
            // This goes through ApiywservicePost, not the DoPost used by the table-state calls.
            return base.ApiywservicePost(ApiUrl.GetAll, parameters);
        }

        public int Insert(TB_LogUpload model)
        {
            return this.DAL.Add(model);
        }

        public BaseResult LogToUpload(string id, string filepath)
        {
            return base.WebClientLogToUpload(ApiUrl.UploadFilesByLog, id, filepath);
        }

        public bool Update(TB_LogUpload model)
        {
            return this.DAL.Update(model);
        }

        public BaseResult UpdateLogDownload(List<TB_LogUpload> model)
        {
            // A null list is sent as "[]", so the server always receives a JSON array.
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "id_shop",
                    BaseBLL.id_shop
                },
                { 
                    "id_masteruser",
                    BaseBLL.id_masteruser
                },
                { 
                    "jsonparam",
                    (model == null) ? "[]" : JsonConvert.SerializeObject(model, "")
                }
            };
            return base.ApiywservicePost(ApiUrl.UpdateLogDownload, parameters);
        }
    }
}
