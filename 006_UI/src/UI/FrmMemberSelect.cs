/*
 * Shows the members in a scrollable grid of card number, name and phone, lets the user pick one by
 * click or arrow keys, then loads that member's full record and closes with OK. The constructor
 * can reorder the list it is given. The Load handler builds one header row and one row panel per
 * entry, then selects the first entry. The click handler highlights one row at a time and stores
 * its entry and panel in fields. Up/Down use those fields to step between rows, and submit fetches
 * the member for the stored entry.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using Utility.Common;
using System.Linq;

namespace UI
{
    /// <summary>
    /// 选择会员
    /// </summary>
    public partial class FrmMemberSelect : FormBase
    {
        /// <summary>
        /// Set only when submit succeeds; stays null if the form closes any other way, so callers
        /// should read it only after DialogResult.OK.
        /// </summary>
        public Model.Member member;
        /// <summary>
        /// searchval must not be null, since its Length is read directly. _listmember keeps the
        /// caller's list reference, so the reordering below changes the caller's list too.
        /// </summary>
        public FrmMemberSelect(List<Model.Baseinfo> listmember, string searchval)
        {
            InitializeComponent();
            _listmember = listmember;
            _Radius = 15;
            _searchval = searchval;
            // With a 4-character search value, the entries whose credentialno equals it are taken
            // out of the list and put back at the front.
            if (_searchval.Length == 4)
            {
                // The matches are gathered from a mapped copy of the list, so the list is not
                // changed while it is being filtered.
                List<Model.Baseinfo> ls = Utility.EntityUtil.Mapper<Model.Baseinfo, Model.Baseinfo>(_listmember).ToList();
                ls = ls.Where(a => a.credentialno == _searchval).ToList();
                foreach (var a in ls)
                {
                    _listmember.Remove(a);
                }
                // Inserting each match at index 0 puts them in reverse order: matches [A, B] end
                // up as [B, A, ...].
                foreach (var b in ls)
                {
                    _listmember.Insert(0, b);
                }
            }
        }

        Model.Baseinfo baseinfo;
        List<Model.Baseinfo> _listmember;
        string _searchval = "";

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            // Rows are built at Load, after the constructor has reordered the list. The scroll
            // helper is set up only once the rows exist.
            Buildspfl(_listmember);
            PanelScrollHelper.InitializePanelScroll(flowLayoutPanel1);   
        }

        /// <summary>
        /// Row panel of the current selection. It is null until the first selection and is read by
        /// KeyDown_UpOrDown to find the neighbouring row.
        /// </summary>
        FlowLayoutPanel _select_panel;
        /// <summary>
        /// 生成会员档案
        /// </summary>
        private void Buildspfl(List<Model.Baseinfo> list)
        {
            // The 1-pixel bottom margin on each 46-pixel label leaves a strip of the row's grey
            // background showing in the 48-pixel row, which draws the line between rows.
            int item_height = 48;//面板高
            int item_height_sub = 46;//子项高
            // At the designed panel width of 508 this gives 488. The first two columns get 488 / 3
            // = 162 each, and the third gets 488 - 162 - 162 = 164, which absorbs the rounding
            // remainder.
            int item_width = flowLayoutPanel1.Width - 20;
            {
                // Header row: it has no AccessibleName and its labels get no click handler, so it
                // can never be selected or reached by the arrow keys.
                FlowLayoutPanel flp = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(item_width, item_height),
                    Visible = true,
                };

                Label lbl_1 = new Label()
                {
                    Name = "head_card",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width / 3, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = "卡号",
                };
                Label lbl_2 = new Label()
                {
                    Name = "head_name",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width / 3, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = "姓名",
                };
                Label lbl_3 = new Label()
                {
                    Name = "head_phone",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width - lbl_1.Width - lbl_2.Width, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = "手机",
                };
                flp.Controls.Add(lbl_1);
                flp.Controls.Add(lbl_2);
                flp.Controls.Add(lbl_3);
                flowLayoutPanel1.Controls.Add(flp);
            }


            // Each row panel is named content_1, content_2 and so on, starting at 1.
            // KeyDown_UpOrDown parses that number to step between rows.
            for (int i = 0; i < list.Count; i++)
            {
                FlowLayoutPanel flp = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(item_width, item_height),
                    Visible = true,
                    AccessibleName = "content_" + (i + 1),
                };

                // All three labels carry the same entry in Tag, so clicking any cell selects the
                // whole row.
                Label lbl_1 = new Label()
                {
                    Name = "card",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width / 3, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].membercard,
                    Tag = list[i],
                };
                Label lbl_2 = new Label()
                {
                    Name = "name",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width / 3, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].name,
                    Tag = list[i],
                };
                Label lbl_3 = new Label()
                {
                    Name = "phone",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(item_width - lbl_1.Width - lbl_2.Width, item_height_sub),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].phone,
                    Tag = list[i],
                };
                flp.Controls.Add(lbl_1);
                flp.Controls.Add(lbl_2);
                flp.Controls.Add(lbl_3);

                // The row is added to the grid before the first-row selection below, because the
                // click handler searches flowLayoutPanel1 and uses the label's parent row.
                flowLayoutPanel1.Controls.Add(flp);

                lbl_1.Click += hy_Click;
                lbl_2.Click += hy_Click;
                lbl_3.Click += hy_Click;

                // Selects the first row right away, so submit has an entry unless the list is
                // empty.
                if (i == 0)
                {
                    hy_Click(lbl_1, null);
                }
            }
        }

        /// <summary>
        /// The highlight foreground colour marks the selected row. The first label found with it
        /// has its whole row reset to white and grey, then every label in the sender's row gets the
        /// highlight. Only one row is highlighted at a time this way. The entry and row panel are
        /// then saved for submit and the arrow keys.
        /// </summary>
        private void hy_Click(object sender, EventArgs e)
        {
            var sss = Utility.FormControlExtensions.Find<Label>(flowLayoutPanel1.Controls, true).Where(t => t.ForeColor == Color.FromArgb(85, 157, 226)).FirstOrDefault();
            if (sss != null)
            {
                sss.BackColor = Color.White;
                sss.ForeColor = Color.FromArgb(67, 67, 67);
                var lblls = Utility.FormControlExtensions.Find<Label>(sss.Parent.Controls, false);
                foreach (var lbl in lblls)
                {
                    lbl.BackColor = Color.White;
                    lbl.ForeColor = Color.FromArgb(67, 67, 67);
                }
            }
            Label lbl_1 = sender as Label;
            if (lbl_1 != null)
            {
                (lbl_1).BackColor = Color.FromArgb(236, 243, 252);
                (lbl_1).ForeColor = Color.FromArgb(85, 157, 226);
                var lblls = Utility.FormControlExtensions.Find<Label>(lbl_1.Parent.Controls, false);
                foreach (var lbl in lblls)
                {
                    lbl.BackColor = Color.FromArgb(236, 243, 252);
                    lbl.ForeColor = Color.FromArgb(85, 157, 226);
                }

                // The entry that btnSubmit_Click resolves to a full member record.
                this.baseinfo = lbl_1.Tag as Model.Baseinfo;
                this._select_panel = lbl_1.Parent as FlowLayoutPanel;
            }
        }

        private void xLabel4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // With no row selected, which can only happen when the list is empty, a message is
            // shown and nothing is fetched.
            if (baseinfo == null)
            {
                using (Messages dig = new Messages("请选择会员", false))
                {
                    dig.ShowDialog();
                }
                return;
            }

            // The first delegate looks up the member by the selected entry's id, with an empty
            // phone. The second handles the result: on success it stores the member, sets OK and
            // closes; otherwise it shows an error and the form stays open.
            AsyncExtension.DoWorkAsync(this,
                  (BaseResult br) =>
                  {
                      MemberBLL bll = new MemberBLL();
                      br = bll.GetMemberByPhone("", this.baseinfo.id);
                      return br;
                  }, (BaseResult br) =>
                  {
                      if (br.Success)
                      {
                          member = br.Data as Model.Member;
                          this.DialogResult = DialogResult.OK;
                          this.Close();
                      }
                      else
                      {
                          using (Messages dig = new Messages("获取会员余额失败", false))
                          {
                              dig.ShowDialog();
                          }
                      }
                  }, true, 5);
        }

        /// <summary>
        /// Escape closes, Up/Down move the selection and Enter submits. Every key is still passed
        /// to the base handler, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
            }
            if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
            }
            if (keyData == Keys.Enter)
            {
                btnSubmit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 键盘上下选择
        /// </summary>
        /// <param name="CtlName">up:向上 down:向下</param>
        private void KeyDown_UpOrDown(string CtlName)
        {
            // Example: with content_3 selected, "up" post-decrements index to 2 and selects
            // content_2. Pressing up on content_1 looks for content_0, finds none and leaves the
            // selection as it is.
            int index;
            if (this._select_panel == null)
            {
                return;
            }
            else if (int.TryParse(this._select_panel.AccessibleName.Split('_')[1], out index))
            {
                int index_1 = CtlName == "up" ? index-- : index++;
                var ss = Utility.FormControlExtensions.Find<FlowLayoutPanel>(flowLayoutPanel1.Controls, true).Where(a => a.AccessibleName == "content_" + index).FirstOrDefault();
                if (ss != null)
                {
                    // Simulates a click on the row's first label, so the highlight and the stored
                    // fields change exactly as they do for a mouse click.
                    hy_Click(ss.Controls[0], null);
                }
            }
        }
    }
}
