/*
 * Exercises the report screen, the database tool and the program's top-level error handling
 * against databases that the tests fill with SQL. The report tests insert a product and a bill,
 * open FrmReport, and switch reports by invoking the private Menu_Click with a menu control as
 * sender. After each switch they pump messages briefly and read the grid's last row. The error
 * test runs Program.Main by reflection on freshly created databases, clears a numeric box with a
 * real key press, and collects the text of the resulting message dialog. Close, Texts and PressKey
 * support that test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 报表（FrmReport）的六张报表都显示，带合计行；一个界面的事件处理出错（界面设置里清空的数字框）时，
    /// 程序的启动（Program.Main）记下并提示这个错误，程序继续。三个库由 Data/*.sql 新建，数据由测试写入
    /// </summary>
    [Collection("Database")]
    public class ReportsAndScreenErrorsTests
    {
        /// <summary>
        /// Formatted once when the class is first used and shared by every insert in the class, so
        /// rq and rq_create of a bill are equal and fall inside today's query range.
        /// </summary>
        private static readonly string Now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        [Fact]
        public void Reports_show_all_six_with_the_total_row()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            //收银员 u1 和他的前台权限
            Databases.Exec("yposmain", @"insert into tb_user_role (id_user, id_role, flag_delete) values ('u1', 'r1', 0);
                insert into tb_pos_function (id, bm, mc, flag_stop) values ('f1', '1', '收银', 0);
                insert into tb_role_pos_function (id_role, id_pos_function, flag_use) values ('r1', 'f1', 1);
                insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0);");
            // Bill b1 totals 56, which matches its single line of 2 portions at 28 and its single
            // payment of 56, so every total row has consistent figures.
            Databases.Exec("yposbill", @"insert into td_ls_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, je_ss, id_user, id_jbr) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 56, 56, 'u1', 'u1');
                insert into td_ls_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys, je_yh_total, je_yh_fp) values ('S001', 'l1', 'b1', 1, 'p1', 'p1', 2, 28, 28, 56, 56, 0, 0);
                insert into td_ls_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk) values ('S001', 'k1', 'b1', 1, 'pay1', 56, 1);");
            //绘制中出的错（Mono 把写不进合计行的“合计”在绘制时抛出）
            List<Exception> painting = new List<Exception>();
            // Collects exceptions routed to Application.ThreadException while the reports paint.
            // The handler is detached in finally even when an assertion fails, so it cannot pick
            // up errors from later tests.
            ThreadExceptionEventHandler record = (o, e) => painting.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                using (FrmReport frm = new FrmReport())
                using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    DataGridView grid = (DataGridView)frm.Controls.Find("dataGridView1", true).Single();
                    Control title = frm.Controls.Find("title", true).Single();
                    MethodInfo menuClick = typeof(FrmReport).GetMethod("Menu_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    List<string> shown = new List<string>();
                    foreach (string menu in new[] { "menu01", "menu02", "menu03", "menu04", "menu05", "menu06" })
                    {
                        // Only the sender differs between the six calls, so the control passed
                        // here is what selects the report.
                        menuClick.Invoke(frm, new object[] { title.Controls[menu], EventArgs.Empty });
                        // A condition that never holds makes the pump run for its full 200 limit,
                        // which gives the grid time to bind and paint.
                        Ui.Pump(() => false, 200);
                        // Records the first cell of the last row, or an empty string when the grid
                        // has no rows; the sixth report is expected to give that empty string.
                        shown.Add(grid.RowCount == 0 ? "" : Convert.ToString(grid.Rows[grid.RowCount - 1].Cells[0].Value));
                    }

                    //交班查询没有合计行（还没有交班）
                    Assert.Equal(new[] { "合计", "合计", "合计", "合计", "合计", "" }, shown);
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
            // Checked after the handler is removed: any exception raised while painting fails the
            // test, even if all six names matched.
            Assert.Empty(painting);
        }

        [Fact]
        public void Product_sales_detail_totals_only_the_dishes_of_the_chosen_category_and_shows_only_the_order_searched()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            Databases.Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0), ('c2', '主食', 'c2', 2, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0), ('S001', 'p2', 'c2', 'p2', 'p2', 'p2', '1002', '扬州炒饭', '份', 18, 1, 0, 1, 0, 0);");
            // Bill D1 holds one dish from each category, 28 in c1 and 18 in c2, totalling 46, so a
            // category filter that leaked would show in the total.
            Databases.Exec("yposbill", @"insert into td_ls_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, je_ss, id_user, id_jbr) values ('S001', 'b1', 'D1', '" + Now + "', '" + Now + @"', 'LS010', 1, 46, 46, 'u1', 'u1');
                insert into td_ls_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys, je_yh_total, je_yh_fp) values ('S001', 'l1', 'b1', 1, 'p1', 'p1', 1, 28, 28, 28, 28, 0, 0), ('S001', 'l2', 'b1', 2, 'p2', 'p2', 1, 18, 18, 18, 18, 0, 0);");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            int count = 0;
            CpxsmxModel total = null;

            //菜品销售明细，按分类“热菜”查
            List<CpxsmxModel> rows = new ReportBLL().GetCpxsmx(new System.Collections.Hashtable { { "dateb", today + " 00:00:00" }, { "datee", today + " 23:59:59" }, { "spfl", "c1" }, { "mc", "" }, { "offset", 0 }, { "pagesize", 20 } }, ref count, ref total);

            // Filtering on c1 must keep only the 28 dish, giving total quantity 1 and amount 28
            // rather than the 2 and 46 of the whole bill.
            Assert.Equal("宫保鸡丁", rows.Single().mc);
            Assert.Equal(new[] { 1m, 28m }, new[] { total.sl, total.je });

            //报表界面：菜品销售明细按单号查（另有一张单 D2）
            Databases.Exec("yposbill", @"insert into td_ls_1 (id_shop, id, dh, rq, rq_create, bm_djlx, flag_type, je_ys, je_ss, id_user, id_jbr) values ('S001', 'b2', 'D2', '" + Now + "', '" + Now + @"', 'LS010', 1, 18, 18, 'u1', 'u1');
                insert into td_ls_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys, je_yh_total, je_yh_fp) values ('S001', 'l3', 'b2', 1, 'p2', 'p2', 1, 18, 18, 18, 18, 0, 0);");
            // Bill D2 is added after the BLL query, so today now has D1 and D2, and searching for
            // D2 must drop D1's two lines.
            using (FrmReport frm = new FrmReport())
            using (Answer.When<Messages>(m => m.DialogResult = DialogResult.OK))
            {
                frm.Show();
                DataGridView grid = (DataGridView)frm.Controls.Find("dataGridView1", true).Single();
                typeof(FrmReport).GetMethod("Menu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm.Controls.Find("menu02", true).Single(), EventArgs.Empty });
                frm.Controls.Find("searchText2", true).Single().Text = "D2";
                typeof(FrmReport).GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                Ui.Pump(() => false, 200);

                Assert.Equal(2, grid.RowCount);    //D2 的一行和合计行
            }
        }

        [Fact]
        public void Database_tool_shows_the_error_of_a_statement_that_fails()
        {
            Databases.Fresh();
            using (FrmDatabase frm = new FrmDatabase())    //主窗体 Ctrl+F12
            {
                frm.Show();
                frm.Controls.Find("txtSql", true).Single().Text = "update no_such_table set a = 1";
                typeof(FrmDatabase).GetMethod("btnExecute_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });

                Assert.Contains("no_such_table", frm.Controls.Find("lblResult", true).Single().Text);
            }
        }

        [Fact]
        public void Error_in_a_screen_handler_is_shown_and_the_program_goes_on()
        {
            // Recreates the three databases straight from their .sql scripts, skipping the
            // DbUpdateBLL update and OpenShop that the other tests run.
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                File.Delete(Path.Combine(Databases.Dir, name + ".db"));
                Databases.Exec(name, File.ReadAllText(Path.Combine(Databases.Dir, name + ".sql")));
            }
            // Clears the static shop and master-user ids that earlier tests may have set, so Main
            // starts as on a new install.
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            string parseError = null;
            try
            {
                // Produces the runtime's own message for parsing an empty string, so the later
                // assertion does not depend on that message's wording or language.
                int.Parse("");
            }
            catch (FormatException e)
            {
                parseError = e.Message;
            }
            List<string> shown = new List<string>();
            bool screensOpen = false;
            using (StandIn standIn = new StandIn())
            {
                File.WriteAllText(PublicUtil.SettingIni, "[Url]\r\nSSOUrl=" + standIn.Url + "\r\nApiywUrl=" + standIn.Url + "\r\n");
                //启动停在门店验证（新装的店）；其间打开界面设置，清空“横向菜品数”（用户按退格）
                using (Answer.When<FrmRegister>(f =>
                {
                    FrmSettingLayout layout = new FrmSettingLayout();
                    layout.Show();
                    TextBox xcount = (TextBox)layout.Controls.Find("lbldc_xcount", true).Single();
                    xcount.Focus();
                    xcount.SelectAll();
                    // Select-all followed by a posted Backspace empties the box through the
                    // control's own key handling, so its handlers run as they would for a user.
                    PressKey(xcount, Keys.Back);
                }))
                using (Answer.When<Messages>(m =>
                {
                    shown.AddRange(m.Controls.Cast<Control>().SelectMany(Texts));
                    // Sampled inside the message handler, that is, while the error is on screen.
                    screensOpen = Application.OpenForms.OfType<FrmSettingLayout>().Any(f => f.Visible) && Application.OpenForms.OfType<FrmRegister>().Any(f => f.Visible);
                    m.DialogResult = DialogResult.OK;
                    // Closing both forms lets Main return; without this call the test would wait
                    // for the stop timer.
                    Close();
                }))
                using (System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 20000 })
                {
                    stop.Tick += (o, e) => Close();    //提示一直没有出来时也结束启动
                    stop.Start();
                    // Main is private and parameterless, hence the null target and null arguments;
                    // the call returns once the forms are closed.
                    typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
                // Detaches Program.OnThreadException from Application.ThreadException so that it
                // stays out of later tests.
                Application.ThreadException -= Program.OnThreadException;
                File.Delete(PublicUtil.SettingIni);
            }

            Assert.Contains(parseError, shown);
            Assert.True(screensOpen, "提示时界面设置和门店验证都还开着");
        }

        #region 帮助

        /// <summary>
        /// 关掉界面设置和门店验证（门店验证不验证即退出：启动结束）
        /// </summary>
        private static void Close()
        {
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is FrmSettingLayout)
                {
                    form.Close();
                }
                else if (form is FrmRegister)
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// 控件和它里面各控件的文字
        /// </summary>
        private static IEnumerable<string> Texts(Control control)
        {
            // Depth-first: the control's own text comes before its children's texts, recursively,
            // and empty strings are included.
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }

        /// <summary>
        /// 按键：放进 Mono 的消息队列（XplatUI.PostMessage），同用户按键一样经窗口过程处理
        /// </summary>
        private static void PressKey(Control control, Keys key)
        {
            Assembly forms = typeof(Control).Assembly;
            Type msg = forms.GetType("System.Windows.Forms.Msg");
            MethodInfo post = forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // Control.Handle creates the window handle if needed; the key code goes in wParam and
            // lParam is zero, as for a plain WM_KEYDOWN.
            post.Invoke(null, new object[] { control.Handle, Enum.Parse(msg, "WM_KEYDOWN"), (IntPtr)(int)key, IntPtr.Zero });
        }

        #endregion
    }
}
