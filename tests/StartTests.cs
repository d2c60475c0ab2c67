using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 启动：Program 选门店验证还是登录；门店验证、登录（窗体自己的处理方法）被后台替身的授权校验拒绝，显示程序自己的提示。
    /// 新建的库（Data/*.sql），Setting.ini 的 [Url] 指向替身
    /// </summary>
    [Collection("Database")]
    public class StartTests : IDisposable
    {
        private readonly StandIn _standIn = new StandIn();

        private static string Ini
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "Setting.ini"; }
        }

        public StartTests()
        {
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".db"));
                Exec(name, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".sql")));
            }
            File.WriteAllText(Ini, "[Url]\r\nSSOUrl=" + _standIn.Url + "\r\nApiywUrl=" + _standIn.Url + "\r\n");
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            //Mono 把 BackgroundWorker 的回调送到 WindowsFormsSynchronizationContext 的静态控件所在的线程：换成本线程上的控件
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                control.CreateControl();
                invoke.SetValue(null, control);
            }
        }

        public void Dispose()
        {
            File.Delete(Ini);
            _standIn.Dispose();
        }

        /// <summary>
        /// 已验证的门店和本机终端（门店验证、终端注册写入 ts_local 的值），收银员 1001 / 123
        /// </summary>
        private void Register()
        {
            Exec("yposmain", "insert into ts_local (bm, value) values ('bm', '001'), ('mc_shop', '测试门店'), ('id_shop', 'S001'), ('id_masteruser', 'M001'), "
                + "('appserviceadress', '" + _standIn.Url + "'), ('id_lszd', 'Z001'), ('mac', '" + SystemUtil.GetMacLocal() + "');"
                + "insert into tb_user (id, id_shop, username, flag_state, name, password) values ('u1', 'S001', '1001', 1, '张三', '202cb962ac59075b964b07152d234b70');");
        }

        [Fact]
        public void Start_opens_registration_on_a_fresh_install_and_login_for_a_registered_store()
        {
            Assert.IsType<FrmRegister>(Assert.Single(Shown(Program.Start, null)).Key);

            Register();
            Assert.IsType<FrmLogin>(Assert.Single(Shown(Program.Start, null)).Key);
        }

        [Fact]
        public void Registration_is_refused_by_the_back_office_with_its_message()
        {
            using (FrmRegister frm = new FrmRegister())
            {
                frm.Show();
                Set(frm, "txtAccount", "13800000000");
                Set(frm, "txtCode", "123456");

                Assert.Contains("门店验证失败：账号13800000000的门店未购买收银服务或服务已过期，不能注册。", Click(frm, "Register_Click"));
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.Equal(typeof(FrmRegister), Program.StartForm());
            }
        }

        [Fact]
        public void Local_users_login_is_stopped_by_the_terminal_check()
        {
            Register();
            using (FrmLogin frm = new FrmLogin())
            {
                frm.Show();
                Set(frm, "txtUser", "1001");
                Set(frm, "txtPwd", "321");
                Assert.Contains("密码错误", Click(frm, "Login_Click"));

                Set(frm, "txtPwd", "123");
                Assert.Contains("终端校验失败：门店未购买收银服务或服务已过期，终端" + SystemUtil.GetMacLocal() + "不可用。", Click(frm, "Login_Click"));
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
        }

        #region 窗体
        private static void Set(Form frm, string name, string text)
        {
            frm.Controls.Find(name, true).Single().Text = text;
        }

        /// <summary>
        /// 调窗体的点击处理方法，等它的后台任务做完（遮罩消失）；返回其间弹出的提示框的文字
        /// </summary>
        private static List<string> Click(Form frm, string handler)
        {
            MethodInfo method = frm.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return Shown(() => method.Invoke(frm, new object[] { null, EventArgs.Empty }), () => !frm.Controls.Find("MaskPanel", true).Any(c => c.Visible))
                .Where(p => p.Key is Messages).Select(p => p.Value).ToList();
        }

        /// <summary>
        /// 执行 act，再处理消息直到 done 成立（最多 30 秒）；其间弹出的窗体都记下（和它的文字）并关掉（模态框在它自己的消息循环里由定时器关）
        /// </summary>
        private static List<KeyValuePair<Form, string>> Shown(Action act, Func<bool> done)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<KeyValuePair<Form, string>> shown = new List<KeyValuePair<Form, string>>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !shown.Any(p => p.Key == f)).ToList())
                    {
                        shown.Add(new KeyValuePair<Form, string>(f, string.Join(" ", f.Controls.OfType<Label>().Where(l => !l.Name.StartsWith("btn")).Select(l => l.Text))));
                        f.Close();
                    }
                };
                timer.Start();
                act();
                for (Stopwatch watch = Stopwatch.StartNew(); done != null && !done() && watch.ElapsedMilliseconds < 30000; Thread.Sleep(10))
                {
                    Application.DoEvents();
                }
            }
            return shown;
        }
        #endregion

        private static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db + ".db")))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
