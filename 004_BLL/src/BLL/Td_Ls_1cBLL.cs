/*
 * Reads and writes retail sale bills held in two parallel table sets: td_ls_1/td_ls_2/td_ls_sk and
 * the c-suffixed td_ls_1c/td_ls_2c/td_ls_skc. Lookups either merge both sets or try td_ls_1 first
 * and fall back to td_ls_1c, mapping rows so callers get one model type. Refund checks compare an
 * original LS010 bill's quantity with the negated quantities of bills that point back to it
 * through id_bill_origin. OrderBack writes mirrored negative bills and then settles card or points
 * refunds, while BillRefund saves a bill and drives scan-pay provider refunds. Other methods post
 * bill data to the remote service, or fetch it, with the shop and master-user ids from BaseBLL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using Utility;
using Utility.RFID;
using Model;
using System.Linq;
using log4net;
using Utility.IO;
using DAL;
using System.Windows.Forms;
using Model.Enums;
using System.Threading;

namespace BLL
{
    public class Td_Ls_1cBLL : BaseBLL
    {
        /// <summary>
        /// Data access for the td_ls_1c set, which GetList's comment calls the statistics-center
        /// data; every query through it targets the sqlserver database type.
        /// </summary>
        private DAL.Td_Ls_1cDAL DAL = new DAL.Td_Ls_1cDAL(Model.Enums.FlagDbType.sqlserver);
        /// <summary>
        /// Data access for td_ls_1. GetItem and OrderBack give this table priority over td_ls_1c.
        /// </summary>
        private DAL.Td_Ls_1DAL Ls1DAL = new DAL.Td_Ls_1DAL(Model.Enums.FlagDbType.sqlserver);

        /// <summary>
        /// Counts td_ls_1c rows with an empty filter object, so rows held only in td_ls_1 are not
        /// included.
        /// </summary>
        public int GetCount()
        {
            return DAL.GetCount(new { });
        }

        public List<Model.Td_Ls_1c> GetList(object param = null)
        {
            //订单列表统计中心数据
            var data1 = this.DAL.GetList(param);
            //订单列表Ls1数据
            var data2 =Ls1DAL.GetList(param);
            // Ls1 rows are mapped to Td_Ls_1c so both lists share one type. Union then drops items
            // that the model's equality treats as duplicates, and td_ls_1c items come first.
            return data1.Union(data2.Mapper<Model.Td_Ls_1c, Model.Td_Ls_1>()).ToList();
        }

        public bool IsAlreadyRefund(string id_bill)
        {
            // A bill counts as refunded once any header names it as id_bill_origin, so a partial
            // refund also returns true. td_ls_1c is checked first, and td_ls_1 only when that
            // count is zero.
            int count = DAL.GetCount(new { id_bill_origin = id_bill });
            if (count <= 0)
            {
                count = Ls1DAL.GetCount(new { id_bill_origin = id_bill });
            }
            return count > 0;
        }

        //新零售退款前，判断单据能否允许退款
        public bool IsAlreadyRefund1(string id_bill)
        {
            try
            {
                List<OrderRefund> allList = new List<OrderRefund>();
                List<int> data = new List<int>();
                Transaction((conn, tran) =>
                {
                    // Joins header and line rows from both table sets and keeps the bill's own
                    // lines plus the lines of every bill whose header points back to it. Union all
                    // keeps rows from both sets even when they repeat.
                    var sql = $@"select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1 a left join td_ls_2 b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill union all select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1c a left join td_ls_2c b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill ";
                    allList = conn.QueryList<OrderRefund>(sql, new { id_bill }, tran).ToList();
                }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
                //当前单据总量
                int now_goodnum = Convert.ToInt32(allList.ToList().Where(s => s.id_bill == id_bill && s.bm_djlx == "LS010" ).Sum(s => s.sl));
                //key为单据id,value为单据总量
                var dic = allList.ToList().Where(s => s.id_bill_origin == id_bill && s.bm_djlx == "LS020").GroupBy(s => s.id_bill);
                // Each LS020 bill pointing at id_bill adds the negation of its line quantity
                // total. OrderBack writes refund lines with negative sl, so the added value is
                // positive: a sale of 3 refunded once with -3 gives data [3].
                foreach (var item in dic)
                {
                    int old_num = Convert.ToInt32(allList.Where(s => s.id_bill == item.Key  ).Sum(s => s.sl));
                    data.Add(0- old_num);
                }
                // With two or more refunds the combined total is added as well, so partial refunds
                // that together cover the sale are caught. Refunds of -1 and -2 on a sale of 3
                // give [1, 2, 3]. A single refund already equals its own total.
                if (data.Count > 1) data.Add(data.Sum());
                // Refund is refused when one refund alone, or all refunds together, equal the sale
                // quantity. With no refunds data is empty and true is returned. Only exact matches
                // block the refund: three refunds of 1 on a sale of 5 give [1, 1, 1, 3] and still
                // return true.
                if (data.Contains(now_goodnum))
                {
                    return false;
                }               
                else
                {
                    return true;
                } 

            }
            catch (Exception e)
            {
                Log.Info("IsAlreadyRefund1" + e.Message);
                // Any failure in the query or in the conversions is logged and reported as not
                // refundable.
                return false;
            }
            
        }

        //线下退货业务对单据的限制
        public bool IsAlreadyLS090(string id_bill)
        {
            try
            {
                List<OrderRefund> allList = new List<OrderRefund>();
                List<int> data = new List<int>();
                // Runs the same two-set query as IsAlreadyRefund1, but the grouping below looks at
                // LS090 bills instead of LS020 ones.
                Transaction((conn, tran) =>
                {
                    var sql = $@"select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1 a left join td_ls_2 b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill union all select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1c a left join td_ls_2c b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill ";
                    allList = conn.QueryList<OrderRefund>(sql, new { id_bill }, tran).ToList();
                }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
                //当前单据总量
                int now_goodnum = Convert.ToInt32(allList.ToList().Where(s => s.id_bill == id_bill && s.bm_djlx == "LS010").Sum(s => s.sl));
                //key为单据id,value为单据总量
                var dic = allList.ToList().Where(s => s.id_bill_origin == id_bill && s.bm_djlx == "LS090").GroupBy(s => s.id_bill);
                foreach (var item in dic)
                {
                    int old_num = Convert.ToInt32(allList.Where(s => s.id_bill == item.Key).Sum(s => s.sl));
                    data.Add(0 - old_num);
                }
                // No combined total is added here. Only one LS090 bill whose own quantity equals
                // the sale quantity returns false, so partial bills of 1 and 2 on a sale of 3
                // still give true.
                if (data.Contains(now_goodnum))
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception e)
            {
                Log.Info(e.Message);
                // Failures here return true, the same value as when no matching LS090 bill exists.
                // IsAlreadyRefund1 returns false in this case.
                return true;
            }
        }
        

        /// <summary>
        /// Finds a header by id and takes the latest rq if several rows match. td_ls_1 wins;
        /// td_ls_1c is read and mapped to Td_Ls_1 only when td_ls_1 has nothing. Returns null when
        /// neither table holds the id.
        /// </summary>
        public Model.Td_Ls_1 GetItem(string id_bill)
        {
            //1优先LS1表
            var order = this.Ls1DAL.GetList(new { id = id_bill }).OrderByDescending(s => s.rq).FirstOrDefault();
            if (order == null)
            {//2再找统计中心
                var order2 = this.DAL.GetList(new { id = id_bill }).OrderByDescending(s => s.rq).FirstOrDefault();
                if (order2 != null)
                {
                    order = order2.Mapper<Model.Td_Ls_1, Model.Td_Ls_1c>();
                }
            }
            return order;
        }




        /// <summary>
        /// Creates a refund bill of type djlx, LS020 by default, that mirrors sk.id_bill with
        /// negated amounts and quantities, all inside one transaction. The source rows come from
        /// td_ls_1 when the bill is there and from the c-suffixed tables otherwise. The new rows
        /// always go into td_ls_1, td_ls_2 and td_ls_sk.
        /// </summary>
        public Model.BaseResult OrderBack(Model.Td_Ls_1c order, Model.Td_Ls_Skc sk, string remark, int payType, string password = "", string refundBillId = "", string djlx = "LS020")
        {
            string id_bill = sk.id_bill;
            // The next bill number is read before the transaction. It is written back through the
            // setter only after all three inserts of a branch, so a refused refund never reaches
            // the setter.
            string _dh = new Td_Pos_1BLL().BuildBillDhNumber;
            string id_pay = sk.id_pay;
            var payList = new Tb_PayBLL().Get();
            // Payments made with the flag_type 105 method are recorded on the refund against the
            // cash method instead. FirstOrDefault().id throws if payList has no cash method.
            var scoreRule = payList.FirstOrDefault(a => a.flag_type == 105);
            if (scoreRule != null)
            {
                if (id_pay == scoreRule.id)
                {
                    id_pay = payList.Where(a => a.flag_type == PayType.Cash.GetHashCode()).FirstOrDefault().id;
                }
            }
            // A caller may supply the refund bill id so it is known in advance; otherwise a new
            // GUID is used.
            if (string.IsNullOrEmpty(refundBillId))
            {
                refundBillId = Guid.NewGuid().ToString();
            }
            // dh_refund is written as dh_pay on every refund payment row.
            string dh_refund = this.BuildBillDhNumber;
            var br = this.Transaction((conn, tran) =>
             {
                 var br1 = new BaseResult() { Success = true };
                 var args = new { dh = _dh, refundBillId, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), id_bill, djlx, remark, id_pay, dh_refund };
                 // Decides which table set holds the original. The duplicate check that follows
                 // looks only in that set's header table.
                 if (conn.Count("select count(1) from td_ls_1 where id =@id_bill", args, tran) > 0)
                 {
                     // Any header already pointing at this bill blocks the refund, whatever its
                     // type, and the branch returns before any insert.
                     if (conn.Count("select count(1) from td_ls_1 where id_bill_origin =@id_bill", args, tran) > 0)
                     {
                         br1.Success = false;
                         br1.Message.Add("该订单已退款");
                         return br1;
                     }
                     BaseBLL.Log.Info($"     开始保存本地LS单据,dh:{_dh},refundBillId:{refundBillId},id_bill:{id_bill}");
                     //写入LS单据 并修改退货订单数量为负数
                     string sql = $@"insert into td_ls_1(dh,id,id_shop, rq, id_bill_origin, zk,id_lszd,id_lsjb,id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total,je_mxtotal,je_ys_mxtotal,bm_djlx,bm_djlx_origin,bz,jf_sp_mxtotal,jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel,je_dabao_total,je_fwf)
                select @dh,@refundBillId,id_shop, @rq, @id_bill, zk,id_lszd,id_lsjb,id_hy, -je_yhzd, -je_ys, -je_ss, -je_zh, id_user, -je_yh_mxtotal, -je_yh_total, -je_mxtotal,-je_ys_mxtotal,@djlx,bm_djlx,@remark,jf_sp_mxtotal,-jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel,-je_dabao_total,-je_fwf
                from td_ls_1 
                where id =@id_bill and bm_djlx!=@djlx;";
                     // Copies the header with negated money fields and keeps the source type in
                     // bm_djlx_origin. If the source is itself of type djlx, the filter copies no
                     // header, but the line and payment copies below still run.
                     conn.Execute(sql, args, tran);

                     string sql2 = $@"insert into td_ls_2(id_shop, id,id_bill,xh, id_shopsp,id_sp,sl,dj,dj_ls,dj_hy,zk,je, je_zk,je_yh,je_yh_total, je_yh_fp, je_ys, jf_sp,jf_yd,bz,dw,sl_cx,  
                id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz,dj_tj,sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan)		
                select id_shop, hex(randomblob(16)) ,@refundBillId,xh, id_shopsp,id_sp,-sl,dj,dj_ls,dj_hy,zk,-je, -je_zk,-je_yh, -je_yh_total,-je_yh_fp, -je_ys,jf_sp,-jf_yd, bz, dw, sl_cx,  
                id_billcx,rulename_cx, -je_yh_cx, sl_cx_zsz,id_billcx_zsz,-je_yh_cx_zsz,rulename_cx_zsz, dj_tj,0, 0, NULL, dj_jl, taste, dj_dabao,- je_dabao, -je_payyh_fp, taocan
                from td_ls_2 
                where id_bill =@id_bill;";
                     // Each line copy gets a random hex id, the refund bill id, negated sl and
                     // amounts, sl_tuicai and je_tuicai set to 0, and cause_tuicai set to NULL.
                     conn.Execute(sql2, args, tran);

                     string sql3 = $@"insert into td_ls_sk(id_shop, id,id_bill,xh, id_pay,je, flag_sk,id_hy,membercard,je_ye,dh_pay,id_yhq,bm_yhq)
                select id_shop, hex(randomblob(16)),@refundBillId,xh,@id_pay,-je,flag_sk,id_hy,membercard,-je_ye,@dh_refund,id_yhq,bm_yhq
                from td_ls_sk
                where id_bill =@id_bill;";
                     // Payment copies keep xh, flag_sk and the card and coupon fields. They take
                     // the substituted id_pay, the new dh_refund and negated je and je_ye.
                     conn.Execute(sql3, args, tran);
                     BaseBLL.Log.Info($"     保存本地LS单据成功");
                     //单号自增
                     new Td_Pos_1BLL().BuildBillDhNumber = _dh;
                 }
                 else
                 {
                     // Runs the same steps against td_ls_1c, td_ls_2c and td_ls_skc. The only
                     // difference is that je_fwf is not copied into the refund header.
                     if (conn.Count("select count(1) from td_ls_1c where id_bill_origin =@id_bill", args, tran) > 0)
                     {
                         br1.Success = false;
                         br1.Message.Add("该订单已退款");
                         return br1;
                     }
                     BaseBLL.Log.Info($"     开始保存本地LS单据,dh:{_dh},refundBillId:{refundBillId},id_bill:{id_bill}");
                     //写入LS单据 并修改退货订单数量为负数
                     string sql = $@"insert into td_ls_1(dh,id,id_shop, rq, id_bill_origin, zk,id_lszd,id_lsjb,id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total,je_mxtotal,je_ys_mxtotal,bm_djlx,bm_djlx_origin,bz,jf_sp_mxtotal,jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel,je_dabao_total)
                select @dh,@refundBillId,id_shop, @rq, @id_bill, zk,id_lszd,id_lsjb,id_hy, -je_yhzd, -je_ys, -je_ss, -je_zh, id_user, -je_yh_mxtotal, -je_yh_total, -je_mxtotal,-je_ys_mxtotal,@djlx,bm_djlx,@remark,jf_sp_mxtotal,-jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel,-je_dabao_total
                from td_ls_1c 
                where id =@id_bill and bm_djlx!=@djlx;";
                     conn.Execute(sql, args, tran);

                     string sql2 = $@"insert into td_ls_2(id_shop, id,id_bill,xh, id_shopsp,id_sp,sl,dj,dj_ls,dj_hy,zk,je, je_zk,je_yh,je_yh_total, je_yh_fp, je_ys, jf_sp,jf_yd,bz,dw,sl_cx,  
                id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz,dj_tj,sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan)		
                select id_shop, hex(randomblob(16)) ,@refundBillId,xh, id_shopsp,id_sp,-sl,dj,dj_ls,dj_hy,zk,-je, -je_zk,-je_yh, -je_yh_total,-je_yh_fp, -je_ys,jf_sp,-jf_yd, bz, dw, sl_cx,  
                id_billcx,rulename_cx, -je_yh_cx, sl_cx_zsz,id_billcx_zsz,-je_yh_cx_zsz,rulename_cx_zsz, dj_tj,0,0, NULL, dj_jl, taste, dj_dabao, -je_dabao, -je_payyh_fp, taocan
                from td_ls_2c  
                where id_bill =@id_bill;";
                     conn.Execute(sql2, args, tran);

                     string sql3 = $@"insert into td_ls_sk(id_shop, id,id_bill,xh, id_pay,je, flag_sk,id_hy,membercard,je_ye,dh_pay,id_yhq,bm_yhq)
                select id_shop, hex(randomblob(16)),@refundBillId,xh,@id_pay,-je,flag_sk,id_hy,membercard,-je_ye,@dh_refund,id_yhq,bm_yhq
                from td_ls_skc
                where id_bill =@id_bill;";
                     conn.Execute(sql3, args, tran);
                     BaseBLL.Log.Info($"     保存LS单据成功");
                     //单号自增
                     new Td_Pos_1BLL().BuildBillDhNumber = _dh;
                 }
                 return br1;
             }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);

            // Card and points settlement runs only when the transaction reported success. A
            // failing settlement result is returned in place of br; the refund rows written above
            // are not touched here.
            if (br.Success)
            {
                if (payType == PayType.Czk.GetHashCode())
                {
                    var each = new Hashtable();
                    each.Add("flag_type", order.flag_type);
                    each.Add("dh", order.dh);
                    each.Add("id_hy", order.id_hy);
                    each.Add("openid", password);
                    each.Add("bm_djlx", djlx ?? "");
                    each.Add("id_bill", order.id);
                    // je_pay is -sk.je, so the card call receives the payment amount with its sign
                    // flipped.
                    each.Add("je_pay", -sk.je);
                    var resultPay = new CzkPayBLL().Pay(each);
                    if (!resultPay.Success)
                    {
                        return resultPay;
                    }
                }
                if (payType == PayType.TilNet.GetHashCode())//下发积分类型为 106的积分系统
                {
                    //注 传正数 表示退回积分 负数表示支付
                    scoreRule = payList.Where(a => a.flag_type == PayType.TilNet.GetHashCode()).FirstOrDefault();
                    var heat = new Hashtable();
                    heat.Add("id_hy", order.id_hy);
                    heat.Add("id_bill", order.id);
                    heat.Add("bm_djlx", djlx ?? "");
                    heat.Add("je", -sk.je);
                    heat.Add("dh", order.dh);
                    heat.Add("rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    heat.Add("bz", "");
                    heat.Add("id_pay", scoreRule.id);
                    heat.Add("op_type", "GZ");
                    heat.Add("flag_type", "0");
                    heat.Add("password", "0");
                    var resultPay = new BLL.MemberBLL().HyGz(heat);
                    if (!resultPay.Success)
                    {
                        return resultPay;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Fetches bill data for number dh and flag_all from the GetLsDataByTh endpoint. On Done,
        /// each body item is stamped with this shop's id and Message is reset to the service
        /// message alone. On any other state Success is false and Data stays null.
        /// </summary>
        public Model.BaseResult GetLsDataByTh(string dh, string flag_all)
        {
            Model.BaseResult br = new Model.BaseResult() { Success = true };

            Dictionary<string, string> service_params = new Dictionary<string, string>
                {
                    { "id_shop", id_shop },
                    { "id_masteruser", id_masteruser },
                    { "dh",dh},
                    { "flag_all",flag_all},
                };
            var result = this.DoPost(ApiUrl.GetLsDataByTh, service_params);
            br.Message.Add(result.Message);
            if (result.State == Model.ServiceState.Done)
            {
                // result.Data is turned back into text and parsed as a Td_Ls_Th_Packet. A null
                // body would make the loop below throw.
                var packet = JsonConvert.DeserializeObject<Model.Td_Ls_Th_Packet>(result.Data.ToString());
                foreach (var item in packet.body)
                {
                    item.id_shop = id_shop;
                }
                br.Success = true;
                br.Data = packet;
                br.Message = new List<string>() { result.Message };
            }
            else
            {
                br.Success = false;
            }
            return br;
        }

        /// <summary>
        /// Loads td_ls_1c headers whose rq lies between begin and end, with both ends inclusive.
        /// cashier is then filled from tb_user by matching id_jbr, and stays null when no user
        /// matches.
        /// </summary>
        public List<Model.Td_Ls_1c_Query> GetBillReloadList(DateTime begin, DateTime end)
        {
            List<Model.Td_Ls_1c_Query> queryList = new List<Model.Td_Ls_1c_Query>();
            //1 从td_ls_1c取数据
            var param = new { rq_b = begin, rq_e = end };
            Transaction((conn, tran) =>
            {
                var sql1 = @"select *  from td_ls_1c where rq>=@rq_b and rq<=@rq_e";
                queryList = conn.QueryList<Model.Td_Ls_1c_Query>(sql1, param, tran).ToList();//getbillreload是统计中心的数据，增加了数据上传状态，数据上传次数。不同
            }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
            //2 从tb_user表取数据
            List<Model.Tb_User> userList = new List<Model.Tb_User>();
            // Users are read through BaseBLL.dbType, not the sqlserver type used for the bills.
            // The two reads run as separate transactions.
            Transaction((conn, tran) =>
            {
                var sql1 = @"select * from tb_user";
                userList = conn.QueryList<Model.Tb_User>(sql1, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            queryList.ForEach(s =>
            {
                s.cashier = userList.FirstOrDefault(f => f.id == s.id_jbr)?.name;
            });
            return queryList;
        }

        /// <summary>
        /// Moves the given bills from the c-suffixed tables into td_ls_1, td_ls_2 and td_ls_sk
        /// within one Transaction call. Each insert skips rows whose id already exists in the
        /// target, so a repeated call does not duplicate rows.
        /// </summary>
        [Obsolete("已作废")]
        public Model.BaseResult ReUploadBill(List<string> idList)
        {
            return this.Transaction((conn, tran) =>
            {
                var br = new Model.BaseResult();
                br.Success = true;
                BaseBLL.Log.Info($"重传单据开始id={string.Join(",", idList.ToArray())}");
                conn.Execute(@"insert into td_ls_1( dh, id, id_shop, rq, id_bill_origin, zk, id_lszd, id_lsjb, id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, je_cl, id_jbr, softversion, id_table, rs_table, flag_channel, je_dabao_total, je_fy_ps ) select dh, id, id_shop, rq, id_bill_origin, zk, id_lszd, id_lsjb, id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, je_cl, id_jbr, softversion, id_table, rs_table, flag_channel, je_dabao_total, je_fy_ps from td_ls_1c where id in @ids and not exists (select 1 from td_ls_1 c where c.id=td_ls_1c.id);", new { ids = idList } , tran);
                conn.Execute(@"insert into td_ls_2( id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, dj_hy, zk, je, je_zk, je_yh, je_yh_total, je_yh_fp, je_ys, jf_sp, jf_yd, bz, dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan ) select id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, dj_hy, zk, je, je_zk, je_yh, je_yh_total, je_yh_fp, je_ys, jf_sp, jf_yd, bz, dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan from td_ls_2c where id_bill in @ids and not exists (select 1 from td_ls_2 c where c.id=td_ls_2c.id);", new { ids = idList} , tran);
                conn.Execute(@"insert into td_ls_sk( id_shop, id, id_bill, xh, id_pay, je, flag_sk, id_hy, membercard, je_ye, dh_pay, id_yhq, bm_yhq ) select id_shop, id, id_bill, xh, id_pay, je, flag_sk, id_hy, membercard, je_ye, dh_pay, id_yhq, bm_yhq from td_ls_skc where id_bill in @ids and not exists (select 1 from td_ls_sk c where c.id=td_ls_skc.id);", new { ids = idList}, tran);
                // The source rows are deleted only after all three copies, within the same
                // Transaction call.
                conn.Execute("delete from td_ls_1c where id in @ids", new { ids = idList }, tran);
                conn.Execute("delete from td_ls_2c where id_bill in @ids", new { ids = idList}, tran);
                conn.Execute("delete from td_ls_skc where id_bill in @ids", new { ids = idList }, tran);
                BaseBLL.Log.Info("重传单据结束");
                return br;
            }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Sends the given td_ls_1c bills to the AddMTdLs endpoint as one JSON array, each bill
        /// carrying its td_ls_2c lines and td_ls_skc payments. Success is true only when the
        /// service state is Done.
        /// </summary>
        public Model.BaseResult BillReUploadByAPI(List<string> idList)
        {
            var br = new Model.BaseResult() { Success = true };
            var list1 = this.DAL.GetList(new { idList = idList });
            var list2 = new Td_Ls_2cDAL(Model.Enums.FlagDbType.sqlserver).GetList(new { idList = idList });
            var list3 = new Td_Ls_SkcDAL(Model.Enums.FlagDbType.sqlserver).GetList(new { idList = idList });
            List<dynamic> jsonData = new List<dynamic>();
            foreach (var p in list2)
            {
                // A taocan longer than 1900 characters is blanked on the loaded line object before
                // sending. No database row is changed here.
                if (p.taocan?.Length > 1900)
                {
                    p.taocan = "";
                }
            }
            foreach (var item in list1)
            {
                // Lines and payments are matched to headers by id_bill. A loaded line or payment
                // whose id_bill matches no loaded header is not sent.
                jsonData.Add(new
                {
                    ls1 = item,
                    ls2 = list2.Where(s => s.id_bill == item.id),
                    ls3 = list3.Where(s => s.id_bill == item.id),
                });
            }

            var jsonData1 =  Utility.JsonConvert.SerializeObject(jsonData, "");
            Dictionary<string, string> service_params = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "json_data",jsonData1 },
                   
                };

            var result = this.WebPost<Model.ServiceResult>(ApiUrl.AddMTdLs, service_params, true, 30000, true);
            br.Success = result.State == Model.ServiceState.Done;
            br.Data = result.Data;
            br.Message.Add(result.Message);
            return br;
        }

        /// <summary>
        /// Saves a refund into the Td_Pos_1, Td_Pos_2 and Td_Pos_Sk tables, then refunds each
        /// payment through its provider, all inside one Transaction call. Each provider call
        /// overwrites br, so the result returned is the last one reached. A payment whose id_pay is
        /// not in payList stops the loop and returns the current br at once.
        /// </summary>
        public Model.BaseResult BillRefund(Model.Td_Ls_1 order, List<Model.Td_Ls_2> orderItems, List<Model.Td_Ls_Sk> sks, int? pay_type, List<Model.Tb_Pay> payList, Model.Td_Ls_1c selectedOrder, string memberCardPwd = "")
        {
            var br = new Model.BaseResult() { Success = true };
            br = Transaction((conn, tran) =>
            {
                // The Ls models are mapped to their Pos counterparts so the same header, lines and
                // payments are inserted into the pos tables.
                var posOrder = order.Mapper<Model.Td_Pos_1, Model.Td_Ls_1>();
                var posOrderItems = orderItems.Mapper<Model.Td_Pos_2, Model.Td_Ls_2>();
                var posSks = sks.Mapper<Model.Td_Pos_Sk, Model.Td_Ls_Sk>();

                BaseBLL.Log.Info("开始插入退单单头Td_Pos_1");
                conn.Insert(posOrder, tran);
                BaseBLL.Log.Info("开始插入退单单体Td_Pos_2");
                conn.BatchInsert(posOrderItems, tran);
                BaseBLL.Log.Info("开始插入退单收款表Td_Pos_Sk");
                conn.BatchInsert(posSks, tran);
                foreach (var sk in sks)
                {
                    #region 退款
                    var payType2 = payList.FirstOrDefault(t => t.id == sk.id_pay);
                    if (payType2 == null)
                    {
                        return br;
                    }
                    // je_all is the payment amount as given. The scan-pay calls below send its
                    // negation as both je_pay and je_refund.
                    decimal je_all = sk.je;
                    //dh_pay传的是flag_type为 1 的支付订单  ，如果退款需要以使用微信扫码或支付宝扫码，dh_pay应该传微信或支付宝的订单号
                    string dh = sk.dh_pay;
                    int retryCount = 1;
                    if (payType2.flag_type == PayType.WxPay.GetHashCode())
                    {
                        // WeChat payments whose dh_pay contains yfpay are refunded through
                        // YfPayBLL. The bill sent is the selected order's id_bill_origin when it
                        // has one, and its own id otherwise.
                        if (sk.dh_pay.Contains("yfpay"))
                        {
                            while (true)
                            {
                                 Hashtable cc = new Hashtable()
                                    {
                                        { "id_bill",string.IsNullOrEmpty(selectedOrder.id_bill_origin)?selectedOrder.id:selectedOrder.id_bill_origin },
                                        { "dh_pay",sk.dh_pay},
                                        { "je_bill",je_all},
                                        { "req_id",order.id_bill_origin },
                                    };
                                br = new YfPayBLL().Refund(cc);
                                // Allows at most two refund attempts. The loop ends on success, on
                                // any level other than ShouldRetry, or once retryCount is no
                                // longer 1, so a ShouldRetry failure waits 30 seconds and tries
                                // once more.
                                if (br.Success || br.Level != ErrorLevel.ShouldRetry || retryCount != 1)
                                {
                                    break;
                                }
                                Thread.Sleep(30000);
                                retryCount++;
                            }

                            if (!br.Success)
                            {
                                // If the failed refund returned a Hashtable, the refund is queried
                                // up to five times, 5 seconds apart. Polling stops on success, or
                                // when the result code is null or FAIL; in that case Data is
                                // cleared.
                                if (br.Data is Hashtable ht)
                                {
                                    for (int i = 1; i <= 5; i++)
                                    {
                                        Thread.Sleep(5000);
                                        br = new YfPayBLL().RefundQuery(ht);
                                        if (br.Success)
                                        {
                                            break;
                                        }
                                        var yfPayResult = br.Data as Model.YfPayResult;
                                        if (!br.Success)
                                        {
                                            if (yfPayResult.code == null || yfPayResult.code == "FAIL")
                                            {
                                                br.Data = null;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other WeChat payments send dh under the key that QueryPayResult
                            // picks, and again as dh. op_device_id is cut to its first 32
                            // characters.
                            var queryPayResultWay = QueryPayResult(payType2.flag_type, dh);
                            Hashtable cc = new Hashtable()
                        {
                            { "je_pay",-je_all },
                            //云服务 支付金额和退款金额同时传 true
                            { "je_refund",-je_all},
                            { queryPayResultWay, dh },
                            { "dh",dh },
                            { "out_refund_no", order.dh},
                            { "op_device_id", id_lszd.Length > 32 ? this.id_lszd.Substring(0, 32) : this.id_lszd },
                        };
                            br = new WxPayBLL().Refund(cc);
                        }


                    }
                    // Alipay refunds build the same table as the non-yfpay WeChat path but call
                    // AliPayBLL.
                    if (payType2.flag_type == PayType.AliPay.GetHashCode())
                    {
                        var queryPayResultWay = QueryPayResult(payType2.flag_type, dh);
                        Hashtable cc = new Hashtable()
                        {
                            { "je_pay",-je_all },
                            //云服务 支付金额和退款金额同时传 true
                            { "je_refund",-je_all},
                            { queryPayResultWay, dh },
                            { "dh",dh },
                            { "out_refund_no", order.dh},
                            { "op_device_id", id_lszd.Length > 32 ? this.id_lszd.Substring(0, 32) : this.id_lszd },
                        };
                        br = new AliPayBLL().Refund(cc);
                    }
                    // The card is credited only when a password is given, this payment uses a
                    // Czk-type method, and some payment uses the first Czk method in payList.
                    // je_pay is je_all without the negation OrderBack applies.
                    if (!string.IsNullOrEmpty(memberCardPwd) && payType2.flag_type == PayType.Czk.GetHashCode())
                    {
                        if (sks.FirstOrDefault(s => s.id_pay == payList.FirstOrDefault(p => p.flag_type == (int)PayType.Czk)?.id) != null)
                        {
                            //存入余额并返还积分
                            Hashtable pp = new Hashtable();
                            pp.Add("flag_type", order.flag_type);
                            pp.Add("dh", order.dh);
                            pp.Add("id_hy", order.id_hy);
                            pp.Add("openid", memberCardPwd);
                            pp.Add("bm_djlx", "LS020");
                            pp.Add("id_bill", order.id);
                            pp.Add("je_pay", je_all);

                            var resultPay = new CzkPayBLL().Pay(pp);
                            if (!resultPay.Success)
                            {
                                return resultPay;
                            }
                        }
                    }
                    if (payType2.flag_type == PayType.YsfPay.GetHashCode())
                    {
                        // UnionPay refunds build the same table again and call YsfPayBLL.
                        var queryPayResultWay = QueryPayResult(payType2.flag_type, dh);
                        Hashtable cc = new Hashtable()
                        {
                            { "je_pay",-je_all },
                            //云服务 支付金额和退款金额同时传 true
                            { "je_refund",-je_all},
                            { queryPayResultWay, dh },
                            { "dh",dh },
                            { "out_refund_no", order.dh},
                            { "op_device_id", id_lszd.Length > 32 ? this.id_lszd.Substring(0, 32) : this.id_lszd },
                        };
                        br = new YsfPayBLL().Refund(cc);
                    }
                    #endregion
                }
                return br;
            }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
            return br;
        }

        /// <summary>
        /// Inserts a prepared refund bill into td_ls_1, td_ls_2 and td_ls_sk within one
        /// transaction. The header is first stamped with this terminal's id_lsjb and id_user, the
        /// API version and the current time. No refund provider is called here.
        /// </summary>
        public Model.BaseResult BillRefund_Save(Model.Td_Ls_1 order, List<Model.Td_Ls_2> orderItems, List<Model.Td_Ls_Sk> sks, int? pay_type, List<Model.Tb_Pay> payList, string memberCardPwd = "")
        {
            var br = new Model.BaseResult() { Success = true };
            br = Transaction((conn, tran) =>
            {

                BaseBLL.Log.Info("开始插入退单单头Td_Ls_1");
                order.id_lsjb = this.id_lsjb;
                order.id_user = this.id_user;
                order.softversion = VersionUtil.APIVERSION;
                order.rq_create= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                conn.Insert(order, tran);
                BaseBLL.Log.Info("开始插入退单单体Td_Ls_2");
                conn.BatchInsert(orderItems, tran);
                BaseBLL.Log.Info("开始插入退单收款表Td_Ls_Sk");
                conn.BatchInsert(sks, tran);
                return br;
            }, FlagDbType.sqlserver, IsolationLevel.ReadCommitted);
            return br;
        }

        /// <summary>
        /// 查询支付结果 序列建
        /// </summary>
        /// <param name="payType"></param>
        /// <param name="scanpayNo"></param>
        /// <returns></returns>
        private string QueryPayResult(int payType, string scanpayNo)
        {
            var br = new Model.BaseResult();
            br.Success = true;
            Hashtable ht = new Hashtable()
            {
                { "mch_id","" },
                { "pay_type", payType },
                { "out_trade_no", scanpayNo},
                { "bm_shop", "" },
            };
            // Returns the key under which a payment number should be sent: out_trade_no when a
            // query by that key succeeds. Otherwise it queries again by transaction_id, and every
            // other outcome returns transaction_id.
            if (new BLL.PaymentBLL().QueryPayResult(ht).Success)
                return "out_trade_no";


            //上送订单号

            ht = new Hashtable()
            {
                { "mch_id","" },
                { "pay_type", payType },
                { "transaction_id", scanpayNo},
                 { "bm_shop", "" },
            };
            if (new BLL.PaymentBLL().QueryPayResult(ht).Success)
                return "transaction_id";
            return "transaction_id";
        }

        /// <summary>
        /// 订货之前结规格后的数据
        /// </summary>
        /// <param name="keyword"></param>
        public Model.BaseResult GetPosLsListByXchf(string keyword)
        {
            Model.BaseResult br = new Model.BaseResult();
            Dictionary<string, string> service_params = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                     { "id_shop", id_shop },
                    { "keyword", keyword },
                       { "rq", "" },
                };
            // Posts keyword with an empty rq to the GetPosLsListByXchf endpoint. Success is true
            // only on Done, and Data is passed through without parsing.
            var result = this.WebPost<Model.ServiceResult>(ApiUrl.GetPosLsListByXchf, service_params, true, 30000, true);
            br.Success = result.State == Model.ServiceState.Done;
            br.Data = result.Data;
            br.Message.Add(result.Message);
            return br;

        }


        /// <summary>
        /// 订货之前结规格后的数据(前2天数据---->id_lszd也会影响这里)
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetPageLsDataList(Hashtable ht)
        {
            Model.BaseResult br = new Model.BaseResult() { Success = true };

            // ht must hold dh, id_lszd, rq_begin, rq_end, page and pageSize. A missing key gives
            // null from the Hashtable, and ToString then throws.
            Dictionary<string, string> service_params = new Dictionary<string, string>
                {
                    { "id_shop", id_shop },
                    { "id_masteruser", id_masteruser },
                    { "dh", ht["dh"].ToString() },
                    { "id_lszd",ht["id_lszd"].ToString()},
                    { "rq_begin",ht["rq_begin"].ToString()},
                    { "rq_end",ht["rq_end"].ToString()},
                    { "page", ht["page"].ToString() },
                    { "pageSize", ht["pageSize"].ToString()},
                };
            var result = this.DoPost(ApiUrl.GetPageLsDataList, service_params);
            br.Message.Add(result.Message);
            if (result.State == Model.ServiceState.Done)
            {
                // Parses the same packet type as GetLsDataByTh but leaves id_shop on its body
                // items as received.
                var packet = JsonConvert.DeserializeObject<Model.Td_Ls_Th_Packet>(result.Data.ToString());
                br.Success = true;
                br.Data = packet;
                br.Message = new List<string>() { result.Message };
            }
            else
            {
                br.Success = false;
            }
            return br;
        }

    }
}
