/*
 * Lists the language packs and lets the user switch to one, download more, or create, edit, rename
 * and delete custom ones. BindList loads the packs into _list through DoWorkAsync and rebuilds the
 * grid, storing each Ts_Langpack in its row Tag. Selected and SelectedCustom read that Tag back,
 * and every action that changes a pack calls BindList again on success. Switching writes the pack
 * id to the settings ini and restarts.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 语言包：本地语言包列表（ts_langpack，LangPacketBLL.getlist 同时取系统内置语言包），
    /// 使用（Setting.ini [Remember] Lang，重新登录），下载（FrmSettingLangDownload），
    /// 自定义语言包的新建、编辑（FrmSettingEditbak）、重命名、删除
    /// </summary>
    public partial class FrmSettingLang : FormBase
    {
        /// <summary>
        /// 语言包文件目录：下载、编辑后的语言包存为 id.xlsx，新建时以其中的 lang.xlsx 为模板；
        /// 与 LangPacketBLL、LangUtil 读写的 Files 目录相同
        /// </summary>
        public static readonly string betaPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files");

        private LangPacketBLL _langbll = new LangPacketBLL();

        /// <summary>
        /// Holds the packs from the latest load; grid rows point back into these objects through
        /// their Tag.
        /// </summary>
        private List<Ts_Langpack> _list = new List<Ts_Langpack>();

        public FrmSettingLang()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            // The columns are added in code without data binding, so BindList fills each row by
            // position in this order.
            dgvLang.Columns.Add("name", "名称");
            dgvLang.Columns.Add("language", "语言");
            dgvLang.Columns.Add("flag_type", "类型");
            dgvLang.Columns.Add("flag_state", "状态");
            dgvLang.Columns.Add("current", "当前使用");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void FrmSettingLang_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(betaPath))
            {
                Directory.CreateDirectory(betaPath);
            }
            BindList();
        }

        /// <summary>
        /// 语言包列表
        /// </summary>
        private void BindList()
        {
            this.DoWorkAsync((br) =>
            {
                // The first delegate loads into _list, and the second rebuilds the grid from it.
                _list = _langbll.getlist();
                br.Success = true;
                return br;
            }, (br) =>
            {
                // Clearing first keeps repeated reloads after each change from appending duplicate
                // rows.
                dgvLang.Rows.Clear();
                string lang = LangUtil.Lang;
                foreach (var item in _list)
                {
                    // flag_type 2 shows as custom and any other value as built-in. flag_state 1
                    // shows as enabled and anything else as not enabled. The check mark goes on
                    // the row whose id equals LangUtil.Lang.
                    int i = dgvLang.Rows.Add(item.name, item.language, item.flag_type == 2 ? "自定义" : "系统内置",
                        item.flag_state == 1 ? "启用" : "未启用", item.id == lang ? "✔" : "");
                    dgvLang.Rows[i].Tag = item;
                }
            });
        }

        /// <summary>
        /// 选中的语言包
        /// </summary>
        private Ts_Langpack Selected()
        {
            // No current row, or a row without a Ts_Langpack tag, both give null after prompting
            // the user, so callers only test for null.
            var item = dgvLang.CurrentRow?.Tag as Ts_Langpack;
            if (item == null)
            {
                ShowMessage("请选择语言包");
            }
            return item;
        }

        /// <summary>
        /// 选中的自定义语言包（系统内置语言包不能修改）
        /// </summary>
        private Ts_Langpack SelectedCustom()
        {
            var item = Selected();
            // When Selected already returned null, its message has been shown, so no second one
            // appears here. A built-in pack gets its own message and null.
            if (item != null && item.flag_type != 2)
            {
                ShowMessage("系统内置语言包不能修改");
                return null;
            }
            return item;
        }

        private void ShowMessage(string message)
        {
            using (Messages msg = new Messages(message, false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 使用选中的语言包，重新登录后生效
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            var item = Selected();
            // Choosing the pack already in use ends silently, with no dialog.
            if (item == null || item.id == LangUtil.Lang)
            {
                return;
            }
            if (item.flag_state != 1)
            {
                ShowMessage("语言包未启用");
                return;
            }
            using (var f = new Messages("确定更改语言为" + item.name + "吗？", false, false, "确定", "取消", 5))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                    // The id goes under the Remember section's Lang key of the settings ini; the
                    // restart is what makes the new language apply.
                    ini.SetValue("Remember", "Lang", item.id);
                    SystemUtil.Restart();
                }
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSettingLangDownload())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    BindList();
                }
            }
        }

        /// <summary>
        /// 新建自定义语言包：以语言包名称为名，在编辑窗口里翻译后保存
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                ShowMessage("请输入语言包名称");
                return;
            }
            // The new pack exists only in memory here. The editor receives it, and on OK the name
            // box is cleared and the list reloaded.
            var lang = new Ts_Langpack() { id = "", name = name, language = "Custom", flag_type = 2, flag_state = 1 };
            using (var frm = new FrmSettingEditbak(lang))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    txtName.Text = string.Empty;
                    BindList();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var item = SelectedCustom();
            if (item == null)
            {
                return;
            }
            using (var frm = new FrmSettingEditbak(item))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    BindList();
                }
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            var item = SelectedCustom();
            if (item == null)
            {
                return;
            }
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                ShowMessage("请输入语言包名称");
                return;
            }
            // The new name is set on the selected object before the call so the "data" entry
            // carries it. On failure it is put back, so a failed rename of "A" to "B" leaves the
            // grid's Tag saying "A".
            string oldName = item.name;
            item.name = name;
            this.DoWorkAsync((br) =>
            {
                br = _langbll.LangModifyName(new Hashtable { { "data", item } });
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    txtName.Text = string.Empty;
                    BindList();
                }
                else
                {
                    item.name = oldName;
                    ShowMessage("重命名失败：" + br.Message.FirstOrDefault());
                }
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var item = SelectedCustom();
            if (item == null)
            {
                return;
            }
            using (var f = new Messages("确定要删除语言包" + item.name + "吗？", false, false, "确定", "取消", 5))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // The confirmation dialog is disposed before the delete starts, and cancelling returns
            // without calling LangDel.
            this.DoWorkAsync((br) =>
            {
                br = _langbll.LangDel(new Hashtable { { "data", item } });
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    BindList();
                }
                else
                {
                    ShowMessage("删除失败：" + br.Message.FirstOrDefault());
                }
            });
        }
    }
}
