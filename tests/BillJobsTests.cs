/*
 * Tests bill jobs end to end: each test seeds rows into the yposmain and yposbill databases, then
 * drives a form (opening it, calling its private handlers by reflection, pumping the message loop)
 * or calls a BLL directly, and checks the rows written or the requests the StandIn server
 * received. Backend and payment-gateway calls reach StandIn through the ts_local appserviceadress
 * row or the UnifiedPayUrl entry written to PublicUtil.SettingIni. Message boxes are answered OK
 * so no dialog blocks a test. The constructor rebuilds and seeds the databases before every test,
 * and the Database collection keeps these tests from running alongside others that share the
 * files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using Newtonsoft.Json.Linq;
using UI;
using UI.Forms.Function;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 单据上的事：取单（FrmOrderGd）显示没有口味的菜，转台按 id 读明细的菜品，反结账把原单的菜带回点餐（FrmOrder.ReCheckOut）、结账后它们是新单自己的明细，结账时现金之外用押金抵扣（FrmPayment 更多→押金，后台替身扣押金），原单的付款方式已停用的单据整单现金退款（FrmRefundDetail），
    /// 单据重传发出所选单据和它们的明细、收款，交易异常（FrmException）列出网关说已付的扫码单、补单前核销抖音券，预结单查到桌台，
    /// 桌台点单（FrmTableOrder）显示桌台单的菜。三个库由 Data/*.sql 新建、经 DbUpdateBLL 升级，数据由测试写入，
    /// 经窗体自己的处理或它调用的 BLL 办事
    /// </summary>
    [Collection("Database")]
    public class BillJobsTests
    {
        /// <summary>
        /// Formatted once and shared by all tests, in the same text form as the date columns the
        /// seed SQL fills and the model fields expect.
        /// </summary>
        private static readonly string Now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts from freshly created and
        /// upgraded databases. The upgrade runs before OpenShop and the seed inserts, so the seed
        /// rows go into the upgraded tables.
        /// </summary>
        public BillJobsTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            // Seed data used throughout: category c1, dishes p1 (28) and p2 (22) for shop S001,
            // area a1 and its table T01 named A1 with 4 seats.
            Databases.Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p2', 'c1', 'p2', 'p2', 'p2', '1002', '鱼香肉丝', '份', 22, 1, 0, 1, 0, 0);
                insert into tb_dinnerarea (id, mc, sort_id, flag_delete, flag_stop) values ('a1', '大厅', 1, 0, 0);
                insert into tb_dinnertable (id_masteruser, id, mc, rs, id_area, id_shop, sort_id, flag_delete, flag_stop) values ('M001', 'T01', 'A1', 4, 'a1', 'S001', 1, 0, 0);");
            //Mono 把异步回调（DoWorkAsync 的 BackgroundWorker）送到一个静态控件所在的线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            // The field lookup returns null when the running runtime has no such private static
            // field; then the swap is skipped and callbacks go wherever the runtime sends them.
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                // Reading Handle creates the window handle on this thread, so work marshalled
                // through this control runs on the test thread's message loop that Ui.Pump drives.
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
        }

        /// <summary>
        /// A pending order saved with a null taste must still load into the take-back screen with
        /// its quantity and price.
        /// </summary>
        [Fact]
        public void Held_order_of_a_dish_without_taste_is_shown_for_taking_back()
        {
            Line dish = new Line { xh = 1, id_shopsp = "p2", id_sp = "p2", mc = "鱼香肉丝", sl = 1, dj = 22, dj_ls = 22, je = 22, je_ys = 22 };    //没选口味：taste 为 null
            // The single line is held as a pending order, which the form loads when it opens.
            Assert.True(new Td_Ls_Gd_1BLL().Save(new List<Line> { dish }, null, "A001", 1, "").Success);

            // Every Messages box shown inside this scope is closed with OK by the handler, so no
            // popup stalls the test.
            using (FrmOrderGd frm = new FrmOrderGd())
            using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
            {
                frm.Show();    //打开即是第一张待结单的明细
                // The condition is never true, so the loop is pumped for the whole 300 limit,
                // giving the form's asynchronous load time to fill the detail labels.
                Ui.Pump(() => false, 300);

                // Quantity is shown with two decimals and the amount with the currency sign, for
                // example 1 and 22 become "1.00" and "¥22.00".
                Assert.Equal("1.00", Find(frm, "body02").Text);
                Assert.Equal("¥22.00", Find(frm, "body03").Text);
            }
        }

        /// <summary>
        /// Only the BLL lookup the table-turn screen makes is exercised here; p2 is the dish seeded
        /// by the constructor.
        /// </summary>
        [Fact]
        public void Table_turn_reads_the_dish_of_a_line_by_its_id()
        {
            //FrmTableTurn 按明细的 id_sp 取菜品：GetItem(data.id_sp)
            Assert.Equal("鱼香肉丝", new Tb_ShopspBLL().GetItem("p2")?.mc);
        }

        /// <summary>
        /// The closed bill b1 lives in the statistics-centre tables (td_ls_1c/td_ls_2c) with lines
        /// l1 and l2, 28 + 22 = 50.
        /// </summary>
        [Fact]
        public void Recheckout_brings_the_dishes_of_the_bill_back_to_the_order_screen()
        {
            Databases.Exec("yposbill", @"insert into td_ls_1c (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, paihao, je_ys, id_user) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 'A002', 50, 'u1');
                insert into td_ls_2c (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values
                    ('S001', 'l1', 'b1', 1, 'p1', 'p1', 1, 28, 28, 28, 28), ('S001', 'l2', 'b1', 2, 'p2', 'p2', 1, 22, 22, 22, 22);");
            using (FrmOrder frm = new FrmOrder())
            using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
            {
                frm.Show();
                // Only the head keys are passed; the lines must come from the stored bill, found
                // by id b1.
                frm.ReCheckOut(new Td_Ls_1c { id = "b1", dh = "D1", flag_type = 1, paihao = "A002" });
                Ui.Pump(() => false, 300);

                // Hidden rows are skipped, so only dishes actually shown in the cart are compared,
                // in display order.
                Control[] rows = Find(frm, "flpCart").Controls.Cast<Control>().Where(r => r.Visible).ToArray();
                Assert.Equal(new[] { "宫保鸡丁", "鱼香肉丝" }, rows.Select(r => Find(r, "ctl1").Text));

                //结账（FrmOrder 以点餐的明细开收款界面）收现金：新单的两行各有自己的 id（退货、补打按它们读新单的明细）
                using (FrmPayment pay = new FrmPayment(null, frm._lines, null, LogonModel.user, "A002", 1, ""))
                {
                    pay.Show();
                    // The private click handler is invoked directly; the null is the sender and
                    // EventArgs.Empty the event args.
                    Call(pay, "btnConfirm_Click", null, EventArgs.Empty);
                    // Waits until the payment form reports success, which it only does after
                    // saving the new bill.
                    Ui.Pump(() => pay.DialogResult == DialogResult.OK);
                }
                // Total and distinct line ids must both be 2; if the new bill reused ids or left
                // them null, the distinct count would drop below the row count.
                Assert.Equal("2|2", Databases.Scalar("yposbill", "select count(b.id) || '|' || count(distinct b.id) from td_ls_1 a join td_ls_2 b on b.id_bill = a.id"));
            }
        }

        /// <summary>
        /// The original payment used pay9, which is stopped, so the refund has to be recorded
        /// against pay1 instead.
        /// </summary>
        [Fact]
        public void A_bill_paid_with_a_since_stopped_pay_type_is_refunded_in_cash()
        {
            //收过款的“支付宝旧”后来停用了（tb_pay.flag_stop = 1）
            Databases.Exec("yposmain", "insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('pay9', '09', '支付宝旧', 4, 1, 9);");
            // One paid line of 22 with its single payment k1 through the stopped pay type.
            Databases.Exec("yposbill", @"insert into td_ls_1c (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_ls_2c (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values ('S001', 'l1', 'b1', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_ls_skc (id_shop, id, id_bill, xh, id_pay, je, flag_sk, dh_pay) values ('S001', 'k1', 'b1', 1, 'pay9', 22, 1, 'PAY0009');");
            // The head carries the shop, type and amount the refund form needs; lines and payments
            // are read back from the stored bill by its id.
            Td_Ls_1c bill = new Td_Ls_1c { id_shop = "S001", id = "b1", dh = "D1", bm_djlx = "LS010", flag_type = 1, je_ys = 22 };
            using (FrmRefundDetail frm = new FrmRefundDetail(bill, new Td_Ls_2cBLL().GetList("b1"), new Td_Ls_SkcBLL().GetList("b1")))
            using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
            {
                frm.Show();
                // A refund reason is filled in before the refund is started.
                Find(frm, "txtValue").Text = "菜品有误";
                ((CheckBox)Find(frm, "checkBoxEx2")).Checked = false;    //不打退单
                ((CheckBox)Find(frm, "ckbAll")).Checked = true;
                ((CheckBox)Find(frm, "ckbCashRefund")).Checked = true;
                // With ckbAll and ckbCashRefund checked, the whole bill is refunded and the money
                // goes back in cash.
                Call(frm, "btnRefund_Click", null, EventArgs.Empty);    //整单现金退款
                // Waits until exactly one refund bill pointing back to b1 has been written to
                // td_ls_1.
                Ui.Pump(() => Databases.Scalar("yposbill", "select count(1) from td_ls_1 where id_bill_origin = 'b1'") == "1");
            }
            // The refund bill has type LS020 and one payment line of pay1 at -22: the full 22
            // negated and moved off the stopped pay9.
            Assert.Equal("LS020|pay1:-22", Databases.Scalar("yposbill", "select a.bm_djlx || '|' || b.id_pay || ':' || b.je from td_ls_1 a join td_ls_sk b on b.id_bill = a.id where a.id_bill_origin = 'b1'"));
        }

        /// <summary>
        /// The bill of 22 was paid by two scans of 10 and 12, each with its own transaction number
        /// in dh_pay.
        /// </summary>
        [Fact]
        public void A_bill_paid_by_two_wechat_scans_is_refunded_each_scan_its_own_amount()
        {
            Databases.Exec("yposbill", @"insert into td_ls_1c (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_ls_2c (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values ('S001', 'l1', 'b1', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_ls_skc (id_shop, id, id_bill, xh, id_pay, je, flag_sk, dh_pay) values ('S001', 'k1', 'b1', 1, 'pay2', 10, 1, 'PAY0001'), ('S001', 'k2', 'b1', 2, 'pay2', 12, 1, 'PAY0002');");
            // Shop S001 gets the gateway settings under flag_type 5 that the original-route refund
            // reads.
            Databases.Exec("yposmain", "insert into tb_pay_config (id_shop, flag_type, parmcode, parmvalue) values ('S001', 5, 'pay_wx_is_use', '1'), ('S001', 5, 'pay_wx_mch_id_child', '1900000001');");
            using (StandIn standIn = new StandIn())
            {
                // The payment gateway URL is read from the settings file, so it points at StandIn
                // for this test and is deleted in finally so no other test sees it.
                File.WriteAllText(PublicUtil.SettingIni, "[Url]\r\nUnifiedPayUrl=" + standIn.PayUrl + "\r\n");
                try
                {
                    // StandIn is told both transactions were paid, so it accepts refunds against
                    // them.
                    standIn.MarkPaid("PAY0001");
                    standIn.MarkPaid("PAY0002");
                    Td_Ls_1c bill = new Td_Ls_1c { id_shop = "S001", id = "b1", dh = "D1", bm_djlx = "LS010", flag_type = 1, je_ys = 22 };
                    using (FrmRefundDetail frm = new FrmRefundDetail(bill, new Td_Ls_2cBLL().GetList("b1"), new Td_Ls_SkcBLL().GetList("b1")))
                    using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                    {
                        frm.Show();
                        Find(frm, "txtValue").Text = "菜品有误";
                        ((CheckBox)Find(frm, "checkBoxEx2")).Checked = false;    //不打退单
                        ((CheckBox)Find(frm, "ckbAll")).Checked = true;
                        ((CheckBox)Find(frm, "ckbOriginalRfund")).Checked = true;
                        // With ckbOriginalRfund checked, the money goes back through the route
                        // each payment came in by.
                        Call(frm, "btnRefund_Click", null, EventArgs.Empty);    //整单原路退款
                        // Waits for the refund bill for b1 to appear before the gateway requests
                        // are inspected.
                        Ui.Pump(() => Databases.Scalar("yposbill", "select count(1) from td_ls_1 where id_bill_origin = 'b1'") == "1");
                    }
                    // Only refund calls to the gateway are kept, and their refund_fee is read in
                    // cents.
                    IEnumerable<string> refunds = JArray.Parse(standIn.Requests("/pay/gateway")).Select(r => r["form"]).Where(f => (string)f["method"] == "refund").Select(f => (string)f["refund_fee"]);
                    // One refund per scan at its own amount: 10 becomes "1000" and 12 becomes
                    // "1200", sorted ordinally, rather than one refund of 22.
                    Assert.Equal(new[] { "1000", "1200" }, refunds.OrderBy(t => t));
                }
                finally
                {
                    File.Delete(PublicUtil.SettingIni);
                }
            }
        }

        /// <summary>
        /// Deposits are switched on by the yj parameter and use the pay type P105 (flag_type 105).
        /// </summary>
        [Fact]
        public void A_deposit_pays_part_of_a_bill_and_cash_the_rest()
        {
            // Both rows go into yposmain in one Exec call.
            Databases.Exec("yposmain", "insert into ts_parm (parmcode, parmvalue) values ('yj', '1'); insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('P105', '105', '押金', 105, 0, 3);");
            using (StandIn standIn = new StandIn())
            {
                // Backend calls for deposits are sent to StandIn through the appserviceadress
                // setting.
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                // A deposit of 200 for customer A001, taken in pay1, is registered with the
                // backend first, so the deposit dialog has one entry to offer.
                Assert.True(new Tz_YjBLL().Add(new Tz_Yj { phone = "13900000009", kh_name = "赵六", paihao = "A001", bz = "", je = 200m, id_pay = "pay1" }, "").Success);
                // A single line of 10 × 28 = 280, the bill total.
                List<Line> lines = new List<Line> { new Line { id = "n1", xh = 1, id_shop = "S001", id_shopsp = "p1", id_sp = "p1", id_spfl = "c1", bm = "1001", mc = "宫保鸡丁", dw = "份", sl = 10, dj = 28, dj_ls = 28, zk = 1, rq_create = Now } };
                using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                using (Answer.When<FrmYjUse>(f =>
                {
                    // While the deposit dialog is open, the handler waits for its list to load,
                    // selects the first deposit and confirms.
                    ListView yjs = (ListView)Find(f, "lvYj");
                    Ui.Pump(() => yjs.Items.Count > 0);
                    yjs.Items[0].Selected = true;
                    Call(f, "btnConfirm_Click", null, EventArgs.Empty);
                }))
                using (FrmPayment frm = new FrmPayment(null, lines, null, LogonModel.user, "A001", 1, ""))
                {
                    frm.Show();
                    Call(frm, "labelYj_Click", null, EventArgs.Empty);    //¥280 的单，更多→押金：选 200 的押金抵扣
                    // The received amount shows 200.00 once the deposit is applied; the handler
                    // returns before cash is taken.
                    Ui.Pump(() => Find(frm, "lblYishou").Text == "200.00");
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);    //其余 80 收现金
                    Ui.Pump(() => frm.DialogResult == DialogResult.OK);
                }
                // Exactly one deposit-use request must reach the backend, and it must use the full
                // 200.
                JObject use = JArray.Parse(standIn.Requests("/YJService/Use")).Cast<JObject>().Single();
                Assert.Equal(200m, decimal.Parse((string)use["form"]["je"]));
                // Payments are summed per pay type and ordered by id, so P105 (the deposit) comes
                // before pay1: 200 + 80 = 280.
                Assert.Equal("P105:200|pay1:80", Databases.Scalar("yposbill", "select group_concat(id_pay || ':' || je, '|') from (select id_pay, sum(je) je from td_ls_sk group by id_pay order by id_pay)"));
            }
        }

        [Fact]
        public void A_member_paying_by_card_and_points_is_charged_once_for_each()
        {
            // P3 is the stored-value card pay type and P7 the points pay type that hy_pay charges
            // against the member.
            Databases.Exec("yposmain", "insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('P3', '03', '储值卡', 3, 0, 3), ('P7', '07', '积分抵现', 7, 0, 4);");
            using (StandIn standIn = new StandIn())
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                //替身的会员 HY001：余额 200、积分 1500（100 积分抵 1 元）
                Member member = new Member { baseinfo = new Baseinfo { id = "HY001" }, je = new Je(), jf = new Jf() };
                List<Line> lines = new List<Line> { new Line { id = "n1", xh = 1, id_shopsp = "p1", id_sp = "p1", mc = "宫保鸡丁", sl = 1, dj = 35, je = 35, je_ys = 35 } };
                // The payment form is built with the member, but its private state is filled
                // directly so that only hy_pay is exercised.
                using (FrmPayment frm = new FrmPayment(null, lines, member, LogonModel.user, "A001", 1, ""))
                {
                    //¥35 的单：储值卡 30（已输密码），积分抵现 5，收齐后做会员支付
                    Set(frm, "_head", new Td_Pos_1 { id = "b1", dh = "D1", je_ys = 35, id_hy = "HY001", bm_djlx = "LS010", flag_type = 1 });
                    Set(frm, "_sks", new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "P3", je = 30 }, new Td_Pos_Sk { id_pay = "P7", je = 5 } });
                    Set(frm, "_id_pay_czk", "P3");
                    Set(frm, "_pay_pwd_czk", EncryptUtil.Md5("123456"));
                    Set(frm, "select_jfdx", true);
                    // One card charge of 30 for HY001 with the hashed password, matching the card
                    // payment row.
                    frm._member_mores.Add(new Member_More { id_hy = "HY001", pwd = EncryptUtil.Md5("123456"), je = 30 });
                    // hy_pay is non-public, so it is looked up and invoked by reflection; its
                    // BaseResult must report success.
                    Assert.True(((BaseResult)typeof(FrmPayment).GetMethod("hy_pay", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null)).Success);
                }
                // StandIn's BaseQuery returns the member as a JSON string inside Data, hence the
                // second parse.
                JObject hy = JObject.Parse((string)JObject.Parse(standIn.Post("/MemberService/BaseQuery", new Dictionary<string, string> { { "id_hy", "HY001" } }))["Data"]);
                // Balance 200 − 30 = 170, and points 1500 − 5 × 100 = 1000: each charge was made
                // once.
                Assert.Equal(170m, (decimal)hy["je"]["je_qm"]);
                Assert.Equal(1000m, (decimal)hy["jf"]["jf_qm"]);
            }
        }

        /// <summary>
        /// Two closed bills, b1 (28) and b2 (22), each with one line and one payment; only b1 is
        /// chosen for sending.
        /// </summary>
        [Fact]
        public void Bill_reupload_sends_the_chosen_bills_with_their_lines_and_payments()
        {
            Databases.Exec("yposbill", @"insert into td_ls_1c (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values
                    ('S001', 'b1', 'D1', '" + Now + "', '" + Now + "', 'LS010', 1, 28, 'u1'), ('S001', 'b2', 'D2', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_ls_2c (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values
                    ('S001', 'l1', 'b1', 1, 'p1', 'p1', 1, 28, 28, 28, 28), ('S001', 'l2', 'b2', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_ls_skc (id_shop, id, id_bill, xh, id_pay, je, flag_sk) values ('S001', 'k1', 'b1', 1, 'pay1', 28, 1), ('S001', 'k2', 'b2', 1, 'pay1', 22, 1);");
            using (StandIn standIn = new StandIn())
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");

                // Only the ids of the chosen bills are passed; the BLL reads their heads, lines
                // and payments itself.
                BaseResult sent = new Td_Ls_1cBLL().BillReUploadByAPI(new List<string> { "b1" });    //单据重传勾选了 D1

                Assert.True(sent.Success, string.Join(";", sent.Message));
                // Exactly one request must reach AddMTdLs, and its json_data must be an array
                // holding exactly one bill.
                JObject bill = JArray.Parse((string)JArray.Parse(standIn.Requests("/lsservice/AddMTdLs")).Single()["form"]["json_data"]).Cast<JObject>().Single();
                // Each bill carries its head in ls1, its lines in ls2 and its payments in ls3;
                // only b1's rows may be present.
                Assert.Equal("D1", (string)bill["ls1"]["dh"]);
                Assert.Equal("l1", (string)bill["ls2"].Single()["id"]);
                Assert.Equal("k1", (string)bill["ls3"].Single()["id"]);
            }
        }

        [Fact]
        public void Payment_exceptions_list_the_scan_payment_that_the_gateway_reports_paid()
        {
            //扫码付款时没等到结果的单据：留在 td_pos_*，记在 ts_exception；后来顾客的付款到了网关
            Databases.Exec("yposbill", @"insert into td_pos_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'e1', 'D9', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_pos_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values ('S001', 'l1', 'e1', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_pos_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk, dh_pay) values ('S001', 'k1', 'e1', 1, 'pay2', 22, 1, 'PAY0001');
                insert into ts_exception (id, id_bill, dh, flag_type, flag_solved, rq_create) values ('x1', 'e1', 'D9', 0, 0, '" + Now + "');");
            // Only the sub-merchant setting is given for shop S001 under flag_type 5.
            Databases.Exec("yposmain", "insert into tb_pay_config (id_shop, flag_type, parmcode, parmvalue) values ('S001', 5, 'pay_wx_mch_id_child', '1900000001');");
            using (StandIn standIn = new StandIn())
            {
                // The gateway URL is pointed at StandIn for the duration of this test and removed
                // in finally.
                File.WriteAllText(PublicUtil.SettingIni, "[Url]\r\nUnifiedPayUrl=" + standIn.PayUrl + "\r\n");
                try
                {
                    // StandIn reports PAY0001, the dh_pay of the stuck payment, as paid when
                    // queried.
                    standIn.MarkPaid("PAY0001");
                    using (FrmException frm = new FrmException())
                    using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                    {
                        frm.Show();
                        // The heading shows the count of listed exceptions in full-width brackets;
                        // "（1）" means the list has loaded.
                        Ui.Pump(() => Find(frm, "label1").Text.Contains("（1）"));

                        // The dish of the stuck bill must appear somewhere in the list body,
                        // searched through every nested control.
                        Assert.Contains(Texts(Find(frm, "body")), t => t.Contains("鱼香肉丝"));
                    }
                    // Opening the list makes exactly one gateway call, a status query keyed by the
                    // payment's transaction number.
                    JObject query = JArray.Parse(standIn.Requests("/pay/gateway")).Cast<JObject>().Single();
                    Assert.Equal("orderquery", (string)query["form"]["method"]);
                    Assert.Equal("PAY0001", (string)query["form"]["transaction_id"]);
                }
                finally
                {
                    File.Delete(PublicUtil.SettingIni);
                }
            }
        }

        [Fact]
        public void Payment_exception_paid_with_a_douyin_coupon_redeems_the_coupon_before_the_bill_is_made()
        {
            //抖音券付的单据留在交易异常里；补单（生成零售单）前要核销这张券
            Databases.Exec("yposmain", "insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('pay44', '44', '抖音券', 44, 0, 3);");
            // The coupon id is stored in id_yhq of the stuck bill's payment row; this is what must
            // be redeemed.
            Databases.Exec("yposbill", @"insert into td_pos_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'e1', 'D9', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_pos_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values ('S001', 'l1', 'e1', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_pos_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk, dh_pay, id_yhq) values ('S001', 'k1', 'e1', 1, 'pay44', 22, 1, 'PAY0044', 'DY0000000002');
                insert into ts_exception (id, id_bill, dh, flag_type, flag_solved, rq_create) values ('x1', 'e1', 'D9', 0, 0, '" + Now + "');");
            using (StandIn standIn = new StandIn())
            {
                // Coupon redemption goes to the backend, so its address points at StandIn.
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                using (FrmException frm = new FrmException())
                using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    // The remake runs only after the list has loaded, so there is a selected row
                    // for the handler to act on.
                    Ui.Pump(() => Find(frm, "label1").Text.Contains("（1）"));
                    Call(frm, "btnPayment_Click", null, EventArgs.Empty);    //补单：列表打开时选中的第一张
                }
                // Exactly one redemption request must be sent, naming the coupon from id_yhq as
                // object_id.
                JObject audit = JArray.Parse(standIn.Requests("/DouYinClientService/AuditCoupon")).Cast<JObject>().Single();
                Assert.Equal("DY0000000002", (string)audit["form"]["object_id"]);
            }
        }

        [Fact]
        public void Payment_exception_whose_bill_cannot_be_made_says_so()
        {
            //交易异常里列出的单据，其后零售单里有了同一张（已补过单）：再补单不成，要告诉收银员
            Databases.Exec("yposbill", @"insert into td_pos_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'e1', 'D9', '" + Now + "', '" + Now + @"', 'LS010', 1, 22, 'u1');
                insert into td_pos_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys) values ('S001', 'l1', 'e1', 1, 'p2', 'p2', 1, 22, 22, 22, 22);
                insert into td_pos_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk, dh_pay) values ('S001', 'k1', 'e1', 1, 'pay1', 22, 1, '');
                insert into ts_exception (id, id_bill, dh, flag_type, flag_solved, rq_create) values ('x1', 'e1', 'D9', 0, 0, '" + Now + "');");
            // The text of every message box shown is collected, so the failure message can be
            // checked after the form closes.
            List<string> said = new List<string>();
            using (FrmException frm = new FrmException())
            using (Answer.When<Messages>(m => { said.AddRange(Texts(m)); m.DialogResult = DialogResult.OK; }))
            {
                frm.Show();
                Ui.Pump(() => Find(frm, "label1").Text.Contains("（1）"));
                // The retail bill with the same id is inserted only after the list has loaded, so
                // the exception is still listed when the remake is tried and the remake then
                // fails.
                Databases.Exec("yposbill", "insert into td_ls_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, id_user) values ('S001', 'e1', 'D9', '" + Now + "', '" + Now + "', 'LS010', 1, 22, 'u1');");
                Call(frm, "btnPayment_Click", null, EventArgs.Empty);    //补单
            }
            // Only the opening words are checked; the rest of the message is left free.
            Assert.Contains(said, t => t.StartsWith("补单失败"));
        }

        [Fact]
        public void Prebill_of_a_table_order_is_printed()
        {
            //预结单模板（200）印牌号一栏，打到 PDF 打印机；合并相同菜品开着，同一道菜点了两次、都没有备注
            Databases.Exec("yposmain", "update ts_print_template set attribute = '"
                + JsonConvert.SerializeObject(new[] { new TemplateAttribute { Field = "head", Text = "预结单", FontSize = 12, StringAlignment = "1" }, new TemplateAttribute { Field = "paihao" } })
                + "', style = '1', printname = 'PDF', count = 1 where id = '200'; insert into ts_local (bm, value) values ('mergextsp', '1');");
            // Print_Yjd takes the head and lines in a Hashtable under the keys _head and _lines;
            // the two identical lines test merging of the same dish.
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { id = "t1", dh = "0001D0001", id_table = "T01", paihao = "A1", flag_type = 1, rq = Now, je_mxtotal = 44, je_ys = 44 } },
                { "_lines", new List<Line> { new Line { id_sp = "p2", mc = "鱼香肉丝", gg = "份", sl = 1, dj = 22, je = 22, je_ys = 22 }, new Line { id_sp = "p2", mc = "鱼香肉丝", gg = "份", sl = 1, dj = 22, je = 22, je_ys = 22 } } }
            };

            // The head gives only id_table T01, so the table must be looked up to fill the paihao
            // column.
            BaseResult printed = new PrinterBLL().Print_Yjd(ht);    //桌台单上的“打预结单”：牌号一栏按 id_table 查桌台

            Assert.True(printed.Success, string.Join(";", printed.Message));
        }

        [Fact]
        public void Table_order_shows_the_dishes_of_the_table_bill()
        {
            // A unique folder per run holds the backend's saved table bills for StandIn to read.
            string dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            //后台记着的桌台单：单头、两道菜
            File.WriteAllText(Path.Combine(dataDir, "td_pos.json"), new JArray(new JObject
            {
                ["id"] = "t1",
                ["nlast"] = 1,
                ["head"] = JObject.FromObject(new { id = "t1", dh = "0001D0001", id_table = "T01", flag_type = 1, rq = Now, je_ys = 50, id_hy = "", id_jbr = "" }),
                ["body"] = JArray.FromObject(new[]
                {
                    new { id = "l1", id_bill = "t1", xh = 1, sort_id = 1, id_shopsp = "p1", id_sp = "p1", sl = 1, dj = 28, dj_ls = 28, je = 28, je_ys = 28 },
                    new { id = "l2", id_bill = "t1", xh = 2, sort_id = 2, id_shopsp = "p2", id_sp = "p2", sl = 1, dj = 22, dj_ls = 22, je = 22, je_ys = 22 }
                }),
                ["sks"] = new JArray()
            }).ToString());
            // StandIn starts with td_pos.json from this folder, so it already holds table bill t1
            // with its two lines.
            using (StandIn standIn = new StandIn(dataDir))
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                using (FrmTableOrder frm = new FrmTableOrder())
                using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    //桌台页点开一张占用的桌台
                    frm.BindData(new Tb_Dinnertable_Query { id = "T01", mc = "A1", rs = 4, dinnerrs = 2, id_bill = "t1", rq_dinner = DateTime.Now, flag_state = 2 });
                    Control cart = Find(frm, "flpCart");
                    // Waits until both dishes of t1 are shown as visible cart rows.
                    Ui.Pump(() => cart.Controls.Cast<Control>().Count(r => r.Visible) == 2);

                    Assert.Equal(new[] { "宫保鸡丁", "鱼香肉丝" }, cart.Controls.Cast<Control>().Where(r => r.Visible).Select(r => Find(r, "ctl1").Text));
                    Assert.False(Find(frm, "NotLine").Visible);    //“当前还没有点餐哦”不再盖住明细
                    // The total is the head's je_ys of 50, which matches 28 + 22.
                    Assert.Equal("50.00", Find(frm, "lblAmountTotal").Text);    //结账按钮上的合计
                }
            }
        }

        /// <summary>
        /// The bill of 30 is 28 for the dish plus 2 packaging, paid in cash through pay1.
        /// </summary>
        [Fact]
        public void Refund_of_a_statistics_centre_bill_negates_its_packaging_amount()
        {
            //统计中心（td_ls_1c）里的单：一道菜带 2 元打包费，收现金
            Databases.Exec("yposbill", @"insert into td_ls_1c (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, je_dabao_total, id_user) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 30, 2, 'u1');
                insert into td_ls_2c (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys, dj_dabao, je_dabao) values ('S001', 'l1', 'b1', 1, 'p1', 'p1', 1, 28, 28, 28, 28, 2, 2);
                insert into td_ls_skc (id_shop, id, id_bill, xh, id_pay, je, flag_sk) values ('S001', 'k1', 'b1', 1, 'pay1', 30, 1);");

            // The whole 30 is refunded by cash in one call, without any form.
            BaseResult refund = new Td_Ls_1cBLL().OrderBack(new Td_Ls_1c { id = "b1", dh = "D1", flag_type = 1 }, new Td_Ls_Skc { id_bill = "b1", id_pay = "pay1", je = 30 }, "", 1);

            Assert.True(refund.Success, string.Join(";", refund.Message));
            // Both the head's packaging total and the line's packaging amount come out negated on
            // the refund bill: 2 becomes -2.
            Assert.Equal("-2|-2", Databases.Scalar("yposbill", "select a.je_dabao_total || '|' || b.je_dabao from td_ls_1 a join td_ls_2 b on b.id_bill = a.id where a.id_bill_origin = 'b1'"));
        }

        #region 帮助

        /// <summary>
        /// Searches the whole control tree by name; First throws when nothing matches, so a renamed
        /// control fails the test at this point.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Only non-public instance methods are found; a public or missing name gives null and the
        /// Invoke throws. Arguments pass through as the handler's sender and event args.
        /// </summary>
        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Writes a non-public instance field declared on the object's own runtime type; a private
        /// field of a base class is not found and the call throws.
        /// </summary>
        private static void Set(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// 控件和它里面各控件的文字
        /// </summary>
        private static IEnumerable<string> Texts(Control control)
        {
            // Parent text first, then each child's texts depth first, so nested labels are
            // searched as well.
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }

        #endregion
    }
}
