/*
 * Lets the user pick a date, lists the shift-handover records for that date with each record's
 * summed amount, and reprints the one the user selects. customDateTime1_ValueChanged rebuilds the
 * list through Buildspfl, which clears any earlier selection. hy_Click highlights the clicked row
 * and stores its record in the Td_Ls_Jb_1 field. btnSubmit_Click needs that selection: it reloads
 * the full record by id, packs it into a Hashtable and passes it to PrinterBLL.Print_Jb. The user
 * list loaded in the Load handler supplies cashier names for both the rows and the printout.
 */
using BLL;
using log4net;
using log4net.Config;
using Model;
using Promote;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FrmNextshiftBd : FormBase
    {
        public Member member;

        /// <summary>
        /// One instance serves both per-date queries in Buildspfl.
        /// </summary>
        private Td_Ls_Jb_1BLL Td_Ls_Jb_1BLL = new Td_Ls_Jb_1BLL();


        /// <summary>
        /// Filled once in the Load handler and used to turn id_user into a display name, so a user
        /// added after the form opens shows no name until it is reopened.
        /// </summary>
        private List<Tb_User> tb_Users = new List<Tb_User>();
        /// <summary>
        /// Detail rows for the shown date; Buildspfl sums them per id_bill to get each row's
        /// amount.
        /// </summary>
        private List<Td_Ls_Jb_2> Td_Ls_Jb_2s = new List<Td_Ls_Jb_2>();

        /// <summary>
        /// The selected record. It is null when nothing is chosen, reset by every rebuild, set by
        /// hy_Click and checked by btnSubmit_Click before printing.
        /// </summary>
        private Td_Ls_Jb_1 Td_Ls_Jb_1;

        public FrmNextshiftBd()
        {
            InitializeComponent();
            _Radius = 15;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }




        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {

            tb_Users = new Tb_UserBLL().GetAll();

            // Today's date in the same yyyy-MM-dd form as the picker's custom format, because
            // Buildspfl sends this text straight to the queries.
            customDateTime1.Text = DateTime.Now.ToString("yyyy-MM-dd");

            PanelScrollHelper.InitializePanelScroll(flowLayoutPanel1);




        }



        /// <summary>
        /// Rebuilds the list: a header row, then one row per record for the picked date. The
        /// selection is cleared first so a record from a previous date cannot be submitted.
        /// </summary>
        private void Buildspfl()
        {


            flowLayoutPanel1.Controls.Clear();
            Td_Ls_Jb_1 = null;


            // The date is passed as the picker's display text, not as a DateTime.
            string rq = customDateTime1.Text;

            List<Td_Ls_Jb_1> jb_1s = Td_Ls_Jb_1BLL.Getls_jb_1(rq);
            Td_Ls_Jb_2s = Td_Ls_Jb_1BLL.Getls_jb_2(rq); ;


            int lineh = 48;
            int buttonh = 46;
            // Column widths come from integer division of this width. With a 766-pixel panel,
            // contentw is 746: the header columns are 149, 518 (74*7) and the remaining 79, while
            // the data rows are 149, 444 (74*6) and the remaining 153.
            int contentw = flowLayoutPanel1.Width-20;
            //表头
            FlowLayoutPanel flp_head = new FlowLayoutPanel()
            {
                Name = "content",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Size = new Size(contentw, lineh),
                Visible = true,

            };

            Label lab_head_kh = new Label()
            {
                Name = "head_user",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(contentw / 5, buttonh),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "收银员",
            };
            Label lab_head_rq = new Label()
            {
                Name = "head_rq",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(contentw / 10 * 7, buttonh),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "当班时段",
            };
            Label lab_head_je = new Label()
            {
                Name = "head_je",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(contentw - lab_head_kh.Width - lab_head_rq.Width, buttonh),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleRight,
                Text = "金额",
            };
            flp_head.Controls.Add(lab_head_kh);
            flp_head.Controls.Add(lab_head_rq);
            flp_head.Controls.Add(lab_head_je);

            flowLayoutPanel1.Controls.Add(flp_head);

            // Every cell in a row carries the record as its Tag, so a click on any cell selects
            // the same record.
            for (int i = 0; i < jb_1s.Count; i++)
            {
                FlowLayoutPanel flp = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(contentw, lineh),
                    Visible = true,

                };

                // If no user matches id_user, the name is null and the cell shows empty text.
                string user = tb_Users.Where(a => a.id == jb_1s[i].id_user).FirstOrDefault()?.name;

                Label btncp = new Label()
                {
                    Name = "card",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(contentw / 5, buttonh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = user,
                    Tag = jb_1s[i],
                };

                // The period is the record's first and last bill times joined with " ~ ".
                string brq = jb_1s[i].rq_firstbill+ " ~ " + jb_1s[i].rq_lastbill;
                Label btnname = new Label()
                {
                    Name = "name",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(contentw / 10 * 6, buttonh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = brq,
                    Tag = jb_1s[i],
                };

                // Sums je over the detail rows whose id_bill equals this record's id, so two
                // details of 10.5 and 4.5 show 15.0. No matching detail gives 0.
                decimal je = Td_Ls_Jb_2s.Where(a => a.id_bill == jb_1s[i].id).Sum(t => t.je);
                Label btnphone = new Label()
                {
                    Name = "phone",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(contentw - btncp.Width - btnname.Width, buttonh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = je.Digit(_je_digit).ToString(),
                    Tag = jb_1s[i],
                };

                flp.Controls.Add(btncp);
                flp.Controls.Add(btnname);
                flp.Controls.Add(btnphone);



                flowLayoutPanel1.Controls.Add(flp);

                // The header labels get no handler, so only data rows can be selected.
                btncp.Click += hy_Click;
                btnname.Click += hy_Click;
                btnphone.Click += hy_Click;


            }




        }


      


        private void BuildList()
        {


        }

        /// <summary>
        /// A white ForeColor marks the selected row. The handler searches the whole list for the
        /// first white-text label, resets that label's row to white and grey, then paints the
        /// sender's row blue with white text and stores its record.
        /// </summary>
        private void hy_Click(object sender, EventArgs e)
        {


            var btn = flowLayoutPanel1.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);

            if (btn != null)
            {

                btn.BackColor = Color.White;
                btn.ForeColor = Color.FromArgb(67, 67, 67);

                // The row's other labels are reset as well, so a selected row never stays half
                // highlighted.
                foreach (Label item in btn.Parent.Controls.Find<Label>(false))
                {

                    item.BackColor = Color.White;
                    item.ForeColor = Color.FromArgb(67, 67, 67);


                }

            }



            // Only a Label sender changes the selection; anything else just clears the old
            // highlight.
            if (sender as Label != null)
            {
                var t = sender as Label;

                t.BackColor = Color.FromArgb(44, 143, 255);
                t.ForeColor = Color.White;
                foreach (Label item in t.Parent.Controls.Find<Label>(false))
                {

                    item.BackColor = Color.FromArgb(44, 143, 255);
                    item.ForeColor = Color.White;

                }


                // The Tag holds the record given to the row in Buildspfl.
                Td_Ls_Jb_1= (Td_Ls_Jb_1)t.Tag;


            }



        }


        private void xLabel4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Prints the selected record again. Without a selection it only shows a prompt and keeps
        /// the form open.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {

            if (Td_Ls_Jb_1 == null)
            {
                using (Messages frm = new Messages("请选择交班记录", false))
                {
                    frm.ShowDialog();
                }
                return;
            }


            // Reloads the record by id to get both its head (jb_1) and its detail lines (jb_2).
            Lsjb_Query td_Ls_Jb_1 = new Td_Ls_Jb_1BLL().GetList(Td_Ls_Jb_1.id);

            // The printed head takes rq, rq_create and je_backup from the listed record, not the
            // values GetList returned.
            td_Ls_Jb_1.jb_1.rq = Td_Ls_Jb_1.rq;
            td_Ls_Jb_1.jb_1.rq_create = Td_Ls_Jb_1.rq_create;

            td_Ls_Jb_1.jb_1.je_backup = Td_Ls_Jb_1.je_backup;


            // Print_Jb reads these keys: _head, _body, _lsjb, _title and _username; the username
            // is null when the user is not found.
            Hashtable hashtable = new Hashtable();

            hashtable.Add("_head", td_Ls_Jb_1.jb_1);
            hashtable.Add("_body", td_Ls_Jb_1.jb_2);
            hashtable.Add("_lsjb", td_Ls_Jb_1);
            hashtable.Add("_title", "补打交班单");
            hashtable.Add("_username", tb_Users.Where(a => a.id == Td_Ls_Jb_1.id_user).FirstOrDefault()?.name);

            FrmBase.Log.Info("补打交班单");
            BaseResult printResult = new PrinterBLL().Print_Jb(hashtable);

            if (printResult.Success)
            {
                using (Messages messages = new Messages("补打成功", true))
                {
                    messages.ShowDialog(this);
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Adds only the first message from the result; if there is none, the text ends
                // after the comma.
                using (Messages messages = new Messages("补打失败," + printResult.Message.FirstOrDefault(), true))
                {
                    messages.ShowDialog(this);
                }
            }


            // Runs after either outcome, so after a failed print the form also closes with
            // DialogResult.OK.
            DialogResult = DialogResult.OK;
            Close();
        }



        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void customDateTime1_ValueChanged(object sender, EventArgs e)
        {

            // Any date change rebuilds the list and clears the selection.
            Buildspfl();

        }
    }
}
