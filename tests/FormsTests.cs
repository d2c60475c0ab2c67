/*
 * Tests open ordering, member and coupon forms in-process and check what each form does: what it
 * hands back through TransfEvent, what it shows, or what it writes to the databases or the member
 * system. Controls are found by name with Find, and the forms' own event code is run by
 * reflection: Raise for Control's protected On* methods and Call for a form's private handlers.
 * Message boxes are answered with Answer.When and waits use Ui.Pump. The constructor rebuilds and
 * upgrades the databases, opens the shop, seeds two dishes, and binds the static invoke control of
 * WindowsFormsSynchronizationContext to this thread. Tests that need the member system build a
 * data directory with DataDir, start a StandIn on it and store its Url as appserviceadress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using Newtonsoft.Json.Linq;
using Promote;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 主循环之外的点单、会员、券窗体各自办的事：点单行显示（BuildLineControls.Fill）、选备注（FrmRemark）、
    /// 加料（FrmTaste）、同码菜品里选一个（FrmSearchFood）、选赠品（FrmMz）、会员取货（FrmMemberQh）、会员密码（FrmMemberTradePwd）、
    /// 同名会员里选一个（FrmMemberSelect）、修改会员（FrmMemberEdit）、抖音券（FrmDouyinCoupon）；这些窗体都能打开。
    /// 数据由测试写入，经窗体自己的事件处理办事
    /// </summary>
    [Collection("Database")]
    public class FormsTests
    {
        public FormsTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            // Seeds category c1 with dishes p1 (code 1001, price 28) and p2 (code 1002, price 22),
            // both active and not sold out (flag_gq 0).
            Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p2', 'c1', 'p2', 'p2', 'p2', '1002', '鱼香肉丝', '份', 22, 1, 0, 1, 0, 0);");
            //Mono 把异步回调（DoWorkAsync 的 BackgroundWorker）送到一个静态控件所在的线程，那是最先用它的测试线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            // The non-public static field is looked up by name; on a runtime without it, the value
            // is null and the rebinding is skipped.
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                // Reading Handle creates the control's window on the current thread, which binds
                // the control to this test's thread before it is stored in the field.
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
        }

        [Fact]
        public void Cart_shows_the_page_of_lines_with_their_marks_and_the_selected_line()
        {
            // Expected total 63.00 is the sum of je_ys, 56 + 0 + 2 + 5; the 2 returned on the
            // third line is not taken off it.
            List<Line> lines = new List<Line>
            {
                new Line { xh = 1, mc = "宫保鸡丁", sl = 2, dj = 28, je = 56, je_ys = 56, bz = "少辣" },
                new Line { xh = 2, mc = "鱼香肉丝", sl = 1, dj = 0, je = 0, je_ys = 0 },    //赠送
                new Line { xh = 3, mc = "米饭", sl = 1, dj = 2, je = 2, je_ys = 2, sl_tuicai = 1, je_tuicai = 2 },
                new Line { xh = 4, mc = "可乐", sl = 1, dj = 5, je = 5, je_ys = 5, flag_zddj = 1 },
            };
            using (Form form = new Form())
            {
                FlowLayoutPanel cart = new FlowLayoutPanel { Name = "flpCart", Size = new Size(310, 600) };
                Label total = new Label { Name = "lblAmountTotal" };
                form.Controls.Add(cart);
                form.Controls.Add(total);
                form.Show();
                BuildLineControls build = new BuildLineControls();
                // Builds three row controls in the cart; each later Fill reuses these rows and
                // hides the ones a page does not need.
                build.Build(cart, 3);

                build.Fill(cart, lines, null, 3, 1, lines[3], true, 1, false, true);    //第二页，选中可乐，起菜勾选
                // The rows array is taken once and reused after the second Fill, which only works
                // because Fill refills the same controls.
                Control[] rows = cart.Controls.Cast<Control>().ToArray();
                Assert.Equal(new[] { true, false, false }, rows.Select(r => r.Visible));
                Assert.Equal("可乐", Find(rows[0], "ctl1").Text);
                Assert.Equal(4, cart.TabIndex);
                Assert.True(Find(rows[0], "ck").Visible && Find(rows[0], "tag3").Visible);    //等叫的行可起菜
                Assert.Equal(BuildLineControls.BackColor_select, rows[0].BackColor);
                Assert.Equal("63.00", total.Text);

                // First page with no selected line, so the first three lines fill all three rows.
                build.Fill(cart, lines, null, 3, 0, null, false);
                Assert.Equal(new[] { "宫保鸡丁", "鱼香肉丝", "米饭" }, rows.Select(r => Find(r, "ctl1").Text));
                Assert.Equal("少辣", Find(rows[0], "ctl4").Text);
                Assert.Equal(new[] { false, true, false }, rows.Select(r => Find(r, "tag1").Visible));    //赠
                Assert.Equal(new[] { false, false, true }, rows.Select(r => Find(r, "ctl5").Visible));    //退
                // Returned quantity sl_tuicai 1 is shown negated as -1.00.
                Assert.Equal("-1.00", Find(rows[2], "ctl5").Text);
                Assert.All(rows, r => Assert.NotEqual(BuildLineControls.BackColor_select, r.BackColor));    //选中的行不在本页
            }
        }

        [Fact]
        public void Remark_chosen_from_the_list_is_written_to_the_line()
        {
            // Only the rows with listdata 4 are expected in the list, in sortid order; the
            // listdata 5 row is left out.
            Exec("yposmain", "insert into tb_sjzd (mc, sortid, flag_delete, flag_stop, listdata) values ('少辣', 1, 0, 0, 4), ('不要葱', 2, 0, 0, 4), ('打包', 1, 0, 0, 5);");
            Line line = new Line { mc = "宫保鸡丁", dj = 28 };
            Line chosen = null;
            using (FrmRemark frm = new FrmRemark(line))
            {
                frm.TransfEvent += l => chosen = l;
                frm.Show();
                Control[] remarks = Find(frm, "container").Controls.Cast<Control>().Where(c => c.Visible).ToArray();
                Assert.Equal(new[] { "少辣", "不要葱" }, remarks.Select(c => c.Text));

                // Clicking the same remark twice and confirming leaves the remark once in bz,
                // followed by a full-width semicolon.
                Raise(remarks[1], "OnClick", EventArgs.Empty);
                Raise(remarks[1], "OnClick", EventArgs.Empty);    //再点不重复
                Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
            }
            // The form hands back the very Line it was given, changed in place.
            Assert.Same(line, chosen);
            Assert.Equal("不要葱；", line.bz);
        }

        [Fact]
        public void Topping_chosen_for_a_dish_is_added_to_its_price()
        {
            // Group g1 offers two toppings for dish p1: egg at 3 and meat at 8.
            Exec("yposmain", @"insert into tb_taste_group (id, mc, flag_multiple, flag_type) values ('g1', '加料', 1, 2);
                insert into tb_taste (id, mc, flag_type) values ('t1', '加蛋', 2), ('t2', '加肉', 2);
                insert into tb_sp_taste_group (id_taste_group, id_xtsp, id_taste, price, flag_delete) values ('g1', 'p1', 't1', 3, 0), ('g1', 'p1', 't2', 8, 0);");
            Line chosen = null;
            // The line passed in has no price; the expected ¥31.00 is the dish price 28 plus the
            // egg's 3.
            using (FrmTaste frm = new FrmTaste(new Line { xh = 1, id_shopsp = "p1", id_sp = "p1", id_xtsp = "p1", sl = 1 }, null))
            {
                frm.TransfEvent += l => chosen = l;
                frm.Show();
                // Each topping control carries its Tb_Taste_Query in Tag, which is how the egg is
                // picked out.
                Control egg = Find(frm, "flowLayoutPanel3").Controls.Cast<Control>().Single(c => c.Visible && ((Tb_Taste_Query)c.Tag).mc == "加蛋");
                Raise(Find(egg, "key"), "OnClick", EventArgs.Empty);
                Assert.Equal("¥31.00", Find(frm, "lblPrice").Text);
                Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
            }
            Assert.Equal(31m, chosen.dj);
            Assert.Equal(31m, chosen.je);
            Assert.Equal(3m, chosen.dj_jl);
            // Chosen toppings are kept as JSON in taste, with the topping names in its jl list.
            Assert.Equal("加蛋", JsonConvert.DeserializeObject<Tastes>(chosen.taste).jl.Single().text);

            //再打开已点的这一行（单价里已含加料）：加料不再算一次
            chosen.id = "l1";
            Line again = null;
            using (FrmTaste frm = new FrmTaste(chosen, null))
            {
                frm.TransfEvent += l => again = l;
                frm.Show();
                Raise(Find(frm, "btnConfirm"), "OnClick", EventArgs.Empty);
            }
            Assert.Equal(31m, again.dj);
            Assert.Equal(31m, again.je);
        }

        [Fact]
        public void Search_result_gives_the_dish_picked_but_not_a_sold_out_one()
        {
            // Ordering by code puts p1 (1001) first, so found[0] is the dish marked sold out.
            List<Tb_Shopsp> found = new Tb_ShopspBLL().GetList(new { id_spfl = "c1" }).OrderBy(t => t.bm).ToList();
            found[0].flag_gq = 1;    //宫保鸡丁估清
            List<Tb_Shopsp> picked = new List<Tb_Shopsp>();
            using (FrmSearchFood frm = new FrmSearchFood(found))
            using (Answer soldOut = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.TransfEvent += sp => picked.Add(sp);
                frm.Show();
                Control[] dishes = Find(frm, "flpGoods").Controls.Cast<Control>().Where(c => c.Visible).ToArray();

                // A left-button press on the dish's mc label picks it, the same as a tap.
                Raise(Find(dishes[0], "mc"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.Equal(1, soldOut.Count);
                Assert.Empty(picked);
                Raise(Find(dishes[1], "mc"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            }
            Assert.Equal("p2", picked.Single().id);
        }

        [Fact]
        public void Gifts_are_chosen_up_to_the_number_the_promotion_allows()
        {
            // id_sl_largess 1 allows a single gift, chosen from dishes p1 and p2.
            PromoteLargess promotion = new PromoteLargess
            {
                ls_dh = "CX001",
                ls_cx_rule_name = "满100赠1",
                id_sl_largess = 1,
                id_dj_largess = 0,
                LargessDetails = new List<LargessDetail> { new LargessDetail { id_sp = "p1" }, new LargessDetail { id_sp = "p2" } }
            };
            List<Line> gifts = null;
            using (FrmMz frm = new FrmMz(new List<PromoteLargess> { promotion }))
            {
                frm.TransfEvent += l => gifts = l;
                frm.Show();
                Control[] rows = frm.Controls.Find("content", true);
                // Finds the add button of the row whose Tag holds the LargessDetail for the given
                // dish.
                Control Add(string id_sp) => Find(rows.Single(r => ((LargessDetail)r.Tag).id_sp == id_sp), "btn_add");

                Raise(Add("p2"), "OnClick", EventArgs.Empty);
                Raise(Add("p1"), "OnClick", EventArgs.Empty);    //已选满
                // With the one allowed gift taken, the remaining count shows 0.
                Assert.Equal("0", Find(frm, "Lable_kxsl").Text);
                Raise(Find(frm, "btn_xf"), "OnClick", EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // The gift comes back as one line for p2, quantity 1, free, flagged flag_zs_jj and
            // tied to the promotion through id_billcx = ls_dh.
            Line gift = gifts.Single();
            Assert.Equal("p2", gift.id_shopsp);
            Assert.Equal(1m, gift.sl);
            Assert.Equal(0m, gift.je_ys);
            Assert.True(gift.flag_zs_jj);
            Assert.Equal("CX001", gift.id_billcx);
        }

        [Fact]
        public void Gift_of_a_buy_one_get_one_promotion_is_split_off_once_and_not_charged()
        {
            PromoteLargess promotion = new PromoteLargess { id_sl_largess = 1, LargessDetails = new List<LargessDetail> { new LargessDetail { id_sp = "p1" } } };
            List<Line> lines = new List<Line>
            {
                new Line { id = "l1", id_sp = "p1", sl = 3, dj = 10, je = 30 },
                new Line { id = "l2", id_sp = "p1", sl = 2, dj = 10, je = 20 },
            };
            using (FrmMz frm = new FrmMz(new List<PromoteLargess> { promotion }))
            {
                frm.Exec_Mz(lines);    //收款界面打开时送 1 份：从 2 份的那行拆出
            }
            Assert.Equal(new[] { "3|30", "1|10", "1|0" }, lines.Select(l => l.sl.ToString("0") + "|" + l.je.ToString("0")));
        }

        [Fact]
        public void Member_picks_up_part_of_the_dishes_stored_with_the_shop()
        {
            using (StandIn standIn = new StandIn())
            {
                // Points the program's service calls at the StandIn.
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                //会员寄存了 3 份宫保鸡丁
                Td_Ls_Jc_2BLL bll = new Td_Ls_Jc_2BLL();
                // Stores a deposit of 3 portions of p1 for member h1 through the same business
                // class the form reads from.
                Assert.True(bll.Add("h1", JsonConvert.SerializeObject(new[] { new { id_shopsp = "p1", id_kcsp = "p1", shopspName = "宫保鸡丁", barcode = "1001", dw = "份", sl = 3m } })).Success);
                Member member = new Member { baseinfo = new Baseinfo { id = "h1", name = "李四", phone = "13800000002" } };

                using (FrmMemberQh frm = new FrmMemberQh(member))
                using (Answer print = Answer.When<Messages>(f => f.DialogResult = DialogResult.Cancel))    //取货成功，不打印
                {
                    frm.Show();
                    DataGridView grid = (DataGridView)Find(frm, "dgvProducts");
                    // Waits until the form has loaded the deposit into the grid before reading it.
                    Ui.Pump(() => grid.Rows.Count == 1);
                    Assert.Equal(3m, grid.Rows[0].Cells["sl_qm"].Value);

                    // Clicking cell (3, 0) ticks the row; the quantity to take, 2, is then typed
                    // into sl_qh.
                    Call(frm, "dgvProducts_CellClick", grid, new DataGridViewCellEventArgs(3, 0));    //勾选这一行
                    grid.Rows[0].Cells["sl_qh"].Value = 2m;
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    // The print question comes after a successful pick-up; answering Cancel skips
                    // printing, and its arrival is what the test waits for.
                    Ui.Pump(() => print.Count > 0);
                    Assert.True(frm.IsDisposed || !frm.Visible);
                }
                // After taking 2 of 3, the deposit shows 1 left in sl_qm and 2 taken in sl_qh.
                JObject left = JArray.Parse(bll.GetLsjcZb("h1").Data.ToString()).Cast<JObject>().Single();
                Assert.Equal(1m, (decimal)left["sl_qm"]);
                Assert.Equal(2m, (decimal)left["sl_qh"]);
            }
        }

        [Fact]
        public void Member_trade_password_is_checked_by_the_member_system()
        {
            // The member system stores the MD5 of the password; DataDir rewrites this
            // single-quoted JSON as standard JSON.
            string data = DataDir(("members.json", "[{ baseinfo: { id: 'h1', name: '李四', phone: '13800000002' }, password: '" + EncryptUtil.Md5("246810") + "', je: { je_qm: 100, je_qm_zs: 0 } }]"));
            using (StandIn standIn = new StandIn(data))
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                Member member = new Member { baseinfo = new Baseinfo { id = "h1" } };
                string passed = null;
                using (FrmMemberTradePwd frm = new FrmMemberTradePwd(member))
                using (Answer wrong = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.TransfEvent += pwd => passed = pwd;
                    frm.Show();
                    TextBox txtPwd = (TextBox)Find(frm, "txtPwd");

                    txtPwd.Text = "123456";
                    // A wrong password brings up a message answered OK, and nothing is handed
                    // back.
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    Ui.Pump(() => wrong.Count > 0);
                    Assert.Null(passed);

                    txtPwd.Text = "246810";
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    Ui.Pump(() => passed != null);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                // The form hands back the MD5 of the entered password, not the plain text.
                Assert.Equal(EncryptUtil.Md5("246810"), passed);
            }
        }

        [Fact]
        public void Member_trade_password_is_checked_with_the_shops_password_suffix()
        {
            //门店参数 hy_subpwd：会员系统存的是 md5(密码 + 后缀)
            string data = DataDir(("members.json", "[{ baseinfo: { id: 'h1', name: '李四', phone: '13800000002' }, password: '" + EncryptUtil.Md5("246810x") + "', je: { je_qm: 100, je_qm_zs: 0 } }]"));
            using (StandIn standIn = new StandIn(data))
            {
                // hy_subpwd 'x' is a shop parameter; with it the entered 246810 must be checked as
                // MD5("246810x").
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'); insert into ts_parm (parmcode, parmvalue) values ('hy_subpwd', 'x');");
                string passed = null;
                using (FrmMemberTradePwd frm = new FrmMemberTradePwd(new Member { baseinfo = new Baseinfo { id = "h1" } }))
                using (Answer wrong = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.TransfEvent += pwd => passed = pwd;
                    frm.Show();
                    ((TextBox)Find(frm, "txtPwd")).Text = "246810";
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    // Waits on success or on a refusal message, so a wrong hash ends the wait
                    // early and fails at the assertion below.
                    Ui.Pump(() => passed != null || wrong.Count > 0);
                }
                Assert.Equal(EncryptUtil.Md5("246810x"), passed);
            }
        }

        [Fact]
        public void Member_chosen_among_those_found_comes_back_with_its_balance()
        {
            // Two members share a name; h2's balance is 50 + 5 = 55.
            string data = DataDir(("members.json", @"[{ baseinfo: { id: 'h1', name: '李四', phone: '13800000001', membercard: '8001' }, je: { je_qm: 10, je_qm_zs: 0 } },
                { baseinfo: { id: 'h2', name: '李四', phone: '13800000002', membercard: '8002' }, je: { je_qm: 50, je_qm_zs: 5 } }]"));
            using (StandIn standIn = new StandIn(data))
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                // The list given to the form holds no balances, so the 55 expected below must come
                // from the member system.
                List<Baseinfo> found = new List<Baseinfo> { new Baseinfo { id = "h1", name = "李四", membercard = "8001" }, new Baseinfo { id = "h2", name = "李四", membercard = "8002" } };
                using (FrmMemberSelect frm = new FrmMemberSelect(found, "李四"))
                {
                    frm.Show();
                    // Each member is shown by a control named card whose text is the membership
                    // card number.
                    Control second = frm.Controls.Find("card", true).Single(c => c.Text == "8002");
                    Raise(second, "OnClick", EventArgs.Empty);
                    Call(frm, "btnSubmit_Click", null, EventArgs.Empty);
                    Ui.Pump(() => frm.member != null);

                    Assert.Equal("h2", frm.member.baseinfo.id);
                    Assert.Equal(55m, frm.member.je.je_qm + frm.member.je.je_qm_zs);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
            }
        }

        [Fact]
        public void Member_edited_is_saved_at_the_member_system()
        {
            // Member h1 starts in class f1; the test moves the member to f2.
            string data = DataDir(("members.json", "[{ baseinfo: { id: 'h1', id_shop_create: 'S001', name: '李四', phone: '13800000002', membercard: '8001', id_hyfl: 'f1' } }]"));
            using (StandIn standIn = new StandIn(data))
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + @"');
                    insert into tb_hyfl (id, mc, zk, flag_jf, flag_cz, flag_is_delete) values ('f1', '普通会员', 1, 1, 1, 0), ('f2', '金卡会员', 0.9, 1, 1, 0);");
                Member member = new Member { baseinfo = new Baseinfo { id = "h1", id_shop_create = "S001", name = "李四", phone = "13800000002", membercard = "8001", id_hyfl = "f1" } };
                using (FrmMemberEdit frm = new FrmMemberEdit(member))
                using (Answer saved = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    Find(frm, "txtName").Text = "李四光";
                    ((ComboBox)Find(frm, "comboBox1")).SelectedValue = "f2";
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    Ui.Pump(() => saved.Count > 0);
                }
                // Reads the member back from the StandIn to prove the edit reached the member
                // system, not just the form.
                string reply = standIn.Post("/MemberService/BaseQuery", new Dictionary<string, string> { { "id_hy", "h1" } });
                // Data in the reply is itself a JSON string, so it is parsed a second time before
                // baseinfo is taken.
                JObject baseinfo = (JObject)JObject.Parse((string)JObject.Parse(reply)["Data"])["baseinfo"];
                Assert.Equal("李四光", (string)baseinfo["name"]);
                Assert.Equal("f2", (string)baseinfo["id_hyfl"]);
            }
        }

        [Fact]
        public void Douyin_coupon_is_looked_up_by_its_code_and_handed_back_once_confirmed()
        {
            // Valid from yesterday until 30 days ahead, so the coupon is in force when looked up.
            string start = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss");
            string data = DataDir(("douyin_coupons.json", "[{ object_id: 'DY001', title: '代金券100元', groupon_type: 2, market_price: 100, start_time: '" + start + "', expire_time: '" + end + "', groupon_object: [] }]"));
            using (StandIn standIn = new StandIn(data))
            {
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'); insert into ts_parm (parmcode, parmvalue) values ('dyq_usetype', '0');");
                douyinCoupon used = null;
                // The bill's je_ys of 120 is above the coupon's 100.
                Td_Pos_1 head = new Td_Pos_1 { id = "b1", je_ys = 120 };
                using (FrmDouyinCoupon frm = new FrmDouyinCoupon(head, new List<Line>(), null, LogonModel.user, null))
                using (Answer detail = Answer.When<FrmDouyinCouponDetail>(f => Raise(Find(f, "btnConfirm"), "OnClick", EventArgs.Empty)))
                {
                    frm.TransfEvent += c =>
                    {
                        used = c;
                        // The value returned to the form is the result of using the coupon;
                        // success lets it finish.
                        return new BaseResult { Success = true };
                    };
                    frm.Show();
                    Find(frm, "txtValue1").Text = "DY001";
                    // Search_Click is called with the single argument false.
                    Call(frm, "Search_Click", false);
                    Ui.Pump(() => used != null);
                    Assert.Equal(1, detail.Count);
                }
                Assert.Equal("DY001", used.object_id);
                Assert.Equal(100m, used.market_price);
            }
        }

        [Fact]
        public void Douyin_set_coupon_of_the_back_office_is_redeemed_on_a_bill()
        {
            using (StandIn standIn = new StandIn())
            {
                // Both addresses point at the StandIn, so the download and the coupon check below
                // both go to it.
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'), ('posediadress', '" + standIn.Url + "');");
                new DataAsyncBLL().Download();    //菜品、付款方式“抖音券”
                // CheckCoupon replies with a JSON list in Data; exactly one coupon is expected.
                BaseResult found = new DouyinBLL().CheckCoupon(new System.Collections.Hashtable { { "app_type", "0" }, { "object_id", "DY0000000001" } });
                douyinCoupon coupon = Newtonsoft.Json.JsonConvert.DeserializeObject<List<douyinCoupon>>(found.Data.ToString()).Single();
                using (FrmDouyinCouponSpSelect frm = new FrmDouyinCouponSpSelect(coupon, null, LogonModel.user, null))
                using (Answer answered = Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    Call(frm, "btnConfirm_Click", null, EventArgs.Empty);
                    // Two messages are answered OK: the confirmation and the result.
                    Ui.Pump(() => answered.Count == 2);    //确定核销吗、核销的结果
                }
            }
            // The query joins the bill's je_ys with each bill line as "id_sp sl je"; 88 is the sum
            // of the line amounts 80 and 8.
            Assert.Equal("88|SP001 1 80,SP003 2 8", Databases.Scalar("yposbill", "select je_ys || '|' || (select group_concat(id_sp || ' ' || sl || ' ' || je) from td_ls_2) from td_ls_1"));
        }

        [Fact]
        public void Forms_open()
        {
            Line line = new Line { xh = 1, id_shopsp = "p1", id_sp = "p1", id_xtsp = "p1", mc = "宫保鸡丁", sl = 1, dj = 28 };
            Member member = new Member { baseinfo = new Baseinfo { id = "h1", name = "李四", membercard = "8001", phone = "13800000002", id_hyfl = "f1" }, je = new Je { je_qm = 100, je_qm_zs = 0 } };
            douyinCoupon coupon = new douyinCoupon { object_id = "DY001", title = "双人套餐", groupon_type = 1, market_price = 100, groupon_object = new List<groupon_objects>() };
            // Factories rather than forms, so each form is built inside the loop and disposed
            // before the next is made.
            List<Func<Form>> forms = new List<Func<Form>>
            {
                () => new FrmAllRemark(""),
                () => new FrmRemark(line),
                () => new FrmTaste(line, null),
                () => new FrmTasteMeal(line),
                () => new FrmSearchFood(new List<Tb_Shopsp>()),
                () => new FrmMemberSelect(new List<Baseinfo> { member.baseinfo }, "8001"),
                () => new FrmMemberTradePwd(member),
                () => new FrmMemberMore(member, 28, 28, new List<Member_More>()),
                () => new FrmMemberEdit(member),
                () => new FrmMemberQh(member),
                () => new FrmMz(new List<PromoteLargess>()),
                () => new FrmCoupon(),
                () => new FrmDouyinCoupon(new Td_Pos_1(), new List<Line> { line }, member, LogonModel.user, null),
                () => new FrmDouyinCouponSpSelect(coupon, member, LogonModel.user, null),
                () => new FrmDouyinCouponDetail(coupon),
                () => new FrmOrderQuery("取货单据", "LS070", "LS070", "", null),
                () => new FrmPaymentScan(new List<Line> { line }, member, LogonModel.user, "", 1, ""),
                () => new FrmPaymentResult(),
                () => new MessagesPay(),
                () => new MessagesPayResult(Model.Enums.PayResultType.Fail, "支付失败!", "余额不足"),
                () => new MessagesPayTiemout(false),
            };
            // Any message box raised while the forms open is answered Cancel.
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.Cancel))
            {
                foreach (Func<Form> create in forms)
                {
                    using (Form frm = create())
                    {
                        frm.Show();
                        // The condition is never true, so the pump runs to its limit of 100 and
                        // lets the form's load code run before the check.
                        Ui.Pump(() => false, 100);
                        Assert.False(frm.IsDisposed, frm.GetType().Name);
                        frm.Close();
                    }
                }
            }
        }

        [Fact]
        public void Member_card_read_is_looked_up_when_typing_a_member_is_not_allowed()
        {
            //门店参数 pos_input_hy_byhand 没开（不许手工输入会员）：读卡器读到的卡号照样查会员
            string devices = DataDir();
            // Card model 0 reads the number 80000001 from block5, which matches the member's
            // membercard below.
            File.WriteAllText(Path.Combine(devices, "card"), "snr=3735928559\nblock5=80000001FFFFFFFFFFFFFFFFFFFFFFFF\n");
            // Set before the reader is used and cleared in finally, so a failing test does not
            // leave the variable set for later tests.
            Environment.SetEnvironmentVariable("POS_DEVICES", devices);
            try
            {
                using (StandIn standIn = new StandIn(DataDir(("members.json", "[{ baseinfo: { id: 'h1', id_shop_create: 'S001', name: '李四', phone: '13800000002', membercard: '80000001' } }]"))))
                {
                    Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + @"'), ('card_is_link', '1'), ('card_type', '1'), ('card_port', '0'),
                        ('card_baud', '9600'), ('card_sqaddress', '1'), ('card_kuaiaddress', '1'), ('card_cardmodel', '0');");
                    // Clears the reader settings so the card settings inserted above are the ones
                    // read.
                    new CardHelper().paramModel = null;
                    Member found = null;
                    using (FrmMember frm = new FrmMember())
                    using (Answer refused = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                    {
                        frm.TransfEvent += m => found = m;
                        frm.Show();
                        Call(frm, "btnCard_Click", null, EventArgs.Empty);
                        Ui.Pump(() => found != null || refused.Count > 0);
                        // No message may appear: a card read must be looked up even though typing
                        // a member is not allowed.
                        Assert.Equal(0, refused.Count);
                    }
                    Assert.Equal("h1", found.baseinfo.id);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("POS_DEVICES", null);
            }
        }

        #region 帮助

        private static void Exec(string db, string sql)
        {
            Databases.Exec(db, sql);
        }

        /// <summary>
        /// 替身的数据目录，放进测试写的表（&lt;表&gt;.json）
        /// </summary>
        private static string DataDir(params (string file, string json)[] tables)
        {
            // Each call makes a new uniquely named directory; JToken.Parse then ToString writes
            // each table as standard JSON named after the table.
            string dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (var t in tables)
            {
                File.WriteAllText(Path.Combine(dir, t.file), JToken.Parse(t.json).ToString());
            }
            return dir;
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; First throws when no control has the name, so a missing
            // control fails the test at once.
            return parent.Controls.Find(name, true).First();
        }

        /// <summary>
        /// 触发控件的事件（同用户的点击、按下）
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up by the exact runtime type of e, so MouseEventArgs finds
            // OnMouseDown and EventArgs.Empty finds OnClick; invoking it runs any override the
            // control has.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// 调用窗体自己的事件处理
        /// </summary>
        private static void Call(Form form, string handler, params object[] args)
        {
            // Looks the handler up on the form's concrete type by name alone, so the arguments
            // passed must match its parameters in number and type.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        #endregion
    }
}
