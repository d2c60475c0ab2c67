/*
 * Runs a member list screen: a paged grid on the left, filled from MemberBLL by the search box or
 * a card read, and a detail panel on the right, filled in the background when a row is clicked.
 * The load handler must build the fixed set of row controls first, because FillBody only writes
 * into rows that already exist and paging depends on the row count BuildBody computes. bodyList
 * holds the whole result, _bodyindex and _bodysize pick the visible slice, and sort_field lets a
 * new search keep the last header sort. The selected member lives in _member, and the selected row
 * is marked only by its highlight color. RefreshMember relies on that color to reload details
 * after each action dialog.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberList : FormBase
    {
        /// <summary>
        /// Full result of the last search or sort; the grid shows only a _bodysize slice of it,
        /// starting at _bodyindex * _bodysize.
        /// </summary>
        List<Baseinfo> bodyList = new List<Baseinfo>();
        /// <summary>
        /// Member whose details fill the right panel. It is set only by a successful detail load in
        /// ItemMember_Click. FillBody highlights the row with the same id, so the selection
        /// survives paging and sorting.
        /// </summary>
        Member _member;
        /// <summary>
        /// Empty, or one of hyfl_desc, hyfl_asc, card_asc, card_desc, as written by the header sort
        /// handlers. BindData reapplies it after each new query.
        /// </summary>
        string sort_field = string.Empty;
        /// <summary>
        /// These are static, so every instance of this form reads and writes the same page index
        /// and page size.
        /// </summary>
        private static int _bodyindex = 0;
        private static int _bodysize = 0;
        private GrantBLL grantBLL = new GrantBLL();
        private Td_Ls_Jc_2BLL Td_Ls_Jc_2BLL = new Td_Ls_Jc_2BLL();
        private CardHelper CardHelper = new CardHelper();
        FrmKeyboard frmKeyboard;
        public FrmMemberList()
        {
            InitializeComponent();
            // Puts the "click a member on the left" placeholder over all the detail controls until
            // ItemMember_Click hides it.
            notdetail.BringToFront();
            //上一页
            bodyPrevious.Click += (o, e) =>
            {
                // Already on the first page (index 0), so there is nothing earlier to show.
                if (_bodyindex < 1)
                {
                    return;
                }
                else
                {
                    _bodyindex--;
                    // Passes the page slice as the filter list, so FillBody writes these items
                    // into rows 1..n. For example, with index 2 and size 8 it shows items 16 to
                    // 23.
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            };
            //下一页
            bodyNext.Click += (o, e) =>
            {
                //总页数
                int count = (this.bodyList.Count + _bodysize - 1) / _bodysize;
                // Page count is ceiling(Count / _bodysize): 25 members with 8 rows gives (25 + 7)
                // / 8 = 4 pages, indices 0 to 3. With 0 members the count is 0, so 0 >= -1 and the
                // click does nothing. _bodysize must already have been set by BuildBody.
                if (_bodyindex >= count - 1)
                {
                    return;
                }
                else
                {
                    _bodyindex++;
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            };
        }
        /// <summary>
        /// Entry point for other screens. A non-empty keyword is put into the search box and
        /// searched. An empty one starts the add-member flow, including its grant check.
        /// </summary>
        public void _BindMemberById(string keyword)
        {
            if (!string.IsNullOrEmpty(keyword))
            {
                this.txtValue.Text = keyword;
                BindData();
            }
            else
            {
                this.btnAdd_Click(null, null);
            }
        }
        void Label_Click(object sender, EventArgs e)
        {
            // lblTips lies over the text box as a hint, so a click on the hint has to pass focus
            // to the box underneath.
            if (sender.Equals(this.lblTips))
            {
                this.txtValue.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtValue))
            {
                // Shows the hint only while the box is empty. This includes clearing by
                // txtClean_Click or a programmatic Text assignment.
                this.lblTips.Visible = this.txtValue.Text.Length < 1;
            }
        }
        /// <summary>
        /// Read and cleared only by keyboard_Click; see there.
        /// </summary>
        private bool first = true;
        private void btnCard_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A successful read with empty or null data does nothing. A failed read shows only
                // the first message.
                var baseresult = CardHelper.readCard();
                if (baseresult.Success)
                {
                    if (baseresult.Data != null && baseresult.Data.ToString() != "")
                    {
                        txtValue.Text = baseresult.Data.ToString();
                        // Searching through the button handler makes a card read behave exactly
                        // like typing the number and pressing search.
                        btnSearch_Click(null, null);
                    }
                }
                else
                {
                    using (Messages msg = new Messages(baseresult.Message.FirstOrDefault(), true))
                        msg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading is only logged by its message; the user sees
                // nothing.
                Log.Info(ex.Message);
            }
        }
        //添加会员
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Any on-screen keyboard is closed before a modal dialog opens.
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表添加页);
            // Grant pattern shared by most action buttons. A failure at level 认证 can be overridden
            // by a FrmGrant dialog that returns OK. Any other failure shows the first message and
            // stops.
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表添加页))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            // The list is not rebound after the dialog closes, so a new member appears only after
            // the next search.
            using (FrmMemberAdd frm = new FrmMemberAdd())
            {
                frm.ShowDialog(this);
            }
        }
        private void FrmMemberlist_Load(object sender, EventArgs e)
        {
            // Undocks the flow panel and sizes it to the scrolling parent, so BuildBody can derive
            // the row count from a fixed height.
            body.Dock = DockStyle.None;
            body.Width = this.bodys.Width;
            body.Height = this.bodys.ClientSize.Height;
            // Builds rows only on the first call. Later calls, such as the one from
            // txtClean_Click, fall through to BindData.
            BuildBody(body);
            BindData();

            Ts_ParmBLL ts = new Ts_ParmBLL();

            // Hides the 挂账 (credit) label, amount, 还款 button and separator unless the hygz
            // parameter is "1". ItemMember_Click later sets their visibility again from the
            // selected member alone.
            if (ts.Get("hygz") != "1")
            {
                this.label14.Visible = false;
                this.lblgz.Visible = false;
                this.btnhk.Visible = false;
                this.label10.Visible = false;
            }

            // The 读卡 (read card) button is shown only when the card_is_link setting is "1". The F2
            // shortcut in ProcessCmdKey is not gated by this.
            if (CardHelper.paramModel.card_is_link == "1")
            {
                btnCard.Visible = true;
            }
            else
            {
                btnCard.Visible = false;
            }
        }
        public void BindData()
        {
            this.txtValue.Focus();
            // Newest members come first, by rq_create. The sorts below use LINQ OrderBy, which is
            // stable, so members with equal keys stay newest first.
            bodyList = new MemberBLL().GetList(this.txtValue.Text.Trim()).OrderByDescending(t => t.rq_create).ToList();
            if (sort_field == "hyfl_desc")
            {
                bodyList = bodyList.OrderByDescending(t => t.mc_hyfl).ToList();
            }
            else if (sort_field == "hyfl_asc")
            {
                bodyList = bodyList.OrderBy(t => t.mc_hyfl).ToList();
            }
            else if (sort_field == "card_asc")
            {
                bodyList = bodyList.OrderBy(t => t.membercard).ToList();
            }
            else if (sort_field == "card_desc")
            {
                bodyList = bodyList.OrderByDescending(t => t.membercard).ToList();
            }
            // The header count is updated only for an unfiltered query, so while a keyword is set
            // it keeps the last full count.
            if (string.IsNullOrEmpty(this.txtValue.Text.Trim()))
            {
                this.lblHead.Text = $"{LangUtil.GetLanguageText("会员列表")} （{bodyList.Count}）";
            }

            // No filter list is passed, so the first _bodysize items are shown, and _bodyindex is
            // reset to match the first page.
            FillBody(body, bodyList);
            _bodyindex = 0;
        }
        private void BuildBody(FlowLayoutPanel body)
        {
            // Returning when rows already exist keeps handlers and rows from being added twice on
            // later load calls. That makes the Clear below a no-op on the path that reaches it.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            // Each row is a 61 px cell row plus a 1 px separator, 62 px in total.
            int height = 62, rowh = 61;
            // One 62 px slot goes to the header. At a height of 597, 597 / 62 = 9, so 8 data rows
            // are built.
            _bodysize = (body.Height / height) - 1;
            int width = body.Width;
            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, height),
            };
            // Column widths are 0.15, 0.1, 0.1, 0.2, 0.2, 0.15 and 0.1 of the width, summing to
            // 1.0. The full-width separator after them therefore wraps onto its own line.
            Label td1 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.15), rowh),
                Text = LangUtil.GetLanguageText("会员姓名"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label td2 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), rowh),
                Text = LangUtil.GetLanguageText("性别"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label td3 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), rowh),
                Text = LangUtil.GetLanguageText("卡号"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            // The sort icon sits inside the 卡号 (card number) header at x 38. Its Tag "asc" means
            // the next click will sort descending; see Headmembercard_sort_Click.
            Label td3_sort = new Label()
            {
                Name = "headmembercard_sort",
                Margin = new Padding(0),
                Image = Properties.Resources.sort_asc,
                Size = new Size(20, rowh),
                Location = new Point(38, 0),
                Tag = "asc"
            };
            td3.Controls.Add(td3_sort);
            td3_sort.Click += Headmembercard_sort_Click;
            Label td4 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), rowh),
                Text = LangUtil.GetLanguageText("手机"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label td5 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), rowh),
                Text = LangUtil.GetLanguageText("生日"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label td6 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.15), rowh),
                Text = LangUtil.GetLanguageText("等级"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            // Same toggle for the 等级 (level) column, sorting by mc_hyfl.
            Label td6_sort = new Label()
            {
                Name = "headhyfl_sort",
                Margin = new Padding(0),
                Image = Properties.Resources.sort_asc,
                Size = new Size(20, rowh),
                Location = new Point(38, 0),
                Tag = "asc"
            };
            td6.Controls.Add(td6_sort);
            td6_sort.Click += Headhyfl_Click;
            Label td7 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), rowh),
                Text = LangUtil.GetLanguageText("优惠"),
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label td8 = new Label()
            {
                Margin = new Padding(0),
                Size = new Size(width, 1),
                BackColor = Color.FromArgb(215, 215, 215),
            };
            head.Controls.Add(td1);
            head.Controls.Add(td2);
            head.Controls.Add(td3);
            head.Controls.Add(td4);
            head.Controls.Add(td5);
            head.Controls.Add(td6);
            head.Controls.Add(td7);
            head.Controls.Add(td8);

            body.Controls.Add(head);
            // Creates exactly _bodysize rows, hidden until FillBody has data for them. Every cell
            // gets a Name, because FillBody finds cells by name and not by position.
            for (int z = 1; z <= _bodysize; z++)
            {
                FlowLayoutPanel content = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width, height),
                    Visible = false,
                };
                Label td11 = new Label()
                {
                    Name = "mc",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.15), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td21 = new Label()
                {
                    Name = "mc_sex",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.1), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td31 = new Label()
                {
                    Name = "membercard",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.1), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td41 = new Label()
                {
                    Name = "phone",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.2), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td51 = new Label()
                {
                    Name = "birthday",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.2), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td61 = new Label()
                {
                    Name = "mc_hyfl",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.15), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td71 = new Label()
                {
                    Name = "mc_zk",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(width * 0.1), rowh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label td81 = new Label()
                {
                    Name = "line",
                    Margin = new Padding(0),
                    Size = new Size(width, 1),
                    BackColor = Color.FromArgb(228, 228, 228),
                };
                content.Controls.Add(td11);
                content.Controls.Add(td21);
                content.Controls.Add(td31);
                content.Controls.Add(td41);
                content.Controls.Add(td51);
                content.Controls.Add(td61);
                content.Controls.Add(td71);
                content.Controls.Add(td81);
                body.Controls.Add(content);
                // Each cell has its own click handler, since clicks on a child Label do not reach
                // the row panel. ItemMember_Click climbs to Parent for the row's data. The
                // separator line gets no handler.
                td11.Click += ItemMember_Click;
                td21.Click += ItemMember_Click;
                td31.Click += ItemMember_Click;
                td41.Click += ItemMember_Click;
                td51.Click += ItemMember_Click;
                td61.Click += ItemMember_Click;
                td71.Click += ItemMember_Click;
            }
        }

        private void Headmembercard_sort_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label td3_sort = sender as Label;
                // The first click sorts descending because the Tag starts as "asc". After that,
                // clicks alternate.
                if (td3_sort.Name == "headmembercard_sort" && td3_sort.Tag.ToString() == "asc")
                {
                    td3_sort.Image = Properties.Resources.sort_desc;
                    td3_sort.Tag = "desc";
                    // Sorts the whole result, not just the visible page. Recording sort_field
                    // makes BindData keep this order on the next search.
                    bodyList = bodyList.OrderByDescending(t => t.membercard).ToList();
                    sort_field = "card_desc";
                }
                else
                {
                    td3_sort.Image = Properties.Resources.sort_asc;
                    td3_sort.Tag = "asc";
                    bodyList = bodyList.OrderBy(t => t.membercard).ToList();
                    sort_field = "card_asc";
                }
                FillBody(body, bodyList);
                // Returns to page one, matching the first slice that FillBody just showed.
                _bodyindex = 0;
            }
        }

        private void Headhyfl_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label td3_sort = sender as Label;
                // Same toggle logic as the card column, applied to the level name.
                if (td3_sort.Name == "headhyfl_sort" && td3_sort.Tag.ToString() == "asc")
                {
                    td3_sort.Image = Properties.Resources.sort_desc;
                    td3_sort.Tag = "desc";
                    bodyList = bodyList.OrderByDescending(t => t.mc_hyfl).ToList();
                    sort_field = "hyfl_desc";
                }
                else
                {
                    td3_sort.Image = Properties.Resources.sort_asc;
                    td3_sort.Tag = "asc";
                    bodyList = bodyList.OrderBy(t => t.mc_hyfl).ToList();
                    sort_field = "hyfl_asc";
                }
                FillBody(body, bodyList);
                _bodyindex = 0;
            }
        }
        /// <summary>
        /// A non-null filter list wins over list, so paging passes its slice there. A null list
        /// with no filter shows an empty grid.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Baseinfo> list, List<Baseinfo> filterlist = null)
        {
            var _list = list ?? new List<Baseinfo>();
            if (filterlist != null)
            {
                _list = filterlist;
            }
            // Controls[0] is the header built by BuildBody, so data item i goes into Controls[i +
            // 1]. Only Count - 1 rows are filled.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Baseinfo bi = null;
                if (_list.Count > i)
                {
                    bi = _list[i];
                }
                var child = container.Controls[i + 1];
                // Rows past the end of the data are hidden. A last page with 3 of 8 items hides
                // rows 4 to 8.
                if (bi == null)
                {
                    child.Visible = false;
                    continue;
                }
                child.Visible = true;
                child.Controls.Find("mc", true).FirstOrDefault().Text = bi.name;
                var c = child.Controls.Find("mc_sex", true).FirstOrDefault();
                if (c != null)
                {
                    c.Text = bi.mc_sex;
                }
                var c1_3 = child.Controls.Find("membercard", true).FirstOrDefault();
                if (c1_3 != null)
                {
                    c1_3.Text = bi.membercard;
                }
                var c1_4 = child.Controls.Find("phone", true).FirstOrDefault();
                if (c1_4 != null)
                {
                    c1_4.Text = bi.phone;
                }
                var c1_5 = child.Controls.Find("birthday", true).FirstOrDefault();
                if (c1_5 != null)
                {
                    // An empty hysr is shown as 0000-00-00 whatever birthday holds. Otherwise
                    // birthday is shown as yyyy-MM-dd.
                    c1_5.Text = string.IsNullOrEmpty(bi.hysr) ? "0000-00-00" : bi.birthday.ToString("yyyy-MM-dd");
                }
                var c1_6 = child.Controls.Find("mc_hyfl", true).FirstOrDefault();
                if (c1_6 != null)
                {
                    c1_6.Text = bi.mc_hyfl;
                }
                var c1_7 = child.Controls.Find("mc_zk", true).FirstOrDefault();
                if (c1_7 != null)
                {
                    c1_7.Text = bi.mc_zk;
                }
                // The row Tag carries the Baseinfo that ItemMember_Click reads.
                child.Tag = bi;
                // Every filled row is reset to white first. Only the one matching _member's id
                // gets the highlight color, which later lookups use as the selection marker.
                child.BackColor = Color.White;
                if (_member != null && _member.baseinfo.id == bi.id)
                {
                    child.BackColor = Color.FromArgb(230, 240, 251);
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindData();
        }
        /// <summary>
        /// 清空text文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClean_Click(object sender, EventArgs e)
        {
            // Clearing the text fires Text_TextChanged, so the hint shows again. Rerunning the
            // load handler then rebinds the unfiltered list and reapplies the parameter-driven
            // visibility.
            this.txtValue.Text = string.Empty;
            FrmMemberlist_Load(null, null);
        }

        private void ItemMember_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label _btnSender = (Label)sender;
                var sc = _btnSender.Parent.Tag as Baseinfo;
                if (sc != null)
                {
                    // Finds the old selection by its highlight color, since no other record of the
                    // selected row is kept.
                    var li = body.Controls.Find("content", false).Where(t => t.BackColor == Color.FromArgb(230, 240, 251)).FirstOrDefault();
                    if (li != null)
                    {
                        li.BackColor = Color.White;
                    }
                    // The row is highlighted before the detail query finishes, so a failed query
                    // leaves it highlighted while the placeholder returns.
                    _btnSender.Parent.BackColor = Color.FromArgb(230, 240, 251);
                    this.DoWorkAsync(
            br =>
            {
                // Runs in the worker delegate. It fetches the full member by id, with an empty
                // phone argument.
                br = new MemberBLL().GetMemberByPhone("", sc.id);
                return br;
            },
            (br) =>
            {
                if (br.Success && br.Data is Member memberD)
                {
                    // _member changes only on success. After a failure it still holds the
                    // previously shown member.
                    _member = memberD;
                    notdetail.Visible = false;
                    this.hyName.Text = memberD.baseinfo.name;
                    this.hyCard.Text = memberD.baseinfo.membercard;
                    this.hyPhone.Text = memberD.baseinfo.phone;

                    this.hyFl.Text = memberD.baseinfo.mc_hyfl;
                    this.hyZk.Text = memberD.baseinfo.mc_zk;
                    this.hyBirthday.Text = string.IsNullOrEmpty(memberD.baseinfo.hysr) ? "0000-00-00" : memberD.baseinfo.birthday.ToString("yyyy-MM-dd");
                    this.hyDj.Text = memberD.baseinfo.mc_hyfl;
                    this.hyJf.Text = (memberD.jf != null) ? memberD.jf.jf_qm.Digit(2).ToString() : "0";
                    // The 农历 (lunar calendar) badge is shown when the hash code of flag_nl equals
                    // 1; a null flag counts as 0, and anything else shows 公历 (Gregorian).
                    this.hyNl.Text = (memberD.baseinfo.flag_nl?.GetHashCode() ?? 0) == 1 ? LangUtil.GetLanguageText("农历") : LangUtil.GetLanguageText("公历");
                    this.hySex.Text = memberD.baseinfo.mc_sex;
                    // Balance is je_qm plus je_qm_zs rounded to 2 digits. A null je record shows
                    // ¥0.
                    this.hyYe.Text = "¥" + ((memberD.je != null) ? (memberD.je?.je_qm + memberD.je?.je_qm_zs).Digit(2).ToString() : "0");
                    this.hyYh.Text = hyZk.Text;
                    this.hyYxq.Text = Convert.ToDateTime(memberD.baseinfo.rq_b).ToString("yyyy-MM-dd") + LangUtil.GetLanguageText("至") + (Convert.ToDateTime(memberD.baseinfo.rq_e).ToString("yyyy-MM-dd"));
                    // Credit controls follow only whether this member has a hycredit record. This
                    // replaces whatever the load handler set from the hygz parameter.
                    if (memberD.hycredit == null)
                    {
                        this.label14.Visible = false;
                        this.lblgz.Visible = false;
                        this.btnhk.Visible = false;
                        this.label10.Visible = false;
                    }
                    else
                    {
                        this.label14.Visible = true;
                        this.lblgz.Visible = true;
                        this.btnhk.Visible = true;
                        this.label10.Visible = true;
                        this.lblgz.Text = (memberD.hycredit != null && memberD.hycredit.je_qm != null) ? "¥" + memberD.hycredit.je_qm.Digit(_je_digit) : "¥0.00";
                    }
                    // A second background query counts the member's stored items (寄存) by _member's
                    // id, which was just assigned above. The count is shown as "n项"; a failure or
                    // null data shows 0.
                    this.DoWorkAsync(
                    br1 =>
                    {
                        br1 = this.Td_Ls_Jc_2BLL.GetLsjcZb(_member.baseinfo.id);
                        return br1;
                    },
                    (br1) =>
                    {
                        var items = br1.Success && br1.Data != null ? JsonConvert.DeserializeObject<List<Td_Ls_Jc_Zb>>(br1.Data.ToString()) : null;
                        if (items != null)
                        {
                            this.lblJc.Text = items.Count.ToString() + LangUtil.GetLanguageText("项");
                        }
                        else
                        {
                            this.lblJc.Text = "0" + LangUtil.GetLanguageText("项");
                        }
                    }, false, 10, null, true);
                }
                else
                {
                    // Brings back the placeholder, so stale details from an earlier member are
                    // hidden after a failed lookup.
                    notdetail.Visible = true;
                    using (Utility.Messages msg = new Utility.Messages("查询失败 " + br.Message?.FirstOrDefault(), false))
                        msg.ShowDialog();
                }
            }, true, 10);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter searches and F2 reads a card. Both keys still go on to base handling, because
            // the method always returns the base result.
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
            else if (keyData == Keys.F2)
            {
                btnCard_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Asks the main frame to switch to the order screen through NavbarController.
            NavbarController nc = new NavbarController();
            nc.FrmMain.Redirect(nc.FrmOrder);
        }
        private void RefreshMember()
        {
            // Uses the highlight color to find the selected row. If the selected member is not on
            // the current page, no row matches and nothing is reloaded.
            var li = body.Controls.Find("content", false).Where(t => t.BackColor == Color.FromArgb(230, 240, 251)).FirstOrDefault();
            if (li != null)
            {
                // Replays a cell click on the row's first Label, so details are fetched again
                // through ItemMember_Click.
                var btn = li.Controls.Find<Label>(false).FirstOrDefault();
                ItemMember_Click(btn, null);
            }
        }

        //退卡
        private void btnTk_Click(object sender, EventArgs e)
        {
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表退卡弹框);
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表退卡弹框))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            // Unlike most other actions, return card checks that a member is selected, but only
            // after the grant check.
            if (_member == null)
            {
                using (Messages msg = new Messages("请选中退卡的会员再操作", false))
                    msg.ShowDialog();
                return;
            }
            using (FrmMemberReturnCard frm = new FrmMemberReturnCard(_member))
            {
                frm.ShowDialog(this);
                // Refreshes after the dialog closes, whatever its result.
                this.RefreshMember();
            }
        }

        private void btnTz_Click(object sender, EventArgs e)
        {
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表兑换积分);
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表兑换积分))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            // Points adjustment gets _member as it stands and refreshes only when the dialog
            // returns OK.
            using (FrmMemberJftz frm = new FrmMemberJftz(_member))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshMember();
                }
            }
        }

        private void btnCz_Click(object sender, EventArgs e)
        {
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表充值按钮);
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表充值按钮))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            using (FrmMemberJeCz frm = new FrmMemberJeCz(_member))
            {
                // When the recharge dialog raises TransfEvent with true, it is closed and the
                // add-member flow starts on top of this form.
                frm.TransfEvent += (flag) =>
                {
                    if (flag)
                    {
                        frm.Close();
                        this.btnAdd_Click(null, null);
                    }
                };
                frm.ShowDialog(this);
                this.RefreshMember();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表编辑);
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表编辑))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            using (FrmMemberEdit frm = new FrmMemberEdit(_member))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Rebinding first rewrites the rows and re-highlights the one matching
                    // _member. RefreshMember then finds it by color and reloads the details, as
                    // long as the member is on the first page.
                    this.BindData();
                    this.RefreshMember();
                }
            }
        }

        private void btnUpdatepwd_Click(object sender, EventArgs e)
        {
            close_key();
            //权限
            var isGrant = grantBLL.IsGrant(BmFunction.会员列表修改密码);
            if (!isGrant.Success)
            {
                if (isGrant.Level == ErrorLevel.认证)
                {
                    using (FrmGrant frm = new FrmGrant(BmFunction.会员列表修改密码))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                else
                {
                    using (Messages msg = new Messages(isGrant.Message.FirstOrDefault(), false))
                        msg.ShowDialog();
                    return;
                }
            }
            // The password dialog needs no refresh, since nothing it changes is shown in the
            // panel.
            using (FrmMemberChangePwd frm = new FrmMemberChangePwd(_member))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnhk_Click(object sender, EventArgs e)
        {
            close_key();
            // Repayment, 寄货 and 取货 open without a grant check and always refresh the details after
            // their dialog closes.
            using (FrmMemberGzHk frm = new FrmMemberGzHk(_member))
            {
                frm.ShowDialog(this);
                this.RefreshMember();
            }
        }

        private void btnJH_Click(object sender, EventArgs e)
        {
            close_key();
            using (FrmMemberJh frm = new FrmMemberJh(_member))
            {
                frm.ShowDialog(this);
                this.RefreshMember();
            }
        }

        private void btnQH_Click(object sender, EventArgs e)
        {
            close_key();
            using (FrmMemberQh frm = new FrmMemberQh(_member))
            {
                frm.ShowDialog(this);
                this.RefreshMember();
            }
        }

        private void close_key()
        {
            // Closes only the first open keyboard. The loop stops right after Close, so it never
            // goes on iterating a collection that the close has just changed.
            foreach (Form _form in Application.OpenForms)
            {
                if (_form is Utility.FrmKeyboard)
                {
                    _form.Close();
                    break;
                }
            }
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Toggle: if a keyboard is open it is closed, and the click ends there. The exception
            // is the very first time an open keyboard is found, which clears first and falls
            // through to open a new, repositioned one.
            foreach (Form _form in Application.OpenForms)
            {
                if (_form is Utility.FrmKeyboard)
                {
                    _form.Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new Utility.FrmKeyboard
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centers the keyboard horizontally over the form and aligns its bottom with the
            // form's bottom. A form 954 wide with an 800-wide keyboard gives x = 77 + Location.X.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is made topmost and focus goes back to this form, so it stays above the
            // form while keys still go to the form's controls.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
    }
}
