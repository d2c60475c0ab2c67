/*
 * Keeps an open record with flag_jb 0 and a backup cash amount, and later turns that record's
 * payments into a summary split by payment type. IsNeed reports whether such a record is required
 * but missing. Add creates the record if absent and stores its id in id_lsjb. GetList reads
 * id_lsjb, or an explicit id, and loads sales, returns, recharge, deposit and locker-fee flows.
 * From these it builds display totals, a closed head (flag_jb 1) and per-payment detail rows,
 * writing nothing itself. Update saves such a head and detail list together, so Add or a known id
 * must come before GetList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Model;
using Newtonsoft.Json;
using DAL;
using Model.Enums;
using System.Data;
namespace BLL
{
    public class Td_Ls_Jb_1BLL : BaseBLL
    {
        /// <summary>
        /// All record reads and writes go to the Pos database, while users, pay types, parameters
        /// and member flows are read through the inherited dbType.
        /// </summary>
        Td_Ls_Jb_1DAL DAL = new Td_Ls_Jb_1DAL(FlagDbType.Pos);
        /// <summary>
        /// Returns true only when GetModel finds no current record and parameter pos_manage_byj
        /// equals "1". A missing parameter gives null, so the result is false.
        /// </summary>
        public bool IsNeed()
        {
            var jb = DAL.GetModel();
            var parm = new Ts_ParmDAL(dbType).Get().FirstOrDefault(t => t.parmcode == "pos_manage_byj")?.parmvalue;
            if (jb == null && parm == "1")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Inserts a record only when GetModel returns none, so calling it again keeps the first
        /// record and ignores the new byj. In both cases id_lsjb ends up pointing at the current
        /// record, and GetList uses it by default.
        /// </summary>
        public void Add(decimal byj)
        {
            var jb = DAL.GetModel();
            if (jb == null)
            {
                jb = new Td_Ls_Jb_1()
                {
                    id = Guid.NewGuid().ToString(),
                    id_shop = id_shop,
                    id_lszd = id_lszd,
                    id_user = id_user,
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    flag_jb = 0,
                    je_backup = byj
                };
                DAL.Add(jb);
                Log.Info("插入交班数据" + jb.rq);
            }
            id_lsjb = jb.id;
        }
        /// <summary>
        /// The head update and the batch insert of detail rows, in chunks of 500, share one
        /// connection and transaction object at ReadCommitted on the Pos database.
        /// </summary>
        public void Update(Td_Ls_Jb_1 head, List<Td_Ls_Jb_2> body)
        {
            Transaction((conn, tran) =>
            {
                conn.Update(head, tran);
                conn.BatchInsert(body, 500, tran);
            }, FlagDbType.Pos, IsolationLevel.ReadCommitted);
        }
        /// <summary>
        /// An empty id selects the current id_lsjb. Any other value, including null, is passed on
        /// as the record id to query.
        /// </summary>
        public Lsjb_Query GetList(string id = "")
        {
            var id_lsjb_ss = id_lsjb;
            if (id != "")
            {
                id_lsjb_ss = id;
            }
            var users = new Tb_UserDAL(dbType).GetList();
            var paylist = new Tb_PayDAL(dbType).GetAllList();
            var lslist = new Td_Ls_1DAL(FlagDbType.Pos).GetLs1List(id_lsjb_ss);
            var bxlist = new Td_Ls_1DAL(FlagDbType.Pos).GetTHList(id_lsjb_ss);
            var lsbody = new Td_Ls_2DAL(FlagDbType.Pos).GetList(id_lsjb_ss);
            var bxzd = new Td_Ls_SkDAL(FlagDbType.Pos).GetList(id_lsjb_ss);
            var hylist = new Tz_Hy_CzflowDAL(dbType).GetList(id_lsjb_ss);
            var yjlist = new Tz_YjflowDAL(dbType).GetList(id_lsjb_ss);
            var hygzlist = new Tz_Hy_GzflowDAL(dbType).GetList(id_lsjb_ss);
            // Resolves the display name of the current id_user. It is null when no user has that
            // id.
            var user = users.FirstOrDefault(t => t.id == id_user)?.name;
            // 零售
            var ls_body_all =
                from a in bxzd
                join b in paylist on a.id_pay equals b.id
                select new LsjbBody
                {
                    // Each payment row is joined to its pay type, and its amount lands in the one
                    // column chosen by flag_type; every other column stays 0. For example, 50 paid
                    // with flag_type 5 gives je_wx 50. The join is inner, so rows whose id_pay
                    // matches no pay type are dropped. These queries are deferred and run again
                    // each time they are enumerated.
                    je_xj = b.flag_type == 1 ? a.je : 0,
                    je_yhk = b.flag_type == 2 ? a.je : 0,
                    je_czk = b.flag_type == 3 ? a.je : 0,
                    je_zfb = b.flag_type == 4 ? a.je : 0,
                    je_wx = b.flag_type == 5 ? a.je : 0,
                    je_qt = b.flag_type == 99 ? a.je : 0,
                    je_qt2 = b.flag_type == 100 ? a.je : 0,
                    je_qt3 = b.flag_type == 101 ? a.je : 0,
                    je_qt4 = b.flag_type == 102 ? a.je : 0,
                    je_qt5 = b.flag_type == 103 ? a.je : 0,
                    je_qt6 = b.flag_type == 104 ? a.je : 0,
                    je_yj = b.flag_type == 105 ? a.je : 0,
                    je_ysf = b.flag_type == 10 ? a.je : 0,
                    je_hygz = b.flag_type == 106 ? a.je : 0,
                    je_dycoupon = b.flag_type == 44 ? a.je : 0,
                    je_jfdx = b.flag_type == 7 ? a.je : 0,
                    id_pay = a.id_pay,
                    flag_type = b.flag_type,
                    je = a.je
                };
            // xh is left unset by the projection above, so all rows group by its initial value.
            // Only the first group is read later, through FirstOrDefault, and bs counts its rows.
            var ls_body = ls_body_all.GroupBy(a => new
            {
                a.xh
            }).Select(g => new LsjbBody
            {
                je_xj = g.Sum(t => t.je_xj).Digit(je_digit),
                je_yhk = g.Sum(t => t.je_yhk).Digit(je_digit),
                je_czk = g.Sum(t => t.je_czk).Digit(je_digit),
                je_zfb = g.Sum(t => t.je_zfb).Digit(je_digit),
                je_wx = g.Sum(t => t.je_wx).Digit(je_digit),
                je_qt = g.Sum(t => t.je_qt).Digit(je_digit),
                je_qt2 = g.Sum(t => t.je_qt2).Digit(je_digit),
                je_qt3 = g.Sum(t => t.je_qt3).Digit(je_digit),
                je_qt4 = g.Sum(t => t.je_qt4).Digit(je_digit),
                je_qt5 = g.Sum(t => t.je_qt5).Digit(je_digit),
                je_qt6 = g.Sum(t => t.je_qt6).Digit(je_digit),
                je_yj = g.Sum(t => t.je_yj).Digit(je_digit),
                je_ysf = g.Sum(t => t.je_ysf).Digit(je_digit),
                je_hygz = g.Sum(t => t.je_hygz).Digit(je_digit),
                je_dycoupon = g.Sum(t => t.je_dycoupon).Digit(je_digit),
                je_jfdx = g.Sum(t => t.je_jfdx).Digit(je_digit),
                bs = g.Count(),
            });
            // 充值
            var cz_body_all =
               from a in hylist
               join b in paylist on a.id_pay equals b.id
               select new LsjbBody
               {
                   // Same column split as for sales, but recharge has no je_czk, je_yj, je_hygz,
                   // je_dycoupon or je_jfdx columns. Those types still count toward je and bs.
                   je_xj = b.flag_type == 1 ? a.je : 0,
                   je_yhk = b.flag_type == 2 ? a.je : 0,
                   je_zfb = b.flag_type == 4 ? a.je : 0,
                   je_wx = b.flag_type == 5 ? a.je : 0,
                   je_qt = b.flag_type == 99 ? a.je : 0,
                   je_qt2 = b.flag_type == 100 ? a.je : 0,
                   je_qt3 = b.flag_type == 101 ? a.je : 0,
                   je_qt4 = b.flag_type == 102 ? a.je : 0,
                   je_qt5 = b.flag_type == 103 ? a.je : 0,
                   je_qt6 = b.flag_type == 104 ? a.je : 0,
                   je_ysf = b.flag_type == 10 ? a.je : 0,
                   id_pay = a.id_pay,
                   flag_type = b.flag_type,
                   je = a.je
               };
            // Unlike the sales totals, this grouping also sums je across all columns.
            var cz_body = cz_body_all.GroupBy(a => new
            {
                a.xh
            }).Select(g => new LsjbBody
            {
                je_xj = g.Sum(t => t.je_xj).Digit(je_digit),
                je_yhk = g.Sum(t => t.je_yhk).Digit(je_digit),
                je_zfb = g.Sum(t => t.je_zfb).Digit(je_digit),
                je_wx = g.Sum(t => t.je_wx).Digit(je_digit),
                je_qt = g.Sum(t => t.je_qt).Digit(je_digit),
                je_qt2 = g.Sum(t => t.je_qt2).Digit(je_digit),
                je_qt3 = g.Sum(t => t.je_qt3).Digit(je_digit),
                je_qt4 = g.Sum(t => t.je_qt4).Digit(je_digit),
                je_qt5 = g.Sum(t => t.je_qt5).Digit(je_digit),
                je_qt6 = g.Sum(t => t.je_qt6).Digit(je_digit),
                je_ysf = g.Sum(t => t.je_ysf).Digit(je_digit),
                je = g.Sum(t => t.je).Digit(je_digit),
                bs = g.Count(),
            });
            // 押金
            var cash = paylist.Where(a => a.flag_type == 1).FirstOrDefault();
            // Deposit amounts are bucketed by flag_state: byc is state 0, br is state 9, bw is
            // state 1. by is their sum and is stored as yj_ss.
            decimal byc = yjlist.Where(a => a.flag_state == 0).Sum(a => a.je);
            decimal br = yjlist.Where(a => a.flag_state == 9).Sum(a => a.je);
            decimal bw = yjlist.Where(a => a.flag_state == 1).Sum(a => a.je);
            decimal by = byc + br + bw;
            // bz sums je_qm_last over state-1 deposits only, and it feeds both yj_dk and the cash
            // total.
            decimal bz = yjlist.Where(a => a.flag_state == 1).Sum(a => a.je_qm_last);
            // Net count of state-0 deposits minus state-9 deposits, floored at zero. For example,
            // 3 minus 5 gives -2, which becomes 0.
            int dh = yjlist.Where(a => a.flag_state == 0).Count() - yjlist.Where(a => a.flag_state == 9).Count();
            dh = dh < 0 ? 0 : dh;
            // Sums je minus je_qm_last over deposits paid with the first flag_type 1 pay type.
            // When no such pay type exists, cash?.id is null and id_pay is compared against null.
            decimal @do = yjlist.Where(a => a.id_pay == cash?.id).Sum(a => a.je - a.je_qm_last);
            var yj_body_all =
              from a in yjlist
              join b in paylist on a.id_pay equals b.id
              select new LsjbyjBody
              {
                  // Carries flag_state along so the grouped bs below can count only state-0 rows.
                  je_xj = b.flag_type == 1 ? a.je : 0,
                  je_yhk = b.flag_type == 2 ? a.je : 0,
                  je_zfb = b.flag_type == 4 ? a.je : 0,
                  je_wx = b.flag_type == 5 ? a.je : 0,
                  je_qt = b.flag_type == 99 ? a.je : 0,
                  je_qt2 = b.flag_type == 100 ? a.je : 0,
                  je_qt3 = b.flag_type == 101 ? a.je : 0,
                  je_qt4 = b.flag_type == 102 ? a.je : 0,
                  je_qt5 = b.flag_type == 103 ? a.je : 0,
                  je_qt6 = b.flag_type == 104 ? a.je : 0,
                  je_ysf = b.flag_type == 10 ? a.je : 0,
                  id_pay = a.id_pay,
                  flag_type = b.flag_type,
                  je = a.je,
                  flag_state = a.flag_state
              };
            // Unlike the other sections, bs here counts only state-0 rows, while je sums every
            // state.
            var yj_body = yj_body_all.GroupBy(a => new { a.xh }).Select(g => new LsjbyjBody
            {
                je_xj = g.Sum(t => t.je_xj).Digit(je_digit),
                je_yhk = g.Sum(t => t.je_yhk).Digit(je_digit),
                je_zfb = g.Sum(t => t.je_zfb).Digit(je_digit),
                je_wx = g.Sum(t => t.je_wx).Digit(je_digit),
                je_qt = g.Sum(t => t.je_qt).Digit(je_digit),
                je_qt2 = g.Sum(t => t.je_qt2).Digit(je_digit),
                je_qt3 = g.Sum(t => t.je_qt3).Digit(je_digit),
                je_qt4 = g.Sum(t => t.je_qt4).Digit(je_digit),
                je_qt5 = g.Sum(t => t.je_qt5).Digit(je_digit),
                je_qt6 = g.Sum(t => t.je_qt6).Digit(je_digit),
                je_ysf = g.Sum(t => t.je_ysf).Digit(je_digit),
                je = g.Sum(t => t.je).Digit(je_digit),
                bs = g.Count(a => a.flag_state == 0)
            });
            // 寄存柜缴费
            var hygz_body_all =
               from a in hygzlist.Where(a=>a.op_type=="HK")
               join b in paylist on a.id_pay equals b.id
               select new LsjbBody
               {
                   // Only flow rows with op_type "HK" are taken before the join.
                   je_xj = b.flag_type == 1 ? a.je : 0,
                   je_yhk = b.flag_type == 2 ? a.je : 0,
                   je_zfb = b.flag_type == 4 ? a.je : 0,
                   je_wx = b.flag_type == 5 ? a.je : 0,
                   je_qt = b.flag_type == 99 ? a.je : 0,
                   je_qt2 = b.flag_type == 100 ? a.je : 0,
                   je_qt3 = b.flag_type == 101 ? a.je : 0,
                   je_qt4 = b.flag_type == 102 ? a.je : 0,
                   je_qt5 = b.flag_type == 103 ? a.je : 0,
                   je_qt6 = b.flag_type == 104 ? a.je : 0,
                   je_hygz = b.flag_type == 106 ? a.je : 0,
                   je_ysf = b.flag_type == 10 ? a.je : 0,
                   id_pay = a.id_pay,
                   flag_type = b.flag_type,
                   je = a.je
               };
            var hygz_body = hygz_body_all.GroupBy(a => new
            {
                a.xh
            }).Select(g => new LsjbBody
            {
                je_xj = g.Sum(t => t.je_xj).Digit(je_digit),
                je_yhk = g.Sum(t => t.je_yhk).Digit(je_digit),
                je_zfb = g.Sum(t => t.je_zfb).Digit(je_digit),
                je_wx = g.Sum(t => t.je_wx).Digit(je_digit),
                je_qt = g.Sum(t => t.je_qt).Digit(je_digit),
                je_qt2 = g.Sum(t => t.je_qt2).Digit(je_digit),
                je_qt3 = g.Sum(t => t.je_qt3).Digit(je_digit),
                je_qt4 = g.Sum(t => t.je_qt4).Digit(je_digit),
                je_qt5 = g.Sum(t => t.je_qt5).Digit(je_digit),
                je_qt6 = g.Sum(t => t.je_qt6).Digit(je_digit),
                je_hygz = g.Sum(t => t.je_hygz).Digit(je_digit),
                je_ysf = g.Sum(t => t.je_ysf).Digit(je_digit),
                je = g.Sum(t => t.je).Digit(je_digit),
                bs = g.Count(),
            });
            // 更新金额
            // 1、ss
            var je_ss = lslist.Sum(t => t.je_ys) + bxlist.Sum(t => t.je_ys);
            // 2、ys
            var je = lslist.Sum(t => t.je_ys);
            // 3、cz
            var je_cz = hylist.Sum(t => t.je);
            // 4、xj
            var je_xj = (ls_body?.FirstOrDefault()?.je_xj ?? 0) + (cz_body?.FirstOrDefault()?.je_xj ?? 0);
            // 5、sl
            var sl = lslist.Count();
            // 6、th
            var je_th = bxlist.Sum(t => t.je_ys);
            // Returns are summed as signed je_ys and then made positive. For example, a total of
            // -30 is shown as je_th 30.
            je_th = Math.Abs(je_th);
            // 7、sl
            var sl_th = bxlist.Count();
            // 7、xsrq
            var head = DAL.GetModel(id);

            // Each section falls back to an empty body when its query yields no group, so the
            // display never gets a null body.
            Lsjb_Query data = new Lsjb_Query
            {
                body_ls = ls_body?.FirstOrDefault() ?? new LsjbBody(),
                body_cz = cz_body?.FirstOrDefault() ?? new LsjbBody(),
                body_yj = yj_body?.FirstOrDefault() ?? new LsjbyjBody(),
                body_hygz = hygz_body?.FirstOrDefault() ?? new LsjbBody()
            };
            // The cash total adds sales and recharge cash, the state-1 je_qm_last sum bz, the
            // cash-paid deposit difference @do and locker-fee cash. For example, 100 + 20 + 5 + 10
            // gives 135. je_byj and je_cl are set to 0 here.
            data.head = new LsjbHead
            {
                je_byj = 0,
                rq = head.rq,
                je_cl = 0,
                je_ss = je_ss,
                je_th = je_th,
                je_xj_sk = je_xj,
                je_xj_total = je_xj + bz + @do + data.body_hygz.je_xj,
                je_ys = je,
                mc_user = user,
                sl_th = sl_th,
                sl_ys = sl
            };


            // head comes from DAL.GetModel(id) with the raw argument. If it returns null, the
            // head.rq read above has already thrown a NullReferenceException.
            var rqstart = head.rq;
            // The shift runs from the record's rq to the moment this summary is built. Both times
            // are stored as rq_firstbill and rq_lastbill.
            var rqend = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // bs_cz counts joined recharge rows, so rows whose pay type was not found are
            // excluded.
            head.bs_cz = cz_body_all.Count();
            head.bs_timecard = 0;
            head.bs_xs = sl;
            head.bs_xsth = 0;
            // Only the in-memory head is marked closed. It is persisted only if it is later passed
            // to Update.
            head.flag_jb = 1;
            head.je_backup = head.je_backup;
            head.rq_firstbill = rqstart;
            head.rq_lastbill = rqend;
            head.yj_ss = by;
            head.yj_bs = dh;
            head.yj_dk = bz;
            head.yj_sy = @do;
            // Each line quantity is rounded up before summing. For example, lines of 1.2 and 2
            // give 2 + 2 = 4.
            head.sl_sum = lsbody.Sum(a=>Math.Ceiling(a.sl));
            var jb_2 = new List<Td_Ls_Jb_2>();
            // One sequence number runs through all four detail sections, so xh keeps increasing
            // from 1 across sales, recharge, deposit and locker rows.
            var xh = 1;
            var zs =
                 from a in ls_body_all
                 group a by new { a.id_pay } into g
                 select new LsjbBody
                 {
                     // One detail row per pay id, with its payment count and summed amount. For
                     // example, two payments of 20 and 30 on the same pay id give bs 2 and je 50.
                     bs = g.Count(),
                     je = g.Sum(t => t.je).Digit(je_digit),
                     id_pay = g.FirstOrDefault()?.id_pay
                 };
            foreach (var bxa in zs)
            {
                // Sales rows get flag_type 1, and every detail row links to the head through
                // id_bill and the head's id_shop.
                jb_2.Add(new Td_Ls_Jb_2
                {
                    xh = xh++,
                    bs = bxa.bs,
                    flag_type = 1,
                    id_pay = bxa.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_shop = head.id_shop,
                    je = bxa.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
            }
            // 会员
            var bxb_all =
               from a in cz_body_all
               group a by new { a.id_pay } into g
               select new LsjbBody
               {
                   // Recharge rows are grouped per pay id from the ungrouped joined query, not
                   // from the one-row totals.
                   bs = g.Count(),
                   je = g.Sum(t => t.je).Digit(je_digit),
                   id_pay = g.FirstOrDefault()?.id_pay
               };
            foreach (var bxe in bxb_all)
            {
                // Recharge detail rows are tagged flag_type 3.
                jb_2.Add(new Td_Ls_Jb_2
                {
                    xh = xh++,
                    bs = bxe.bs,
                    flag_type = 3,
                    id_pay = bxe.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_shop = head.id_shop,
                    je = bxe.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
            }
            // 押金
            var bxc_all =
                from a in yj_body_all
                group a by new { a.id_pay } into g
                select new LsjbBody
                {
                    // Deposit bs here counts rows of every flag_state, unlike body_yj.bs, which
                    // counts only state 0.
                    bs = g.Count(),
                    je = g.Sum(t => t.je).Digit(je_digit),
                    id_pay = g.FirstOrDefault()?.id_pay
                };
            foreach (var bxf in bxc_all)
            {
                // Deposit detail rows are tagged flag_type 5.
                jb_2.Add(new Td_Ls_Jb_2
                {
                    xh = xh++,
                    bs = bxf.bs,
                    flag_type = 5,
                    id_pay = bxf.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_shop = head.id_shop,
                    je = bxf.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
            }
            // 寄存柜
            var bxd_all =
                from a in hygz_body_all
                group a by new { a.id_pay } into g
                select new LsjbBody
                {
                    // Only the HK locker-fee rows that matched a pay type reach this grouping.
                    bs = g.Count(),
                    je = g.Sum(t => t.je).Digit(je_digit),
                    id_pay = g.FirstOrDefault()?.id_pay
                };
            foreach (var bxg in bxd_all)
            {
                // Locker-fee detail rows are tagged flag_type 6.
                jb_2.Add(new Td_Ls_Jb_2
                {
                    xh = xh++,
                    bs = bxg.bs,
                    flag_type = 6,
                    id_pay = bxg.id_pay,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_shop = head.id_shop,
                    je = bxg.je,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
            }
            // The modified head and its detail rows are returned together, in the shape Update
            // accepts.
            data.jb_1 = head;
            data.jb_2 = jb_2;
            return data;
        }
        public int GetShowJe()
        {
            // Reads shop parameter pos_jbnodisplayje as an integer. A missing or non-numeric value
            // makes TryParse leave je at 0.
            int.TryParse(GetParamShopList("pos_jbnodisplayje"), out int je);
            return je;
        }

        /// <summary>
        /// Passes the rq filter straight to the data layer and returns its record list unchanged.
        /// </summary>
        public List<Td_Ls_Jb_1> Getls_jb_1(string rq)
        {
            return DAL.Getls_jb_1(rq);
        }
        /// <summary>
        /// Same as Getls_jb_1, but returns detail rows for the given rq.
        /// </summary>
        public List<Td_Ls_Jb_2> Getls_jb_2(string rq)
        {
            return DAL.Getls_jb_2(rq);
        }
    }
}
