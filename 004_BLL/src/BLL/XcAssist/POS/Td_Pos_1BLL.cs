/*
 * Handles POS sales bills made of a Td_Pos_1 head, Td_Pos_2 lines and Td_Pos_Sk payments. Upload
 * fills head fields from the current session and posts head, lines and payments as JSON to the
 * AddPosLs service, and Get fetches one bill from the service by id. Add stores a bill in the
 * local XCASSISTUPLOAD tables, replacing whatever is stored under the same id. ReCheckOut chains
 * these steps and stops at the first failure. It reissues ids, uploads, marks the dinner table
 * busy when one is set, and then saves locally.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Utility;

namespace BLL
{
    public class Td_Pos_1BLL : BaseBLL
    {
        DAL.Td_Pos_1DAL DAL = new DAL.Td_Pos_1DAL(FlagDbType.XCASSISTUPLOAD);
        DAL.Td_Pos_2DAL DAL2 = new DAL.Td_Pos_2DAL(FlagDbType.XCASSISTUPLOAD);

        /// <summary>
        /// 上传Pos流水到总部
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public BaseResult Upload(Td_Pos_1 head, List<Td_Pos_2_Query> body, List<Td_Pos_Sk> sks = null)
        {
            BaseResult baseResult = new BaseResult() { Success = true };

            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            //单据
            head.id_shop = id_shop;
            head.bm_djlx = FlagDjlx.POS.ToString();
            // An empty dh gets a number from BuildBillDhNumber, and that value is written back to
            // the property. A dh that is already set is kept.
            if (string.IsNullOrEmpty(head.dh))
            {
                head.dh = this.BuildBillDhNumber;
                this.BuildBillDhNumber = head.dh;
            }
            else
            {
                head.dh = head.dh;
            }
            head.id_lsjb = this.id_lsjb;
            head.id_lszd = this.id_lszd;
            head.id_user = this.id_user;
            head.id_create = this.id_user;
            head.rq = now;
            head.rq_create = now;
            // softversion is stamped from VersionUtil.APIVERSION. The head is changed in place, so
            // callers see every stamped field afterwards.
            head.softversion = VersionUtil.APIVERSION;
            //主单折扣全部重算
            head.zk = 1;


            // Payments are tied to the bill by copying head.id into each id_bill before
            // serialization.
            if (sks != null)
            {
                foreach (var item in sks)
                {
                    item.id_bill = head.id;
                }
            }

            // A null body or sks is sent as the text "[]". The call uses a timeout argument of
            // 30000. A null reply counts as failure and adds no message.
            var heads = new Dictionary<string, string>()
            {
                { "id_shop",id_shop },
                { "id_masteruser",id_masteruser },
                { "ls_1_data",JsonConvert.SerializeObject(head)},
                { "ls_2_data",body==null?"[]":JsonConvert.SerializeObject(body)},
                { "ls_sk_data",sks==null?"[]":JsonConvert.SerializeObject(sks)}
            };
            ServiceResult sr = WebPost<ServiceResult>(ApiUrl.AddPosLs, heads, true, 30000);
            if (sr != null)
            {
                baseResult.Success = sr.State == Model.ServiceState.Done;
                baseResult.Message.Add(sr.Message);
                baseResult.Data = sr.Data;
            }
            else
            {
                baseResult.Success = false;
            }

            return baseResult;
        }

        /// <summary>
        /// 根据单头id查询流水单从总部
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseResult Get(string id)
        {
            this.DAL.GetItem(new { id });
            BaseResult baseResult = new BaseResult() { Success = true };
            var heads = new Dictionary<string, string>()
            {
                { "id_shop",id_shop },
                { "id_masteruser",id_masteruser },
                { "id",id },
                { "nlast","0" }
            };
            // Asks for the bill by id with nlast "0". On State Done the reply's Data is parsed as
            // Td_Pos_1_Query and returned in Data. Otherwise Success is false, though the message
            // is still added.
            ServiceResult sr = DoPost(ApiUrl.GetPosLsById, heads);
            baseResult.Message.Add(sr.Message);
            if (sr.State == Model.ServiceState.Done)
            {
                Td_Pos_1_Query info = JsonConvert.DeserializeObject<Td_Pos_1_Query>(sr.Data.ToString());
                baseResult.Success = true;
                baseResult.Data = info;
            }
            else
            {
                baseResult.Success = false;
            }

            return baseResult;
        }


        /// <summary>
        /// Both properties are re-declared public with new and simply forward to the base members,
        /// so other classes can read the numbers and set BuildBillDhNumber.
        /// </summary>
        public new string BuildBillNumber
        {
            get
            {
                return base.BuildBillNumber;
            }
        }
        public new string BuildBillDhNumber
        {
            get
            {
                return base.BuildBillDhNumber;
            }
            set
            {
                base.BuildBillDhNumber = value;
            }
        }

        /// <summary>
        /// 离线时POS单存到本地表，单号重复时先删除原单号。
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        /// <returns></returns>
        public List<Td_Pos_2> Add(Td_Pos_1 pos1, List<Td_Pos_2> pos2)
        {
            // The return value lists only incoming lines whose id is not yet stored under this
            // bill, or every line when no head with pos1.id exists. With stored lines A and B and
            // incoming A and C, it returns [C].
            var exdata = DAL.GetItem(new { id = pos1.id });
            List<Td_Pos_2> list = null;

            if (exdata == null)
            {
                //头表没有说明就一定没有表体
                list = pos2;
            }
            else
            {
                List<Td_Pos_2> ex_pos2 = DAL2.GetList(new { id_bill = pos1.id });

                //重新插入相同头的，表体没有的
                list = pos2.Where(a => ex_pos2.All(t => !a.id.Equals(t.id))).ToList();
            }


            // The incoming lines are renumbered with xh 1, 2, 3 and so on and stamped with the
            // shop, which changes the caller's objects. Then the old head and all its lines are
            // deleted and pos1 and every pos2 line inserted, so the stored bill ends up exactly as
            // passed.
            Transaction((conn, tran) =>
            {
                int xh = 1;
                foreach (var item in pos2)
                {
                    item.xh = xh++;
                    item.id_shop = id_shop;
                }

                ExecuteSql(conn, tran, "delete from td_pos_1 where id=@id;", new Dictionary<string, object> { { "@id", pos1.id } });
                ExecuteSql(conn, tran, "delete from td_pos_2 where id_bill=@id_bill;", new Dictionary<string, object> { { "@id_bill", pos1.id } });
                conn.Insert(pos1, tran);
                conn.BatchInsert(pos2, transaction: tran);

            }, FlagDbType.XCASSISTUPLOAD);

            return list;

        }

        /// <summary>
        /// Runs one parameterized statement on the given transaction, mapping null values to
        /// DBNull.Value, and returns the affected row count.
        /// </summary>
        private static int ExecuteSql(IDbConnection conn, IDbTransaction tran, string sql, Dictionary<string, object> parameters)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                foreach (var p in parameters)
                {
                    IDbDataParameter parameter = cmd.CreateParameter();
                    parameter.ParameterName = p.Key;
                    parameter.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(parameter);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取外卖平台订单总信息
        /// </summary>
        /// <param name="head"></param>
        /// <returns></returns>
        public Td_Ls_Dd_Wm GetTakeoutPlatformInfo(Td_Pos_1 head)
        {
            // Parses the third_remark of the locally stored bill with the same dh, and falls back
            // to the passed head's bz when no such bill exists. Any exception, such as unparsable
            // JSON or a database error, is swallowed and null is returned.
            Td_Ls_Dd_Wm tldw = null;
            try
            {
                Td_Pos_1 info = new Td_Pos_1DAL(FlagDbType.XCASSISTUPLOAD).GetItem(new { dh = head.dh });
                if (info != null)
                {
                    tldw = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(info.third_remark);
                }
                else
                {
                    tldw = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(head.bz);
                }
            }
            catch { }

            return tldw;
        }

        public BaseResult ReCheckOut(Td_Pos_1 head, List<Td_Pos_2_Query> body)
        {
            // A new GUID and an empty dh make Upload treat this as a fresh bill and assign a new
            // number. Each line gets a new id, the new id_bill, the current time and a sort_id
            // counted from 1.
            head.id = Guid.NewGuid().ToString();
            head.dh = string.Empty;

            int xh = 0;
            foreach (var item in body)
            {
                item.id = Guid.NewGuid().ToString();
                item.id_bill = head.id;
                item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                item.id_timecard = "";
                item.sort_id = ++xh;
            }

            // Upload runs on a new instance but changes head in place, so head.dh and the session
            // fields are already set when the table state and the local save use them.
            BaseResult br = new Td_Pos_1BLL().Upload(head, body);
            if (!br.Success)
            {
                return br;
            }


            // Only bills with an id_table update the dinner table state. The table is marked Busy
            // with the bill's people count, je_ys, id and dh.
            if (!string.IsNullOrEmpty(head.id_table))
            {
                //餐台修改
                Tb_Dinnertable_State modelState = new Tb_Dinnertable_State()
                {
                    id_masteruser = id_masteruser,
                    id_shop = head.id_shop,
                    dinnertable = head.id_table,
                    dinnerrs = head.rs_table,
                    rq_dinner = DateTime.Now,
                    je_dinner = head.je_ys,
                    flag_state = (int)FlagTableState.Busy,
                    id_bill = head.id,
                    dh_ls = head.dh
                };
                List<Tb_Dinnertable_State> dinnertable_States = new List<Tb_Dinnertable_State>() { modelState };
                br = new Tb_Dinnertable_StateBLL().Update(dinnertable_States, FlagTableType.Add);
                if (!br.Success)
                {
                    return br;
                }
            }


            // Lines are mapped from the query type to Td_Pos_2 and saved locally through Add. br
            // from the last successful step is returned with Success set true.
            List<Td_Pos_2> newbody = EntityUtil.Mapper<Td_Pos_2, Td_Pos_2_Query>(body);
            List<Td_Pos_2> existBody = new Td_Pos_1BLL().Add(head, newbody);


            br.Success = true;
            return br;
        }
        /// <summary>
        /// GetExceptionPos and updatets_exception_type forward to the DAL, and Getlocal reads one
        /// local head by any parameter object.
        /// </summary>
        public List<Td_Pos_1> GetExceptionPos()
        {
            return DAL.GetExceptionPos();
        }

        public void updatets_exception_type(string id)
        {
            DAL.updatets_exception_type(id);
        }
        public Td_Pos_1 Getlocal(object parm)
        {
            return DAL.GetItem(parm);
        }
    }
}
