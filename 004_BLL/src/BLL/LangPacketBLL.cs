/*
 * Keeps language packs in step between a local table, reached through Ts_LangpackDAL, and a remote
 * service reached by posting form fields with WebPost to ApiUrl endpoints. getlist seeds a
 * built-in Chinese pack, asks the server for system packs using the highest local nlast, stores
 * each returned pack, and on thread-pool workers fetches each pack's entries into an Excel file
 * under Files if none exists, then returns the local rows. Every remote method sends id_masteruser
 * and id_shop and copies the ServiceResult state, message and data into a BaseResult. LangSave,
 * LangDel and LangModifyName repeat a change in the local table only after the server reports
 * success.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Utility;

namespace BLL
{
    /// <summary>
    /// Relies on members it uses unqualified, such as dbType, id_user, id_masteruser, id_shop and
    /// WebPost, which are not declared here and come through BaseBLL.
    /// </summary>
    public class LangPacketBLL: BaseBLL
    {
        /// <summary>
        /// One data-access object per instance, built with the inherited dbType, shared by every
        /// method below.
        /// </summary>
        private readonly Ts_LangpackDAL DAL = new Ts_LangpackDAL(dbType);
        /// <summary>
        /// Any exception is logged and an empty list returned, so a caller sees the same result for
        /// a failure as for a table with no packs.
        /// </summary>
        public List<Ts_Langpack> getlist()
        {
            try
            {
                // Id "1" is kept for the built-in simplified Chinese pack and is inserted only
                // when missing; flag_type 1 marks it as a system pack, matching the 1 and 2 codes
                // used for flag_type elsewhere in this class.
                if (this.DAL.Get(new { id = "1" }) == null)//默认添加中文语言包
                {
                    Ts_Langpack model = new Ts_Langpack() {
                        id= "1",
                        language = "中文(简体)",
                        name = "中文",
                        flag_type = 1,
                        flag_state = 1,
                        flag_delete = 0,
                        id_create = id_user,
                        rq_create = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        id_edit = "",
                        rq_edit = ""
                    };
                    this.DAL.Add(model);
                }

                // The table stays empty because LangGetSystemList reads nothing from its argument.
                Hashtable h = new Hashtable();
                // The request carries the largest local nlast, and per the comment the server
                // answers with the system packs not yet downloaded.
                var result = LangGetSystemList(h);//系统自动下载的没下载的会返回
                if (result.Success && result.Data != null)
                {
                    // Data holds JSON text for an array of packs, which is turned back into
                    // Ts_Langpack rows.
                    var list = Utility.JsonConvert.DeserializeObject<List<Ts_Langpack>>(result.Data.ToString());
                    foreach (var item in list)
                    {
                        // The row is stored before its file is fetched, so it appears in the list
                        // returned below even if the download fails.
                        this.DAL.Add(item);
                        // Each pack gets its own worker and getlist does not wait for it, so the
                        // Excel files may be written after the list is returned; errors inside the
                        // worker are swallowed and only leave the file missing.
                        ThreadPool.QueueUserWorkItem(state => {
                            try
                            {
                                // For a pack with id "3" this gives the application folder plus
                                // Files\3.xlsx; an existing file skips the download entirely.
                                string excelpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files") + "\\" + item.id + ".xlsx";
                                if (!File.Exists(excelpath))
                                {
                                    Hashtable ht = new Hashtable();
                                    ht.Add("id", item.id);
                                    ht.Add("flag_type", item.flag_type);
                                    var langResult = LangGet(ht);
                                    if (langResult.Success)
                                    {
                                        // LangGet's Data is JSON for a LangpackService_1, and its
                                        // langItem entries become a table through
                                        // ReflectUtil.GetData<Lang> that NPOIUtil writes to the
                                        // path above.
                                        NPOIUtil.TableToExcel(Utility.ReflectUtil.GetData<Lang>(Utility.JsonConvert.DeserializeObject<LangpackService_1>(langResult.Data.ToString()).langItem), excelpath);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        });
                    }
                }
                // Reads the whole local table, including the seeded pack and any rows just added.
                return this.DAL.GetList();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return new List<Ts_Langpack>();
            }
        }

        //添加/修改
        public int Add(Ts_Langpack model)
        {
            return this.DAL.Add(model);
        }

        public bool Update(Ts_Langpack model)
        {
            return this.DAL.Update(model);
        }
        //删除本地数据
        public bool delete(Ts_Langpack model)
        {
            return this.DAL.delete(model);
        }

        //自定义语言列表请求
        public BaseResult LangGetPageList(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // ht must contain flag_type and keyword, since calling ToString on a missing Hashtable
            // entry throws; only page 1 with at most 100 rows is requested.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "flag_type", ht["flag_type"].ToString() },
                { "keyword", ht["keyword"].ToString() },//搜索框 模糊匹配
                { "page", "1" },
                { "pageSize", "100" }
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangGetPageList, dic);
            // A null reply from WebPost is turned into a Fail result so the mapping below can read
            // State and Message.
            if (sr == null)
            {
                sr = new ServiceResult()
                {
                    State = (ServiceState.Fail),
                    Message = "请求失败"
                };
            }

            // Success is true only for ServiceState.Done, and the server message is appended
            // whatever the outcome.
            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            return result;
        }

        //系统内置语言包列表请求
        public BaseResult LangGetSystemList(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // The highest nlast stored locally is sent as text, so the server can tell which
            // system packs this client already has.
            long maxnlast = this.DAL.GetMaxNlast();
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "nlast", maxnlast.ToString() }
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangGetSystemList, dic);
            if (sr == null)
            {
                sr = new ServiceResult()
                {
                    State = (ServiceState.Fail),
                    Message = "请求失败"
                };
            }

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            return result;
        }

        /// <summary>
        /// Needs id and flag_type in ht; getlist's workers call it with a pack's id and type to
        /// fetch that pack's entries.
        /// </summary>
        public BaseResult LangGet(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id", ht["id"].ToString() },
                { "flag_type", ht["flag_type"].ToString() }
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangGetV2, dic);

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            return result;
        }

        /// <summary>
        /// ht must contain name, flag_state and data as a List&lt;Lang&gt;; an id key means an
        /// existing pack is edited, and without it an empty id is sent. The name is sent as both
        /// language and name.
        /// </summary>
        public BaseResult LangSave(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            string id = "";
            string name = ht["name"].ToString(); //语言包名称(语言)
            string flag_state = ht["flag_state"].ToString();
            if (ht.ContainsKey("id"))
            {
                id = ht["id"].ToString();//如果有ID,则表示修改
            }
            List<Lang> list = ht["data"] as List<Lang>;//lang数据
            string datastr = string.Empty;
            // An empty list sends an empty data field; otherwise the entries are serialized to
            // JSON and gzip-compressed into a string.
            if (list.Count() > 0)
            {
                datastr = ZipUtil.GZipCompressString(Utility.JsonConvert.SerializeObject(list));
            }
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id", id },
                { "language", name },
                { "id_user", id_user },
                { "name", name },
                { "data", datastr },
                { "flag_state", flag_state }
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangSave, dic);
            if (sr == null)
            {
                sr = new ServiceResult()
                {
                    State = (ServiceState.Fail),
                    Message = "请求失败"
                };
            }

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            if (result.Success)
            {
                // The reply Data is read as an object with result and ID fields; the ID becomes
                // the returned Data and the local row's id.
                var dataRs = Utility.JsonConvert.DeserializeAnonymousType(sr.Data.ToString(), new { result = "", ID = "" });
                result.Data = dataRs.ID;
                // The local row is saved as a custom pack (flag_type 2, language "Custom"); its
                // flag_state comes from the entry count, not from the flag_state sent, so 3
                // entries give 1 and an empty list gives 0.
                Ts_Langpack apimodel = new Ts_Langpack()
                {
                    id = dataRs.ID,
                    language = "Custom",
                    name = name,
                    flag_type = 2,
                    flag_state = list.Count() > 0 ? 1 : 0,
                    flag_delete = 0,
                    id_create = id_user,
                    rq_create = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    id_edit = "",
                    rq_edit = ""
                };
                this.DAL.Add(apimodel);
            }
            return result;
        }

        public BaseResult LangDel(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // ht["data"] must hold a Ts_Langpack; its id tells the server which pack to delete.
            Ts_Langpack data = ht["data"] as Ts_Langpack;
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id", data.id },
                { "id_user", id_user }
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangDel, dic);
            if (sr == null)
            {
                sr = new ServiceResult()
                {
                    State = (ServiceState.Fail),
                    Message = "请求失败"
                };
            }

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            if (result.Success)
            {
                // The local row is removed only after the server reports Done, so a failed remote
                // delete leaves it in place.
                this.delete(data);
            }
            return result;
        }

        public BaseResult LangModifyName(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // The model in ht["data"] must already carry the new name, which is sent as is.
            Ts_Langpack data = ht["data"] as Ts_Langpack;
            
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id", data.id },
                { "id_user", id_user },
                { "name", data.name },
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangModifyName, dic);

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            if (result.Success)
            {
                // On success the same model goes through Add, the class's add/modify path, to
                // store the new name locally.
                this.Add(data);
            }
            return result;
        }

        public BaseResult LangGetListDataByIds(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // ids is always sent empty, and flag_type comes from ht, where 1 means system packs
            // and 2 custom ones.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "ids", "" },
                { "flag_type", ht["flag_type"].ToString() },//1=系统内置 2=自定义
            };
            var sr = WebPost<ServiceResult>(ApiUrl.LangGetListDataByIds, dic);

            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            return result;
        }
    }
}
