/*
 * Lets the user pick language packs from a server list and download them. The constructor loads a
 * list of known packs, and Build leaves any pack with the same id out of the grid. On load,
 * TabType_Click selects the first tab: it fetches one page from the server once and caches it, and
 * Build draws one checkable card per pack. btnSave_Click gathers the checked cards from both
 * panels, confirms, then asks the server for each pack in turn. Searching clears the visible tab's
 * cache and runs the tab handler again, so the next fetch uses the typed keyword.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Model;
using BLL;

namespace UI
{
    public partial class FrmSettingLangDownload : FormBase
    {
        /// <summary>
        /// Packs from getlist, read once in the constructor; Build skips any server pack whose id
        /// appears here.
        /// </summary>
        List<Ts_Langpack> _ts_Langpacks;
        /// <summary>
        /// Cached server result for the btnOn tab; null or empty means the next TabType_Click
        /// fetches again.
        /// </summary>
        List<Ts_Langpack> _ts_Langpacks_qy;
        /// <summary>
        /// Cache for the btnOff tab; only btnSearch_Click writes it, setting it to null.
        /// </summary>
        List<Ts_Langpack> _ts_Langpacks_xt;
        LangPacketBLL _langbll = new LangPacketBLL();

        /// <summary>
        /// The known-pack list is read here, before Load, so Build can filter as soon as the first
        /// tab is drawn.
        /// </summary>
        public FrmSettingLangDownload()
        {
            InitializeComponent();
            _ts_Langpacks = _langbll.getlist();
        }

        /// <summary>
        /// Selects a tab by whether sender is btnOn; any other sender, including btnOff, takes the
        /// else branch.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnOn))
            {
                btnOn.BackColor = Color.FromArgb(85, 155, 225);
                btnOn.ForeColor = Color.White;

                btnOff.BackColor = Color.White;
                btnOff.ForeColor = Color.FromArgb(107, 107, 107);

                flp_qy.Visible = true;
                flp_xt.Visible = false;
                // The first delegate runs as the background step and returns a result; the second
                // gets that result to show it.
                this.DoWorkAsync((br) =>
                {
                    // Marked successful first, so a filled cache with no request still reaches
                    // Build in the completion step.
                    br.Success = true;
                    if (_ts_Langpacks_qy == null || _ts_Langpacks_qy.Count() == 0)
                    {
                        var Parm = new Hashtable();
                        // The query sends flag_type "2" along with whatever is in the search box
                        // at that moment.
                        Parm.Add("flag_type", "2");
                        Parm.Add("keyword", txtSearch.Text.Trim());
                        br = _langbll.LangGetPageList(Parm);
                        if (br.Success)
                        {
                            var m = JsonConvert.DeserializeObject<LangpackService>(br.Data.ToString());
                            _ts_Langpacks_qy = m.Data;
                        }
                    }
                    return br;
                }, (br) =>
                {
                    // The box is cleared after the fetch, so the keyword applies to one search
                    // only and the placeholder label shows again.
                    txtSearch.Text = "";
                    if (!br.Success)
                    {
                        using (var dlg = new Messages("获取语言包失败:" + br.Message?.FirstOrDefault(), true, false, null, null, 5))
                        {
                            dlg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        Build(flp_qy, _ts_Langpacks_qy);
                    }
                });
            }
            else
            {
                // This branch only swaps the colors and which panel shows; it starts no request.
                btnOff.BackColor = Color.FromArgb(85, 155, 225);
                btnOff.ForeColor = Color.White;

                btnOn.BackColor = Color.White;
                btnOn.ForeColor = Color.FromArgb(107, 107, 107);

                flp_qy.Visible = false;
                flp_xt.Visible = true;
            }
        }

        /// <summary>
        /// Also reached from Enter through ProcessCmdKey, with null arguments.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            List<Ts_Langpack> ts_Langpacks = new List<Ts_Langpack>();
            // Each card's CheckBox carries its Ts_Langpack in Tag, set by Build; both panels are
            // searched, so checks on the hidden tab are included.
            flp_qy.Controls.Find<CheckBox>(true).Where(a => a.Checked).ToList().ForEach(a => ts_Langpacks.Add((a.Tag as Ts_Langpack)));
            flp_xt.Controls.Find<CheckBox>(true).Where(a => a.Checked).ToList().ForEach(a => ts_Langpacks.Add((a.Tag as Ts_Langpack)));
            using (var dlg = new Messages("确定要下载勾选的语言包吗?", false, false, null, null, 5))
            {
                // Any result other than OK from the confirm dialog stops here, before any request.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
            }
            this.DoWorkAsync((br) =>
            {
                // Packs are fetched one after another; br is replaced on each pass, so the result
                // passed on is from the last request.
                foreach (var item in ts_Langpacks)
                {
                    var Parm = new Hashtable();
                    Parm.Add("id", item.id);
                    Parm.Add("flag_type", item.flag_type);
                    br = _langbll.LangGet(Parm);
                    if (br.Success)
                    {
                        var m = JsonConvert.DeserializeObject<LangpackService_1>(br.Data.ToString());
                        // Only a pack whose returned state is 1 has its items written to a
                        // workbook named after its id under FrmSettingLang.betaPath; Add runs
                        // after any successful fetch either way.
                        if (m.lang.flag_state == 1)
                        {
                            var dbfileObj = FrmSettingLang.betaPath + "\\" + item.id + ".xlsx";
                            NPOIUtil.TableToExcel(m.langItem.GetData<Lang>(), dbfileObj);
                        }
                        _langbll.Add(item);
                    }
                }
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    using (var dlg = new Messages("下载成功", true, false, null, null, 5)) { dlg.ShowDialog(this); }
                    // Setting DialogResult on a form shown with ShowDialog closes it and hands OK
                    // back to the caller.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    using (var dlg = new Messages("下载失败" + br.Message?.FirstOrDefault(), true, false, null, null, 5)) { dlg.ShowDialog(this); }
                }
            });
        }

        /// <summary>
        /// Despite its name this is the cancel button, also reached by Esc.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmSettingLangDownload_Load(object sender, EventArgs e)
        {
            // Acts as a click on btnOn so the first tab is styled and loaded the same way a user
            // click would.
            TabType_Click(btnOn, null);
        }

        /// <summary>
        /// Rebuilds a panel from scratch, one card per pack not already in _ts_Langpacks.
        /// </summary>
        void Build(FlowLayoutPanel panel, List<Ts_Langpack> list)
        {
            panel.RemoveControls();
            // Cards are 145 wide and 170 tall; the extra 25 leaves room for the status line at the
            // bottom.
            var item_width = 145;
            var item_height = item_width + 25;

            Color _backColor = Color.FromArgb(247, 253, 251);
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                // Matching is by id alone, so a pack already in the list never gets a card.
                if (_ts_Langpacks.Any(a => a.id == item.id)) continue;

                var content = new Panel()
                {
                    Name = "content",
                    BackColor = Color.White,
                    Margin = new Padding(20, 20, 20, 20),
                    Location = new System.Drawing.Point(0, 0),
                    Size = new System.Drawing.Size(item_width, item_height),
                    Visible = true,
                    Tag = item
                };

                CheckBox _check = new CheckBox();
                _check.Name = "check";    //必须给控件名
                // x = 145 - 35 = 110 with width 30, so the box ends at 140, 5 px inside the right
                // edge.
                _check.Location = new Point(item_width - 35, 5);
                _check.BackColor = _backColor;      //设置背景色，可以控制CheckBox的容器大小
                _check.Size = new Size(30, 30);
                // Button appearance hides the standard tick; the check_on and check_off images
                // show the state instead.
                _check.Appearance = Appearance.Button;
                _check.AutoEllipsis = true;
                _check.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                _check.Checked = false;
                _check.FlatAppearance.BorderColor = System.Drawing.Color.White;
                _check.FlatAppearance.BorderSize = 0;
                _check.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                _check.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                _check.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                _check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                _check.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                _check.ForeColor = Color.FromArgb(51, 51, 51);
                _check.Image = _check.Checked ? Properties.Resources.check_on : Properties.Resources.check_off;
                _check.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                _check.Text = "";  //设置CheckBox的文字，就可以在CheckBox的左或右显示了，也可以不显示         
                _check.Tag = item;
                _check.TextImageRelation = TextImageRelation.ImageBeforeText;
                _check.UseVisualStyleBackColor = true;
                // Swaps the image on every change, whether from a direct click or from itemClick.
                _check.CheckedChanged += new EventHandler((object _o, EventArgs _e) =>
                {
                    var _ch = (_o as CheckBox);
                    if (_ch.Checked)
                    {
                        _ch.Image = Properties.Resources.check_on;
                    }
                    else
                    {
                        _ch.Image = Properties.Resources.check_off;
                    }
                });

                Label img = new Label
                {
                    Name = "img",
                    Location = new Point(0, 35),
                    BackColor = _backColor,
                    Image = Properties.Resources.icon_file,
                    Size = new Size(item_width, 50),
                    Tag = item,
                    Text = "Lang",
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };
                // y = 170 - 25 - 5 - 30 - 5 = 105, so this 30 px name line ends at 135, 5 px above
                // the status line.
                Label mc = new Label
                {
                    Name = "mc",
                    Location = new Point(10, item_height - 25 - 5 - 30 - 5),
                    BackColor = _backColor,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width - 10, 30),
                    AutoEllipsis = true,
                    TextAlign = System.Drawing.ContentAlignment.BottomLeft,
                    Text = item.name,
                    Tag = item
                };
                // y = 170 - 25 - 5 = 140; with height 25 it ends at 165, leaving 5 px at the
                // bottom of the card.
                Label flag_type = new Label
                {
                    Name = "flag_type",
                    Location = new Point(10, item_height - 25 - 5),
                    BackColor = _backColor,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Size = new Size(item_width - 10, 25),
                    AutoEllipsis = true,
                    TextAlign = System.Drawing.ContentAlignment.BottomLeft,
                    Text = item.flag_state == 1 ? "启用" : "未启用",
                    ForeColor = item.flag_state == 1 ? Color.FromArgb(85, 155, 225) : Color.FromArgb(155, 156, 155),
                    Tag = item
                };
                content.Controls.Add(_check);
                content.Controls.Add(img);
                content.Controls.Add(mc);
                content.Controls.Add(flag_type);

                panel.Controls.Add(content);

                // The card and its labels all toggle the checkbox, so a click anywhere on the card
                // except the box itself changes the selection.
                img.Click += new EventHandler(itemClick);
                mc.Click += new EventHandler(itemClick);
                flag_type.Click += new EventHandler(itemClick);
                content.Click += new EventHandler(itemClick);
            }
        }

        /// <summary>
        /// A click on the card Panel looks among its own children; a click on a label looks among
        /// its parent's children, which is the same card.
        /// </summary>
        private void itemClick(object o, EventArgs e)
        {
            Control control = o as Control;
            if (control is Panel)
            {
                CheckBox check = control.Controls.Find<CheckBox>(false)?.FirstOrDefault();
                if (check != null)
                {
                    check.Checked = !check.Checked;
                }
            }
            else
            {
                CheckBox check = control.Parent.Controls.Find<CheckBox>(false)?.FirstOrDefault();
                if (check != null)
                {
                    check.Checked = !check.Checked;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)//esc
            {
                this.Close();
            }
            else if (keyData == Keys.Return)//enter
            {
                this.btnSave_Click(null, null);
            }
            // The base call still runs after Esc or Enter, so the key also goes through the normal
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The grey hint label shows only while the box is empty; it sits over the text box, so
            // clicking it moves focus into the box.
            lblSearch.Visible = txtSearch.Text.Length <= 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Whichever panel is visible decides which cache is cleared and which tab handler runs
            // again.
            if (flp_qy.Visible)
            {
                _ts_Langpacks_qy = null;
                TabType_Click(btnOn, null);
            }
            else
            {
                _ts_Langpacks_xt = null;
                TabType_Click(btnOff, null);
            }
        }
    }
}
