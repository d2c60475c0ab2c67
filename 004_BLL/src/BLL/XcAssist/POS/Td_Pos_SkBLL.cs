/*
 * Reads stored payment rows and records a payment against a POS bill in memory, without touching
 * the database. Update works on the caller's sks list and head. It either tops up a matching
 * flag_sk 1 row or appends a new one. When payments exceed je_ys it appends a flag_sk 2 row for
 * the change. It then sets head.je_ss and head.je_zh and returns the signed total through yishou.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    public class Td_Pos_SkBLL : BaseBLL
    {

        public Td_Pos_Sk GetItem(string id_bill)
        {
            return new Td_Pos_SkDAL(FlagDbType.XCASSISTUPLOAD).GetItem(new { id_bill });
        }

        public List<Td_Pos_Sk> GetList(object param)
        {
            return new Td_Pos_SkDAL(FlagDbType.XCASSISTUPLOAD).GetList(param);
        }

        public BaseResult Update(List<Td_Pos_Sk> sks, Td_Pos_1 head,Tb_Pay pay,decimal je_ss,ref string dh_pay,ref decimal yishou, decimal czkye = 0,string membercard = "", string id_yhq = "", string bm_yhq = "", string id_hy= "")
        {
            BaseResult result = new BaseResult();
            // A fresh dh_pay is drawn on every call and handed back through ref, even when an
            // existing row is topped up.
            dh_pay = BuildBillNumber;

            // xh continues after the highest existing value and starts at 1 for an empty list.
            var xh = sks.Count <= 0 ? 1 : sks.Max(t => t.xh) + 1;

            // A row matches on pay id, flag_sk 1 and the id_hy and bm_yhq arguments. A matching
            // row is increased only while its amount is still below je_ys.
            var existModel = sks.FirstOrDefault(t => t.id_pay == pay.id && t.flag_sk==1 && t.id_hy== id_hy && t.bm_yhq== bm_yhq);

            if (existModel != null)//已经存在此收款方式，总额减方式
            {
                if (existModel.je < head.je_ys)
                {//校正收款金额
                    existModel.je += je_ss;
                }
            }
            else
            {
                var sk = new Td_Pos_Sk()
                {
                    xh = xh,
                    bm_yhq = bm_yhq,
                    id_yhq = id_yhq,
                    dh_pay = dh_pay,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_hy = head.id_hy,
                    id_pay = pay.id,
                    je = je_ss,
                    id_shop = id_shop,
                    je_ye = pay.flag_type == 3 ? czkye : 0,
                    membercard = membercard,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                sks.Add(sk);
            }

            //相同收款方式在这里计算,单据总金额减总收款金额
            decimal last = sks.Where(t => t.flag_sk == 1).Sum(t => t.je);
            // Example: je_ys 100 and flag_sk 1 rows totalling 120 give last 120 and zhaoling 20. A
            // flag_sk 2 row of -20 is added, so yishou becomes 100, je_ss 120 and je_zh 20.
            decimal zhaoling = last - head.je_ys;
            //避免前台给后台发送总金额减总收款金额结果含零钱
            if (last > head.je_ys)
            {
                xh = sks.Count <= 0 ? 1 : sks.Max(t => t.xh) + 1;

                Td_Pos_Sk sk = new Td_Pos_Sk()
                {
                    xh = xh,
                    bm_yhq ="",
                    id_yhq = "",
                    dh_pay = dh_pay,
                    flag_sk = 2,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_hy = head.id_hy,
                    id_pay = pay.id,
                    je = -zhaoling,
                    id_shop = id_shop,
                    je_ye = 0,
                    membercard = membercard,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                sks.Add(sk);
            }

            yishou = sks.Sum(t => t.je);

            head.je_ss = last;
            head.je_zh = zhaoling;

            // Fails only when the signed total of all rows is above je_ys. An underpaid bill still
            // returns Success true.
            if (head.je_ys < sks.Sum(t => t.je))
            {
                result.Success = false;
                result.Message.Add("收款总金额不等于单据总金额");
                return result;
            }

            result.Success = true;
            return result;
        }

    }

}
