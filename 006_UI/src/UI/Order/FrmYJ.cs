/*
 * A Windows Forms dialog for managing customer deposits, with two tabs. The "new deposit" tab
 * collects a table or plate number, an amount, a name, a phone number and a note, and lets the
 * user pick a payment method from a paged strip of tiles. Execute saves the deposit through
 * Tz_YjBLL and prints the slip the chosen number of times. The "records" tab pages through saved
 * deposits fetched by BindList and filtered by state radio buttons and a keyword, and lets the
 * user reprint or refund one selected record. Both tabs share _list (the payment methods) and _pay
 * (the selected method).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using UI.Properties;
using Utility;
using Utility.Controls.Order;
namespace UI
{
    public class FrmYJ : FormBase
	{
		/// <summary>
		/// Despite the name, this holds the number of payment methods, not the number of pages;
		/// Page_MouseDown and lblPrevious_MouseDown derive the page count from it.
		/// </summary>
		private int _pageCount;
		private int _pageSize;
		private int _pageIndex;
		/// <summary>
		/// Holds the number of deposit records returned by the last BindList, not a page count.
		/// </summary>
		private int _yjpageCount;
		private int _yjpageSize;
		private int _yjpageIndex;
		/// <summary>
		/// Tile grid size for the payment strip, set in the constructor to 4 columns by 1 row;
		/// BindPayType multiplies them into the page size.
		/// </summary>
		private int _xcount;
		private int _ycount;
		private int _margin;
		/// <summary>
		/// The selected payment method. Label_MouseClick sets it, and Execute reads its flag_type,
		/// id, mc and flag_tqx.
		/// </summary>
		private Model.Tb_Pay _pay;
		private List<Model.Tb_Pay> _list;
		private Model.Tb_Dinnertable_Query _table;
		/// <summary>
		/// The deposit record last checked in the records list. The reprint and refund buttons act
		/// on it.
		/// </summary>
		private Model.Tz_Yj_Query tz_Yj;
		private System.ComponentModel.IContainer components;
		private Label lblTitle;
		private Label btnExit;
		private Panel container;
		private Panel lblZFback;
		private Label lblNext;
		private FlowLayoutPanel lblZFLXBack;
		private Label lblPrevious;
		private Label label11;
		private Label label10;
		private XPanel xPanel4;
		private Label label7;
		private TextBox txtNote;
		private PictureBox pictureBox4;
		private Label label8;
		private XPanel xPanel3;
		private Label label5;
		private TextBox txtphone;
		private PictureBox pictureBox3;
		private Label label6;
		private XPanel xPanel2;
		private Label label3;
		private TextBox txtname;
		private PictureBox pictureBox2;
		private Label label4;
		private XPanel xPanel1;
		private Label label1;
		private TextBox txtje;
		private PictureBox pictureBox1;
		private Label label2;
		private XPanel btnRemoveSp;
		private Label searchTips1;
		private TextBox txtpaihao;
		private PictureBox searchClean1;
		private Label label9;
		private Label label12;
		private Label label13;
		private XLabel btn_cancel;
		private XLabel btnSave;
		private XPanel xPanel5;
		private TextBox dinnerrs;
		private Label btnUp;
		private Label btnDown;
		private Label label17;
		private Label label16;
		private XPanel tabBack;
		private XLabel xLabel2;
		private XLabel xLabel3;
		private Panel panel1;
		private Panel panel2;
		private XLabel xLabel5;
		private XLabel xLabel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private Panel searchBack;
		private Label lblTips;
		private PictureBox txtClean;
		private TextBox txtValue;
		private Label btnSearch;
		private Label label14;
		private XPanel goodPager;
		private Label goodLine;
		private Label btn_pagedown;
		private Label btn_pageup;
		private CheckBox cb_all;
		private FlowLayoutPanel flowLayoutPanel2;
		private CheckBox cb_not_used;
		private CheckBox cb_refund;
		private Ts_Parm_ShopBLL ts_parm_shopbll = new Ts_Parm_ShopBLL();
		private Tz_YjBLL tz_YjBLL = new Tz_YjBLL();
		/// <summary>
		/// table is optional. When given, its mc prefills the plate box here, and BindList sends it
		/// as the "paihao" filter.
		/// </summary>
		public FrmYJ(Model.Tb_Dinnertable_Query table = null)
		{
			this.InitializeComponent();
			this._Radius = 15;
			this._xcount = 4;
			this._ycount = 1;
			this._margin = 10;
			// Keeps only the payment methods whose flag_type is in the fixed set below, ordered by
			// sort_id. The order matters because BindPayType pages through this list by position.
			this._list = new BLL.Tb_PayBLL().Get().Where(delegate(Model.Tb_Pay t)
			{
				return t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 99 || t.flag_type == 100 || t.flag_type == 101 || t.flag_type == 102 || t.flag_type == 103 || t.flag_type == 104;
			}).OrderBy((Model.Tb_Pay t) => t.sort_id).ToList<Model.Tb_Pay>();
			// Assigns a normal icon and a selected icon ("_on") to each method by flag_type. Types
			// 99 through 104 share one pair, and any other type keeps whatever icon it already
			// had.
			foreach (Model.Tb_Pay current in this._list)
			{
				if (current.flag_type == 1)
				{
					current.icon = Resources.pay_xj;
					current.icon_on = Resources.pay_xj_on;
				}
				if (current.flag_type == 5)
				{
					current.icon = Resources.pay_wx;
					current.icon_on = Resources.pay_wx_on;
				}
				if (current.flag_type == 4)
				{
					current.icon = Resources.pay_zfb;
					current.icon_on = Resources.pay_zfb_on;
				}
				if (current.flag_type == 10)
				{
					current.icon = Resources.pay_ysf;
					current.icon_on = Resources.pay_ysf_on;
				}
				if (current.flag_type == 9)
				{
					current.icon = Resources.pay_yzf;
					current.icon_on = Resources.pay_yzf_on;
				}
				if (current.flag_type == 12)
				{
					current.icon = Resources.pay_jd;
					current.icon_on = Resources.pay_jd_on;
				}
				if (current.flag_type == 2)
				{
					current.icon = Resources.pay_yhk;
					current.icon_on = Resources.pay_yhk_on;
				}
				if (current.flag_type >= 99 && current.flag_type <= 104)
				{
					current.icon = Resources.pay_qt;
					current.icon_on = Resources.pay_qt_on;
				}
			}
			// Build must run before BindPayType, because BindPayType fills the XPanel tiles that
			// already sit in lblZFLXBack and selects one of them.
			new BuildPayControls().Build(this.lblZFLXBack, this._xcount, this._ycount, this._margin);
			this.BindPayType();
			this._table = table;
			if (this._table != null)
			{
				this.txtpaihao.Text = this._table.mc;
			}
		}
		/// <summary>
		/// If no payment method survived the filter, a message is shown and the form is closed.
		/// Afterwards the records list is loaded and the saved print count is restored.
		/// </summary>
		private void FrmYJ_Load(object sender, EventArgs e)
		{
			FrmBase.Log.Info("打开押金界面");
			if (this._list.Count <= 0)
			{
				using (Messages messages = new Messages("没有设置支付方式，请登录后台设置支付方式", true, false, null, null, 5))
				{
					messages.ShowDialog(this);
				}
				base.Close();
			}
			this.BindList();
			List<Model.Ts_Local> list = new BLL.Ts_LocalBLL().Get();
			// Reads the "yj_printcount" value that Execute stores after each successful deposit,
			// so the copy count persists between openings.
			if (!string.IsNullOrEmpty(list.FirstOrDefault((Model.Ts_Local t) => t.bm == "yj_printcount")?.value))
			{
				this.dinnerrs.Text = list.FirstOrDefault((Model.Ts_Local t) => t.bm == "yj_printcount")?.value;
			}
		}
		/// <summary>
		/// Loads deposit records from Tz_YjBLL and shows one page of them as UcYJListItem rows. On
		/// failure it returns and leaves the current rows in place.
		/// </summary>
		private void BindList()
		{
			// The flag_state filter sent to the server is "0,9" for all, "0" for not used and "9"
			// for refunded. The designer starts all three boxes checked, so cb_all wins until
			// cb_Click makes them exclusive.
			string text = "0,9";
			if (this.cb_all.Checked)
			{
				text = "0,9";
			}
			else
			{
				if (this.cb_not_used.Checked)
				{
					text = "0";
				}
				else
				{
					if (this.cb_refund.Checked)
					{
						text = "9";
					}
				}
			}
			Hashtable hashtable = new Hashtable();
			hashtable.Add("paihao", (this._table != null) ? this._table.mc : "");
			hashtable.Add("keyword", this.txtValue.Text);
			hashtable.Add("flag_state", text);
			Model.BaseResult baseResult = this.tz_YjBLL.GetList(hashtable);

			if (!baseResult.Success)
			{
				return;
			}
            // Records are shown newest first by rq_create.
            List<Model.Tz_Yj_Query> source = JsonConvert.DeserializeObject<List<Model.Tz_Yj_Query>>(baseResult.Data.ToString()).OrderByDescending(a => a.rq_create).ToList();
			this._yjpageCount = source.Count<Model.Tz_Yj_Query>();
			// Rows per page come from the panel height and a fixed 81-pixel row. With the designer
			// height of 432 that is 432 / 81 = 5 rows, so page index 1 shows records 5 through 9.
			this._yjpageSize = this.flowLayoutPanel1.Height / 81;
			List<Model.Tz_Yj_Query> list = (from t in source
			select t).Skip(this._yjpageIndex * this._yjpageSize).Take(this._yjpageSize).ToList<Model.Tz_Yj_Query>();
			if (this.flowLayoutPanel1.Controls.Count > 0)
			{
				this.flowLayoutPanel1.Controls.Clear();
			}
			for (int i = 0; i < this._yjpageSize; i++)
			{
				Model.Tz_Yj_Query tz_Yj_Query = null;
				if (list.Count > i)
				{
					tz_Yj_Query = list[i];
				}
				if (tz_Yj_Query != null)
				{
					// The payment name from the local method list replaces the stored paymc. It is
					// kept unchanged when no local method matches id_pay.
					Model.Tb_Pay pay = this._list.Where((Model.Tb_Pay a) => a.id == tz_Yj_Query.id_pay).FirstOrDefault<Model.Tb_Pay>();
					tz_Yj_Query.paymc = (pay != null) ? pay.mc : tz_Yj_Query.paymc;
					
					UcYJListItem ucYJListItem = new UcYJListItem(tz_Yj_Query);
					this.flowLayoutPanel1.Controls.Add(ucYJListItem);
					// Keeps the selection single across rows. Checking one row highlights its
					// border and stores its Tag in tz_Yj, and unchecks and greys every other row.
					// Unchecking only resets that row and leaves tz_Yj as it was.
					ucYJListItem.CheckEvent += delegate(CheckBoxEx s)
					{
						foreach (XPanel xPanel in this.flowLayoutPanel1.Controls.Find<XPanel>(true))
						{
							CheckBoxEx checkBoxEx = xPanel.Controls.Find<CheckBoxEx>(true).FirstOrDefault<CheckBoxEx>();
							if (s.Checked)
							{
								if (checkBoxEx.Equals(s))
								{
									xPanel._BorderColor = Color.FromArgb(243, 150, 26);
									this.tz_Yj = (xPanel.Tag as Model.Tz_Yj_Query);
								}
								else
								{
									checkBoxEx.Checked = false;
									xPanel._BorderColor = Color.FromArgb(228, 228, 228);
								}
							}
							else
							{
								if (checkBoxEx.Equals(s))
								{
									checkBoxEx.Checked = false;
									xPanel._BorderColor = Color.FromArgb(228, 228, 228);
								}
							}
						}
					};
				}
			}
		}
		private void btnExit_Click(object sender, EventArgs e)
		{
			FrmBase.Log.Info("关闭押金界面\r\n");
			base.Close();
		}
		/// <summary>
		/// Shows the current page of payment methods in the existing tiles and hides the tiles left
		/// over. Example: with 6 methods and a page size of 4, page index 1 fills two tiles and
		/// hides two.
		/// </summary>
		private void BindPayType()
		{
			this._pageCount = this._list.Count;
			this._pageSize = this._xcount * this._ycount;
			List<Model.Tb_Pay> list = (from t in this._list
			select t).Skip(this._pageIndex * this._pageSize).Take(this._pageSize).ToList<Model.Tb_Pay>();
			for (int i = 0; i < this.lblZFLXBack.Controls.Count; i++)
			{
				Model.Tb_Pay tb_Pay = null;
				if ((from t in list
				select t).Count<Model.Tb_Pay>() > i)
				{
					tb_Pay = list[i];
				}
				XPanel xPanel = this.lblZFLXBack.Controls[i] as XPanel;
				if (tb_Pay == null)
				{
					xPanel.Visible = false;
					continue;
				}
				xPanel.Visible = true;
				Label label = xPanel.Controls.Find<Label>(false).FirstOrDefault<Label>();
				if (label != null)
				{
					label.Text = tb_Pay.mc;
					label.Image = tb_Pay.icon;
					label.Tag = tb_Pay;
				}
				// The handler is removed before it is added so that calling BindPayType again on
				// each page turn does not attach it twice to the same reused label.
				label.MouseClick -= new MouseEventHandler(this.Label_MouseClick);
				label.MouseClick += new MouseEventHandler(this.Label_MouseClick);
				label.ForeColor = Color.FromArgb(85, 155, 225);
				xPanel._BackColor = System.Drawing.Color.White;
				// On first display the first tile is selected. On later pages the tile holding the
				// current _pay is reselected, so the highlight follows the chosen method across
				// page turns.
				if (this._pay == null && i == 0 || this._pay == tb_Pay)
				{
					this.Label_MouseClick(label, null);
				}
			}
		}
		/// <summary>
		/// Moves the highlight to the clicked tile. The background colour (85,155,225) is itself
		/// the selection marker: the previously selected tile is found by that colour and reset to
		/// white with its normal icon. Changing that colour in one place only would break
		/// deselection.
		/// </summary>
		private void Label_MouseClick(object sender, MouseEventArgs e)
		{
			Label label;
			XPanel xPanel;
			if ((label = (sender as Label)) != null && (xPanel = (label.Parent as XPanel)) != null)
			{
				XPanel xPanel2 = this.lblZFLXBack.Controls.Find<XPanel>(false).FirstOrDefault((XPanel t) => t._BackColor == Color.FromArgb(85, 155, 225));
				if (xPanel2 != null)
				{
					Label label2 = xPanel2.Controls.Find<Label>(false).FirstOrDefault<Label>();
					label2.ForeColor = Color.FromArgb(85, 155, 225);
					xPanel2._BackColor = System.Drawing.Color.White;
					Model.Tb_Pay tb_Pay;
					if ((tb_Pay = (label2.Tag as Model.Tb_Pay)) != null)
					{
						label2.Image = tb_Pay.icon;
					}
				}
				label.ForeColor = System.Drawing.Color.White;
				xPanel._BackColor = Color.FromArgb(85, 155, 225);
				Model.Tb_Pay tb_Pay2;
				if ((tb_Pay2 = (label.Tag as Model.Tb_Pay)) != null)
				{
					label.Image = tb_Pay2.icon_on;
					this._pay = tb_Pay2;
				}
			}
		}
		/// <summary>
		/// Turns the payment strip back or forward. The page count is the ceiling of the count
		/// divided by the page size. Example: 9 methods with size 4 gives (9 + 3) / 4 = 3 pages, so
		/// forward stops at index 2.
		/// </summary>
		private void Page_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender.Equals(this.lblPrevious))
			{
				if (this._pageIndex == 0)
				{
					return;
				}
				this._pageIndex--;
			}
			else
			{
				int num = (this._pageCount + this._pageSize - 1) / this._pageSize;
				if (this._pageIndex == num - 1)
				{
					return;
				}
				this._pageIndex++;
			}
			this.BindPayType();
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Lowers the print copy count but never below 0. Unparsable text counts as 0. The caret is
		/// moved to the end after each change.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			int num;
			int.TryParse(this.dinnerrs.Text, out num);
			if (num > 0)
			{
				num--;
				this.dinnerrs.Text = num.ToString();
				this.dinnerrs.Select(this.dinnerrs.TextLength, 0);
			}
		}
		/// <summary>
		/// Raises the print copy count with no upper bound. Unparsable text is treated as 0, so it
		/// becomes 1.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			int num;
			int.TryParse(this.dinnerrs.Text, out num);
			num++;
			this.dinnerrs.Text = num.ToString();
			this.dinnerrs.Select(this.dinnerrs.TextLength, 0);
		}
		/// <summary>
		/// Sends the same slip to Print_Yj once per copy. A count of 0 or non-numeric text prints
		/// nothing.
		/// </summary>
		private void Print(Hashtable ht)
		{
			int num;
			int.TryParse(this.dinnerrs.Text, out num);
			for (int i = 0; i < num; i++)
			{
				new PrinterBLL().Print_Yj(ht);
			}
		}
		/// <summary>
		/// The grey hint labels lie over their text boxes. Clicking a hint focuses the box under
		/// it, and the TextChanged handlers below hide the hint whenever the box has text.
		/// </summary>
		private void searchTips1_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.searchTips1))
			{
				this.txtpaihao.Focus();
			}
		}
		private void label1_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.label1))
			{
				this.txtje.Focus();
			}
		}
		private void label3_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.label3))
			{
				this.txtname.Focus();
			}
		}
		private void label5_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.label5))
			{
				this.txtphone.Focus();
			}
		}
		private void label7_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.label7))
			{
				this.txtNote.Focus();
			}
		}
		/// <summary>
		/// The small picture boxes inside each input clear that input. Clearing fires TextChanged,
		/// which shows the hint again.
		/// </summary>
		private void searchClean1_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.searchClean1))
			{
				this.txtpaihao.Text = string.Empty;
			}
		}
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.pictureBox1))
			{
				this.txtje.Text = string.Empty;
			}
		}
		private void pictureBox2_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.pictureBox2))
			{
				this.txtname.Text = string.Empty;
			}
		}
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.pictureBox3))
			{
				this.txtphone.Text = string.Empty;
			}
		}
		private void pictureBox4_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.pictureBox4))
			{
				this.txtNote.Text = string.Empty;
			}
		}
		private void searchText1_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtpaihao))
			{
				this.searchTips1.Visible = (this.txtpaihao.Text.Length < 1);
			}
		}
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtje))
			{
				this.label1.Visible = (this.txtje.Text.Length < 1);
			}
		}
		private void btn_cancel_Click(object sender, EventArgs e)
		{
			FrmBase.Log.Info("关闭押金界面\r\n");
			base.Close();
		}
		private void textBox2_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtname))
			{
				this.label3.Visible = (this.txtname.Text.Length < 1);
			}
		}
		private void textBox3_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtphone))
			{
				this.label5.Visible = (this.txtphone.Text.Length < 1);
			}
		}
		private void textBox4_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtNote))
			{
				this.label7.Visible = (this.txtNote.Text.Length < 1);
			}
		}
		/// <summary>
		/// Handles both tab labels. xLabel3 highlights itself and shows panel1 (the new deposit
		/// form). Any other sender, which the designer wires only for xLabel2, shows panel2 (the
		/// records).
		/// </summary>
		private void xLabel3_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.xLabel3))
			{
				this.xLabel2._BackColor = System.Drawing.Color.Transparent;
				this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
				this.xLabel3._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
				this.xLabel3._ForeColor = System.Drawing.Color.White;
				this.panel1.Visible = true;
				this.panel2.Visible = false;
				return;
			}
			this.xLabel3._BackColor = System.Drawing.Color.Transparent;
			this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.xLabel2._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
			this.xLabel2._ForeColor = System.Drawing.Color.White;
			this.panel2.Visible = true;
			this.panel1.Visible = false;
		}
		/// <summary>
		/// Checks the input in a fixed order and stops at the first failure with a message. The
		/// plate must be under 20 characters, the amount present and not negative, the name present
		/// and under 20 characters, and the phone exactly 11 characters. Then comes the system
		/// maximum, and finally a confirmation before Execute.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.txtpaihao.Text.Length >= 20)
			{
				using (Messages messages = new Messages("牌号过长", false))
				{
					messages.ShowDialog();
				}
				return;
			}
			if (this.txtje.Text == "")
			{
				using (Messages messages2 = new Messages("金额不能为空", false))
				{
					messages2.ShowDialog();
				}
				return;
			}
			decimal num;
			if (decimal.TryParse(this.txtje.Text, out num) && num < 0m)
			{
				using (Messages messages3 = new Messages("金额不能小于0", false))
				{
					messages3.ShowDialog();
				}
				return;
			}
			if (this.txtname.Text == "")
			{
				using (Messages messages4 = new Messages("姓名不能为空", false))
				{
					messages4.ShowDialog();
				}
				return;
			}
			if (this.txtname.Text.Length >= 20)
			{
				using (Messages messages5 = new Messages("姓名过长", false))
				{
					messages5.ShowDialog();
				}
				return;
			}
			if (this.txtphone.Text == "")
			{
				using (Messages messages6 = new Messages("客户手机号码不能为空", false))
				{
					messages6.ShowDialog();
				}
				return;
			}
			if (this.txtphone.Text.Length != 11)
			{
				using (Messages messages7 = new Messages("客户手机号码不合法", false))
				{
					messages7.ShowDialog();
				}
				return;
			}
			decimal num2;
			// The "sz_max" parameter caps the amount only when it parses to a value above 0.
			// Example: with sz_max "5000", an amount of 6000 is rejected and the message shows the
			// cap in "N" number format.
			decimal.TryParse(new ParamController().GetParam("sz_max"), out num2);
			if (num2 > 0m && num > num2)
			{
				using (Messages messages8 = new Messages("超过系统最大值" + string.Format("{0:N}", num2), true, false, null, null, 5))
				{
					messages8.ShowDialog(this);
				}
				return;
			}
			using (Messages messages9 = new Messages("确定支付" + this.txtje.Text + "元吗？", false, false, null, null, 5))
			{
				if (messages9.ShowDialog(this) == DialogResult.OK)
				{
					this.Execute(num);
				}
			}
		}
		private void txtje_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.TextBoxKeyPress(sender, e);
		}
		/// <summary>
		/// Reprints the selected record. State "0" prints a deposit slip with the stored amount.
		/// Any other state prints a refund voucher with the amount negated.
		/// </summary>
		private void xLabel5_Click(object sender, EventArgs e)
		{
			if (this.tz_Yj == null)
			{
				using (Messages messages = new Messages("请选中要补打的单据", false))
				{
					messages.ShowDialog();
				}
				return;
			}
			if (this.tz_Yj.flag_state == "0")
			{
				Hashtable hashtable = new Hashtable
				{

					{
						"dh",
						this.tz_Yj.dh
					},

					{
						"title",
						"押金单"
					},

					{
						"name",
						this.tz_Yj.kh_name
					},

					{
						"phone",
						this.tz_Yj.phone
					},

					{
						"je",
						this.tz_Yj.je.Digit(this._je_digit)
					},

					{
						"pay_type",
						this.tz_Yj.paymc
					},

					{
						"date",
						this.tz_Yj.rq_create
					}
				};
				this.Print(hashtable);
			}
			else
			{
				Hashtable hashtable2 = new Hashtable
				{

					{
						"dh",
						this.tz_Yj.dh
					},

					{
						"title",
						"退款凭证"
					},

					{
						"name",
						this.tz_Yj.kh_name
					},

					{
						"phone",
						this.tz_Yj.phone
					},

					{
						"je",
						-this.tz_Yj.je.Digit(this._je_digit)
					},

					{
						"pay_type",
						this.tz_Yj.paymc
					},

					{
						"date",
						this.tz_Yj.rq_create
					}
				};
				Hashtable ht = hashtable2;
				this.Print(ht);
			}
		}
		/// <summary>
		/// Only a record in state "0" can be refunded. The refund dialog receives the record and
		/// the payment list, and the list is reloaded only when it returns OK.
		/// </summary>
		private void xLabel1_Click(object sender, EventArgs e)
		{
			if (this.tz_Yj == null)
			{
				using (Messages messages = new Messages("请选中要退款的单据", false))
				{
					messages.ShowDialog();
				}
				return;
			}
			if (this.tz_Yj.flag_state != "0")
			{
				using (Messages messages2 = new Messages("已使用不可退押金", false))
				{
					messages2.ShowDialog();
				}
				return;
			}
			using (FrmYjRefund frmYjRefund = new FrmYjRefund(this.tz_Yj, this._list))
			{
				if (frmYjRefund.ShowDialog(this) == DialogResult.OK)
				{
					this.BindList();
				}
			}
		}
		/// <summary>
		/// This is the handler the designer wires to both lblPrevious and lblNext. The sender
		/// decides the direction, and it uses the same page-bound rule as Page_MouseDown.
		/// </summary>
		private void lblPrevious_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender.Equals(this.lblPrevious))
			{
				if (this._pageIndex == 0)
				{
					return;
				}
				this._pageIndex--;
			}
			else
			{
				int num = (this._pageCount + this._pageSize - 1) / this._pageSize;
				if (this._pageIndex == num - 1)
				{
					return;
				}
				this._pageIndex++;
			}
			this.BindPayType();
		}
		private void checkBox6_CheckedChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Makes the three filter checkboxes behave like radio buttons by setting Checked and
		/// swapping the radio images by hand. It then reloads the list without resetting
		/// _yjpageIndex.
		/// </summary>
		private void cb_Click(object sender, EventArgs e)
		{
            
			if (sender.Equals(this.cb_all))
			{
				this.cb_all.Checked = true;
				this.cb_not_used.Checked = false;
				this.cb_refund.Checked = false;
				this.cb_all.Image = Resources.btn_radio_on;
				this.cb_not_used.Image = Resources.btn_radio;
				this.cb_refund.Image = Resources.btn_radio;
			}
			else
			{
				if (sender.Equals(this.cb_not_used))
				{
					this.cb_all.Checked = false;
					this.cb_not_used.Checked = true;
					this.cb_refund.Checked = false;
					this.cb_all.Image = Resources.btn_radio;
					this.cb_not_used.Image = Resources.btn_radio_on;
					this.cb_refund.Image = Resources.btn_radio;
				}
				else
				{
					if (sender.Equals(this.cb_refund))
					{
						this.cb_all.Checked = false;
						this.cb_not_used.Checked = false;
						this.cb_refund.Checked = true;
						this.cb_all.Image = Resources.btn_radio;
						this.cb_not_used.Image = Resources.btn_radio;
						this.cb_refund.Image = Resources.btn_radio_on;
					}
				}
			}
			this.BindList();
		}
		/// <summary>
		/// Shared by btn_pageup and btn_pagedown. Example: 12 records at 5 per page gives (12 + 4)
		/// / 5 = 3 pages, so paging down stops at index 2. The "&gt;=" check also stops paging when
		/// the index is already past the end.
		/// </summary>
		private void btn_pageup_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.btn_pageup))
			{
				if (this._yjpageIndex == 0)
				{
					return;
				}
				this._yjpageIndex--;
			}
			else
			{
				int num = (this._yjpageCount + this._yjpageSize - 1) / this._yjpageSize;
				if (this._yjpageIndex >= num - 1)
				{
					return;
				}
				this._yjpageIndex++;
			}
			this.BindList();
		}
		private void lblTips_Click(object sender, EventArgs e)
		{
			if (sender.Equals(this.lblTips))
			{
				this.txtValue.Focus();
			}
		}
		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			if (sender.Equals(this.txtValue))
			{
				this.lblTips.Visible = (this.txtValue.Text.Length < 1);
			}
		}
		private void txtClean_Click(object sender, EventArgs e)
		{
			this.txtValue.Text = string.Empty;
		}
		/// <summary>
		/// A new search restarts at the first page so that a shorter result list is not asked for a
		/// page beyond its end.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			this._yjpageIndex = 0;
			this.BindList();
		}
		/// <summary>
		/// Creates the deposit. For the flag_types listed below, an external payment step runs
		/// first through FrmPaymentProcess, and the deposit is saved only if that dialog returns
		/// OK. Other methods skip straight to saving. Saving runs in the first DoWorkAsync
		/// delegate, and the UI follow-up runs in the second.
		/// </summary>
		private void Execute(decimal je)
		{
			// The bill number becomes the order number for the payment step. It is also the number
			// passed to Tz_YjBLL.Add, unless a successful payment replaces it with its
			// transaction_id.
			string outdh = new Td_Pos_1BLL().BuildBillNumber;
			if (this._pay.flag_type == 4 || this._pay.flag_type == 5 || this._pay.flag_type == 9 || this._pay.flag_type == 10 || this._pay.flag_type == 12)
			{
				Model.Td_Pos_1 order = new Model.Td_Pos_1
				{
					je_ys = je,
					dh = outdh,
					id = Guid.NewGuid().ToString(),
					flag_type = this._pay.flag_type,
					id_hy = null,
					bm_djlx = FlagDjlx.f_ye.ToString()
				};
				using (FrmPaymentProcess frmPaymentProcess = new FrmPaymentProcess(this._list, this._pay, order, null, null, outdh))
				{
					// The event replaces outdh before the save delegate reads it. When the payment
					// returns no PayResultQuery, the generated bill number is kept.
					frmPaymentProcess.TransfEvent += delegate(Model.BaseResult br)
					{
						if (br.Success)
						{
							Model.PayResultQuery payResultQuery;
							if ((payResultQuery = (br.Data as Model.PayResultQuery)) != null)
							{
								FrmBase.Log.Info("支付成功将支付单号更新到收款表");
								outdh = payResultQuery.transaction_id;
							}
						}
					};
					if (frmPaymentProcess.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
				}
			}
			this.DoWorkAsync(
               delegate(Model.BaseResult br)
			{
				try
				{
					// The record is built from the form fields at save time, with rq_create taken
					// from the local clock in "yyyy-MM-dd HH:mm:ss".
					Model.Tz_Yj model = new Model.Tz_Yj
					{
						phone = this.txtphone.Text,
						kh_name = this.txtname.Text,
						paihao = this.txtpaihao.Text,
						bz = this.txtNote.Text,
						je = je,
						id_pay = this._pay.id,
						rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
					};
					// Exceptions are only logged, so br then goes back to the completion step in
					// whatever state DoWorkAsync passed it in.
					br = this.tz_YjBLL.Add(model, outdh);
				}
				catch (Exception ex)
				{
					FrmBase.Log.Error("FrmYJ.Execute.DoWorkAsync" + ex.Message + ex.StackTrace);
				}
				return br;
			},
               delegate(Model.BaseResult br)
			{
				try
				{
					// On success, the saved record returned in br.Data gives the server-assigned
					// dh for the slip. The name, phone and payment name come from the form and are
					// trimmed.
					if (br.Success)
					{
						Model.Tz_Yj tz_Yj = JsonConvert.DeserializeObject<Model.Tz_Yj>(br.Data.ToString());
						Hashtable hashtable = new Hashtable
						{

							{
								"dh",
								tz_Yj.dh.Trim()
							},

							{
								"title",
								"押金单"
							},

							{
								"name",
								this.txtname.Text.Trim()
							},

							{
								"phone",
								this.txtphone.Text.Trim()
							},

							{
								"je",
								je.Digit(this._je_digit)
							},

							{
								"pay_type",
								this._pay.mc.Trim()
							},

							{
								"date",
								DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
							}
						};
						this.Print(hashtable);
						// The cash drawer opens only for methods whose flag_tqx converts to true.
						// Any message from the hardware call is shown, but it does not stop the
						// rest.
						if (Convert.ToBoolean(this._pay.flag_tqx))
						{
							Model.BaseResult td_Hardware_Task = new Hardware().OpenCashBox();
							string text = td_Hardware_Task.Message.FirstOrDefault<string>();
							if (!string.IsNullOrEmpty(text))
							{
								using (Messages messages = new Messages(text, false))
								{
									messages.ShowDialog();
								}
							}
						}
						string tips = string.Format("押金支付成功\n 金额:￥{0}\n单号:{1}", je, tz_Yj.dh);
						// Saves the current copy count under "yj_printcount" so FrmYJ_Load
						// restores it next time.
						List<Model.Ts_Local> list = new List<Model.Ts_Local>
						{
							new Model.Ts_Local
							{
								bm = "yj_printcount",
								value = this.dinnerrs.Text
							}
						};
						Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
						ts_LocalBLL.Add(list);
						// After the success message is closed, the inputs are cleared and the
						// records list is reloaded so the new deposit appears.
						using (Messages messages2 = new Messages(tips, true, false, null, null, 5))
						{
							messages2.ShowDialog(this);
							this.txtpaihao.Text = "";
							this.txtphone.Text = "";
							this.txtname.Text = "";
							this.txtNote.Text = "";
							this.txtje.Text = "";
							this.BindList();
						}
					}
					else
					{
						// On failure, the first server message is shown, or a generic "payment
						// failed" text when that message is empty.
						using (Messages messages3 = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault<string>()) ? "支付失败" : br.Message.FirstOrDefault<string>(), true, false, null, null, 5))
						{
							messages3.ShowDialog(this);
						}
					}
				}
				catch (Exception ex2)
				{
					FrmBase.Log.Error("FrmYJ.Execute.DoWorkComplate" + ex2.Message + ex2.StackTrace);
				}
			}, true, 0, null, true);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. Some pairs of controls share one handler: lblPrevious and lblNext use
		/// lblPrevious_MouseDown, btn_pageup and btn_pagedown use btn_pageup_Click, and xLabel2 and
		/// xLabel3 use xLabel3_Click. All three filter checkboxes start Checked, and panel2 starts
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.container = new Panel();
			this.tabBack = new XPanel();
			this.xLabel3 = new XLabel();
			this.xLabel2 = new XLabel();
			this.panel2 = new Panel();
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.cb_all = new CheckBox();
			this.cb_not_used = new CheckBox();
			this.cb_refund = new CheckBox();
			this.goodPager = new XPanel();
			this.goodLine = new Label();
			this.btn_pagedown = new Label();
			this.btn_pageup = new Label();
			this.searchBack = new Panel();
			this.lblTips = new Label();
			this.txtClean = new PictureBox();
			this.txtValue = new TextBox();
			this.btnSearch = new Label();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.xLabel5 = new XLabel();
			this.xLabel1 = new XLabel();
			this.panel1 = new Panel();
			this.label14 = new Label();
			this.label9 = new Label();
			this.btnRemoveSp = new XPanel();
			this.searchTips1 = new Label();
			this.txtpaihao = new TextBox();
			this.searchClean1 = new PictureBox();
			this.btn_cancel = new XLabel();
			this.xPanel5 = new XPanel();
			this.dinnerrs = new TextBox();
			this.btnUp = new Label();
			this.btnDown = new Label();
			this.label17 = new Label();
			this.label16 = new Label();
			this.btnSave = new XLabel();
			this.label2 = new Label();
			this.xPanel1 = new XPanel();
			this.label1 = new Label();
			this.txtje = new TextBox();
			this.pictureBox1 = new PictureBox();
			this.label4 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.xPanel2 = new XPanel();
			this.label3 = new Label();
			this.txtname = new TextBox();
			this.pictureBox2 = new PictureBox();
			this.label6 = new Label();
			this.lblNext = new Label();
			this.label11 = new Label();
			this.lblZFback = new Panel();
			this.lblZFLXBack = new FlowLayoutPanel();
			this.lblPrevious = new Label();
			this.xPanel3 = new XPanel();
			this.label5 = new Label();
			this.txtphone = new TextBox();
			this.pictureBox3 = new PictureBox();
			this.label10 = new Label();
			this.label8 = new Label();
			this.xPanel4 = new XPanel();
			this.label7 = new Label();
			this.txtNote = new TextBox();
			this.pictureBox4 = new PictureBox();
			this.lblTitle = new Label();
			this.btnExit = new Label();
			this.container.SuspendLayout();
			this.tabBack.SuspendLayout();
			this.panel2.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.goodPager.SuspendLayout();
			this.searchBack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.txtClean).BeginInit();
			this.panel1.SuspendLayout();
			this.btnRemoveSp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.searchClean1).BeginInit();
			this.xPanel5.SuspendLayout();
			this.xPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.xPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
			this.lblZFback.SuspendLayout();
			this.xPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
			this.xPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
			base.SuspendLayout();
			this.container.Controls.Add(this.tabBack);
			this.container.Controls.Add(this.panel2);
			this.container.Controls.Add(this.panel1);
			this.container.Location = new System.Drawing.Point(1, 59);
			this.container.Name = "container";
			this.container.Size = new System.Drawing.Size(830, 651);
			this.container.TabIndex = 0;
			this.tabBack._BackColor = System.Drawing.Color.Transparent;
			this.tabBack._Border = 1;
			this.tabBack._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
			this.tabBack._Radius = 15;
			this.tabBack.BackColor = System.Drawing.Color.Transparent;
			this.tabBack.Controls.Add(this.xLabel3);
			this.tabBack.Controls.Add(this.xLabel2);
			this.tabBack.Location = new System.Drawing.Point(252, 13);
			this.tabBack.Name = "tabBack";
			this.tabBack.Size = new System.Drawing.Size(290, 50);
			this.tabBack.TabIndex = 36;
			this.xLabel3._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
			this.xLabel3._Border = 0;
			this.xLabel3._BorderColor = System.Drawing.Color.White;
			this.xLabel3._ForeColor = System.Drawing.Color.White;
			this.xLabel3._Radius = 15;
			this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.xLabel3.Location = new System.Drawing.Point(0, 1);
			this.xLabel3.Name = "xLabel3";
			this.xLabel3.Size = new System.Drawing.Size(143, 48);
			this.xLabel3.TabIndex = 2;
			this.xLabel3.Text = "新增押金";
			this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xLabel3.Click += new System.EventHandler(this.xLabel3_Click);
			this.xLabel2._BackColor = System.Drawing.Color.White;
			this.xLabel2._Border = 0;
			this.xLabel2._BorderColor = System.Drawing.Color.White;
			this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.xLabel2._Radius = 15;
			this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.xLabel2.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.xLabel2.Location = new System.Drawing.Point(146, 1);
			this.xLabel2.Name = "xLabel2";
			this.xLabel2.Size = new System.Drawing.Size(143, 48);
			this.xLabel2.TabIndex = 1;
			this.xLabel2.Text = "押金记录";
			this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xLabel2.Click += new System.EventHandler(this.xLabel3_Click);
			this.panel2.Controls.Add(this.flowLayoutPanel2);
			this.panel2.Controls.Add(this.goodPager);
			this.panel2.Controls.Add(this.searchBack);
			this.panel2.Controls.Add(this.flowLayoutPanel1);
			this.panel2.Controls.Add(this.xLabel5);
			this.panel2.Controls.Add(this.xLabel1);
			this.panel2.Location = new System.Drawing.Point(1, 68);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(825, 581);
			this.panel2.TabIndex = 38;
			this.panel2.Visible = false;
			this.flowLayoutPanel2.Controls.Add(this.cb_all);
			this.flowLayoutPanel2.Controls.Add(this.cb_not_used);
			this.flowLayoutPanel2.Controls.Add(this.cb_refund);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(472, 10);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(277, 52);
			this.flowLayoutPanel2.TabIndex = 0;
			this.cb_all.Appearance = System.Windows.Forms.Appearance.Button;
			this.cb_all.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.cb_all.Checked = true;
			this.cb_all.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_all.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.cb_all.FlatAppearance.BorderSize = 0;
			this.cb_all.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
			this.cb_all.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.cb_all.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.cb_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb_all.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cb_all.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.cb_all.Image = UI.Properties.Resources.btn_radio_on;
			this.cb_all.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cb_all.Location = new System.Drawing.Point(8, 3);
			this.cb_all.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
			this.cb_all.Name = "cb_all";
			this.cb_all.Size = new System.Drawing.Size(67, 40);
			this.cb_all.TabIndex = 39;
			this.cb_all.Text = "全部";
			this.cb_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cb_all.UseVisualStyleBackColor = true;
			this.cb_all.Click += new System.EventHandler(this.cb_Click);
			this.cb_not_used.Appearance = System.Windows.Forms.Appearance.Button;
			this.cb_not_used.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.cb_not_used.Checked = true;
			this.cb_not_used.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_not_used.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.cb_not_used.FlatAppearance.BorderSize = 0;
			this.cb_not_used.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
			this.cb_not_used.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.cb_not_used.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.cb_not_used.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb_not_used.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cb_not_used.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.cb_not_used.Image = UI.Properties.Resources.btn_radio;
			this.cb_not_used.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cb_not_used.Location = new System.Drawing.Point(86, 3);
			this.cb_not_used.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
			this.cb_not_used.Name = "cb_not_used";
			this.cb_not_used.Size = new System.Drawing.Size(80, 40);
			this.cb_not_used.TabIndex = 40;
			this.cb_not_used.Text = "未使用";
			this.cb_not_used.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cb_not_used.UseVisualStyleBackColor = true;
			this.cb_not_used.Click += new System.EventHandler(this.cb_Click);
			this.cb_refund.Appearance = System.Windows.Forms.Appearance.Button;
			this.cb_refund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.cb_refund.Checked = true;
			this.cb_refund.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_refund.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.cb_refund.FlatAppearance.BorderSize = 0;
			this.cb_refund.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
			this.cb_refund.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.cb_refund.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.cb_refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb_refund.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cb_refund.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.cb_refund.Image = UI.Properties.Resources.btn_radio;
			this.cb_refund.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cb_refund.Location = new System.Drawing.Point(177, 3);
			this.cb_refund.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
			this.cb_refund.Name = "cb_refund";
			this.cb_refund.Size = new System.Drawing.Size(79, 40);
			this.cb_refund.TabIndex = 41;
			this.cb_refund.Text = "已退款";
			this.cb_refund.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cb_refund.UseVisualStyleBackColor = true;
			this.cb_refund.Click += new System.EventHandler(this.cb_Click);
			this.goodPager._BackColor = System.Drawing.Color.White;
			this.goodPager._Border = 1;
			this.goodPager._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.goodPager._Radius = 15;
			this.goodPager.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.goodPager.Controls.Add(this.goodLine);
			this.goodPager.Controls.Add(this.btn_pagedown);
			this.goodPager.Controls.Add(this.btn_pageup);
			this.goodPager.Location = new System.Drawing.Point(685, 521);
			this.goodPager.Name = "goodPager";
			this.goodPager.Size = new System.Drawing.Size(90, 41);
			this.goodPager.TabIndex = 37;
			this.goodLine.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
			this.goodLine.Cursor = System.Windows.Forms.Cursors.Hand;
			this.goodLine.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.goodLine.ForeColor = System.Drawing.Color.White;
			this.goodLine.Location = new System.Drawing.Point(45, 5);
			this.goodLine.Name = "goodLine";
			this.goodLine.Size = new System.Drawing.Size(1, 26);
			this.goodLine.TabIndex = 0;
			this.goodLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_pagedown.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btn_pagedown.BackColor = System.Drawing.Color.Transparent;
			this.btn_pagedown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_pagedown.Image = UI.Properties.Resources.location_down;
			this.btn_pagedown.Location = new System.Drawing.Point(46, 1);
			this.btn_pagedown.Name = "btn_pagedown";
			this.btn_pagedown.Size = new System.Drawing.Size(43, 36);
			this.btn_pagedown.TabIndex = 0;
			this.btn_pagedown.Click += new System.EventHandler(this.btn_pageup_Click);
			this.btn_pageup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btn_pageup.BackColor = System.Drawing.Color.Transparent;
			this.btn_pageup.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_pageup.Image = UI.Properties.Resources.location_up;
			this.btn_pageup.Location = new System.Drawing.Point(1, 1);
			this.btn_pageup.Name = "btn_pageup";
			this.btn_pageup.Size = new System.Drawing.Size(43, 36);
			this.btn_pageup.TabIndex = 0;
			this.btn_pageup.Click += new System.EventHandler(this.btn_pageup_Click);
			this.searchBack.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.searchBack.BackgroundImage = UI.Properties.Resources.btn_hy_search;
			this.searchBack.Controls.Add(this.lblTips);
			this.searchBack.Controls.Add(this.txtClean);
			this.searchBack.Controls.Add(this.txtValue);
			this.searchBack.Controls.Add(this.btnSearch);
			this.searchBack.Location = new System.Drawing.Point(109, 14);
			this.searchBack.Name = "searchBack";
			this.searchBack.Size = new System.Drawing.Size(316, 42);
			this.searchBack.TabIndex = 36;
			this.lblTips.BackColor = System.Drawing.Color.White;
			this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
			this.lblTips.Location = new System.Drawing.Point(3, 1);
			this.lblTips.Name = "lblTips";
			this.lblTips.Size = new System.Drawing.Size(255, 40);
			this.lblTips.TabIndex = 1;
			this.lblTips.Text = "押金单号/客户电话";
			this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTips.Click += new System.EventHandler(this.lblTips_Click);
			this.txtClean.BackgroundImage = UI.Properties.Resources.txtclean;
			this.txtClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtClean.Location = new System.Drawing.Point(226, 10);
			this.txtClean.Name = "txtClean";
			this.txtClean.Size = new System.Drawing.Size(24, 24);
			this.txtClean.TabIndex = 2;
			this.txtClean.TabStop = false;
			this.txtClean.Click += new System.EventHandler(this.txtClean_Click);
			this.txtValue.BackColor = System.Drawing.Color.White;
			this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtValue.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtValue.Location = new System.Drawing.Point(6, 11);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(214, 22);
			this.txtValue.TabIndex = 0;
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			this.btnSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnSearch.Location = new System.Drawing.Point(261, 0);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(50, 42);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 68);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(820, 432);
			this.flowLayoutPanel1.TabIndex = 35;
			this.xLabel5._BackColor = System.Drawing.Color.Transparent;
			this.xLabel5._Border = 1;
			this.xLabel5._BorderColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.xLabel5._ForeColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.xLabel5._Radius = 15;
			this.xLabel5.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.xLabel5.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.xLabel5.Location = new System.Drawing.Point(193, 512);
			this.xLabel5.Name = "xLabel5";
			this.xLabel5.Size = new System.Drawing.Size(197, 50);
			this.xLabel5.TabIndex = 34;
			this.xLabel5.Text = "补打押金单";
			this.xLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xLabel5.Click += new System.EventHandler(this.xLabel5_Click);
			this.xLabel1._BackColor = System.Drawing.Color.Transparent;
			this.xLabel1._Border = 1;
			this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.xLabel1._Radius = 15;
			this.xLabel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.xLabel1.Location = new System.Drawing.Point(402, 513);
			this.xLabel1.Name = "xLabel1";
			this.xLabel1.Size = new System.Drawing.Size(197, 50);
			this.xLabel1.TabIndex = 33;
			this.xLabel1.Text = "退款";
			this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.btnRemoveSp);
			this.panel1.Controls.Add(this.btn_cancel);
			this.panel1.Controls.Add(this.xPanel5);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.xPanel1);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.xPanel2);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.lblNext);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.lblZFback);
			this.panel1.Controls.Add(this.lblPrevious);
			this.panel1.Controls.Add(this.xPanel3);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.xPanel4);
			this.panel1.Location = new System.Drawing.Point(3, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(824, 579);
			this.panel1.TabIndex = 37;
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label14.ForeColor = System.Drawing.Color.Red;
			this.label14.Location = new System.Drawing.Point(170, 143);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(17, 21);
			this.label14.TabIndex = 35;
			this.label14.Text = "*";
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label9.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.label9.Location = new System.Drawing.Point(195, 39);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 21);
			this.label9.TabIndex = 22;
			this.label9.Text = "台/牌号";
			this.btnRemoveSp._BackColor = System.Drawing.Color.White;
			this.btnRemoveSp._Border = 1;
			this.btnRemoveSp._BorderColor = System.Drawing.Color.FromArgb(90, 157, 224);
			this.btnRemoveSp._Radius = 8;
			this.btnRemoveSp.Controls.Add(this.searchTips1);
			this.btnRemoveSp.Controls.Add(this.txtpaihao);
			this.btnRemoveSp.Controls.Add(this.searchClean1);
			this.btnRemoveSp.Location = new System.Drawing.Point(282, 29);
			this.btnRemoveSp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
			this.btnRemoveSp.Name = "btnRemoveSp";
			this.btnRemoveSp.Size = new System.Drawing.Size(251, 42);
			this.btnRemoveSp.TabIndex = 23;
			this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.searchTips1.Location = new System.Drawing.Point(10, 5);
			this.searchTips1.Name = "searchTips1";
			this.searchTips1.Size = new System.Drawing.Size(238, 31);
			this.searchTips1.TabIndex = 1;
			this.searchTips1.Text = "请输入台/牌号";
			this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.searchTips1.Click += new System.EventHandler(this.searchTips1_Click);
			this.txtpaihao.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtpaihao.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtpaihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtpaihao.Location = new System.Drawing.Point(4, 12);
			this.txtpaihao.Name = "txtpaihao";
			this.txtpaihao.Size = new System.Drawing.Size(213, 19);
			this.txtpaihao.TabIndex = 1;
			this.txtpaihao.TextChanged += new System.EventHandler(this.searchText1_TextChanged);
			this.searchClean1.BackgroundImage = UI.Properties.Resources.txtclean;
			this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.searchClean1.Location = new System.Drawing.Point(223, 9);
			this.searchClean1.Name = "searchClean1";
			this.searchClean1.Size = new System.Drawing.Size(25, 25);
			this.searchClean1.TabIndex = 1;
			this.searchClean1.TabStop = false;
			this.searchClean1.Click += new System.EventHandler(this.searchClean1_Click);
			this.btn_cancel._BackColor = System.Drawing.Color.Transparent;
			this.btn_cancel._Border = 1;
			this.btn_cancel._BorderColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.btn_cancel._ForeColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.btn_cancel._Radius = 15;
			this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btn_cancel.Location = new System.Drawing.Point(372, 500);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(150, 50);
			this.btn_cancel.TabIndex = 33;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			this.xPanel5._BackColor = System.Drawing.Color.White;
			this.xPanel5._Border = 1;
			this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.xPanel5._Radius = 5;
			this.xPanel5.Controls.Add(this.dinnerrs);
			this.xPanel5.Controls.Add(this.btnUp);
			this.xPanel5.Controls.Add(this.btnDown);
			this.xPanel5.Controls.Add(this.label17);
			this.xPanel5.Controls.Add(this.label16);
			this.xPanel5.Location = new System.Drawing.Point(124, 510);
			this.xPanel5.Name = "xPanel5";
			this.xPanel5.Size = new System.Drawing.Size(123, 33);
			this.xPanel5.TabIndex = 34;
			this.dinnerrs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dinnerrs.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.dinnerrs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.dinnerrs.Location = new System.Drawing.Point(41, 6);
			this.dinnerrs.Name = "dinnerrs";
			this.dinnerrs.Size = new System.Drawing.Size(38, 22);
			this.dinnerrs.TabIndex = 13;
			this.dinnerrs.Text = "1";
			this.dinnerrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.btnUp.BackColor = System.Drawing.Color.Transparent;
			this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnUp.Image = UI.Properties.Resources.plus_on;
			this.btnUp.Location = new System.Drawing.Point(87, 1);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(30, 30);
			this.btnUp.TabIndex = 12;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			this.btnDown.BackColor = System.Drawing.Color.Transparent;
			this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDown.Image = UI.Properties.Resources.subtract_on;
			this.btnDown.Location = new System.Drawing.Point(3, 2);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(30, 30);
			this.btnDown.TabIndex = 12;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			this.label17.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.label17.Location = new System.Drawing.Point(82, 1);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(1, 30);
			this.label17.TabIndex = 11;
			this.label16.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.label16.Location = new System.Drawing.Point(37, 1);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(1, 30);
			this.label16.TabIndex = 10;
			this.btnSave._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
			this.btnSave._Border = 0;
			this.btnSave._BorderColor = System.Drawing.Color.White;
			this.btnSave._ForeColor = System.Drawing.Color.White;
			this.btnSave._Radius = 15;
			this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSave.Location = new System.Drawing.Point(546, 500);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(150, 50);
			this.btnSave.TabIndex = 32;
			this.btnSave.Text = "支付押金";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.label2.Location = new System.Drawing.Point(186, 91);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 21);
			this.label2.TabIndex = 24;
			this.label2.Text = "押金金额";
			this.xPanel1._BackColor = System.Drawing.Color.White;
			this.xPanel1._Border = 1;
			this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(90, 157, 224);
			this.xPanel1._Radius = 8;
			this.xPanel1.Controls.Add(this.label1);
			this.xPanel1.Controls.Add(this.txtje);
			this.xPanel1.Controls.Add(this.pictureBox1);
			this.xPanel1.Location = new System.Drawing.Point(281, 80);
			this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
			this.xPanel1.Name = "xPanel1";
			this.xPanel1.Size = new System.Drawing.Size(252, 42);
			this.xPanel1.TabIndex = 25;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.label1.Location = new System.Drawing.Point(15, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 31);
			this.label1.TabIndex = 1;
			this.label1.Text = "请输入押金金额";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			this.txtje.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtje.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtje.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtje.Location = new System.Drawing.Point(4, 12);
			this.txtje.Name = "txtje";
			this.txtje.Size = new System.Drawing.Size(213, 19);
			this.txtje.TabIndex = 1;
			this.txtje.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.txtje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtje_KeyPress);
			this.pictureBox1.BackgroundImage = UI.Properties.Resources.txtclean;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(223, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(25, 25);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label4.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.label4.Location = new System.Drawing.Point(186, 142);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 21);
			this.label4.TabIndex = 24;
			this.label4.Text = "客户姓名";
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label12.ForeColor = System.Drawing.Color.Red;
			this.label12.Location = new System.Drawing.Point(25, 516);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(17, 21);
			this.label12.TabIndex = 31;
			this.label12.Text = "*";
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(43, 515);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(78, 21);
			this.label13.TabIndex = 30;
			this.label13.Text = "打印份数:";
			this.xPanel2._BackColor = System.Drawing.Color.White;
			this.xPanel2._Border = 1;
			this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(90, 157, 224);
			this.xPanel2._Radius = 8;
			this.xPanel2.Controls.Add(this.label3);
			this.xPanel2.Controls.Add(this.txtname);
			this.xPanel2.Controls.Add(this.pictureBox2);
			this.xPanel2.Location = new System.Drawing.Point(282, 131);
			this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
			this.xPanel2.Name = "xPanel2";
			this.xPanel2.Size = new System.Drawing.Size(251, 42);
			this.xPanel2.TabIndex = 25;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label3.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.label3.Location = new System.Drawing.Point(14, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(234, 31);
			this.label3.TabIndex = 1;
			this.label3.Text = "请输入客户姓名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.Click += new System.EventHandler(this.label3_Click);
			this.txtname.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtname.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtname.Location = new System.Drawing.Point(4, 12);
			this.txtname.Name = "txtname";
			this.txtname.Size = new System.Drawing.Size(213, 19);
			this.txtname.TabIndex = 1;
			this.txtname.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			this.pictureBox2.BackgroundImage = UI.Properties.Resources.txtclean;
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox2.Location = new System.Drawing.Point(223, 9);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(25, 25);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label6.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.label6.Location = new System.Drawing.Point(186, 191);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 21);
			this.label6.TabIndex = 26;
			this.label6.Text = "客户电话";
			this.lblNext.BackColor = System.Drawing.Color.Transparent;
			this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNext.Image = UI.Properties.Resources.next;
			this.lblNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNext.Location = new System.Drawing.Point(617, 359);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new System.Drawing.Size(20, 100);
			this.lblNext.TabIndex = 10;
			this.lblNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrevious_MouseDown);
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(170, 191);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 21);
			this.label11.TabIndex = 29;
			this.label11.Text = "*";
			this.lblZFback.Controls.Add(this.lblZFLXBack);
			this.lblZFback.Location = new System.Drawing.Point(126, 359);
			this.lblZFback.Name = "lblZFback";
			this.lblZFback.Size = new System.Drawing.Size(489, 100);
			this.lblZFback.TabIndex = 11;
			this.lblZFLXBack.BackColor = System.Drawing.Color.White;
			this.lblZFLXBack.Location = new System.Drawing.Point(0, 0);
			this.lblZFLXBack.Margin = new System.Windows.Forms.Padding(0);
			this.lblZFLXBack.Name = "lblZFLXBack";
			this.lblZFLXBack.Size = new System.Drawing.Size(488, 100);
			this.lblZFLXBack.TabIndex = 0;
			this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
			this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPrevious.Image = UI.Properties.Resources.previous;
			this.lblPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPrevious.Location = new System.Drawing.Point(103, 359);
			this.lblPrevious.Name = "lblPrevious";
			this.lblPrevious.Size = new System.Drawing.Size(20, 100);
			this.lblPrevious.TabIndex = 9;
			this.lblPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrevious_MouseDown);
			this.xPanel3._BackColor = System.Drawing.Color.White;
			this.xPanel3._Border = 1;
			this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(90, 157, 224);
			this.xPanel3._Radius = 8;
			this.xPanel3.Controls.Add(this.label5);
			this.xPanel3.Controls.Add(this.txtphone);
			this.xPanel3.Controls.Add(this.pictureBox3);
			this.xPanel3.Location = new System.Drawing.Point(282, 182);
			this.xPanel3.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
			this.xPanel3.Name = "xPanel3";
			this.xPanel3.Size = new System.Drawing.Size(251, 42);
			this.xPanel3.TabIndex = 27;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.label5.Location = new System.Drawing.Point(14, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(234, 31);
			this.label5.TabIndex = 1;
			this.label5.Text = "请输入客户电话";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.Click += new System.EventHandler(this.label5_Click);
			this.txtphone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtphone.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtphone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtphone.Location = new System.Drawing.Point(4, 12);
			this.txtphone.Name = "txtphone";
			this.txtphone.Size = new System.Drawing.Size(213, 19);
			this.txtphone.TabIndex = 1;
			this.txtphone.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
			this.pictureBox3.BackgroundImage = UI.Properties.Resources.txtclean;
			this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox3.Location = new System.Drawing.Point(223, 9);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(25, 25);
			this.pictureBox3.TabIndex = 1;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(170, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(17, 21);
			this.label10.TabIndex = 28;
			this.label10.Text = "*";
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label8.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.label8.Location = new System.Drawing.Point(218, 242);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(42, 21);
			this.label8.TabIndex = 24;
			this.label8.Text = "备注";
			this.xPanel4._BackColor = System.Drawing.Color.White;
			this.xPanel4._Border = 1;
			this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(90, 157, 224);
			this.xPanel4._Radius = 8;
			this.xPanel4.Controls.Add(this.label7);
			this.xPanel4.Controls.Add(this.txtNote);
			this.xPanel4.Controls.Add(this.pictureBox4);
			this.xPanel4.Location = new System.Drawing.Point(282, 233);
			this.xPanel4.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
			this.xPanel4.Name = "xPanel4";
			this.xPanel4.Size = new System.Drawing.Size(251, 114);
			this.xPanel4.TabIndex = 25;
			this.label7.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label7.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
			this.label7.Location = new System.Drawing.Point(14, 4);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(234, 105);
			this.label7.TabIndex = 1;
			this.label7.Text = "请输入备注信息";
			this.label7.Click += new System.EventHandler(this.label7_Click);
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtNote.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtNote.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.txtNote.Location = new System.Drawing.Point(4, 7);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(213, 99);
			this.txtNote.TabIndex = 1;
			this.txtNote.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			this.pictureBox4.BackgroundImage = UI.Properties.Resources.txtclean;
			this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox4.Location = new System.Drawing.Point(223, 9);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(25, 25);
			this.pictureBox4.TabIndex = 1;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
			this.lblTitle.Location = new System.Drawing.Point(15, 17);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(92, 27);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "押金管理";
			this.btnExit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnExit.Image = UI.Properties.Resources.btn_close;
			this.btnExit.Location = new System.Drawing.Point(771, -2);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(60, 60);
			this.btnExit.TabIndex = 0;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(834, 711);
			base.Controls.Add(this.container);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.btnExit);
			base.Name = "FrmYJ";
			this.Text = "押金管理";
			this.Load += new System.EventHandler(this.FrmYJ_Load);
			this.container.ResumeLayout(false);
			this.tabBack.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.goodPager.ResumeLayout(false);
			this.searchBack.ResumeLayout(false);
			this.searchBack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.txtClean).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.btnRemoveSp.ResumeLayout(false);
			this.btnRemoveSp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.searchClean1).EndInit();
			this.xPanel5.ResumeLayout(false);
			this.xPanel5.PerformLayout();
			this.xPanel1.ResumeLayout(false);
			this.xPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.xPanel2.ResumeLayout(false);
			this.xPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
			this.lblZFback.ResumeLayout(false);
			this.xPanel3.ResumeLayout(false);
			this.xPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
			this.xPanel4.ResumeLayout(false);
			this.xPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
