/*
 * Stores and reads bills made of a Td_Ls_Gd_1 head and Td_Ls_Gd_2 lines in the XCASSISTUPLOAD
 * database. Save builds one head plus one line row per Line item, deriving the head totals by
 * summing the items, and writes both inside a single Transaction. Delete removes a head and its
 * lines through two DALs. GetList and GetCount read heads.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    public class Td_Ls_Gd_1BLL : BaseBLL
    {
        /// <summary>
        /// Unlike the dbType-based classes, this DAL targets FlagDbType.XCASSISTUPLOAD.
        /// </summary>
        DAL.Td_Ls_Gd_1DAL DAL = new Td_Ls_Gd_1DAL(FlagDbType.XCASSISTUPLOAD);

        public List<Td_Ls_Gd_1> GetList(object param = null)
        {
            return DAL.GetList(param).ToList();
        }

        public int GetCount()
        {
            // An empty anonymous object is passed, so no filter fields are applied to the count.
            var param = new { };
            return DAL.GetCount(param);
        }

        public bool Delete(Td_Ls_Gd_1 param)
        {
            // The head's DeleteItem result is ignored. The returned bool comes only from removing
            // lines through DAL2 by the head id.
            Td_Ls_Gd_2DAL DAL2 = new Td_Ls_Gd_2DAL(FlagDbType.XCASSISTUPLOAD);
            DAL.DeleteItem(param);
            return DAL2.DeleteItem(param.id);
        }


        /// <summary>
        /// Gives the bill a fresh GUID id and a number from BuildBillNumber, and stamps rq and
        /// rq_create with the same local time string. A null member, or a null baseinfo, leaves
        /// id_hy null.
        /// </summary>
        public BaseResult Save(List<Line> list, Member member, string paihao, int flag_type, string bz)
        {
            BaseResult br = new BaseResult() { Success = true };

            string id_bill = Guid.NewGuid().ToString();
            string dh = BuildBillNumber;
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // je_ys sums the items' je_ys and is reused for je_ys_mxtotal and je_ss, while
            // je_mxtotal sums dj times sl. For items with dj 10 and sl 2 plus dj 5 and sl 1,
            // je_mxtotal is 25 whatever discounts are in je_ys. jf_yd_mxtotal takes the same jf_sp
            // sum as jf_sp_mxtotal.
            decimal je_ys = list.Sum(t => t.je_ys);

            Td_Ls_Gd_1 head = new Td_Ls_Gd_1
            {
                id_shop = id_shop,
                id = id_bill,
                dh = dh,
                bm_djlx = FlagDjlx.POS.ToString(),
                bm_djlx_origin = "",
                bz = bz,
                flag_type = flag_type,
                id_bill_origin = "",
                id_hy = member?.baseinfo?.id,
                id_jbr = id_user,
                id_lsjb = id_lsjb,
                id_lszd = id_lszd,
                id_user = id_user,
                je_cl = 0,
                paihao = paihao,
                je_mxtotal = list.Sum(t => t.dj * t.sl),
                je_ys = je_ys,
                je_ys_mxtotal = je_ys,
                je_ss = je_ys,
                je_yhzd = 0,
                je_yh_mxtotal = list.Sum(t => t.je_yh_total),
                je_yh_total = list.Sum(t => t.je_yh_total),
                je_zh = 0,
                jf_sp_mxtotal = list.Sum(t => t.jf_sp),
                jf_yd_mxtotal = list.Sum(t => t.jf_sp),
                rq = now,
                rq_create = now,
                flag_th = 0,
                zk = 1
            };

            List<Td_Ls_Gd_2> body = new List<Td_Ls_Gd_2>();
            foreach (var item in list)
            {
                // Item flags that have no Td_Ls_Gd_2 column are packed into json_str through
                // Td_Pos_2_Ext.
                string json_str = JsonConvert.SerializeObject(new Td_Pos_2_Ext()
                {
                    flag_cc = item.flag_cc,
                    flag_dj = item.flag_dj,
                    flag_zddj = item.flag_zddj,
                    flag_zk = item.flag_zk,
                    flag_teaseat = item.flag_teaseat
                });


                // Each line gets its own GUID and points to the head through id_bill. dj_tj comes
                // from dj_tj_cx, id_billcx_zsz from gg and rulename_cx from cx_rule_name. je_yh,
                // je_yh_fp, jf_yd and the flag fields are forced to zero.
                Td_Ls_Gd_2 model = new Td_Ls_Gd_2()
                {
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    bz = item.bz,
                    zk = item.zk,
                    dj = item.dj,
                    dj_hy = item.dj_hy,
                    dj_ls = item.dj_ls,
                    dj_tj = item.dj_tj_cx,
                    dw = item.dw,
                    id_billcx = item.id_billcx,
                    id_billcx_zsz = item.gg,
                    id_shop = item.id_shop,
                    id_shopsp = item.id_shopsp,
                    id_sp = item.id_sp,
                    id_timecard = "",
                    je = item.je,
                    je_yh = 0,
                    je_yh_cx = item.je_yh_cx,
                    je_yh_cx_zsz = item.je_yh_cx_zsz,
                    je_yh_fp = 0,
                    je_yh_total = item.je_yh_total,
                    je_ys = item.je_ys,
                    je_zk = item.je_zk,
                    jf_sp = item.jf_sp,
                    jf_yd = 0,
                    rq_create = now,
                    rulename_cx = item.cx_rule_name,
                    rulename_cx_zsz = item.rulename_cx_zsz,
                    sl = item.sl,
                    sl_cx = item.sl_cx,
                    sl_cx_zsz = item.sl_cx_zsz,
                    xh = item.xh,
                    flag_nojf = 0,
                    flag_nozk = 0,
                    isczm = 0,
                    isprintlabeled = 0,
                    taocan = item.taocan,
                    cause_tuicai = item.cause_tuicai,
                    dj_dabao = item.dj_dabao,
                    dj_jl = item.dj_jl,
                    je_dabao = item.je_dabao,
                    je_payyh_fp = item.je_payyh_fp,
                    je_tuicai = item.je_tuicai,
                    sl_tuicai = item.sl_tuicai,
                    taste = item.taste,
                    json_str = json_str
                };

                body.Add(model);
            }


            // The head is inserted before the lines, all in one Transaction against
            // XCASSISTUPLOAD. Success was preset true, so the caller gets the head in Data once
            // this returns.
            Transaction((conn, tran) =>
            {
                conn.Insert<Td_Ls_Gd_1>(head, tran);
                conn.BatchInsert(body, transaction: tran);

            }, FlagDbType.XCASSISTUPLOAD);


            br.Data = head;
            return br;
        }

    }
}
