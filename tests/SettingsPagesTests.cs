/*
 * Drives settings pages through their own handlers: the hot-dish page of FrmSettingLayout, the
 * shortcut page reached from FrmSetting, and the language pack download of LangPacketBLL. The
 * constructor resets the databases, adds two dishes in one category, and rebinds the
 * synchronization context's invoke control to the current thread. Find, Call and Raise stand in
 * for user actions by locating controls and invoking non-public methods by reflection. Tests that
 * build FrmMain clear NavbarController's static fields afterwards, and the language tests wait
 * with Readable until a downloaded workbook can be read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 设置里的页面：界面设置的常用菜品（FrmSettingLayout）、设置列表里的快捷键设置（FrmSetting → FrmSettingShortcuts）、
    /// 语言包（LangPacketBLL，后台替身的系统语言包）。数据由测试写入，经窗体自己的事件处理办事
    /// </summary>
    [Collection("Database")]
    public class SettingsPagesTests
    {
        public SettingsPagesTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            Databases.Exec("yposmain", @"insert into tb_spfl (id, mc, path, sort_id, flag_delete) values ('c1', '热菜', 'c1', 1, 0);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'c1', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p2', 'c1', 'p2', 'p2', 'p2', '1002', '鱼香肉丝', '份', 22, 1, 0, 1, 0, 0);");
            //Mono 把异步回调送到一个静态控件所在的线程，那是最先用它的测试线程：换成本线程上的控件
            new WindowsFormsSynchronizationContext().Dispose();
            // The field is looked up by name and may be absent on some runtimes; in that case the
            // null check skips the swap.
            FieldInfo invoke = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (invoke != null)
            {
                Control control = new Control();
                // Reading Handle creates the control's window on this thread before the control is
                // stored in the static field.
                IntPtr handle = control.Handle;
                invoke.SetValue(null, control);
            }
        }

        [Fact]
        public void Hot_dishes_are_saved_by_the_save_button_of_their_page()
        {
            using (FrmSettingLayout frm = new FrmSettingLayout())
            using (Answer.When<FrmShopspList>(f =>
            {
                DataGridView dgv = (DataGridView)Find(f, "dgvProducts");
                // Finds the row index of p1 in the picker's grid, since the test does not fix its
                // position among the rows.
                int row = dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["id"].Value == "p1").Index;
                Call(f, "dgvProducts_CellClick", dgv, new DataGridViewCellEventArgs(1, row));    //勾选宫保鸡丁
                Call(f, "btnConfirm_Click", null, EventArgs.Empty);
            }))
            using (Answer saved = Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                frm.Show();
                Raise(Find(frm, "label2"), "OnClick", EventArgs.Empty);    //常用菜品页
                ((CheckBox)Find(frm, "btnStartUsing")).Checked = true;      //启用：btnSave 也显示出来
                Raise(Find(frm, "btnSelectSp"), "OnClick", EventArgs.Empty);
                // One row means the picked dish has reached the page's grid before the save.
                Ui.Pump(() => ((DataGridView)Find(frm, "dgvProducts")).RowCount == 1);

                //用户按的是保存按钮所在处最上面的那个按钮
                Control footer = Find(frm, "panel8");
                Control button = Find(frm, "btnSave_HotSp");
                // With invisible children skipped, GetChildAtPoint returns the topmost visible
                // control at the save button's spot, so the click goes to whatever a user would
                // hit there.
                Control pressed = footer.GetChildAtPoint(new Point(button.Left + 10, button.Top + 10), GetChildAtPointSkip.Invisible);
                Raise(pressed, "OnClick", EventArgs.Empty);
                Ui.Pump(() => saved.Count > 0);
            }

            // Only p1 is stored, and hotspstart is 1 because the start check box was ticked.
            Assert.Equal(new[] { "p1" }, new Tb_HotshopspBLL().GetList().Select(t => t.id));
            Assert.Equal("1", new Ts_LocalBLL().Get().Single(t => t.bm == "hotspstart").value);
        }

        [Fact]
        public void Settings_list_opens_the_shortcut_page()
        {
            try
            {
                using (FrmMain main = new FrmMain())    //不显示：主窗体的后台线程不起
                using (FrmSetting frm = new FrmSetting())
                {
                    frm.Show();
                    Control item = frm.Controls.Find("快捷键设置", true).Single();
                    Raise(item, "OnClick", EventArgs.Empty);

                    // Opening the item puts the page into FrmMain's mainBody, so main must exist
                    // even though it is never shown.
                    Assert.IsType<FrmSettingShortcuts>(main.mainBody.Controls[0]);
                }
            }
            finally
            {
                //NavbarController 记着的页面和主窗体随主窗体一起释放了：清掉，后面的测试重新建
                foreach (FieldInfo field in typeof(NavbarController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    field.SetValue(null, null);
                }
            }
        }

        [Fact]
        public void Shortcut_page_lists_the_main_menu_saves_a_key_and_refuses_a_repeated_one()
        {
            List<string> said = new List<string>();
            try
            {
                using (FrmMain main = new FrmMain())    //保存后返回设置列表，经主窗体
                using (FrmSettingShortcuts frm = new FrmSettingShortcuts())
                using (Answer answer = Answer.When<Messages>(f => { said.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))); f.DialogResult = DialogResult.OK; }))
                {
                    frm.Show();
                    // Skip(1) drops the container's first child and only visible rows are kept;
                    // index i below refers to a row in this list.
                    List<Control> rows = Find(frm, "container").Controls.Cast<Control>().Skip(1).Where(r => r.Visible).ToList();
                    Func<int, TextBox> key = i => rows[i].Controls.Find("body03", true).OfType<TextBox>().Single();
                    // Seven menu rows, none of which has a key yet.
                    Assert.Equal(new[] { "桌台 无", "点餐 无", "订单 无", "估清 无", "会员 无", "报表 无", "设置 无" }, rows.Select((r, i) => r.Controls["body02"].Text + " " + key(i).Text));

                    Call(frm, "BodyText_KeyClick", key(0), new KeyEventArgs(Keys.F2));
                    // Rows 0 and 6 both get F2, so the save below must be refused with a
                    // repeated-key message.
                    Call(frm, "BodyText_KeyClick", key(6), new KeyEventArgs(Keys.F2));
                    Raise(Find(frm, "btnSave"), "OnClick", EventArgs.Empty);
                    Assert.Contains("快捷键重复:F2", said.Single());    //同一个键给了两个功能：不存

                    Call(frm, "BodyText_KeyClick", key(6), new KeyEventArgs(Keys.F3));
                    Raise(Find(frm, "btnSave"), "OnClick", EventArgs.Empty);
                    // Waits for the second message, the one shown after the successful save.
                    Ui.Pump(() => answer.Count == 2);
                }
                // Read back from the database in sort_id order: only the first and last rows carry
                // keys.
                Assert.Equal(new[] { "桌台 F2", "点餐 无", "订单 无", "估清 无", "会员 无", "报表 无", "设置 F3" }, new Ts_KeyBLL().Get().OrderBy(t => t.sort_id).Select(t => t.mc + " " + t.key_name));
            }
            finally
            {
                foreach (FieldInfo field in typeof(NavbarController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    field.SetValue(null, null);
                }
            }
        }

        [Fact]
        public void System_language_pack_of_the_back_office_translates_the_menu()
        {
            //语言包文件：程序写、读的都是 BaseDirectory + "Files\\<id>.xlsx"（Mono 下不预载 libiomap.so 时就是这个文件名）
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files") + "\\3.xlsx";
            using (StandIn standIn = new StandIn())
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "');");
                try
                {
                    List<Ts_Langpack> packs = new LangPacketBLL().getlist();    //语言包页的列表，同时下载系统语言包
                    // getlist returns before the file is written, so the test pumps until Readable
                    // succeeds.
                    Ui.Pump(() => Readable(file));    //后台线程写下的语言包文件
                    // Lang=3 selects pack 3, whose texts GetLanguageText is then expected to
                    // return.
                    File.WriteAllText(PublicUtil.SettingIni, "[Remember]\r\nLang=3\r\n");    //语言包页“使用”写的设置

                    Assert.Equal(new[] { "1", "3" }, packs.Select(p => p.id).OrderBy(id => id));
                    Assert.Equal("English", packs.Single(p => p.id == "3").name);
                    Assert.Equal("Tables", LangUtil.GetLanguageText("桌台"));
                    Assert.Equal("Settings", LangUtil.GetLanguageText("设置"));
                }
                finally
                {
                    File.Delete(PublicUtil.SettingIni);
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void System_language_pack_is_written_into_Files_at_the_first_login()
        {
            //程序预载 libiomap.so 运行（README 的启动命令），Files\3.xlsx 就是 Files 目录里的 3.xlsx；新装时还没有 Files 目录
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files");
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            using (StandIn standIn = new StandIn())
            {
                // The stored mac is this machine's own, read with SystemUtil.GetMacLocal.
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'), ('mac', '" + SystemUtil.GetMacLocal() + "');");
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pos.exe") + "\"") { UseShellExecute = false };
                start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libiomap.so");
                using (Process pos = Process.Start(start))    //登录窗体打开时取语言包列表，后台写下系统语言包
                {
                    try
                    {
                        // Waits up to 30000 for the child process to write a readable workbook.
                        Ui.Pump(() => Readable(Path.Combine(dir, "3.xlsx")), 30000);
                    }
                    finally
                    {
                        // The process is killed whether or not the file appeared, so a failed wait
                        // does not leave the program running.
                        pos.Kill();
                    }
                }
                // Reads the workbook back with the same NPOI helper and looks for the 桌台 to Tables
                // entry.
                Assert.Contains(NPOIUtil.ReadExcelWithNPOI(Path.Combine(dir, "3.xlsx")), t => t.key == "桌台" && t.value == "Tables");
            }
        }

        #region 帮助

        private static bool Readable(string file)
        {
            try
            {
                // True only when the file exists and yields at least one row.
                return File.Exists(file) && NPOIUtil.ReadExcelWithNPOI(file).Count > 0;
            }
            catch (Exception)    //写了一半的文件
            {
                return false;
            }
        }

        private static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// 触发控件的事件（同用户的点击）
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The parameter type is e.GetType(), so passing EventArgs.Empty selects the overload
            // that takes exactly EventArgs.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        #endregion
    }
}
