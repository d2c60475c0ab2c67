/*
 * Shows a shortcut-key settings screen as a table of ID, function name and key combination. On
 * load it reads key records through Ts_KeyBLL, sorted by sort_id, builds one hidden row per record
 * under a header row, then fills and shows those rows. Each shortcut cell holds a read-only text
 * box whose KeyUp handler writes the pressed combination as text such as "Ctrl+5". Saving reads
 * every row's record back from the text box Tag and rejects duplicate combinations. It then saves
 * each record in background work and, on success, returns to the settings screen.
 */
namespace UI
{
    using BLL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Utility;

    public class FrmSettingShortcuts : FormBase
    {
        /// <summary>
        /// Number of body rows BuildBody creates; FrmShortcuts_Load sets it from the record count
        /// before calling BuildBody, so it must be assigned first or no rows are built.
        /// </summary>
        private static int _bodysize;
        private IContainer components;
        private Panel header;
        private Label lblTitle;
        private Panel body;
        private Label btnGoback;
        private Panel footer;
        private XLabel btnSave;
        private Label label4;
        private FlowLayoutPanel container;

        public FrmSettingShortcuts() {
            this.InitializeComponent();
            // Runs after InitializeComponent, so it replaces the "FrmSettingShortcuts" name
            // assigned there.
            base.Name = "FrmSetting";
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            NavbarController controller = new NavbarController();
            // Assigns a fresh settings form to the static field before the main form is asked to
            // redirect to the controller's settings form.
            NavbarController._FrmSetting = new FrmSetting();
            controller.FrmMain.Redirect(controller.FrmSetting);
        }

        /// <summary>
        /// 构建主体
        /// </summary>
        /// <param name="container"></param>
        private void BuildBody(FlowLayoutPanel container)
        {
            // The early return means the table is built once per container; a second call leaves
            // existing rows untouched.
            if (container.Controls.Count > 0)
                return;//已经构建不需要再次构建;
            container.Controls.Clear();//构建前先清空
            int rowHeight = 44;
            int cellHeight = rowHeight - 1;
            int rowWidth = container.Width - 20;
            // Example: rowWidth 680 gives colWidth 226 and lastWidth 680-452-2 = 226, then
            // colWidth drops to 225, so 225+225+226 plus three 1px left margins is 679 and fits
            // the row.
            int colWidth = rowWidth / 3;
            int lastWidth = rowWidth - colWidth * 2 - 2;
            colWidth--;
            var columns = new[]
            {
                new { key = "序号", val = "body01", width = colWidth },
                new { key = "功能", val = "body02", width = colWidth },
                new { key = "快捷键", val = "body03", width = lastWidth }
            };
            var head = new FlowLayoutPanel
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(rowWidth, rowHeight)
            };
            foreach (var column in columns)
            {
                var lbl = new Label
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(colWidth, cellHeight - 1),
                    Text = column.key,
                    Width = column.width,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                head.Controls.Add(lbl);
            }
            container.Controls.Add(head);
            // Rows start hidden; FillBody shows only those that receive a record.
            for (int r = 1; r <= _bodysize; r++)
            {
                var row = new FlowLayoutPanel
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(rowWidth, rowHeight),
                    Visible = false
                };
                foreach (var column in columns)
                {
                    // The cell Name ("body01" to "body03") is how FillBody and btnSave_Click find
                    // each column within a row.
                    var cell = new Label
                    {
                        Name = column.val,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new Padding(0, 10, 0, 10),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Width = column.width,
                        Height = cellHeight,
                        AutoEllipsis = true,
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    row.Controls.Add(cell);
                    if (column == columns.Last())
                    {
                        // The text box shares the "body03" name with its cell, but lookups search
                        // the row non-recursively for the cell and then the cell for a TextBox, so
                        // the two do not clash. ReadOnly stops direct typing while the KeyUp
                        // handler still sets the text.
                        var txt = new TextBox
                        {
                            Name = column.val,
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Location = new Point(8, 10),
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.None,
                            Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(34, 113, 191),
                            Width = column.width - 16,
                            TextAlign = HorizontalAlignment.Left,
                            ReadOnly = true
                        };
                        cell.Controls.Add(txt);
                        txt.KeyUp += new KeyEventHandler(BodyText_KeyClick);
                    }
                }
                container.Controls.Add(row);
            }
        }

        private void BodyText_KeyClick(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            string hotKeys = string.Empty;
            // Example: Ctrl+D5 gives Modifiers "Control", renamed to "Ctrl" with no comma, so
            // hotKeys becomes "Ctrl+".
            if (e.Modifiers != Keys.None)
            {
                string modifiers = e.Modifiers.ToString();
                modifiers = modifiers.Replace("Control", "Ctrl");
                if (modifiers.Contains("|"))
                {
                    hotKeys = modifiers.Replace("|", "+") + "+";
                }
                if (modifiers.Contains(","))
                {
                    hotKeys = modifiers.Replace(",", "+") + "+";
                }
                else
                {
                    hotKeys = modifiers + "+";
                }
            }
            // Bare Ctrl, Alt (Menu) or Shift key codes are skipped, so releasing only a modifier
            // leaves a result like "Ctrl+".
            if (e.KeyCode != Keys.None && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu && e.KeyCode != Keys.ShiftKey)
            {
                string keyCodes = e.KeyCode.ToString();
                var pattern = @"^D[0-9]";//数字对应的就是D1-D0格式
                // Digit keys are named D0 to D9, so the leading D is dropped: D5 becomes "5",
                // giving "Ctrl+5".
                if (Regex.IsMatch(keyCodes, pattern))
                    hotKeys = hotKeys + keyCodes.Substring(1);
                else
                    hotKeys = hotKeys + keyCodes;
            }
            // When nothing is recognised, the existing text is kept.
            if (hotKeys != "")
                txt.Text = hotKeys.Trim();
        }

        /// <summary>
        /// 填充列表数据
        /// </summary>
        /// <param name="container">容器</param>
        /// <param name="list">要填充的数据集合</param>
        /// <param name="filterlist">过滤现实的数据集合</param>
        private void FillBody(FlowLayoutPanel container, List<Ts_Key> list, List<Ts_Key> filterlist = null)
        {
            // A non-null filterlist fully replaces list as the data shown.
            var ls = list ?? new List<Ts_Key>();
            if (filterlist != null)
                ls = filterlist;
            // Count - 1 excludes the header row, which is why each row is read at x + 1.
            for (int x = 0; x < container.Controls.Count - 1; x++)
            {
                Ts_Key Data = null;
                if (ls.Count > x)
                    Data = ls[x];
                var control = container.Controls[x + 1];//当前行
                if (Data == null)
                {
                    control.Visible = false;
                    continue;//一般在控件比数据多会有
                }
                else
                {
                    control.Visible = true;//是则显示行
                }
                {//序号列索引
                    var txt = control.Controls.Find("body01", false).FirstOrDefault();
                    if (txt != null) txt.Text = Data.id;
                }
                {//功能名称索引
                    var txt = control.Controls.Find("body02", false).FirstOrDefault();
                    if (txt != null) txt.Text = Data.mc;
                }
                {//快捷键列索引
                    var cell = control.Controls.Find("body03", false).FirstOrDefault();
                    if (cell != null)
                    {
                        var txt = cell.Controls.Find<TextBox>(false).FirstOrDefault();
                        txt.Text = Data.key_name;
                        // The record is stored in Tag so btnSave_Click can recover and update the
                        // same object.
                        txt.Tag = Data;
                    }
                }
            }
        }

        private void FrmShortcuts_Load(object sender, EventArgs e)
        {
            // The list order here sets row order, since row x shows record x.
            var list = new Ts_KeyBLL().Get().OrderBy(t => t.sort_id).ToList();
            _bodysize = list.Count;
            // Width is set before BuildBody because column widths are derived from
            // container.Width.
            container.Width = container.ClientSize.Width;
            BuildBody(container);//构建列表
            container.AutoScroll = true;
            FillBody(container, list);//填充列表
        }


        /// <summary>
        /// 快捷键保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var data = new List<Ts_Key>();
           
            // Each row's record comes from its text box Tag and gets the displayed text as its new
            // key_name.
            for (int x = 0; x < container.Controls.Count - 1; x++)
            {
                Ts_Key model = new Ts_Key();
                {//列索
                    var cell = container.Controls[x + 1].Controls.Find("body03", false).FirstOrDefault();
                    if (cell != null)
                    {
                        var txt = cell.Controls.Find<TextBox>(false).FirstOrDefault();
                        model = (Ts_Key)txt.Tag;
                        model.key_name = txt.Text;
                    }
                }
                data.Add(model);
            }
            //快捷键重复验证
            var repeat = data.Where(a => a.key_name != "无"&&a.key_name != "").GroupBy(a => a.key_name).Select(b => new { id = b.Key, count = b.Count() }).Where(c => c.count > 1).ToList();
            if (repeat.Count > 0)
            {
                using (var msg = new Messages("快捷键重复:" + repeat[0].id, false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // The first delegate saves the records and returns the result; the second receives
            // that result to show the message and navigate.
            this.DoWorkAsync(br =>
            {
                br.Success = true;

                foreach (var item in data)
                {
                     var id = new Ts_KeyBLL().Save(item);
                    // A non-positive id marks failure but the loop goes on saving the remaining
                    // records; several failures each add the same message.
                    if (id <= 0)
                    {
                        br.Success = false;
                        br.Message.Add("操作失败");
                    }
                }
                if (br.Success)
                    br.Message.Add("操作成功,重启系统生效");
                return br;

            }, r =>
            {
                // Only the first message is shown, which is the failure text if any save failed.
                using (var msg = new Messages(r.Message.FirstOrDefault(), true, false))
                {
                    msg.ShowDialog(this);
                }
                // Navigation reuses the back-button handler; its sender and event arguments are
                // not used, so null is passed.
                if (r.Success)
                    btnGoback_Click(null, null);
                return;
            }, true);
        }

        protected override void Dispose(bool disposing){
            // components is never assigned in InitializeComponent, so this check keeps it from
            // being disposed while null.
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Header is docked top, footer bottom and body fills the remainder; layout is suspended
        /// while properties are set and resumed at the end. The container inside body is resized in
        /// FrmShortcuts_Load before the table is built.
        /// </summary>
        private void InitializeComponent()
        {
            header = new Panel();
            btnGoback = new Label();
            lblTitle = new Label();
            body = new Panel();
            container = new FlowLayoutPanel();
            footer = new Panel();
            btnSave = new XLabel();
            label4 = new Label();
            header.SuspendLayout();
            body.SuspendLayout();
            footer.SuspendLayout();
            base.SuspendLayout();
            header.BackColor = Color.FromArgb(242, 242, 242);
            header.Controls.Add(btnGoback);
            header.Controls.Add(lblTitle);
            header.Dock = DockStyle.Top;
            header.Location = new Point(0, 0);
            header.Name = "header";
            header.Size = new Size(0x3ba, 50);
            header.TabIndex = 0;
            btnGoback.BackColor = Color.Transparent;
            btnGoback.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnGoback.ForeColor = Color.White;
            btnGoback.Image = UI.Properties.Resources.set_back;
            btnGoback.Location = new Point(30, 8);
            btnGoback.Name = "btnGoback";
            btnGoback.Size = new Size(0x41, 0x22);
            btnGoback.TabIndex = 0;
            btnGoback.Text = " 返回";
            btnGoback.TextAlign =  ContentAlignment.MiddleCenter;
            btnGoback.Click += new EventHandler(btnGoback_Click);
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = Color.FromArgb(40, 40, 40);
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Padding = new Padding(0, 0, 70, 0);
            lblTitle.Size = new Size(0x3ba, 50);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "快捷键设置";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            body.AutoScroll = true;
            body.BackColor = Color.White;
            body.Controls.Add(container);
            body.Dock = DockStyle.Fill;
            body.Location = new Point(0, 50);
            body.Name = "body";
            body.Size = new Size(0x3ba, 0x266);
            body.TabIndex = 0;
            container.Anchor =   AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            container.AutoScroll = true;
            container.Location = new Point(30, 10);
            container.Name = "container";
            container.Size = new Size(0x2bb, 0x252);
            container.TabIndex = 0;
            footer.BackColor = Color.White;
            footer.Controls.Add(btnSave);
            footer.Controls.Add(label4);
            footer.Dock = DockStyle.Bottom;
            footer.Location = new Point(0, 0x298);
            footer.Name = "footer";
            footer.Size = new Size(0x3ba, 0x3b);
            footer.TabIndex = 0;
            btnSave._BackColor = Color.FromArgb(243, 150, 0x1a);
            btnSave._Border = 0;
            btnSave._BorderColor = Color.White;
            btnSave._ForeColor = Color.White;
            btnSave._Radius = 15;
            btnSave.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSave.Location = new Point(0x1f, 10);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(0x74, 40);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.TextAlign =  ContentAlignment.MiddleCenter;
            btnSave.Click += new EventHandler(btnSave_Click);
            label4.BackColor = Color.FromArgb(0xe4, 0xe4, 0xe4);
            label4.Dock = DockStyle.Top;
            label4.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            label4.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(0);
            label4.Name = "label4";
            label4.Size = new Size(0x3ba, 1);
            label4.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode =  AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x3ba, 0x2d3);
            base.Controls.Add(body);
            base.Controls.Add(header);
            base.Controls.Add(footer);
            base.Name = "FrmSettingShortcuts";
            this.Text = "副屏设置";
            base.Load += new EventHandler(FrmShortcuts_Load);
            header.ResumeLayout(false);
            body.ResumeLayout(false);
            footer.ResumeLayout(false);
            base.ResumeLayout(false);
        }

    }
}
