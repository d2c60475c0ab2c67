/*
 * Edits the translations of one language pack in a grid. On load it reads the pack's own workbook
 * from the beta folder into _list. If that workbook is missing, it reads the shared template with
 * every translation blanked instead, then binds _list to a three-column grid: index, source text,
 * and an editable translation. Users can search source text, export _list to an xlsx file, or
 * import an xlsx file that replaces _list. Saving rejects any blank translation, sends the rows to
 * LangPacketBLL.LangSave on a background task, rewrites the pack workbook on success, and restarts
 * the application when the pack is the remembered language. The xh numbers set in BuildBody are
 * what SearchValue and save validation use as grid row index + 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Model;
using BLL;
using Utility.Controls;
using System.IO;

namespace UI
{
    /// <summary>
    /// 设置编辑
    /// </summary>
    public class FrmSettingEditbak : FormBase
    {
        /// <summary>
        /// Working set of translation rows, and the list bound to the grid by BuildBody. It is
        /// replaced on load and on import, and read by search, export, Enter handling and save.
        /// </summary>
        List<Lang_Query> _list = new List<Lang_Query>();
        Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        /// <summary>
        /// On-screen keyboard opened by keyboard_Click.
        /// </summary>
        FrmSimpleKeyboard frmKeyboard;
        /// <summary>
        /// Pack being edited. Its id names the beta workbook and is sent to LangSave together with
        /// name and flag_state.
        /// </summary>
        private Ts_Langpack _lang = new Ts_Langpack();
        /// <summary>
        /// 语言包
        /// </summary>
        LangPacketBLL _langbll = new LangPacketBLL();
        /// <summary>
        /// Keyboard toggle state. The first click that finds a keyboard already open closes it and
        /// reopens a new one; later such clicks only close it.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Replaces the default _lang with the pack passed in, so Load can build the workbook path
        /// from its id.
        /// </summary>
        public FrmSettingEditbak(Ts_Langpack lang)
        {
            InitializeComponent();
            this._lang = lang;
        }

        private void FrmSettingEditbak_Load(object sender, EventArgs e)
        {

            var ts_Local = ts_LocalBLL.Get();

            var ms = LogonModel.shop?
           .mc;
            if (ms == null)
            {
                ms = new Tb_ShopBLL().GetItem()?.mc;
            }
            var ps = LogonModel.user?
          .name;
            try
            {
                // Per-pack workbook path, betaPath\<id>.xlsx; for a pack with id 7 this is
                // betaPath\7.xlsx.
                string pbetafile = FrmSettingLang.betaPath + "\\" + _lang.id + ".xlsx";
                List<Lang> ls = new List<Lang>();
                // No saved workbook for this pack yet, so editing starts from the shared template
                // with all translations cleared, and every row must be filled before save passes.
                if (!File.Exists(pbetafile))
                {
                    //测试版文件夹
                    string pfile = FrmSettingLang.betaPath + "\\lang.xlsx";
                    if (!File.Exists(pfile))
                    {
                        // Missing template ends Load here, before InitData runs, so the grid gets
                        // no columns or rows.
                        using (Messages frm = new Messages("下载模板失败,源模板不存在", true, false))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    ls = NPOIUtil.ReadExcelWithNPOI(pfile);
                    ls.ForEach(l =>
                    {
                        l.value = "";
                    });
                    _list = EntityUtil.Mapper<Lang_Query, Lang>(ls);
                }
                else
                {
                    List<Lang> lst = NPOIUtil.ReadExcelWithNPOI(pbetafile);
                    // Sorting by translation text with the default string comparer places null and
                    // empty translations first, bringing untranslated rows to the top.
                    _list = EntityUtil.Mapper<Lang_Query, Lang>(lst).OrderBy(a => { return a.value; }).ToList();
                }
                // val binds each column to a Lang_Query property (xh, key, value). Only the
                // translation column is editable, and width_rate gives widths in a 4:10:10 ratio.
                headList = new List<Model.LsTableLine> {
            new Model.LsTableLine{xh="1",isshow=true,isedit=false,key="序",val="xh",width_rate=4,align=1,},
            new Model.LsTableLine{xh="2",isshow=true,isedit=false,key="原文本",val="key",width_rate=10,align=0,},
            new Model.LsTableLine{xh="3",isshow=true,isedit=true,key="翻译",val="value",width_rate=10,align=0},
                 };

                // Columns must exist before BuildBody sets the DataSource.
                ucDataGridView1.InitData(headList, false);
                // Grid events are wired here rather than in InitializeComponent, after InitData
                // has built the columns.
                this.ucDataGridView1.TransfEvent_CellClick += new UcDataGridView.TransfDelegate_CellClick(this.UcDataGridView1_TransfEvent_CellClick);
                this.ucDataGridView1.TransfEvent_CellPainting += new UcDataGridView.TransfDelegate_CellPainting(this.UcDataGridView1_TransfEvent_CellPainting);
                BindHead();
                txtSearch.Focus();
                BuildBody(_list);
            }
            catch (Exception ex)
            {
                // Any read or mapping failure is logged and shown; the grid may be left partly set
                // up.
                Log.Info(ex.Message);
                using (Messages frm = new Messages("加载语言包失败:" + ex.Message, true, false))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// TextBox文本改变时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // Placeholder label is visible only while the search box is empty.
                searchTips1.Visible = txtSearch.Text.Length < 1;
            }
        }
        /// <summary>
        /// Label控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txtSearch.Focus();
            }
        }

        /// <summary>
        /// 清除控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txtSearch.Text = string.Empty;
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // Search icon runs a search even with empty text. Every key contains "", so that case
            // jumps to the first row.
            SearchValue(txtSearch.Text.Trim());
            txtSearch.Text = "";
        }

        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter; blank or whitespace-only input is ignored.
            if (e.KeyChar == 13 && txtSearch.Text.Trim().Length > 0)
            {
                SearchValue(txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
        }

        private void SearchValue(string str)
        {
            // Finds the first item whose key contains str (ordinal, case-sensitive) and selects
            // the source-text cell of row xh - 1. For example, a match with xh 5 selects row 4.
            Lang_Query n = _list.FirstOrDefault(a => a.key.Contains(str));
            if (n != null)
                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[n.xh - 1].Cells[1];

            txtSearch.Text = "";
        }

        /// <summary>
        /// Esc closes the form, Ctrl+D exports and Ctrl+U imports. Enter searches when the search
        /// box has text; otherwise Enter saves only when the current row is the last row, and else
        /// passes to the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else if (keyData == (Keys.Control | Keys.D))
            {
                this.xLabel2_Click(null, null);
            }
            else if (keyData == (Keys.Control | Keys.U))
            {
                this.btn_clean_sp_Click(null, null);
            }
            if (keyData == Keys.Enter)
            {
                if (txtSearch.Text.Length > 0)
                {
                    SearchValue(txtSearch.Text.Trim());
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                {
                    // With 10 rows, Enter on row index 9 triggers save; on any earlier row it just
                    // falls through to the base handling.
                    if (ucDataGridView1.flpLines.CurrentCell.RowIndex >= _list.Count - 1)
                    {
                        btn_selectsp_Click(null, null);
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }

            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only moves focus back to the search box; any exception is logged.
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            try
            {
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Closes any open FrmSimpleKeyboard, then opens a fresh one unless the first flag says
        /// this click should only close.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmSimpleKeyboard)
                {
                    item.Close();
                    if (first)
                        first = false;
                    else
                        return;
                    break;
                }
            }
            frmKeyboard = new FrmSimpleKeyboard() { StartPosition = FormStartPosition.Manual };
            // Centers the keyboard horizontally over this form and aligns its bottom with the
            // form's bottom. For example, a 600-wide keyboard on the 669-wide form gets x = 34 +
            // Location.X, since integer division drops the half.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.Show();
            // Keyboard is kept above this form, and focus returns to the form so typed keys reach
            // its controls.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
        #region 自定义
        private List<LsTableLine> headList;
        private void BindHead()
        {
            int head_height = ucDataGridView1.panel_foot.Height;//头部高度
            int max_width = ucDataGridView1.panel_foot.Width;//最大宽度
        }
        private int _pageindex;
        /// <summary>
        /// 构建表身
        /// </summary>
        /// <param name="lines"></param>
        public void BuildBody(List<Lang_Query> lines)
        {
            int xh = 1;
            foreach (var item in lines.OrderBy(t => t.xh))
            {
                item.xh = xh++;
            }

            //一次性刷新
            this.ucDataGridView1.flpLines.DataSource = null;

            // An empty list leaves the grid unbound and puts focus in the search box instead.
            if (lines != null && lines.Count > 0)
            {
                this.ucDataGridView1.flpLines.DataSource = lines;
                this.ucDataGridView1.flpLines.Focus();
            }
            else
            {
                txtSearch.Focus();
            }
        }
        int _pagesize = 8;
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Custom-paints header cells of columns 3 and 4 on a light gray fill as a red asterisk
        /// followed by the header text. The pair is centered as one string, and e.Handled stops the
        /// default header painting.
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    Brush bliue = new SolidBrush(Color.Red);
                    Brush bred = new SolidBrush(Color.FromArgb(51, 51, 51));
                    using (Pen p = new Pen(bliue))
                    {

                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);

                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);

                        RectangleF rectTxt = new RectangleF();

                        RectangleF rectStar = new RectangleF();
                        //字体
                        Font tfont = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        SizeF starSize = e.Graphics.MeasureString("*" + e.Value.ToString(), tfont);
                        SizeF size = e.Graphics.MeasureString("*", tfont);
                        SizeF txtSize = e.Graphics.MeasureString(e.Value.ToString(), tfont);
                        // The asterisk starts where "*"+text would start if centered, and the text
                        // starts one asterisk-width later. For example, with cell width 100,
                        // asterisk 10 and text 40, the asterisk is at 25 and the text at 35.
                        rectStar.Location = new PointF(rect.X + (rect.Width - starSize.Width) / 2, rect.Y + (rect.Height - starSize.Height) / 2);
                        rectTxt.Location = new PointF(rect.X + (rect.Width - txtSize.Width + size.Width) / 2, rect.Y + (rect.Height - starSize.Height) / 2);
                        e.Graphics.DrawString("*", tfont, bliue, rectStar);
                        e.Graphics.DrawString(e.Value.ToString(), tfont, bred, rectTxt);
                    }
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Recomputes amount or unit price after an edit. Columns 3 and 4 set je = sl × dj_jh,
        /// rounded by Digit(_je_digit); column 5 sets dj_jh = je / sl, rounded by Digit(_dj_digit).
        /// For example, sl 3 and price 2.5 give je 7.5, and je 10 with sl 4 gives dj_jh 2.5.
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
    
            try
            {
                if (e.RowIndex < 0) return;

                //数量*进价=金额
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {

                    decimal sl;                     

                    // If sl itself fails to parse, nothing is recomputed and no message is shown;
                    // only a bad second operand shows the error.
                    if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out decimal _sl))
                    {
                        sl = _sl;                        

                        decimal jh;
                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value.ToString(), out decimal _jh))
                        {
                            jh = _jh;
                            ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value = (sl * jh).Digit(_je_digit);
                            ucDataGridView1.check_input = true;
                        }
                        else
                        {
                            using (Messages frm = new Messages("输入有误", true))
                            {
                                frm.ShowDialog();
                                return;
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 5)
                {
                    if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out var t))
                    {
                        var sl = t;

                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value.ToString(), out var t2))
                        {
                            var je = t2;

                            // A zero quantity would divide by zero, so unit price is set to 0
                            // instead.
                            if (sl != 0)
                            {
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (je / sl).Digit(_dj_digit);
                            }
                            else
                            {
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (0M).Digit(_dj_digit);
                            }
                            ucDataGridView1.check_input = true;
                        }
                        else
                        {
                            using (Messages frm = new Messages("输入有误", true))
                            {
                                frm.ShowDialog();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        #endregion

        public void setFocus()
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Path of the last export, offered as the default file name in the import dialog.
        /// </summary>
        string savefile_temp = string.Empty;
        private void xLabel2_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xlsx)|*.xlsx";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "请选择要保存的文件路径";
            // Default export name gets a yyyyMMddHHmmss timestamp suffix so repeated exports don't
            // clash.
            saveFileDialog.FileName = "自定义语言模板" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                #region 保存文件
                string savepath = saveFileDialog.FileName;
                savefile_temp = savepath;
                // Maps the rows back to Lang and turns them into a table via GetData before NPOI
                // writes the xlsx.
                List<Lang> llines = _list.Mapper<Lang, Lang_Query>();
                NPOIUtil.TableToExcel(llines.GetData(), savepath);
                #endregion
            }
        }

        /// <summary>
        /// Import asks for confirmation, then replaces _list with the file's rows sorted by
        /// translation and rebuilds the grid. Nothing is saved until the save button is used.
        /// </summary>
        private void btn_clean_sp_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel Office2007及以上(*.xlsx)|*.xlsx";
            openFileDialog.FilterIndex = 0;
            openFileDialog.Title = "打开";
            openFileDialog.CheckFileExists = true;
            openFileDialog.FileName = savefile_temp;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                using (Messages frm = new Messages("导入文件将覆盖现在数据,是否确认导入?", false))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                }
                List<Lang> ls = NPOIUtil.ReadExcelWithNPOI(openFileDialog.FileName);
                var llines = EntityUtil.Mapper<Lang_Query, Lang>(ls).OrderBy(a => { return a.value; }).ToList();
                _list = llines;
                BuildBody(llines);
            }
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Save flow: commit the pending edit, stop at the first blank translation, then run
        /// LangSave off the UI thread and report the result on completion.
        /// </summary>
        private void btn_selectsp_Click(object sender, EventArgs e)
        {
            try
            {
                //完成当前编辑
                this.ucDataGridView1.flpLines.EndEdit();

                //datasource转换
                List<Lang> data = new List<Lang>();

                //数据
                List<Lang_Query> ordlines = ucDataGridView1.flpLines.DataSource as List<Lang_Query>;

                // Mapped before validation, so the captured data reflects the grid after EndEdit.
                data = ordlines.Mapper<Lang, Lang_Query>();
                // The check is on null or empty only, so a translation of spaces passes. The
                // matching row xh - 1 is selected so the user lands on it.
                Lang_Query n = ordlines.FirstOrDefault(a => string.IsNullOrEmpty(a.value));
                if (n != null)
                {
                    using (Messages frm = new Messages("语言包翻译列的值不可为空，请检查!", true))
                    {
                        frm.ShowDialog();
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[n.xh - 1].Cells[1];
                        return;
                    }
                }
                // First lambda runs in the background and returns the BLL result; the second
                // receives that result to show messages.
                this.DoWorkAsync((br) =>
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("id", _lang.id);
                    ht.Add("name", _lang.name);
                    ht.Add("flag_state", _lang.flag_state);
                    ht.Add("data", data);
                    br = _langbll.LangSave(ht);
                    if (br.Success)
                    {
                        //测试版文件夹
                        string pfile = FrmSettingLang.betaPath + "\\" + _lang.id + ".xlsx";

                        // Rewrites the per-pack workbook only after a successful save, so the next
                        // Load opens the saved translations instead of the blank template.
                        NPOIUtil.TableToExcel(data.GetData(), pfile);
                    }
                    return br;

                }, (br) =>
                {

                    if (br.Success)
                    {
                        //判断是否重新登录
                        IniUtil iniUtil = new IniUtil(PublicUtil.SettingIni);
                        // Restart is needed only when the edited pack is the language remembered
                        // in the settings ini.
                        if (iniUtil.GetValue("Remember", "Lang") == _lang.id)
                        {
                            using (Messages frm = new Messages("操作成功,点击确认按钮重新登录", true))
                            {
                                frm.ShowDialog(this);
                                SystemUtil.Restart(null);
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            using (Messages frm = new Messages("操作成功", true))
                            {
                                frm.ShowDialog(this);
                                this.DialogResult = DialogResult.OK;
                            }
                        }

                    }
                    else
                    {
                        using (Messages frm = new Messages("操作失败:" + br.Message?.FirstOrDefault(), true))
                        {
                            frm.ShowDialog(this);
                            // DialogResult is set to OK on failure as well, so the caller can't
                            // tell success from failure by it.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                });
            }
            catch (Exception ex) { Log.Info(ex.Message); }
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout (header, search bar, grid panel, footer buttons) and wires control
        /// events, including Load. The grid's own click and paint events are wired later in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucDataGridView1 = new Utility.Controls.UcDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.header = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.xLabel2 = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.btn_selectsp = new Utility.XLabel();
            this.btn_clean_sp = new Utility.XLabel();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(669, 650);
            this.panel2.TabIndex = 36;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.ucDataGridView1);
            this.panel5.Location = new System.Drawing.Point(28, 68);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(614, 577);
            this.panel5.TabIndex = 25;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.AccessibleName = "nolang";
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.Size = new System.Drawing.Size(614, 577);
            this.ucDataGridView1.TabIndex = 0;
            this.ucDataGridView1.Tag = "nocheck";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.searchBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(669, 64);
            this.panel3.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(13, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 38);
            this.label2.TabIndex = 52;
            this.label2.Text = "注：所有文本都需填写翻译后才能保存";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txtSearch);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(355, 9);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(289, 42);
            this.searchBox.TabIndex = 13;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips1.Location = new System.Drawing.Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(219, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "原文本关键词";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.search_m;
            this.label4.Location = new System.Drawing.Point(240, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(11, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(191, 19);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(213, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(669, 50);
            this.header.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 38);
            this.label1.TabIndex = 51;
            this.label1.Text = "维护语言包";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(669, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.xLabel2);
            this.panel4.Controls.Add(this.xLabel1);
            this.panel4.Controls.Add(this.keyboard);
            this.panel4.Controls.Add(this.btn_selectsp);
            this.panel4.Controls.Add(this.btn_clean_sp);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 700);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(669, 68);
            this.panel4.TabIndex = 38;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.Transparent;
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel2._Radius = 3;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.White;
            this.xLabel2.Location = new System.Drawing.Point(352, 17);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(91, 42);
            this.xLabel2.TabIndex = 53;
            this.xLabel2.Text = "导出(Ctr+D)";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.Transparent;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel1._Radius = 3;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.White;
            this.xLabel1.Location = new System.Drawing.Point(256, 17);
            this.xLabel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(91, 42);
            this.xLabel1.TabIndex = 52;
            this.xLabel1.Text = "取消(Esc)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard;
            this.keyboard.Location = new System.Drawing.Point(44, 27);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 51;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btn_selectsp
            // 
            this.btn_selectsp._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btn_selectsp._Border = 0;
            this.btn_selectsp._BorderColor = System.Drawing.Color.White;
            this.btn_selectsp._ForeColor = System.Drawing.Color.White;
            this.btn_selectsp._Radius = 3;
            this.btn_selectsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_selectsp.ForeColor = System.Drawing.Color.White;
            this.btn_selectsp.Location = new System.Drawing.Point(544, 17);
            this.btn_selectsp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_selectsp.Name = "btn_selectsp";
            this.btn_selectsp.Size = new System.Drawing.Size(116, 42);
            this.btn_selectsp.TabIndex = 38;
            this.btn_selectsp.Text = "保存并更新(Ent)";
            this.btn_selectsp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_selectsp.Click += new System.EventHandler(this.btn_selectsp_Click);
            // 
            // btn_clean_sp
            // 
            this.btn_clean_sp._BackColor = System.Drawing.Color.Transparent;
            this.btn_clean_sp._Border = 1;
            this.btn_clean_sp._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btn_clean_sp._ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btn_clean_sp._Radius = 3;
            this.btn_clean_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clean_sp.ForeColor = System.Drawing.Color.White;
            this.btn_clean_sp.Location = new System.Drawing.Point(448, 17);
            this.btn_clean_sp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_clean_sp.Name = "btn_clean_sp";
            this.btn_clean_sp.Size = new System.Drawing.Size(91, 42);
            this.btn_clean_sp.TabIndex = 36;
            this.btn_clean_sp.Text = "导入(Ctr+U)";
            this.btn_clean_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clean_sp.Click += new System.EventHandler(this.btn_clean_sp_Click);
            // 
            // FrmSettingEditbak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(669, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel4);
            this.Name = "FrmSettingEditbak";
            this.Text = "采购收货";
            this.Load += new System.EventHandler(this.FrmSettingEditbak_Load);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.header.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private XLabel btn_clean_sp;
        private XLabel btn_selectsp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Panel panel5;
        private UcDataGridView ucDataGridView1;
        private XLabel xLabel2;
        private XLabel xLabel1;
        private System.Windows.Forms.Label label2;

    }
}
