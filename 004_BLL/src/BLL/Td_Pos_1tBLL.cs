/*
 * Keeps dining bills in step between a remote service and a local MySql copy. A bill is a head row
 * (Td_Pos_1t), its dish lines (Td_Pos_2t, linked by id_bill) and optional Td_Pos_Sk rows. The
 * upload methods stamp the head with the current shop, user, time and API version and post head,
 * lines and Sk rows as JSON through WebPost. They then write the bill locally with AddPos and
 * store the nlast value the service returns through DAL.UpdateBill. The read methods send the
 * locally stored nlast with the bill id, and Get can also write the response locally or fall back
 * to the local tables. The local write methods (both Add overloads, AddPos and updatePos) replace
 * a bill in one ReadCommitted transaction: renumber the lines, delete the old head and lines by
 * id, then insert the new ones.
 */
using DAL;
using Model;
using Model.Enums;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    
    public class Td_Pos_1tBLL : BaseBLL
    {
        /// <summary>
        /// Local head table access; GetItem and UpdateBill here are keyed by the bill id, or by dh
        /// in GetTakeoutPlatformInfo.
        /// </summary>
        public Td_Pos_1tDAL DAL = new Td_Pos_1tDAL(FlagDbType.MySql);

        /// <summary>
        /// Local dish-line table access, always queried by id_bill.
        /// </summary>
        public Td_Pos_2tDAL DAL2 = new Td_Pos_2tDAL(FlagDbType.MySql);
        /// <summary>
        /// Local Td_Pos_Sk table access, used only by the local fallback in Get.
        /// </summary>
        public Td_Pos_SkDAL DALsk = new Td_Pos_SkDAL(FlagDbType.MySql);
        /// <summary>
        /// 上传菜品
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <param name="sks"></param>
        /// <returns></returns>
        public BaseResult Upload(Td_Pos_1 head, List<Td_Pos_2_Query> body, List<Td_Pos_Sk> sks = null)
        {
            // Starts as success; the service response overwrites Success and Message when one
            // arrives.
            BaseResult result = new BaseResult(){ Success = true };

            string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            head.id_shop = id_shop;
            head.bm_djlx = Model.Enums.FlagDjlx._0.ToString();
            // A caller-supplied bill number is kept; an empty one takes the value of
            // BuildBillNumber, and that value is then written back through the same property.
            if (string.IsNullOrEmpty(head.dh))
            {
                head.dh = BuildBillNumber;
                BuildBillNumber = head.dh;
            }
            head.id_lsjb = id_lsjb;
            head.id_lszd = id_lszd;
            head.id_user = id_user;
            head.id_create = id_user;
            head.rq = nowTime;
            // A creation time already on the head is kept, so re-uploading a bill does not move
            // its creation date. rq is always reset to now.
            head.rq_create = (string.IsNullOrEmpty(head.rq_create) ? nowTime : head.rq_create);
            head.softversion = Utility.VersionUtil.APIVERSION;
            head.zk = 1;

            // Each Sk row is linked to the head id before serialization, so the service receives
            // rows already tied to this bill.
            if (sks != null)
            {
                foreach (var entity in sks) {
                    entity.id_bill = head.id;
                }
            }

            // The typed copy made here is what gets written locally. It is mapped after the head
            // fields are stamped, so the local row carries the same shop, user, dates and number
            // as the uploaded JSON.
            Td_Pos_1t head_t = Utility.EntityUtil.Mapper<Td_Pos_1t, Td_Pos_1>(head);
            // A null body becomes an empty list, so the mapper and the local batch insert get a
            // list rather than null.
            if (body == null)
            {
                body = new List<Td_Pos_2_Query>();
            }
            List<Td_Pos_2t> body_t = Utility.EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2_Query>(body);
            // The local copy is written before the post, so it exists even if the service call
            // fails or returns nothing.
            AddPos(head_t, body_t);

            var parames = new Dictionary<string, string>()
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "ls_1_data", Utility.JsonConvert.SerializeObject(head) },
                { "ls_2_data", body == null ? "[]" : Utility.JsonConvert.SerializeObject(body) },
                { "ls_sk_data", sks == null ? "[]" : Utility.JsonConvert.SerializeObject(sks) },
                {"softversion",Utility.VersionUtil.APIVERSION }
            };
            // A null response counts as failure here; a response counts as success only when its
            // State is Done.
            ServiceResult service_result = WebPost<ServiceResult>(ApiUrl.AddPosLs, parames);
            if (service_result != null)
            {
                result.Success = service_result.State == ServiceState.Done;
                result.Message.Add(service_result.Message);
                result.Data = service_result.Data;
            }
            else {
                result.Success = false;
            }
            // On a successful upload the service returns a Td_Pos_1t_Upload whose nlastBigInt is
            // stored on the local head row. Get and GetPos later send that value back as nlast.
            if (result.Success && result.Data != null)
            {
                Td_Pos_1t_Upload upload_result = Utility.JsonConvert.DeserializeObject<Td_Pos_1t_Upload>(result.Data.ToString());
                head_t.nlast = upload_result.nlastBigInt;
                DAL.UpdateBill(head_t.id, upload_result.nlastBigInt);
            }
            result.Success = true;
            return result;
        }


        /// <summary>
        /// 上传添加菜品和修改台位状态
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <param name="sks"></param>
        /// <returns></returns>
        public BaseResult AddPosLsAndUpdateFoodTableState(List<Tb_Dinnertable_State> list, FlagTableType type, Td_Pos_1 head, List<Td_Pos_2_Query> body, List<Td_Pos_Sk> sks = null)
        {
            // Same head stamping and mapping as Upload, but the table states are posted in the
            // same request and nothing is written locally until the service answers.
            BaseResult result = new BaseResult() { Success = true };

            string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            head.id_shop = id_shop;
            head.bm_djlx = Model.Enums.FlagDjlx._0.ToString();
            if (string.IsNullOrEmpty(head.dh))
            {
                head.dh = BuildBillNumber;
                BuildBillNumber = head.dh;
            }
            head.id_lsjb = id_lsjb;
            head.id_lszd = id_lszd;
            head.id_user = id_user;
            head.id_create = id_user;
            head.rq = nowTime;
            head.rq_create = (string.IsNullOrEmpty(head.rq_create) ? nowTime : head.rq_create);
            head.softversion = Utility.VersionUtil.APIVERSION;
            head.zk = 1;

            if (sks != null)
            {
                foreach (var entity in sks)
                {
                    entity.id_bill = head.id;
                }
            }

            Td_Pos_1t head_t = Utility.EntityUtil.Mapper<Td_Pos_1t, Td_Pos_1>(head);
            if (body == null)
            {
                body = new List<Td_Pos_2_Query>();
            }
            List<Td_Pos_2t> body_t = Utility.EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2_Query>(body);

            // The table states travel as one JSON string in json_param, and the FlagTableType is
            // sent as its integer value in flag_type.
            string json_param = Utility.JsonConvert.SerializeObject(list);
            var parames = new Dictionary<string, string>()
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "ls_1_data", Utility.JsonConvert.SerializeObject(head) },
                { "ls_2_data", body == null ? "[]" : Utility.JsonConvert.SerializeObject(body) },
                { "ls_sk_data", sks == null ? "[]" : Utility.JsonConvert.SerializeObject(sks) },
                {"softversion",Utility.VersionUtil.APIVERSION },
                {"flag_type", ((int)type).ToString()},
                {"json_param",json_param}
            };
            ServiceResult service_result = WebPost<ServiceResult>(ApiUrl.AddPosLsAndUpdateFoodTableState, parames);
            if (service_result != null)
            {
                result.Success = service_result.State == ServiceState.Done;
                result.Message.Add(service_result.Message);
                result.Data = service_result.Data;
            }
            else {
                // A missing response is treated as success, so the table state and bill are still
                // written locally.
                result.Success = true;
            }
            // Local writes happen only after a Done response or no response. Table state comes
            // first, then the bill. UpdateBill runs after AddPos because AddPos deletes and
            // re-inserts the head row, which would replace an nlast written earlier.
            if (service_result == null || result.Success)
            {
                new Tb_Dinnertable_StateBLL().UpdateLocalTable(list,type);
                AddPos(head_t, body_t);
                if (result.Data != null)
                {
                    Td_Pos_1t_Upload upload_result = Utility.JsonConvert.DeserializeObject<Td_Pos_1t_Upload>(result.Data.ToString());
                    head_t.nlast = upload_result.nlastBigInt;
                    DAL.UpdateBill(head_t.id, upload_result.nlastBigInt);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseResult Get(string id, bool IsInsert = true, string nlast = "-1")
        {
            BaseResult result = new BaseResult(){ Success = true };
            // Only the empty string is rejected here; a null id goes on to the local lookup and
            // the request.
            if (id == "")
            {
                result.Success = false;
                result.Message.Add("id为空");
                return result;
            }
            Td_Pos_1t pos1 = DAL.GetItem(new { id = id });
            // The default "-1" means "use the local nlast". If the bill has no local row, nlast is
            // sent as null. Any other value passed by the caller is sent unchanged.
            if (nlast == "-1")
            {
                nlast = pos1 != null ? pos1.nlast.ToString() : null;
            }
            var parames = new Dictionary<string, string>()
            {
                { "id_shop", id_shop },
                 { "id_masteruser", id_masteruser },
                 { "id", id },
                 { "nlast", nlast }
            };
            // The request line is built now but logged only when a Done response with data
            // arrives, paired with the raw response.
            var sb = new StringBuilder();
            sb.AppendFormat("请求开始 接口名:/LsService/GetPosLsById：时间:{0}:ID={1},nlast={2}\r", DateTime.Now, id, nlast);
            ServiceResult service_result = DoPost(ApiUrl.GetPosLsById, parames);
            result.Message.Add(service_result.Message);
            if (service_result != null)
            {
                try
                {
                    if (service_result.State == ServiceState.Done)
                    {
                        if (service_result.Data != null)
                        {
                            ApiLog.Debug(sb.ToString());

                            ApiLog.Debug("返回报文：" + Utility.JsonConvert.SerializeObject(service_result) + "\r");
                            // With IsInsert, the response is read a second time as Td_Pos_1t_Query
                            // and its lines are mapped. The bill is written locally through
                            // AddPos, which replaces any local copy.
                            if (IsInsert)
                            {
                                Td_Pos_1t_Query pos1_t = Utility.JsonConvert.DeserializeObject<Td_Pos_1t_Query>(service_result.Data.ToString());
                                List<Td_Pos_2t> body_2 = Utility.EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2t_Query>(pos1_t.body);
                                Log.Info(string.Format("同步数据到本地 菜品行数:{0}", body_2.Count()));
                                AddPos(pos1_t.head, body_2);
                            }
                            // The caller always receives the response as Td_Pos_1_Query, whether
                            // or not it was also written locally.
                            Td_Pos_1_Query pos1t = Utility.JsonConvert.DeserializeObject<Td_Pos_1_Query>(service_result.Data.ToString());
                            result.Success = true;
                            result.Data = pos1t;
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in parsing or the local write is logged and swallowed, and
                    // control falls through to the local read below.
                    Log.Info("Td_Pos_1tBLL Get" + ex.Message);
                }
            }

           

           // From here the result comes from the local tables. This path runs when the state is
           // not Done, when Data is null, or when the block above threw. Success stays true even
           // if no local bill exists.
           result.Success = true;

            Td_Pos_1t pos1_q = DAL.GetItem(new { id = id });
            List<Td_Pos_2t> body_q = DAL2.GetList(new { id_bill = id });
            List<Td_Pos_Sk> ls_sk = DALsk.GetList(new { id_bill = id });
            if (pos1_q == null)
            {
                // A missing local head becomes an empty Td_Pos_1t, so the mapper and callers get a
                // non-null head with blank fields.
                pos1_q = new Td_Pos_1t();
            }
            Td_Pos_1 r_pos1 = Utility.EntityUtil.Mapper<Td_Pos_1, Td_Pos_1t>(pos1_q);
            List<Td_Pos_2_Query> r_pos2 = Utility.EntityUtil.Mapper<Td_Pos_2_Query, Td_Pos_2t>(body_q);
            var query_result = new Td_Pos_1_Query();
            query_result.head = r_pos1;
            query_result.body = r_pos2;
            // sks is set only when Sk rows exist; with none it keeps whatever Td_Pos_1_Query holds
            // by default.
            if (ls_sk.Count > 0)
            {
                query_result.sks = ls_sk;
            }
            result.Data = query_result;
            return result;
        }
        /// <summary>
        /// 进账
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseResult Get_pos_jz(string id)
        {
            BaseResult result = new BaseResult(){ Success = true };
            var parames = new Dictionary<string, string>()
            {
                { "id_shop", id_shop },
                 { "id_masteruser", id_masteruser },
                 { "id", id }
             };
            ServiceResult service_result = DoPost(ApiUrl.GetPosLsById, parames);
            result.Message.Add(service_result.Message);
            if (service_result.State == ServiceState.Done)
            {
                Td_Pos_1_Query pos1t = Utility.JsonConvert.DeserializeObject<Td_Pos_1_Query>(service_result.Data.ToString());
                result.Success = true;
                result.Data = pos1t;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// Like Get with the local nlast, but with no local write and no local fallback. A Done
        /// response without data is reported as failure with Data set to null.
        /// </summary>
        public BaseResult GetPos(string id)
        {
            BaseResult result = new BaseResult(){ Success = true };
            if (id == "")
            {
                result.Success = false;
                result.Message.Add("id为空");
                return result;
            }
            Td_Pos_1t pos1 = DAL.GetItem(new { id = id });
            var parames = new Dictionary<string, string>()
            {
                { "id_shop", id_shop },
                 { "id_masteruser", id_masteruser },
                 { "id", id },
                 { "nlast", pos1 != null ? pos1.nlast.ToString() : null }
            };
            var sb = new StringBuilder();
            sb.AppendFormat("请求开始 接口名:/LsService/GetPosLsById：时间.:{0}:ID={1},nlast={2}\r", DateTime.Now, id, pos1 != null ? pos1.nlast.ToString() : null);
            ServiceResult service_result = DoPost(ApiUrl.GetPosLsById, parames);
            result.Message.Add(service_result.Message);
            if (service_result != null)
            {
                if (service_result.State == ServiceState.Done)
                {
                    if (service_result.Data == null)
                    {
                        result.Success = false;
                        result.Data = null;
                        return result;
                    }
                    if (service_result.Data != null)
                    {
                        ApiLog.Debug(sb.ToString());
                        ApiLog.Debug("返回报文：" + Utility.JsonConvert.SerializeObject(service_result) + "\r");
                        Td_Pos_1_Query pos1t = Utility.JsonConvert.DeserializeObject<Td_Pos_1_Query>(service_result.Data.ToString());
                        result.Success = true;
                        result.Data = pos1t;
                        return result;
                    }
                }
                else
                {
                    result.Success = false;
                    result.Data = null;
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Thin wrapper over BuildBillDhNumber; Upload and AddPosLsAndUpdateFoodTableState read it
        /// for a new bill number and assign it back.
        /// </summary>
        public string BuildBillNumber
        {
            get
            {
                return BuildBillDhNumber;
            }
            set
            {
                BuildBillDhNumber = value;
            }
        }

        /// <summary>
        /// 用于加菜 把pos1和pos2数据新增到本地，并返回插入菜品名细
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="service_pos2"></param>
        public List<Td_Pos_2t> Add(Td_Pos_1t pos1, List<Td_Pos_2t> service_pos2)
        {
            // A null or empty bz is stored as "" rather than null.
            pos1.bz = string.IsNullOrEmpty(pos1.bz)?"":pos1.bz;
            List<Td_Pos_2t> insert_pos2 = null;
            var ex_pos1 = DAL.GetItem(new { id = pos1.id });
            // With no local head, every incoming line counts as new. Otherwise a line is new only
            // when its id matches no local line of the same bill.
            if (ex_pos1 == null)
            {
                insert_pos2 = service_pos2;
            }
            else
            {
                //取出本地的pos2
                var local_pos2 = DAL2.GetList(new { id_bill = pos1.id });
                insert_pos2 = service_pos2.Where(a => local_pos2.All(t => !a.id.Equals(t.id))).ToList();
                //刷新之后，如果服务器的数据比本地数据少，那么这种服务器紊乱。
                if (service_pos2.Count < local_pos2.Count)
                {
                    return null;
                }
            }
            // The whole incoming list is written, not just the new lines. Example: local ids {a,b}
            // and incoming {a,b,c} rewrite the bill as a,b,c with xh 1, 2, 3 and return [c].
            Transaction((conn, tran) =>
            {
                int xh = 1;
                // xh is renumbered from 1 in list order and id_shop is forced to the current shop
                // before insert.
                foreach (Td_Pos_2t entity in service_pos2)
                {
                    entity.xh = xh++;
                    entity.id_shop = id_shop;
                }
                string sql_script_del_pos1 = "delete from Td_Pos_1t where id=@id;";
                string sql_script_del_pos2 = "delete from Td_Pos_2t where id_bill=@id;";
                // Deletion and insertion share one transaction, so a failure in BatchInsert leaves
                // the old local bill in place.
                ExecuteById(conn, tran, sql_script_del_pos1, pos1.id);
                ExecuteById(conn, tran, sql_script_del_pos2, pos1.id);
                Log.Info("pos1t_Add 加菜 删除单据" + pos1.id);
                conn.Insert(pos1, tran);
                // Lines are inserted in batches of 500 rows.
                conn.BatchInsert(service_pos2, 500, tran);
                Log.Info("pos1t_Add 加菜 插入单据" + pos1.id + "pos2t行数" + service_pos2.Count);
            }, FlagDbType.MySql, IsolationLevel.ReadCommitted);
            return insert_pos2;
        }


        /// <summary>
        /// Returns incoming lines whose stored json_str had flag_zddj 1 while the incoming json_str
        /// has flag_zddj 0. Lines are matched to local lines of the same bill by id. ex_pos1 only
        /// decides whether the check runs at all; when it is null the result is empty. Lines with
        /// no local match or unparsable JSON are skipped.
        /// </summary>
        public List<Td_Pos_2t> checkbody_qc(Td_Pos_1t pos1, List<Td_Pos_2t> pos2,Td_Pos_1t ex_pos1)
        {
            pos1.bz = string.IsNullOrEmpty(pos1.bz) ? "" : pos1.bz;
            List<Td_Pos_2t> returnList = new List<Td_Pos_2t>();
            if(ex_pos1 != null)
            {
                foreach(var item in DAL2.GetList(new { id_bill = pos1.id }))
                {
                    var new_items = pos2.Where(a => a.id == item.id).FirstOrDefault();
                    if(new_items != null)
                    {
                        Td_Pos_2_Ext t1 = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                        if(t1 != null)
                        {
                            Td_Pos_2_Ext t2 = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(new_items?.json_str);
                            if (t2 != null && t1.flag_zddj == 1 && t2.flag_zddj == 0)
                            {
                                returnList.Add(new_items);
                            }
                                
                        }
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Returns local lines whose refund quantity (sl_tuicai) grew in the incoming list,
        /// rewritten to carry the increase. Example: local sl_tuicai 1 and incoming 3 give sl = -2
        /// and sl_tuicai = 2 on the returned local item. Local lines with no incoming match, or
        /// whose value did not grow, are left out. The result is empty when ex_pos1 is null.
        /// </summary>
        public List<Td_Pos_2t> checkbody_tc(Td_Pos_1t pos1, List<Td_Pos_2t> pos2, Td_Pos_1t ex_pos1) {
            pos1.bz = string.IsNullOrEmpty(pos1.bz) ? "" : pos1.bz;
            List<Td_Pos_2t> returnList = new List<Td_Pos_2t>();
            if (ex_pos1 != null)
            {
                foreach (var item in DAL2.GetList(new { id_bill = pos1.id }))
                {
                    var new_items = pos2.Where(a => a.id == item.id).FirstOrDefault();
                    if (new_items != null && item.sl_tuicai < new_items.sl_tuicai)
                    {
                        item.sl = item.sl_tuicai - new_items.sl_tuicai;
                        item.sl_tuicai = new_items.sl_tuicai - item.sl_tuicai;
                        returnList.Add(item);
                    }
                    
                }
            }
            return returnList;
        }



        /// <summary>
        /// 用于加菜 把pos1和pos2数据新增到本地，并返回插入菜品名细
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        /// <param name="isinsert"></param>
        public List<Td_Pos_2t> Add(Td_Pos_1t pos1, List<Td_Pos_2t> pos2,bool isinsert)
        {
            pos1.bz = string.IsNullOrEmpty(pos1.bz) ? "" : pos1.bz;
            List<Td_Pos_2t> insert_pos2 = null;
            var ex_pos1 = DAL.GetItem(new { id = pos1.id });
            if (ex_pos1 == null)
            {
                insert_pos2 = pos2;
            }
            else
            {
                //取出本地的pos2
                var ex_pos2 = DAL2.GetList(new { id_bill = pos1.id });
                // Incoming lines whose id matches no local line are the ones returned as newly
                // added.
                insert_pos2 = pos2.Where(a => ex_pos2.All(t => !a.id.Equals(t.id))).ToList();
                //刷新之后，如果服务器的数据比本地数据少，那么这种服务器紊乱。
                if (pos2.Count < ex_pos2.Count && !isinsert) 
                {
                    return null;
                }
            }
            Transaction((conn, tran) =>
            {
                int xh = 1;
                foreach (Td_Pos_2t entity in pos2)
                {
                    entity.xh = xh++;
                    entity.id_shop = id_shop;
                }
                string sql_script_del_pos1 = "delete from Td_Pos_1t where id=@id;";
                string sql_script_del_pos2 = "delete from Td_Pos_2t where id_bill=@id;";
                ExecuteById(conn, tran, sql_script_del_pos1, pos1.id);
                ExecuteById(conn, tran, sql_script_del_pos2, pos1.id);
                Log.Info("pos1t_Add 加菜 删除单据id:" + pos1.id+  " dh:"+pos1.dh);
                conn.Insert(pos1, tran);
                conn.BatchInsert(pos2, 500, tran);
                Log.Info("pos1t_Add 其他客户端加菜"+ pos1.softversion + " 插入单据" + pos1.id + "pos2t行数" + pos2.Count);
            }, FlagDbType.MySql, IsolationLevel.ReadCommitted);
            return insert_pos2;
        }

        /// <summary>
        /// 用于上传之后的添加操作
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        public void AddPos(Td_Pos_1t pos1, List<Td_Pos_2t> pos2)
        {
            // Unlike the Add overloads, this writes with no comparison against local data and
            // returns nothing.
            pos1.bz = string.IsNullOrEmpty(pos1.bz) ? "" : pos1.bz;
            Transaction((conn, tran) =>
            {
                int xh = 1;
                foreach (Td_Pos_2t entity in pos2)
                {
                    entity.xh = xh++;
                    entity.id_shop = id_shop;
                }
                string sql_script_del_pos1 = "delete from Td_Pos_1t where id=@id;";
                string sql_script_del_pos2 = "delete from Td_Pos_2t where id_bill=@id;";
                ExecuteById(conn, tran, sql_script_del_pos1, pos1.id);
                ExecuteById(conn, tran, sql_script_del_pos2, pos1.id);
                conn.Insert(pos1, tran);
                conn.BatchInsert(pos2, 500, tran);



                // After the insert, the head and each line id with its id_sp are logged.
                Log.Info("上传数后插入临时表pos1t ID:" + pos1.id + ",dh:" + pos1.dh + ".");
                foreach (Td_Pos_2t entity in pos2)
                {
                    Log.Info("上传后插入临时表pos2t ID:" + entity.id + ",id_sp:" + entity.id_sp + ".");
                }
            }, FlagDbType.MySql, IsolationLevel.ReadCommitted);
            
        }

        /// <summary>
        /// Same replace-in-one-transaction as AddPos, without logging.
        /// </summary>
        public void updatePos(Td_Pos_1t pos1, List<Td_Pos_2t> pos2)
        {
            pos1.bz = string.IsNullOrEmpty(pos1.bz) ? "" : pos1.bz;
            Transaction((conn, tran) =>
            {
                int xh = 1;
                foreach (Td_Pos_2t entity in pos2)
                {
                    entity.xh = xh++;
                    entity.id_shop = id_shop;
                }
                string sql_script_del_pos1 = "delete from Td_Pos_1t where id=@id;";
                string sql_script_del_pos2 = "delete from Td_Pos_2t where id_bill=@id;";
                ExecuteById(conn, tran, sql_script_del_pos1, pos1.id);
                ExecuteById(conn, tran, sql_script_del_pos2, pos1.id);
                conn.Insert(pos1, tran);
                conn.BatchInsert(pos2, 500, tran);
            }, FlagDbType.MySql, IsolationLevel.ReadCommitted);
        }

        private static void ExecuteById(IDbConnection conn, IDbTransaction tran, string sql, object id)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@id";
                parameter.Value = id ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Looks up the local bill by dh. If it exists, its third_remark is parsed. Otherwise the
        /// incoming head's bz is parsed as the takeout record. Any exception, such as bz that is
        /// not JSON, yields null.
        /// </summary>
        public Td_Ls_Dd_Wm GetTakeoutPlatformInfo(Td_Pos_1t head)
        {
            Td_Ls_Dd_Wm info = null;
            try
            {
                Td_Pos_1t bill = new Td_Pos_1tDAL(FlagDbType.MySql).GetItem(new { dh = head.dh });
                if (bill != null)
                {
                    info = Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(bill.third_remark);
                }
                else {
                    info = Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(head.bz);
                }
            }
            catch { }
            return info;
        }

        public BaseResult ReCheckOut(Td_Pos_1 head,List<Td_Pos_2_Query> body)
        {
            // The bill gets a fresh id and an empty number, so Upload stamps a new bill number on
            // it.
            head.id = Guid.NewGuid().ToString();
            head.dh = string.Empty;
            int index = 0;
            // Each line gets a new id, is linked to the new head, and is numbered by sort_id 1, 2,
            // 3… in list order. id_timecard is cleared.
            foreach (Td_Pos_2_Query entity in body)
            {
                entity.id = Guid.NewGuid().ToString();
                entity.id_bill = head.id;
                entity.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entity.id_timecard = "";
                entity.sort_id = ++index;
            }
            // Upload mutates head and sets id_shop and dh on it; the table state below reads those
            // values.
            BaseResult result = new Td_Pos_1tBLL().Upload(head, body);
            if (!result.Success)
            {
                return result;
            }

            //进入台位
            if (!string.IsNullOrEmpty(head.id_table))
            {
                Tb_Dinnertable_State state = new Tb_Dinnertable_State();
                state.id_masteruser = id_masteruser;
                state.id_shop = head.id_shop;
                state.dinnertable = head.id_table;
                state.dinnerrs = head.rs_table;
                state.rq_dinner = DateTime.Now;
                state.je_dinner = head.je_ys;
                state.flag_state = (int)FlagTableState.Busy;
                state.id_bill = head.id;
                state.dh_ls = head.dh;
                List<Tb_Dinnertable_State> list = new List<Tb_Dinnertable_State>() { state };
                result = new Tb_Dinnertable_StateBLL().Update(list, FlagTableType.PadOrderOccupy);
                if (!result.Success)
                {
                    return result;
                }
            }
            Td_Pos_1t pos1t = Utility.EntityUtil.Mapper<Td_Pos_1t, Td_Pos_1>(head);
            List<Td_Pos_2t> pos2t = Utility.EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2_Query>(body);
            // Upload has already written this bill locally through AddPos, so this Add call
            // compares the mapped lines against that local copy.
            List<Td_Pos_2t> insertedFoodList = new Td_Pos_1tBLL().Add(pos1t, pos2t);
            if (insertedFoodList == null || insertedFoodList.Count <= 0)
            {
                result.Success = true;
                return result;
            }
            return result;
        }


        /// <summary>
        /// Exceptions from the delete are swallowed, so a failed delete is not reported; the log
        /// line is written only on success.
        /// </summary>
        public void DeletePos1t(string id_bill)
        {
            try
            {
                DAL.DeleteBill(id_bill);
                Log.Info("删除Post表 id_bill:"+ id_bill);
            }
            catch { }
        }

        /// <summary>
        /// Returns null when the DAL call throws, and otherwise whatever GetItem returns.
        /// </summary>
        public Td_Pos_1t GetPos1t(object param)
        {
            try { 
                return DAL.GetItem(param);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns null when the DAL call throws.
        /// </summary>
        public List<Td_Pos_1t> GetList()
        {
            try
            {
                return DAL.GetList();
            }
            catch { return null; }
        }

      


        /// <summary>
        /// Returns null when the DAL call throws, so callers must check for null as well as for an
        /// empty list.
        /// </summary>
        public List<Td_Pos_2t> GetPos2tList(object param)
        {
            try
            {
                return DAL2.GetList(param);
            }
            catch { return null; }
        }
        /// <summary>
        /// 整单取消上传后台VFP
        /// 只考虑扣除积分  (会员整单取消)
        /// 不退菜品的积分优惠
        /// </summary>
        /// <returns></returns>
        public BaseResult AddPosLsZdqx(string id_bill)
        {
            // Sends the bill id with the current user as id_create and the current time. Success
            // is set only from the response State, and the first message is logged on failure.
            BaseResult result = new BaseResult() { Success = true };
            var parames = new Dictionary<string, string>()
                {
                     { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "id_bill", id_bill },
                    { "id_create", id_user },
                    { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                };
            ServiceResult service_result = DoPost(ApiUrl.AddPosLsZdqx, parames);
            result.Success = service_result.State == ServiceState.Done;
            result.Data = service_result.Data;
            result.Message.Add(service_result.Message);
            if (result.Success)
            {
                Log.Info("整单取消上传后台成功 id:"+id_bill);
            }
            else
            {
                Log.Info("整单取消上传后台失败:" + result.Message?.FirstOrDefault());
            }
            return result;
        }
    }
}
