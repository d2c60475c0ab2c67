/*
 * Drives three forms through their own event handlers, as a user would, and checks what they leave
 * in the database or on screen. The constructor rebuilds and upgrades the databases, then seeds
 * shop s1, cashier u1 with a granted role, two dishes and two pay types. Ui.Pump runs the message
 * loop on the test thread, and Answer replies to modal dialogs from a timer inside their own loop,
 * so ShowDialog calls return. Events are raised by invoking the controls' protected On... methods
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Model;
using Newtonsoft.Json.Linq;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 主循环之外的窗体各自办的事：估清一道菜（FrmSellout）、报表合计（FrmReport）、交班汇总（FrmNextshift）。
    /// 每个测试用由 Data/*.sql 新建、再经 DbUpdateBLL 升级的三个库，数据由测试写入，经窗体自己的事件处理办事
    /// </summary>
    [Collection("Database")]
    public class FormsJobsTests
    {
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        public FormsJobsTests()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                string db = Path.Combine(data, name + ".db");
                File.Delete(db);
                Exec(name, File.ReadAllText(Path.Combine(data, name + ".sql")));
            }
            // The upgrade runs before seeding, so the inserts below work against the upgraded
            // schema.
            new DbUpdateBLL().Update();
            //门店、收银员和他的前台权限
            Exec("yposmain", @"insert into ts_local (bm, value) values ('id_shop', 's1'), ('id_masteruser', 'm1');
                insert into ts_parm (parmcode, parmvalue) values ('je_digit', '2'), ('sl_digit', '0');
                insert into tb_shop (id, bm, mc) values ('s1', '001', '测试门店');
                insert into tb_user (id, id_shop, name) values ('u1', 's1', '张三');
                insert into tb_user_role (id_user, id_role, flag_delete) values ('u1', 'r1', 0);
                insert into tb_pos_function (id, bm, mc, flag_stop) values ('f1', '1', '收银', 0);
                insert into tb_role_pos_function (id_role, id_pos_function, flag_use) values ('r1', 'f1', 1);
                insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, bm, mc, zjm, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('s1', 'p1', 'c1', 'p1', 'p1', '1001', '宫保鸡丁', 'GBJD', 28, 1, 0, 1, 0, 0),
                       ('s1', 'p2', 'c1', 'p2', 'p2', '1002', '鱼香肉丝', 'YXRS', 22, 1, 0, 1, 0, 0);
                insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('pay1', '01', '现金', 1, 0, 1), ('pay2', '02', '微信', 5, 0, 2);");
            // Clearing the remembered shop and master user makes BaseBLL read s1 and m1 from
            // ts_local again instead of values left by an earlier test.
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            LogonModel.user = new Tb_User { id = "u1", name = "张三" };
        }

        [Fact]
        public void Sellout_marks_a_dish_sold_out_here_and_at_the_back_office()
        {
            using (StandIn standIn = new StandIn())
            {
                // The back-office address setting is pointed at standIn.Url, which the reply check
                // below also queries.
                Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                // Both answers start their timers before the click, so when FrmSelloutEdit opens
                // modally its confirm is pressed, and the message box that follows is closed with
                // OK.
                using (FrmSellout frm = new FrmSellout())
                using (Answer.When<FrmSelloutEdit>(f => Click(f, "btnConfirm")))    //数量 0：估清
                using (Answer messages = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
                {
                    frm.Show();
                    // Dish tiles carry their Tb_Shopsp in Tag; the p1 tile is picked by that, not
                    // by its position.
                    Control dish = Find(frm, "flpGoods").Controls.Cast<Control>().First(c => (c.Tag as Tb_Shopsp)?.id == "p1");
                    Raise(Find(dish, "mc"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));    //点菜名
                    // Waits, up to 15 seconds, until one message box has been answered, which the
                    // assertions below take as the sell-out being done.
                    Ui.Pump(() => messages.Count > 0);

                    Assert.Equal(1, new Tb_ShopspBLL().GetList(new { id = "p1" }).Single().flag_gq);
                    Assert.Equal(0, new Tb_ShopspBLL().GetList(new { id = "p2" }).Single().flag_gq);
                    Assert.Equal("1", Find(frm, "TotalCount").Text);
                }
                //后台的估清表里有这道菜，剩余 0
                string reply = standIn.Post("/GuqingSpService/QueryGqList", new Dictionary<string, string> { { "id_shop", "s1" } });
                // The reply holds the list as a JSON string inside Data, hence the second parse;
                // Single asserts exactly one sold-out entry.
                JObject sold = JArray.Parse((string)JObject.Parse(reply)["Data"]).Cast<JObject>().Single();
                Assert.Equal("p1", (string)sold["id_shopsp"]);
                Assert.Equal(0m, (decimal)sold["sl"]);
            }
        }

        [Fact]
        public void Report_totals_the_dishes_sold_and_refunded_today()
        {
            // Two bills today (sale b1 of 2 x 28 + 22 = 78 and refund b2 of -28) and one sale
            // yesterday (110), which today's report must leave out.
            string rq = Today + " 12:00:00", yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 12:00:00";
            Exec("yposbill", @"insert into td_ls_1 (id_shop, id, dh, rq, rq_create, bm_djlx, je_ys, id_user) values
                    ('s1', 'b1', 'D1', '" + rq + "', '" + rq + "', 'LS010', 78, 'u1'), ('s1', 'b2', 'D2', '" + rq + "', '" + rq + @"', 'LS020', -28, 'u1'),
                    ('s1', 'b0', 'D0', '" + yesterday + "', '" + yesterday + @"', 'LS010', 110, 'u1');
                insert into td_ls_2 (id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, je, je_ys, je_yh_total, je_yh_fp) values
                    ('s1', 'l1', 'b1', 1, 'p1', 'p1', 2, 28, 28, 56, 56, 0, 0), ('s1', 'l2', 'b1', 2, 'p2', 'p2', 1, 22, 22, 22, 22, 0, 0),
                    ('s1', 'l3', 'b2', 1, 'p1', 'p1', -1, 28, 28, -28, -28, 0, 0), ('s1', 'l0', 'b0', 1, 'p2', 'p2', 5, 22, 22, 110, 110, 0, 0);");
            //界面线程上的异常（如绘制合计行时）记下，不让它关窗体：不应有
            List<Exception> painting = new List<Exception>();
            // Attached before the form opens and removed in finally, so a failing assertion cannot
            // leave the handler attached for later tests.
            ThreadExceptionEventHandler record = (o, e) => painting.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                using (FrmReport frm = new FrmReport())
                {
                    frm.Show();    //打开即是今天的菜品销售汇总
                    // With the condition always false this pumps for 200 ms and returns, since
                    // waits of 1 second or less end quietly instead of failing.
                    Ui.Pump(() => false, 200);

                    List<CpxshzModel> rows = ((BindingList<CpxshzModel>)((DataGridView)Find(frm, "dataGridView1")).DataSource).ToList();
                    // p1 nets 2 sold less 1 refunded = 1; the last row is the total: quantity 1 +
                    // 1 = 2, amount 78 - 28 = 50, with the refund also shown apart as -1 and -28,
                    // and yesterday's 5 x 22 nowhere.
                    Assert.Equal(1m, rows.Single(t => t.id_sp == "p1").sl);
                    CpxshzModel total = rows.Last();
                    Assert.Equal(new[] { 2m, 50m, -1m, -28m }, new[] { total.sl, total.je, total.sl_th, total.je_th });
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
            Assert.Empty(painting);
        }

        [Fact]
        public void Nextshift_sums_the_bills_and_payments_of_the_open_shift()
        {
            // Open shift j1 (flag_jb 0) has sales of 50 and 30 and a refund of -20; b4 belongs to
            // shift j0 and must be left out.
            Exec("yposbill", @"insert into td_ls_jb_1 (id, id_shop, id_lszd, id_user, rq, flag_jb, je_backup) values ('j1', 's1', 'z1', 'u1', '" + Today + @" 08:00:00', 0, 100);
                insert into td_ls_1 (id_shop, id, dh, id_lsjb, bm_djlx, je_ys, id_user) values
                    ('s1', 'b1', 'D1', 'j1', 'LS010', 50, 'u1'), ('s1', 'b2', 'D2', 'j1', 'LS010', 30, 'u1'),
                    ('s1', 'b3', 'D3', 'j1', 'LS020', -20, 'u1'), ('s1', 'b4', 'D4', 'j0', 'LS010', 99, 'u1');
                insert into td_ls_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk) values
                    ('s1', 'k1', 'b1', 1, 'pay1', 50, 1), ('s1', 'k2', 'b2', 1, 'pay2', 30, 1),
                    ('s1', 'k3', 'b3', 1, 'pay1', -20, 1), ('s1', 'k4', 'b4', 1, 'pay1', 99, 1);");
            new Td_Ls_Jb_1BLL().id_lsjb = null;    //当前班次重新从交班表读

            using (FrmNextshift frm = new FrmNextshift())
            {
                frm.Show();
                Ui.Pump(() => false, 200);

                // je_ys is 50 + 30 = 80, je_ss is 80 - 20 = 60, the refund shows as a positive 20,
                // and 3 bills count; cash is pay1 only: 50 - 20 = 30, without the 100 backup or
                // the 30 in 微信.
                Assert.Equal("¥80.00", Find(frm, "je_ys").Text);
                Assert.Equal("¥60.00", Find(frm, "je_ss").Text);
                Assert.Equal("¥20.00", Find(frm, "je_th").Text);
                Assert.Equal("3", Find(frm, "sl_total").Text);
                // Each payment panel names its children lbl and je_xj alike, so the cash panel is
                // picked by its label text.
                Control cash = Find(frm, "flowLayoutPanel2").Controls.Cast<Control>().First(p => p.Controls["lbl"].Text == "收银现金");
                Assert.Equal("¥30.00", cash.Controls["je_xj"].Text);
            }
        }

        #region 帮助

        private static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db + ".db")))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        private static Control Find(Control form, string name)
        {
            // Searches all nested controls; Single fails the test when the name is missing or
            // repeated.
            return form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string button)
        {
            Raise(Find(form, button), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// 触发控件的事件（同用户的点击、按下）
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the protected handler by its exact argument type (MouseEventArgs for
            // OnMouseDown), so the same method a real click or key press reaches is called.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        #endregion
    }

    /// <summary>
    /// 在测试线程上处理窗体消息
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// 处理消息直到条件成立（异步任务回到界面线程、模态框弹出和应答都要消息循环）；
        /// 超时即失败，只是不超过 1 秒的等待到时就返回（用来处理一阵显示、加载、绘制的消息）
        /// </summary>
        public static void Pump(Func<bool> until, int milliseconds = 15000)
        {
            // Each pass handles pending messages and then sleeps 10 ms, so async continuations
            // posted back to this thread get to run.
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    Assert.True(milliseconds <= 1000, "等待超时");
                    return;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// 应答模态框：T 类的窗体显示出来时执行一次应答（在模态框自己的消息循环里由定时器触发）
    /// </summary>
    internal sealed class Answer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, which keeps running inside a modal
        /// dialog's ShowDialog, so the answer fires while that dialog blocks its caller.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Remembers answered forms so each dialog is answered once, even though it stays open over
        /// several ticks; Count is the size of this set.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();

        /// <summary>
        /// 已应答的次数
        /// </summary>
        public int Count
        {
            get { return _answered.Count; }
        }

        public static Answer When<T>(Action<T> act) where T : Form
        {
            Answer answer = new Answer();
            answer._timer.Tick += (o, e) =>
            {
                // ToList copies the matches first, because act can close a form and change
                // Application.OpenForms during the loop.
                foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && f.Modal && !answer._answered.Contains(f)).ToList())
                {
                    answer._answered.Add(form);
                    act(form);
                }
            };
            answer._timer.Start();
            return answer;
        }

        public void Dispose()
        {
            // Disposing the timer ends answering; dialogs opened afterwards stay open until
            // something else closes them.
            _timer.Dispose();
        }
    }
}
