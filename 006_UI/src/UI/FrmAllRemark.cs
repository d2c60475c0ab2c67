/*
 * A remark dialog that opens with the passed text and shows a paged grid of preset entries from
 * Tb_SjzdBLL.GetList(5); clicking an entry appends it to the text box. Build creates a fixed set
 * of hidden XLabel tiles once, and Fill reuses those tiles for the current page, labelling tiles
 * that have an item and hiding the rest. The previous and next arrows move _pageindex and call
 * Fill again. Confirm raises TransfEvent with the text and closes the form. Build must run before
 * Fill, which depends on _pagesize and on the tiles already being in the container.
 */
using BLL;
using Model;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
namespace UI
{
    public partial class FrmAllRemark : FormBase
    {
        #region 参数
        /// <summary>
        /// 页总数
        /// </summary>
        int _pagecount;
        /// <summary>
        /// 每页个数
        /// </summary>
        int _pagesize;
        /// <summary>
        /// 当前页
        /// </summary>
        int _pageindex = 0;

        /// <summary>
        /// All entries across every page; Fill takes each page's slice from it with Skip and Take.
        /// </summary>
        System.Collections.Generic.List<Tb_Sjzd> _list;

        public delegate void TransfDelegate(string remark);
        /// <summary>
        /// Invoked directly in BtnConfirm_Click, so callers attach a handler before the user can
        /// confirm.
        /// </summary>
        public event TransfDelegate TransfEvent;
        #endregion

        #region 初始化
        public FrmAllRemark(string str)
        {
            InitializeComponent();
            this._Radius = 15;
            this.txtValue.Text = str;
            // A 2 by 2 grid with margin 0 sets _pagesize to 4 and adds four tiles.
            Build(this.container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(5);
            Fill();
            // Hides the arrows when every entry fits on one page, for example 4 or fewer entries;
            // Fill only ever makes them visible.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }
            this.lblPrevious.MouseClick += (_o, _e) =>
            {
                // Stops at the first page.
                if (_pageindex < 1) return;
                _pageindex--;
                Fill();
            };
            this.lblNext.MouseClick += (_o, _e) =>
            {
                // Ceiling division: with 9 entries and a page size of 4, (9 + 3) / 4 = 3 pages, so
                // index 2 is the last page.
                int _totalpage = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == _totalpage - 1) return;
                _pageindex++;
                Fill();
            };
        }
        #endregion

        #region 事件
        private void Label_Click(object sender, EventArgs e)
        {
            // Clicking the placeholder label puts focus into the text box beneath it.
            if (sender.Equals(this.lblTips))
            {
                this.txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtValue))
            {
                // The placeholder shows only while the box is empty.
                this.lblTips.Visible = this.txtValue.Text.Length < 1;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            this.TransfEvent(this.txtValue.Text);
            this.Close();
        }
        #endregion

        /// <summary>
        /// 建立chaird对象
        /// </summary>
        /// <param name="container"></param>
        /// <param name="_xcount">x轴个数</param>
        /// <param name="_ycount">y轴个数</param>
        /// <param name="_margin">chaird之间间距</param>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Tiles are built only once; calling this again on a filled container leaves the tiles
            // and _pagesize unchanged.
            if (container.Controls.Count > 0) return;

            int _width = container.Width;
            int _height = container.Height;
            _pagesize = _xcount * _ycount;//分页大小
            int w = (_width - _xcount * _margin - _margin) / _xcount;
            for (int i = 1; i <= this._pagesize; i++)
            {
                // Each tile starts hidden; Fill decides whether it is visible and what text it
                // shows.
                XLabel lblchaird = new XLabel
                {
                    _BackColor = System.Drawing.Color.White,
                    _Border = 1,
                    _BorderColor = System.Drawing.Color.FromArgb(215, 215, 215),
                    _ForeColor = System.Drawing.Color.FromArgb(134, 134, 134),
                    _Radius = 5,
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(134, 134, 134),
                    Location = new System.Drawing.Point(61, 384),
                    Size = new System.Drawing.Size(180, 42),
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false
                };

                // The name "selected" is what Fill uses to find this marker and hide it on every
                // refill.
                Label lblselected = new Label
                {
                    Name = "selected",
                    Image = Resources.selected,
                    Width = 23,
                    Height = 23,
                    BackColor = System.Drawing.Color.Transparent,
                    Location = new System.Drawing.Point(155, 15),
                    Visible = false
                };
                lblchaird.Controls.Add(lblselected);
                lblchaird.Click += new System.EventHandler(this.Selected_Click);
                container.Controls.Add(lblchaird);
            }
        }

        private void Fill()
        {
            // This holds the entry count, not the page count; the next-arrow handler derives the
            // number of pages from it.
            this._pagecount = this._list.Count;
            if (_pagecount > _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = true;
            }
            //分页算法
            var list = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd model = null;
                if (list.Count() > i)
                {
                    model = list[i];
                }
                if (container.Controls[i] is XLabel lblused)
                {
                    Control buttonselected = lblused.Controls.Find("selected", false).FirstOrDefault();
                    if (buttonselected != null)
                    {
                        buttonselected.Visible = false;
                    }
                    // Tiles beyond the page's entry count are hidden, so the last page can show
                    // fewer tiles.
                    if (model == null)
                    {
                        lblused.Visible = false;
                    }
                    else
                    {
                        lblused.Visible = true;
                        lblused.Text = model.mc;
                    }
                }
            }
        }

        private void Selected_Click(Object sender, EventArgs e)
        {
            string newvalue = this.txtValue.Text;
            XLabel lbl = sender as XLabel;
            // The tile text plus a full-width semicolon is appended only if that text does not
            // already occur anywhere in the box; for example, with "A；" in the box, clicking "A"
            // changes nothing.
            if (!newvalue.Contains(lbl.Text))
            {
                newvalue += lbl.Text + "；";
            }
            this.txtValue.Text = newvalue;
            // A start of MaxLength (60) is past or at the end of the text, so Select clamps it and
            // the caret lands after the last character.
            this.txtValue.Select(this.txtValue.MaxLength, 0);
        }
    }
}
