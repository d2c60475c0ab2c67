/*
 * Opens the main window on rebuilt databases, presses its menu buttons and shortcut keys through
 * the protected OnMouseDown and ProcessCmdKey, and checks which page is first in mainBody. The
 * constructor seeds cashier u1 whose role r1 is refused function 50, moves Mono's synchronization
 * context onto this thread and clears NavbarController's statics, so each test builds its pages
 * anew. FrmGrant dialogs are cancelled through Answer, which also counts how often a grant was
 * asked for.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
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
    /// 主窗体的菜单：按下菜单按钮（Menus_MouseDown）在主体里打开对应页面；收银员的角色没有某个功能的权限
    /// （tb_role_pos_function.flag_use=0）时先弹授权 FrmGrant，不授权就不打开
    /// </summary>
    [Collection("MainWindow")]
    public class MainMenuTests
    {
        public MainMenuTests()
        {
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".db"));
                Exec(name, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".sql")));
            }
            new DbUpdateBLL().Update();
            //门店 s1，收银员 u1，他的角色 r1 不许用估清（功能 50）
            Exec("yposmain", @"insert into ts_local (bm, value) values ('id_shop', 's1'), ('id_masteruser', 'm1');
                insert into tb_user (id, id_shop, name) values ('u1', 's1', '张三');
                insert into tb_user_role (id_user, id_role, flag_delete) values ('u1', 'r1', 0);
                insert into tb_pos_function (id, bm, mc, flag_stop) values ('f50', '50', '估清', 0);
                insert into tb_role_pos_function (id_role, id_pos_function, flag_use) values ('r1', 'f50', 0);");
            //Mono 把异步回调送到 WindowsFormsSynchronizationContext 的静态控件所在的线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            // Constructing a context first makes sure the type is initialised; the static
            // invoke_control is then replaced by a control made here, and reading Handle creates
            // its window on this thread so posted callbacks run inside Ui.Pump. When the runtime
            // has no such field, nothing is changed.
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            LogonModel.user = new Tb_User { id = "u1", name = "张三" };
            //NavbarController 记着的页面随上一个主窗体释放了：清掉，重新建
            foreach (FieldInfo field in typeof(NavbarController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Every static field is set to null whatever its type, so NavbarController builds
                // its pages again for the new FrmMain.
                field.SetValue(null, null);
            }
        }

        [Fact]
        public void Menu_buttons_open_their_screens_and_a_refused_right_asks_for_a_grant()
        {
            //界面线程上的异常（如报表绘制合计行时）记下：不应有
            List<Exception> painting = new List<Exception>();
            ThreadExceptionEventHandler record = (o, e) => painting.Add(e.Exception);
            Application.ThreadException += record;
            // Both answers last for the whole test, so any FrmGrant is cancelled and any message
            // box is closed with OK.
            using (FrmMain main = new FrmMain())
            using (Answer grant = Answer.When<FrmGrant>(f => f.DialogResult = DialogResult.Cancel))
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                main.Show();
                Ui.Pump(() => false, 300);
                // Each menu Label is named after the page it opens; the names are compared
                // ignoring case.
                foreach (string code in new[] { "FrmTable", "FrmOrderList", "FrmMemberlist", "FrmReport", "FrmSetting", "FrmOrder" })
                {
                    Assert.Equal(code, Click(main, code).GetType().Name, StringComparer.OrdinalIgnoreCase);
                }

                // FrmSellout needs function 50, which r1 is refused, so FrmGrant is asked once and
                // cancelled, and FrmOrder, opened just before, stays in front.
                Assert.IsType<FrmOrder>(Click(main, "FrmSellout"));    //不授权：还是原来的页面
                Assert.Equal(1, grant.Count);
                // Granting the right in the table lets the next press open FrmSellout with no new
                // FrmGrant, so the right is read again and not kept from the first press.
                Exec("yposmain", "update tb_role_pos_function set flag_use = 1");
                Assert.IsType<FrmSellout>(Click(main, "FrmSellout"));
                Assert.Equal(1, grant.Count);
            }
            Application.ThreadException -= record;
            Assert.Empty(painting);
        }

        [Fact]
        public void A_settings_page_left_through_the_menu_comes_back_with_its_return_to_the_list()
        {
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                Ui.Pump(() => false, 300);
                Click(main, "FrmSetting");
                Click(main, "FrmTable");
                Form list = Click(main, "FrmSetting");
                Assert.Single(list.Controls.Find("关于我们", true));    //设置列表切回来还是原样，没有再建一遍

                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list.Controls.Find("关于我们", true)[0], new object[] { EventArgs.Empty });
                Form about = (Form)main.mainBody.Controls[0];
                Control back = about.Controls.Find("btnExit", true).Single();
                // Reading Handle records the back button's window, so a window made again later
                // would show up as a different handle.
                IntPtr window = back.Handle;
                Click(main, "FrmTable");
                // Through the menu, settings comes back to the page last shown in it (the about
                // page), not to the list.
                Assert.Same(about, Click(main, "FrmSetting"));
                Assert.Equal(window, back.Handle);    //返回还是原来那个窗口（Mono 重建的压在标题下面）
                // The back button of the about page then returns to the settings list.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(back, new object[] { EventArgs.Empty });
                Assert.IsType<FrmSetting>(main.mainBody.Controls[0]);
            }
        }

        [Fact]
        public void Saved_shortcut_keys_open_their_menu_functions_with_the_grant_check()
        {
            // Keys are saved as text in ts_key by menu name; F6 is bound to 设置 and Ctrl+F5 to 估清,
            // function 50, which r1 is refused.
            Exec("yposmain", "update ts_key set key_name = 'F6' where mc = '设置'; update ts_key set key_name = 'Ctrl+F5' where mc = '估清';");    //快捷键设置里保存的键
            using (FrmMain main = new FrmMain())
            using (Answer grant = Answer.When<FrmGrant>(f => f.DialogResult = DialogResult.Cancel))
            {
                main.Show();
                Ui.Pump(() => false, 300);
                Assert.IsType<FrmSetting>(Press(main, Keys.F6));
                Assert.IsType<FrmSetting>(Press(main, Keys.Control | Keys.F5));    //估清不许用：先问授权，不授权不打开
                Assert.Equal(1, grant.Count);
            }
        }

        [Fact]
        public void A_saved_key_is_left_to_the_shortcut_page_while_it_is_shown()
        {
            // F5 is bound to 桌台 so the test can show the key is not acted on while the shortcut
            // page is shown.
            Exec("yposmain", "update ts_key set key_name = 'F6' where mc = '设置'; update ts_key set key_name = 'F5' where mc = '桌台';");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                Ui.Pump(() => false, 300);
                Control item = Press(main, Keys.F6).Controls.Find("快捷键设置", true).Single();
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
                Assert.IsType<FrmSettingShortcuts>(Press(main, Keys.F5));    //F5 留给页面上的键框记下，不打开桌台
            }
        }

        /// <summary>
        /// 在主窗体上按下键（ProcessCmdKey），返回主体里显示的页面
        /// </summary>
        private static Form Press(FrmMain main, Keys keys)
        {
            // ProcessCmdKey is protected, so it is invoked by reflection with an empty Message and
            // the key combination.
            typeof(FrmMain).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { new Message(), keys });
            Ui.Pump(() => false, 300);
            return (Form)main.mainBody.Controls[0];
        }

        /// <summary>
        /// 在菜单按钮（flpMenu 里以页面命名的 Label）上按下鼠标，返回主体里显示的页面
        /// </summary>
        private static Form Click(FrmMain main, string code)
        {
            // The menu button is looked up by name among flpMenu's children; an unknown name gives
            // null and the invoke below fails.
            Control menu = main.Controls.Find("flpMenu", true).Single().Controls[code];
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Ui.Pump(() => false, 300);
            return (Form)main.mainBody.Controls[0];    //显示的页面在最前
        }

        private static void Exec(string db, string sql)
        {
            // Each call opens and closes its own connection, so SQL run in the middle of a test is
            // seen by the window's next reads.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db + ".db")))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
