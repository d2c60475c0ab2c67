/*
 * Shows a dialog for editing the remark text of one Line, with the line's name and price shown
 * above a text box. The constructor builds a fixed grid of hidden preset buttons once and loads a
 * preset list from Tb_SjzdBLL. Fill then maps the current page of that list onto the buttons, and
 * the arrow labels change _pageindex and call Fill again. Clicking a preset appends its text to
 * the box. Confirm writes the box into the line's bz field and Cancel clears it; both pass the
 * line back through TransfEvent before closing.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using UI.Properties;
using Utility;

#endregion

namespace UI
{
    public class FrmRemark : FormBase
    {
        /// <summary>
        /// Holds the number of preset items, set from _list.Count in Fill, not the number of pages;
        /// the Next handler derives the page count from it.
        /// </summary>
        private int _pagecount;
        /// <summary>
        /// Slots per page, equal to the number of buttons Build created (2 x 2 = 4 here).
        /// </summary>
        private int _pagesize;
        /// <summary>
        /// Zero-based index of the page that Fill shows.
        /// </summary>
        private int _pageindex;
        private List<Tb_Sjzd> _list;
        private Line _line;
        /// <summary>
        /// Signature of TransfEvent; it receives the object stored in _line.
        /// </summary>
        public delegate void TransfDelegate(Line line);

        private IContainer components;
        private Label label1;
        private Label btnExit;
        private Label label2;
        private XPanel hyborder;
        private TextBox txtValue;
        private Label lblDj;
        private Label lblMc;
        private PictureBox pictureBox1;
        private XLabel btnCancel;
        private XLabel btnConfirm;
        private Label label3;
        private Label lblNext;
        private Label lblPrevious;
        private FlowLayoutPanel container;

        /// <summary>
        ///     数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmRemark(Line line)
        {
            InitializeComponent();
            _Radius = 15;
            _line = line;
            lblMc.Text = _line?.mc;
            lblDj.Text = _line?.dj.Digit(2).ToString();
            txtValue.Text = _line.bz;
            // Build must run before Fill because it sets _pagesize and creates the buttons that
            // Fill writes into; while _pagesize is still zero, Fill would show nothing.
            Build(container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(4);
            Fill();
            // With at most one page of presets the arrows stay hidden; Fill only ever turns them
            // on.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }

            lblPrevious.MouseClick += (_o, _e) =>
                                      {
                                          if (_pageindex < 1)
                                          {
                                              return;
                                          }

                                          _pageindex--;
                                          Fill();
                                      };
            lblNext.MouseClick += (_o, _e) =>
                                  {
                                      // Ceiling division: 9 items with 4 per page gives (9 + 3) /
                                      // 4 = 3 pages, so index 2 is the last page and a further
                                      // click is ignored.
                                      int count = (_pagecount + _pagesize - 1) / _pagesize;
                                      if (_pageindex == count - 1)
                                      {
                                          return;
                                      }

                                      _pageindex++;
                                      Fill();
                                  };

        }



        /// <summary>
        /// 关闭按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 确定按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            _line.bz = txtValue.Text;
            TransfEvent(_line);
            Close();
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel blanks the remark and still reports the line, so the receiver gets an empty
            // bz rather than no callback.
            _line.bz = "";
            TransfEvent(_line);
            Close();
        }

        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            //如果已绘制，则直接返回
            if (container.Controls.Count > 0)
            {
                return;
            }

            // Set only on the first call; a repeat call returns before this point and keeps the
            // earlier size.
            _pagesize = _xcount * _ycount;
            for (int i = 1; i <= _pagesize; i++)
            {
                XLabel btn = new XLabel
                             {
                                 _BackColor = Color.White,
                                 _Border = 1,
                                 _BorderColor = Color.FromArgb(215, 215, 215),
                                 _ForeColor = Color.FromArgb(134, 134, 134),
                                 _Radius = 5,
                                 Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                                 ForeColor = Color.FromArgb(134, 134, 134),
                                 Location = new Point(61, 384),
                                 Size = new Size(180, 42),
                                 Margin = new Padding(5),
                                 TextAlign = ContentAlignment.MiddleCenter,
                                 Visible = false
                             };
                // Hidden check mark carried by each button; Fill finds it by the name "selected"
                // and hides it whenever the page changes.
                Label selected = new Label()
                                 {
                                     Name = "selected",
                                     Image = Resources.selected,
                                     Width = 23,
                                     Height = 23,
                                     BackColor = Color.Transparent,
                                     Location = new Point(155, 15),
                                     Visible = false
                                 };
                btn.Controls.Add(selected);
                btn.Click += Selected_Click;
                container.Controls.Add(btn);

            }
        }

        void Fill()
        {
            _pagecount = _list.Count;
            if (_pagecount > _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = true;
            }

            // Slices the current page: page index 1 with size 4 takes items 4 to 7, and the last
            // page may be shorter.
            var pagelist = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd temp = null;
                if (pagelist.Count() > i)
                {
                    temp = pagelist[i];
                }
                
                if (container.Controls[i] is XLabel btn)
                {
                    Control selected = btn.Controls.Find("selected", false).FirstOrDefault();
                    if (selected != null)
                    {
                        selected.Visible = false;
                    }
                    // Buttons past the end of a short page are hidden rather than removed, so the
                    // grid keeps its layout across pages.
                    if (temp == null)
                    {
                        btn.Visible = false;
                    }
                    else
                    {
                        btn.Visible = true;
                        btn.Text = temp.mc;
                        // Seeds an empty remark box with the line's cause_tuicai; once the box has
                        // text, later iterations and calls leave it alone.
                        if (string.IsNullOrEmpty(txtValue.Text) && !string.IsNullOrEmpty(_line.cause_tuicai))
                        {
                            txtValue.Text = _line.cause_tuicai;
                        }
                    }
                } 
            }
        }
        private void Selected_Click(object sender, System.EventArgs e)
        {
            string str = txtValue.Text;
            var selected = sender as XLabel;
            // Plain substring test: a preset that already appears anywhere in the text, even
            // inside another phrase, is not added again.
            if (!str.Contains(selected.Text))
            {
                str = str + selected.Text + "；";
            }
            txtValue.Text = str;
            // Moves the caret to the end of the text, because Select clamps a start position that
            // lies past the text length.
            txtValue.Select(txtValue.MaxLength, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The MaxLength of 60 on txtValue limits typed input only; text that Selected_Click
        /// appends in code is not cut to that length.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            btnExit = new Label();
            label2 = new Label();
            hyborder = new XPanel();
            txtValue = new TextBox();
            lblDj = new Label();
            lblMc = new Label();
            pictureBox1 = new PictureBox();
            btnCancel = new XLabel();
            btnConfirm = new XLabel();
            label3 = new Label();
            lblNext = new Label();
            lblPrevious = new Label();
            container = new FlowLayoutPanel();
            hyborder.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.FromArgb(81, 81, 81);
            label1.Location = new Point(15, 17);
            label1.Name = "label1";
            label1.Size = new Size(46, 24);
            label1.TabIndex = 10;
            label1.Text = "备注";
            // 
            // btnExit
            // 
            btnExit.Image = Resources.btn_close;
            btnExit.Location = new Point(436, 0);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(60, 60);
            btnExit.TabIndex = 9;
            btnExit.Click += btnExit_Click;
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(215, 215, 215);
            label2.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.ForeColor = Color.FromArgb(81, 81, 81);
            label2.Location = new Point(0, 60);
            label2.Name = "label2";
            label2.Size = new Size(497, 1);
            label2.TabIndex = 11;
            // 
            // hyborder
            // 
            hyborder._BackColor = Color.White;
            hyborder._Border = 1;
            hyborder._BorderColor = Color.FromArgb(85, 155, 225);
            hyborder._Radius = 8;
            hyborder.BackColor = Color.Transparent;
            hyborder.Controls.Add(txtValue);
            hyborder.Location = new Point(61, 213);
            hyborder.Name = "hyborder";
            hyborder.Size = new Size(374, 108);
            hyborder.TabIndex = 12;
            // 
            // txtValue
            // 
            txtValue.AccessibleName = "nolang";
            txtValue.BackColor = Color.White;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            txtValue.ForeColor = Color.FromArgb(51, 51, 51);
            txtValue.Location = new Point(5, 7);
            txtValue.MaxLength = 60;
            txtValue.Multiline = true;
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(364, 94);
            txtValue.TabIndex = 0;
            // 
            // lblDj
            // 
            lblDj.BackColor = Color.White;
            lblDj.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblDj.ForeColor = Color.Red;
            lblDj.Location = new Point(192, 111);
            lblDj.Name = "lblDj";
            lblDj.Size = new Size(243, 35);
            lblDj.TabIndex = 3;
            lblDj.Text = "¥0.00";
            lblDj.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMc
            // 
            lblMc.BackColor = Color.White;
            lblMc.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMc.ForeColor = Color.FromArgb(51, 51, 51);
            lblMc.Location = new Point(192, 75);
            lblMc.Name = "lblMc";
            lblMc.Size = new Size(243, 36);
            lblMc.TabIndex = 3;
            lblMc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.WhiteSmoke;
            pictureBox1.BackgroundImage = Resources.image_default;
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Location = new Point(61, 75);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(121, 71);
            pictureBox1.TabIndex = 13;
            pictureBox1.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel._BackColor = Color.FromArgb(176, 170, 153);
            btnCancel._Border = 0;
            btnCancel._BorderColor = Color.FromArgb(215, 215, 215);
            btnCancel._ForeColor = Color.White;
            btnCancel._Radius = 15;
            btnCancel.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.ForeColor = Color.FromArgb(134, 134, 134);
            btnCancel.Location = new Point(61, 518);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(180, 48);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "取消备注";
            btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnConfirm
            // 
            btnConfirm._BackColor = Color.FromArgb(243, 150, 26);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = Color.FromArgb(215, 215, 215);
            btnConfirm._ForeColor = Color.White;
            btnConfirm._Radius = 15;
            btnConfirm.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnConfirm.ForeColor = Color.FromArgb(134, 134, 134);
            btnConfirm.Location = new Point(255, 518);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(180, 48);
            btnConfirm.TabIndex = 14;
            btnConfirm.Text = "确定";
            btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            btnConfirm.Click += btnConfirm_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            label3.ForeColor = Color.FromArgb(67, 67, 67);
            label3.Location = new Point(61, 171);
            label3.Name = "label3";
            label3.Size = new Size(74, 21);
            label3.TabIndex = 15;
            label3.Text = "菜品备注";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblNext
            // 
            lblNext.BackColor = Color.Transparent;
            lblNext.Cursor = Cursors.Hand;
            lblNext.Image = Resources.page_right;
            lblNext.Location = new Point(439, 351);
            lblNext.Name = "lblNext";
            lblNext.Size = new Size(49, 105);
            lblNext.TabIndex = 26;
            // 
            // lblPrevious
            // 
            lblPrevious.BackColor = Color.Transparent;
            lblPrevious.Cursor = Cursors.Hand;
            lblPrevious.Image = Resources.page_left;
            lblPrevious.Location = new Point(8, 351);
            lblPrevious.Name = "lblPrevious";
            lblPrevious.Size = new Size(49, 105);
            lblPrevious.TabIndex = 25;
            // 
            // container
            // 
            container.AccessibleName = "nolang";
            container.Location = new Point(59, 351);
            container.Name = "container";
            container.Size = new Size(380, 105);
            container.TabIndex = 24;
            // 
            // FrmRemark
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(497, 591);
            Controls.Add(lblNext);
            Controls.Add(lblPrevious);
            Controls.Add(container);
            Controls.Add(label3);
            Controls.Add(btnConfirm);
            Controls.Add(btnCancel);
            Controls.Add(pictureBox1);
            Controls.Add(lblMc);
            Controls.Add(lblDj);
            Controls.Add(hyborder);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnExit);
            Name = "FrmRemark";
            Text = "备注";
            hyborder.ResumeLayout(false);
            hyborder.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
