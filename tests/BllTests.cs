/*
 * Tests the checkout business logic the way the forms call it: pricing with member prices and
 * special-price promotions, saving paid bills and moving them into the retail tables, shift
 * totals, role permissions, service fees, member points, rounding and the database upgrade. Every
 * test starts from rebuilt databases with one special-price promotion on p1. Bills are built by
 * Order, priced by Price, then saved and moved by Pay, whose Head, Body and Sks helpers copy the
 * priced lines into head, line and payment rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Model;
using Model.Enums;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 收银的业务逻辑，按窗体的调用方式：计价（会员价、特价促销）、保存已付的单据、交班汇总、权限、会员积分、数据库升级；
    /// 每个测试用由 Data/*.sql 新建、再经 DbUpdateBLL 升级的三个库
    /// </summary>
    [Collection("Database")]
    public class BllTests
    {
        /// <summary>
        /// Member HY001 in member class L02 with a balance of 200, shared by the pricing, shift and
        /// points tests.
        /// </summary>
        private static readonly Member Hy = new Member
        {
            baseinfo = new Baseinfo { id = "HY001", name = "张三", id_hyfl = "L02", flag_yhlx = 2, zk = 1, flag_jf = 1 },
            je = new Je { je_qm = 200 }
        };

        /// <summary>
        /// Runs before every test: rebuilds and upgrades the three databases, then adds promotion
        /// cx1, a special price of 20 on p1 for any member class (,all,) and any shop (0), valid
        /// every day and all day.
        /// </summary>
        public BllTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            //宫保鸡丁今天特价 20（所有门店、所有顾客）
            Databases.Exec("yposmain", @"insert into tb_promote (id_bill, id_billmx, yxj, day_b, day_e, time_b, time_e, weeks, days, rule_name, id_object, style, preferential, strategy,
                    result_1, id_hyfl_list, sl_billxl, flag_stop, flag_delete, rq_create)
                values ('cx1', 'cx1-1', 1, '2020-01-01 00:00:00', '2099-12-31 00:00:00', '0000', '2359', '1,2,3,4,5,6,7', '', '宫保鸡丁特价', 'p1', 'dp', 'tj', 'tj',
                    '20', ',all,', 0, 0, 0, '2024-01-01 00:00:00');
                insert into tb_promote_shop (id_bill, id_shop, flag_delete) values ('cx1', '0', 0);");
        }

        /// <summary>
        /// 点菜：宫保鸡丁 28（会员价 26，今天特价 20）×2，鱼香肉丝 22（会员价 18）×1
        /// </summary>
        private static List<Line> Order()
        {
            // Line totals before pricing: 2 × 28 = 56 and 1 × 22 = 22.
            return new List<Line>
            {
                new Line { id = "l1", xh = 1, id_shop = "S001", id_shopsp = "p1", id_sp = "p1", id_spfl = "c1", bm = "1001", mc = "宫保鸡丁", sl = 2, dj = 28, dj_ls = 28, dj_hy = 26, zk = 1, rq_create = "" },
                new Line { id = "l2", xh = 2, id_shop = "S001", id_shopsp = "p2", id_sp = "p2", id_spfl = "c1", bm = "1002", mc = "鱼香肉丝", sl = 1, dj = 22, dj_ls = 22, dj_hy = 18, zk = 1, rq_create = "" },
            };
        }

        /// <summary>
        /// 计价，同 BillController：先算会员价、特价，再按结算执行促销
        /// </summary>
        private static List<Line> Price(Member member, List<Line> lines)
        {
            // Each pass gets a new calculator from Create; the list is passed by ref, so a pass
            // may hand back a different list than it was given.
            PriceFactory factory = new PriceFactory();
            Assert.True(factory.Create().Execute(member, ref lines, false, false).Success);
            Assert.True(factory.Create().Execute(member, ref lines, true, false).Success);
            return lines;
        }

        [Fact]
        public void Without_a_member_the_special_price_is_taken_off_the_retail_price()
        {
            List<Line> lines = Price(null, Order());

            // Without a member, p1 drops from 56 to 2 × 20 = 40, a promotion discount of 16, and
            // the line records promotion cx1.
            Assert.Equal(new[] { 56m, 16m, 40m }, new[] { lines[0].je, lines[0].je_yh_cx, lines[0].je_ys });
            Assert.Equal("cx1", lines[0].id_billcx);
            // p2 has no promotion, so it stays at 22.
            Assert.Equal(new[] { 22m, 0m, 22m }, new[] { lines[1].je, lines[1].je_yh_cx, lines[1].je_ys });
        }

        /// <summary>
        /// Default: the lower of 26 and 20 wins, so 2 × 20 = 40. With "1", the member price blocks
        /// the promotion: 2 × 26 = 52. With "2", the retail price 28 stays and the promotion gives
        /// 40.
        /// </summary>
        [Theory]
        [InlineData(null, 26, 40)]    //默认（3）：会员价、特价谁低用谁
        [InlineData("1", 26, 52)]     //享会员价的菜不再享促销
        [InlineData("2", 28, 40)]     //促销的菜按零售价促销，不享会员价
        public void A_member_gets_the_member_price_and_the_special_price_as_hy_cx_select_says(string hy_cx_select, decimal dj_gbjd, decimal je_ys_gbjd)
        {
            // Null leaves the parameter row out, so the default behaviour applies.
            if (hy_cx_select != null)
            {
                Databases.Exec("yposmain", "insert into ts_parm (parmcode, parmvalue) values ('hy_cx_select', '" + hy_cx_select + "');");
            }

            List<Line> lines = Price(Hy, Order());

            Assert.Equal(new[] { dj_gbjd, je_ys_gbjd }, new[] { lines[0].dj, lines[0].je_ys });
            // p2 has no promotion, so the member price of 18 applies in every case.
            Assert.Equal(new[] { 18m, 18m }, new[] { lines[1].dj, lines[1].je_ys });
        }

        [Fact]
        public void A_member_does_not_get_the_special_price_of_a_member_class_whose_id_contains_his()
        {
            //鱼香肉丝特价 10，只给会员分类 L021；张三是 L02
            Databases.Exec("yposmain", @"insert into tb_promote (id_bill, id_billmx, yxj, day_b, day_e, time_b, time_e, weeks, days, rule_name, id_object, style, preferential, strategy,
                    result_1, id_hyfl_list, sl_billxl, flag_stop, flag_delete, rq_create)
                values ('cx9', 'cx9-1', 1, '2020-01-01 00:00:00', '2099-12-31 00:00:00', '0000', '2359', '1,2,3,4,5,6,7', '', '鱼香肉丝特价', 'p2', 'dp', 'tj', 'tj',
                    '10', ',L021,', 0, 0, 0, '2024-01-01 00:00:00');
                insert into tb_promote_shop (id_bill, id_shop, flag_delete) values ('cx9', '0', 0);");

            // Class ids are matched whole within the comma list, so L02 must not match ,L021, even
            // though L021 starts with it.
            List<Line> lines = Price(Hy, Order());

            // The member price of 18 applies, not the promotion price of 10.
            Assert.Equal(18m, lines[1].je_ys);
        }

        [Fact]
        public void Paid_bills_go_into_td_ls_and_the_shift_totals_them_by_pay_type()
        {
            // The shift must be open before paying, so both bills are counted in it.
            Td_Ls_Jb_1BLL jb = new Td_Ls_Jb_1BLL();
            jb.Add(100);    //开班，备用金 100
            // Non-member bill: 40 + 22 = 62 in pay1. The member bill below is 40 + 18 = 58 in
            // pay2.
            Td_Pos_1 cash = Pay(Price(null, Order()), "pay1");
            Td_Pos_1 wx = Pay(Price(Hy, Order()), "pay2");

            // The moved head, its two lines and their sum all show 62.
            Assert.Equal("62|2|62", Databases.Scalar("yposbill", "select a.je_ys || '|' || count(b.id) || '|' || sum(b.je_ys) from td_ls_1 a join td_ls_2 b on b.id_bill = a.id where a.id = '" + cash.id + "'"));
            Assert.Equal("pay1|62", Databases.Scalar("yposbill", "select id_pay || '|' || je from td_ls_sk where id_bill = '" + cash.id + "'"));
            // A fully paid save leaves nothing in ts_exception.
            Assert.Equal("0", Databases.Scalar("yposbill", "select count(1) from ts_exception"));

            Lsjb_Query totals = jb.GetList();
            // Shift total 62 + 58 = 120, of which the cash taken is the 62 paid in pay1.
            Assert.Equal(new[] { 120m, 62m }, new[] { totals.head.je_ys, totals.head.je_xj_sk });
            Assert.Equal(2, totals.head.sl_ys);
            Assert.Equal(new[] { "pay1:62", "pay2:58" }, totals.jb_2.Select(t => t.id_pay + ":" + t.je.ToString("0.##")).OrderBy(t => t));
            // After closing the shift there is no open shift left, and the closed one has flag_jb
            // 1 with bs_xs 2.
            jb.Update(totals.jb_1, totals.jb_2);    //交班
            Assert.Null(new DAL.Td_Ls_Jb_1DAL(FlagDbType.Pos).GetModel());
            Assert.Equal("1|2", Databases.Scalar("yposbill", "select flag_jb || '|' || bs_xs from td_ls_jb_1 where id = '" + wx.id_lsjb + "'"));

            // A closed shift can still be read back by its id, with the same total of 120.
            Lsjb_Query reprint = new Td_Ls_Jb_1BLL().GetList(wx.id_lsjb);    //补打交班单（FrmNextshiftBd）：已交的班，没有未交班的班次
            Assert.Equal(wx.id_lsjb + "|120", reprint.jb_1.id + "|" + reprint.head.je_ys.ToString("0.##"));
        }

        [Fact]
        public void A_bill_paid_after_a_later_opened_one_does_not_set_the_bill_number_back()
        {
            // The number is taken before the later bill is paid, as the table-open screen does.
            string merged = new SaveBillBLL().BuildBillDhNumber;
            new Td_Pos_1tBLL().BuildBillNumber = merged;    //开台（FrmTableOpen）：先开的桌台单取号记下，后来并了台
            Td_Pos_1 later = Pay(Price(null, Order()), "pay1");    //后开的单先付
            // Recording the older number after the newer bill was paid must not move the counter
            // backwards.
            new Td_Pos_1BLL().BuildBillDhNumber = merged;    //并台的单付款后记下它的单号（FrmPayment）

            string next = new SaveBillBLL().BuildBillDhNumber;

            // The next number must sort after the later bill's number in ordinal order.
            Assert.True(string.CompareOrdinal(next, later.dh) > 0, next + " 不在 " + later.dh + " 之后");
        }

        [Fact]
        public void A_bill_whose_payments_do_not_cover_it_is_not_saved()
        {
            List<Line> lines = Price(null, Order());
            Td_Pos_1 head = Head(lines);
            List<Td_Pos_Sk> sks = Sks(head, "pay1");
            // Payments now cover 61 of the 62 due.
            sks[0].je -= 1;

            BaseResult result = new SaveBillBLL().Save(head, Body(head, lines), sks);

            Assert.False(result.Success);
            // The save is refused with a message that starts with the payment total of 61.
            Assert.StartsWith("POS收款表金额汇总：61", result.Message.Single());
            // Nothing is kept from the refused bill.
            Assert.Equal("0", Databases.Scalar("yposbill", "select count(1) from td_pos_1"));
        }

        [Fact]
        public void A_cashier_may_use_the_functions_his_role_allows_and_no_others()
        {
            // Role r1 of user u1 has f1 enabled (flag_use 1) and f2 disabled (flag_use 0).
            Databases.Exec("yposmain", @"insert into tb_user_role (id_user, id_role, flag_delete) values ('u1', 'r1', 0);
                insert into tb_pos_function (id, bm, mc, flag_stop) values ('f1', '1001', '商品销售管理', 0), ('f2', '1002', '会员管理', 0);
                insert into tb_role_pos_function (id_role, id_pos_function, flag_use) values ('r1', 'f1', 1), ('r1', 'f2', 0);");

            BaseResult allowed = new GrantBLL().IsGrant(BmFunction.商品销售管理);
            BaseResult refused = new GrantBLL().IsGrant(BmFunction.会员管理);

            Assert.True(allowed.Success);
            Assert.False(refused.Success);
            // A refusal carries exactly one message.
            Assert.Equal("无权限操作此功能", refused.Message.Single());
        }

        [Fact]
        public void Service_fee_takes_a_timed_sub_rule_only_inside_its_hours_and_one_without_hours_all_day()
        {
            //大厅服务费 10%；不限日期的子规则 20%，只在一个不含现在的时段
            string[] hours = DateTime.Now.Hour < 12 ? new[] { "2200", "2359" } : new[] { "0000", "0100" };
            // The base rule w1 charges 10% in area a1; its sub-rule w1r charges 20%, with empty
            // day_b and day_e so no date limit applies.
            Databases.Exec("yposmain", @"insert into tb_fwf_rule (id, id_shop, mc, je_sfbl, rq_create, flag_delete) values ('w1', 'S001', '服务费', 10, '2024-01-01 00:00:00', 0);
                insert into tb_fwf_rule_2 (id, id_bill, id_area, flag_delete) values ('w1a', 'w1', 'a1', 0);
                insert into tb_fwf_rule_1 (id, id_bill, sort_id, day_b, day_e, weeks, time_b, time_e, je_sfbl, flag_delete) values ('w1r', 'w1', 1, '', '', '1,2,3,4,5,6,7', '" + hours[0] + "', '" + hours[1] + "', 20, 0);");
            Tb_Dinnertable_Query table = new Tb_Dinnertable_Query { id_area = "a1" };

            // Outside the sub-rule's hours the base rate applies: 10% of 100 = 10.
            Assert.Equal(10m, new Tb_Fwf_RuleBLL().Refresh_Fwf(table, 100m));
            //子规则不设时段：全天按 20%
            Databases.Exec("yposmain", "update tb_fwf_rule_1 set time_b = null, time_e = null;");
            // With no hours set, the sub-rule applies all day: 20% of 100 = 20.
            Assert.Equal(20m, new Tb_Fwf_RuleBLL().Refresh_Fwf(table, 100m));
        }

        [Fact]
        public void Member_points_come_from_the_dish_rule_and_the_bill_rule_for_the_rest()
        {
            //宫保鸡丁每 10 元 2 分；其余按整单每 10 元 1 分，向下取整
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The dish rule on p1 and the shop's bill rule both apply to class 0 from 2020 to
            // 2099.
            Databases.Exec("yposmain", @"insert into tb_hy_jfrule (id_shop, id_hyfl, style, id_object, day_b, day_e, flag_delete, je, jf, je_min, flag_jf, flag_cxjf, flag_digitlx) values
                ('0', '0', 'dp', 'p1', '2020-01-01', '2099-12-31', 0, 10, 2, 0, 1, 1, 2),
                ('S001', '0', 'bill', '', '2020-01-01', '2099-12-31', 0, 10, 1, 0, 1, 1, 2);");
            List<Line> lines = Price(Hy, Order());
            decimal jf_bill = 0;

            // Per-dish points are written into each line's jf_sp; the bill rule's points come back
            // in jf_bill.
            BaseResult result = new MemberBLL().CalculationIntegral(Hy, ref lines, ref jf_bill);

            Assert.True(result.Success);
            // p1 is priced at 40, so 40 / 10 × 2 = 8 points.
            Assert.Equal(8m, lines[0].jf_sp);    //40 元
            Assert.Equal(0m, lines[1].jf_sp);
            // The remaining 18 goes to the bill rule: floor(18 / 10) × 1 = 1 point.
            Assert.Equal(1m, jf_bill);           //18 元
        }

        [Fact]
        public void A_dish_without_a_category_gets_no_points_of_a_category_rule()
        {
            //凉菜分类每 10 元 5 分；其余按整单每 10 元 1 分，向下取整。鱼香肉丝没有分类
            Databases.Exec("yposmain", @"insert into tb_spfl (id, bm, mc, path, sort_id, flag_delete) values ('c9', '09', '凉菜', ',c9,', 1, 0);
                insert into tb_hy_jfrule (id_shop, id_hyfl, style, id_object, day_b, day_e, flag_delete, je, jf, je_min, flag_jf, flag_cxjf, flag_digitlx) values
                ('0', '0', 'spfl', 'c9', '2020-01-01', '2099-12-31', 0, 10, 5, 0, 1, 1, 2),
                ('S001', '0', 'bill', '', '2020-01-01', '2099-12-31', 0, 10, 1, 0, 1, 1, 2);");
            List<Line> lines = Price(Hy, Order());
            // The category is cleared after pricing, so only the points calculation sees a dish
            // with no category.
            lines[1].id_spfl = null;
            decimal jf_bill = 0;

            new MemberBLL().CalculationIntegral(Hy, ref lines, ref jf_bill);

            Assert.Equal(0m, lines[1].jf_sp);
            // No dish matches the category rule, so the whole 40 + 18 = 58 falls to the bill rule:
            // floor(58 / 10) = 5 points.
            Assert.Equal(5m, jf_bill);           //40 + 18 元
        }

        [Fact]
        public void Rounding_off_to_whole_yuan_takes_the_cents_off_each_line()
        {
            // Setting spzdml to 2 turns on rounding to whole yuan.
            Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('spzdml', '2');");    //按元取整
            List<Line> lines = new List<Line> { new Line { xh = 1, mc = "鱼香肉丝", sl = 1, dj = 12.7m, zk = 1 } };

            new RefreshFormula().Refresh(ref lines);

            // 12.7 becomes 12 to pay, and the 0.7 removed is recorded as the line's discount.
            Assert.Equal(new[] { 12m, 0.7m }, new[] { lines[0].je_ys, lines[0].je_yh });
        }

        [Fact]
        public void Database_update_runs_on_fresh_files_and_again_without_error()
        {
            //Update() 出错时只记日志（SYSLOG）：记下来看
            MemoryAppender errors = new MemoryAppender();
            // While the repository is unconfigured, log4net treats every level as disabled, so
            // Configured is set true for events to reach the memory appender.
            Logger log = (Logger)BaseBLL.Log.Logger;
            bool configured = log.Hierarchy.Configured;
            log.Hierarchy.Configured = true;
            log.AddAppender(errors);
            try
            {
                Databases.Fresh();
                new DbUpdateBLL().Update();
                // The second run checks that repeating the upgrade on already upgraded files logs
                // nothing.
                new DbUpdateBLL().Update();
            }
            finally
            {
                // The appender and the configured flag are restored, so later tests log as before.
                log.RemoveAppender(errors);
                log.Hierarchy.Configured = configured;
            }

            // Any event logged during the two runs fails the test, and its text is shown in the
            // failure.
            Assert.Empty(errors.GetEvents().Select(e => e.RenderedMessage));
            //三个事务各自最后的改动都在
            Assert.Equal("1", Databases.Scalar("yposbill", "select count(1) from sqlite_master where name = 'td_ls_1c' and sql like '%je_fwf%'"));
            Assert.Equal("1", Databases.Scalar("yposmain", "select count(1) from sqlite_master where name = 'ts_langpack'"));
            Assert.Equal("1", Databases.Scalar("poslite", "select count(1) from sqlite_master where name = 'tb_fwf_rule_2'"));
            Assert.Equal("1", Databases.Scalar("yposmain", "select count(1) from ts_project_receive where table_name = 'tb_spjs_rule'"));
        }

        #region 单据

        /// <summary>
        /// 收款，同收银界面：单头、单体、收款表由计好价的行组成，保存后转入零售表
        /// </summary>
        private static Td_Pos_1 Pay(List<Line> lines, string id_pay)
        {
            // Mirrors checkout: save into the td_pos tables, record the bill number, then move the
            // bill into the retail tables.
            Td_Pos_1 head = Head(lines);
            SaveBillBLL bll = new SaveBillBLL();
            BaseResult saved = bll.Save(head, Body(head, lines), Sks(head, id_pay));
            Assert.True(saved.Success, string.Join(" ", saved.Message));
            // The number is recorded after the save, so the next Head draws a new number.
            bll.SetBuildBillDhNumber(head.dh);
            // After Transfer, the bill is read from td_ls_1 by the same id.
            BaseResult moved = bll.Transfer(head.id);
            Assert.True(moved.Success, string.Join(" ", moved.Message));
            return head;
        }

        private static Td_Pos_1 Head(List<Line> lines)
        {
            // Uses one timestamp for both rq and rq_create.
            string rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return new Td_Pos_1
            {
                id = Guid.NewGuid().ToString(),
                dh = new SaveBillBLL().BuildBillDhNumber,
                rq = rq,
                rq_create = rq,
                zk = 1,
                je_mxtotal = lines.Sum(t => t.je),
                je_yh_mxtotal = lines.Sum(t => t.je_yh_total),
                je_yh_total = lines.Sum(t => t.je_yh_total),
                je_ys_mxtotal = lines.Sum(t => t.je_ys),
                je_ys = lines.Sum(t => t.je_ys),
                je_ss = lines.Sum(t => t.je_ys),
                bm_djlx = FlagDjlx.零售,
                flag_type = 1,
                rs_table = 1
            };
        }

        private static List<Td_Pos_2> Body(Td_Pos_1 head, List<Line> lines)
        {
            // Copies the priced values; the promotion price and rule name are stored under the
            // columns dj_tj and rulename_cx.
            return lines.Select(t => new Td_Pos_2
            {
                id = Guid.NewGuid().ToString(),
                id_bill = head.id,
                xh = t.xh,
                id_shopsp = t.id_shopsp,
                id_sp = t.id_sp,
                sl = t.sl,
                dj = t.dj,
                dj_ls = t.dj_ls,
                dj_hy = t.dj_hy,
                dj_tj = t.dj_tj_cx,
                zk = t.zk,
                je = t.je,
                je_zk = t.je_zk,
                je_yh = t.je_yh,
                je_yh_cx = t.je_yh_cx,
                je_yh_total = t.je_yh_total,
                je_ys = t.je_ys,
                sl_cx = t.sl_cx,
                id_billcx = t.id_billcx,
                rulename_cx = t.cx_rule_name,
                rq_create = head.rq
            }).ToList();
        }

        private static List<Td_Pos_Sk> Sks(Td_Pos_1 head, string id_pay)
        {
            // A single payment line of the whole amount due, in the given pay type.
            return new List<Td_Pos_Sk> { new Td_Pos_Sk { id = Guid.NewGuid().ToString(), id_bill = head.id, xh = 1, id_pay = id_pay, je = head.je_ys, flag_sk = 1 } };
        }

        #endregion
    }
}
