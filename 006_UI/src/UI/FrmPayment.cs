/*
 * Runs the checkout screen for one order. The constructor applies any buy-gift promotion to the
 * lines, stores the order context, and builds the pay-type list and its buttons, adding a scan-pay
 * entry. Load then calls BindControls. BindControls hands the form's state to
 * BillController.Process, which returns updated _lines, _head and _body by ref. From those it
 * computes yingshou and daishou, fills the labels, the vice screen and the customer display, and
 * on init calls BindMember. BindMember loads fresh member balances and coupons in the background,
 * then refreshes the member area. The amount fields, _sks and _pay are shared by all of these
 * methods, so their order matters.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        private int _paytypetotal;
        private int _paytypesize;
        private int _paytypeindex;
        /// <summary>
        /// Column count, row count and spacing of the pay-type button grid; set in the constructor
        /// and passed only to BuildPayControls.Build.
        /// </summary>
        private int _xcount;
        private int _ycount;
        private int _margin;
        /// <summary>
        /// Currently chosen pay type, null until one is picked. BindControls sends "scan" for any
        /// chosen type whose flag_type is not 1, and RefreshMemberCoupon may set it to the
        /// flag_type 3 entry.
        /// </summary>
        private Model.Tb_Pay _pay;
        /// <summary>
        /// Pay types offered on this screen: _allpays ordered by sort_id, with flag_type 106
        /// removed unless hygz is "1", and the scan entry at index 1.
        /// </summary>
        private List<Model.Tb_Pay> _list;
        /// <summary>
        /// Order lines; passed by ref to BillController.Process, which may replace the list, and
        /// every total in BindControls is summed from it.
        /// </summary>
        private List<Model.Line> _lines;
        private Model.Member _member;
        private Model.Tb_User _user;
        private Model.Tb_Dinnertable_Query _table;
        /// <summary>
        /// _je_cl, _je_yhzd and _zk go to BillController by name, and BindControls also subtracts
        /// _je_yhzd directly from yingshou.
        /// </summary>
        private decimal _je_cl;
        private decimal _je_yhzd;
        /// <summary>
        /// _head and _body are produced by BillController.Process; _sks holds the payment rows
        /// taken so far.
        /// </summary>
        private Model.Td_Pos_1 _head;
        private List<Model.Td_Pos_2> _body;
        private List<Model.Td_Pos_Sk> _sks;
        /// <summary>
        /// BindControls resets all five amounts to 0 whenever _sks is null or empty, so they only
        /// carry over while payments exist.
        /// </summary>
        private decimal yingshou = 0;
        private decimal yishou = 0;
        private decimal daishou = 0;
        private decimal shishou = 0;
        private decimal zhaoling = 0;
        private bool _opencash = false;
        [Description("定义选择牌号ui界面"), Category("自定义属性")]
        public System.Collections.Generic.List<Model.Member_More> _member_mores = new List<Member_More>();

        /// <summary>
        /// Read from the local setting "max_zh_je" in Load; a missing, unparsable or zero value
        /// becomes 100.
        /// </summary>
        int _max_zh_je = 0;
        /// <summary>
        /// Only set for _flag_type 2 and added to every total in BindControls; it stays 0 for any
        /// other _flag_type.
        /// </summary>
        decimal dabaoFee = 0m;
        private string _paihao = string.Empty;
        private int _flag_type = 1;
        private string _bz = string.Empty;
        /// <summary>
        /// Whole-bill factor applied in BindControls as (1 - _zk) * discountable amount, so the
        /// default 1 removes nothing and 0.9 removes 10%.
        /// </summary>
        private decimal _zk = 1m;

        private string _id_pay_czk = string.Empty;
        private string _id_pay_gz = string.Empty;
        private string _pay_pwd_czk = string.Empty;

        private string _id_pay_cash = string.Empty;
        private string _id_pay_yj = string.Empty;
        private BLL.GrantBLL grantBLL = new GrantBLL();
        private int _flag_channel = 1;
        /// <summary>
        /// _yj and _hygz hold the "yj" and "hygz" parameters; only the string "1" counts as on,
        /// anything else hides labelYj or drops flag_type 106 pay types.
        /// </summary>
        private string _yj = "0";
        private string _hygz = "0";
        private string _is_use_multipleyhq = string.Empty;
        private List<Model.CouponModel> _coupons_select = new List<Model.CouponModel>();
        private string _use_morecardxf = "0";
        /// <summary>
        /// Rows that the linePrevious and lineNext handlers page through, _bodysize rows per page.
        /// </summary>
        private List<Model.Line> result = new List<Model.Line>();
        private List<string> rollback_sks = new List<string>();
        /// <summary>
        /// When not null, BindControls sends Iscoupon as "1" whatever IsYHQ says.
        /// </summary>
        Model.CouponModel _coupon = null;
        List<Model.CouponModel> _coupons = null;
        Model.CouponModel _currentChooseCoupon = null;
        Model.Tz_Yj _tz_yj = null;
        bool _istable = false;
        /// <summary>
        /// Every pay type returned by Tb_PayBLL, kept before sorting and filtering into _list.
        /// </summary>
        private List<Model.Tb_Pay> _allpays;
        public Model.douyinCoupon _douyincoupon;
        private Model.Tb_JfdxQuery _JfdxQuery;
        public bool hy_isallow_freepay;
        private bool _is_exec_hy_bind;
        private bool select_jfdx;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LBLTITEL;
        private System.Windows.Forms.Label BTNCLOSE;
        private System.Windows.Forms.Panel PNLCONTENT;
        private System.Windows.Forms.Panel PNLSTATISTICAL;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel textback;
        private System.Windows.Forms.Label lblZFLXNAME;
        private System.Windows.Forms.TextBox txtShishou;
        private System.Windows.Forms.Label lblRMB5;
        private System.Windows.Forms.Label txtZhaoling;
        private System.Windows.Forms.Label lblRMB4;
        private System.Windows.Forms.Label lblzl;
        private System.Windows.Forms.Label btnMember;
        private System.Windows.Forms.Label label01;
        private System.Windows.Forms.Label label03;
        private System.Windows.Forms.Label lblRMB1;
        private System.Windows.Forms.Label label02;
        private System.Windows.Forms.Label lblYingshou;
        private System.Windows.Forms.FlowLayoutPanel PNLPAYTYPE;
        private System.Windows.Forms.Panel memberBack;
        private System.Windows.Forms.Label label09;
        private Utility.XLabel memberFl;
        private System.Windows.Forms.Label memberZk;
        private System.Windows.Forms.Label memberCard;
        private System.Windows.Forms.Label memberPhone;
        private System.Windows.Forms.Label memberName;
        private System.Windows.Forms.PictureBox label07;
        private Utility.XLabel btnRecharge;
        private System.Windows.Forms.Label btnCancelMember;
        private System.Windows.Forms.Panel label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label memberJf;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label memberYe;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flpOther;
        private System.Windows.Forms.Label btnZDYH;
        private System.Windows.Forms.Label btnZDDZ;
        private System.Windows.Forms.Label btnYJD;
        private System.Windows.Forms.Panel PNLHEADER;
        private System.Windows.Forms.Panel PNLRIGHT;
        private System.Windows.Forms.Panel PANELBILL;
        private System.Windows.Forms.Panel PNLLEFT;
        private System.Windows.Forms.FlowLayoutPanel flpLine;
        private System.Windows.Forms.Label lbl_title_HEJI;
        private System.Windows.Forms.Label lbl_title_ZDZR;
        private System.Windows.Forms.Label lbl_title_CPYH;
        private System.Windows.Forms.Label lblZDZR;
        private System.Windows.Forms.Label lblCPYH;
        private System.Windows.Forms.Label lblHEJI;
        private System.Windows.Forms.Label lineYingshou;
        private System.Windows.Forms.Label lblRMB6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lineSL;
        private Utility.XPanel linePager;
        private System.Windows.Forms.Label linePage;
        private System.Windows.Forms.Label lineNext;
        private System.Windows.Forms.Label linePrevious;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label lblDH;
        private System.Windows.Forms.Label lblBZ;
        private System.Windows.Forms.Label lblPAIHAO;
        private System.Windows.Forms.Label lblTIME;
        private System.Windows.Forms.Label lblTYPE;
        private KeyboardLarge keyboardLarge1;
        private System.Windows.Forms.PictureBox label11;
        private System.Windows.Forms.Label lblAREA;
        private System.Windows.Forms.Label lblTABLE;
        private System.Windows.Forms.PictureBox tips_zdyh;
        private System.Windows.Forms.PictureBox tips_dyyhq;
        private System.Windows.Forms.Label tips_zddz;
        private System.Windows.Forms.Label btnBZ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblDaishou;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblYishou;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.Label lblDabaoFee;
        private System.Windows.Forms.Label lbl_title_lDabaoFee;
        private System.Windows.Forms.Label btnYHQ;
        private System.Windows.Forms.Label btnCL;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel couponBack;
        private System.Windows.Forms.Label lblCouponCount;
        private System.Windows.Forms.Label btnMoreCoupon;
        private System.Windows.Forms.Label lblCouponDate;
        private System.Windows.Forms.Label lblCouponName;
        private System.Windows.Forms.Label lblCouponAmount;
        private System.Windows.Forms.Label labelYj;
        private System.Windows.Forms.Label btnDouyinYhq;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label lblCouponUse;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_je_yhq;
        private System.Windows.Forms.Label labelyhq;
        private System.Windows.Forms.Label lbl_title_ZDML;
        private System.Windows.Forms.Label lblZDML;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lbl_title_FWF;
        private System.Windows.Forms.Label lblFWF;
        private System.Windows.Forms.Panel panel_dabao;
        private System.Windows.Forms.Panel panel_heji;
        private System.Windows.Forms.Panel panel_cpyh;
        private System.Windows.Forms.Panel panel_zdzr;
        private System.Windows.Forms.Panel panel_ml;
        private System.Windows.Forms.Panel panel_fwf;
        private Utility.XPanel jfdxBack;
        private System.Windows.Forms.Label cb_jedx;
        private System.Windows.Forms.TextBox txt_jfdx_je;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_jfdx_max_je;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbl_jedx_je;
        private System.Windows.Forms.Label lbl_jfdx;
        private System.Windows.Forms.PictureBox tips_yhq;

        public event TransfDelegate TransfEvent;
        /// <summary>
        /// TransfEvent_Paihao is raised after FrmPaihao returns a new paihao, after the label and
        /// the vice screen have been updated.
        /// </summary>
        public event TransfDelegate_Paihao TransfEvent_Paihao;
        public event TransfDelegateSks TransfEventSks;

        /// <summary>
        /// When table is null the paihao label becomes clickable and the table labels are hidden;
        /// flag_type 2 adds a packing fee computed from the lines.
        /// </summary>
        public FrmPayment(Model.Td_Pos_1 head, List<Model.Line> lines, Model.Member member, Model.Tb_User user,
             string paihao, int flag_type, string bz, Model.Tb_Dinnertable_Query table = null, int flag_channel = 1, bool istable = false)
        {
            #region 买赠
            // The buy-gift check runs before InitializeComponent and before the lines are stored,
            // so any gifts FrmMz adds are part of _lines. A failure is only logged and the form
            // still opens.
            try
            {
                Utility.FrmBase.Log.Info("检查是否有买赠促销Begin");
                BLL.PriceFactory pricefac = new BLL.PriceFactory();
                List<Promote.PromoteSp> promotespunselect = null;
                // promotespunselect is filled by ref but not read afterwards; only the returned
                // gift list decides whether FrmMz is shown.
                var mz = pricefac.Create().GetPromoteLargess(member, lines, "3", ref promotespunselect);
                if (mz != null && mz.Count > 0)
                {
                    var fm = new FrmMz(mz);
                    fm.Exec_Mz(lines);
                }
                Utility.FrmBase.Log.Info("检查是否有买赠促销End");
            }
            catch (Exception ex)
            {
                Utility.FrmBase.Log.Info("检查是否有买赠促销异常1:" + ex.Message);
            }
            #endregion
            // Creates the controls; every control access below depends on it running first.
            this.InitializeComponent();
            this.lblzl.Text = Utility.LangUtil.GetLanguageText("找零");

            this.MoveControl(new System.Windows.Forms.Control[]{
              this.PNLHEADER
            });
            // These fixed positions override the designer layout for label02 and panel2 and must
            // come after InitializeComponent.
            label02.Location = new Point(246, 25);
            this.panel2.Location = new System.Drawing.Point(184, 57);
            this.panel2.Width = 174;
            this._head = head;
            this._lines = lines;
            this._member = member;
            this._user = user;
            this._paihao = paihao;
            this._flag_type = flag_type;
            this._table = table;
            this._bz = bz;
            this._flag_channel = flag_channel;
            this._istable = istable;

            this._yj = new BLL.Ts_ParmBLL().Get("yj");
            this._hygz = new BLL.Ts_ParmBLL().Get("hygz");

            if (_yj != "1")
            {
                this.labelYj.Visible = false;
            }
            // Packing fee is the sum of sl * dj_dabao over all lines, rounded to _je_digit; e.g. 2
            // × 1.5 + 1 × 2 = 5.
            if (_flag_type == 2)
            {
                //外卖打包费
                var dabaofree = lines.Sum(s => { return s.sl * s.dj_dabao; }).Digit(_je_digit);
                this.dabaoFee = dabaofree;
            }

            // On screens narrower than 1366 px the form shrinks to 920 px and hides the left bill
            // panel, and BuildBody is skipped for flpLine.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1366)
            {

                this.Width = 920;
                PNLLEFT.Visible = false;
            }
            else
            {
                this.BuildBody(flpLine);
            }


            this._xcount = 4;//显示几列

            this._ycount = 1;//显示几行

            this._margin = 10;//边距


            // With no pay types a message is shown but construction continues; _list is then empty
            // and no scan entry is added.
            this._allpays = new Tb_PayBLL().Get();
            if (_allpays.Count == 0)
            {
                using (Messages msg = new Messages("没有可用的支付方式,请至后台启用!", true))
                {
                    msg.ShowDialog();
                }
            }
            this._list = _allpays.OrderBy(t => t.sort_id).ToList();
            if (this._hygz != "1")
            {
                _list.RemoveAll(a => a.flag_type == 106);
            }
            // The guard is needed because Insert(1) on an empty list throws. The scan entry (id
            // "-1", flag_type -1) goes right after the lowest-sort_id entry with a sort_id one
            // above it.
            if (_list.Count > 0)
            {
                _list.Insert(1, new Tb_Pay() { id = "-1", mc = "扫码支付", flag_type = -1, flag_stop = 0, flag_default = "0", sort_id = _list[0].sort_id + 1, flag_cz = 1, flag_tqx = 0 });
            }

            // Assigns icons by flag_type; types not listed keep whatever icon they already had,
            // and 99 to 104 share the generic icon.
            foreach (var item in _list)
            {
                if (item.flag_type == 1) { item.icon = Resources.pay_xj; item.icon_on = Resources.pay_xj_on; }
                if (item.flag_type == 5) { item.icon = Resources.pay_wx; item.icon_on = Resources.pay_wx_on; }
                if (item.flag_type == 4) { item.icon = Resources.pay_zfb; item.icon_on = Resources.pay_zfb_on; }
                if (item.flag_type == 3) { item.icon = Resources.pay_czk; item.icon_on = Resources.pay_czk_on; }
                if (item.flag_type == 10) { item.icon = Resources.pay_ysf; item.icon_on = Resources.pay_ysf_on; }
                if (item.flag_type == 9) { item.icon = Resources.pay_yzf; item.icon_on = Resources.pay_yzf_on; }
                if (item.flag_type == 12) { item.icon = Resources.pay_jd; item.icon_on = Resources.pay_jd_on; }
                if (item.flag_type == 2) { item.icon = Resources.pay_yhk; item.icon_on = Resources.pay_yhk_on; }
                if (item.flag_type == -1) { item.icon = Resources.pay_smzf; item.icon_on = Resources.pay_smzf_on; }
                // flag_type 106 uses the highlighted image for both the normal and the selected
                // state.
                if (item.flag_type == 106) { item.icon = Resources.pay_yj_on; item.icon_on = Resources.pay_yj_on; }

                if (item.flag_type >= 99 && item.flag_type <= 104)
                {
                    item.icon = Resources.pay_qt;
                    item.icon_on = Resources.pay_qt_on;
                }
            }

            new BuildPayControls().Build(PNLPAYTYPE, _xcount, _ycount, _margin);

            // Steps back one page of result; page 0 is the floor.
            this.linePrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1)
                {
                    return;
                }
                _bodyindex--;
                this.FillBody(this.flpLine, this.result, this.result.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

            this.lineNext.Click += (o, e) =>
            {
                // Ceiling division for the page count; e.g. 11 rows with _bodysize 5 gives (11 +
                // 4) / 5 = 3 pages, indexes 0 to 2.
                var page = (result.Count + _bodysize - 1) / (_bodysize);
                // Already on the last page, so the click does nothing.
                if (_bodyindex == (page - 1))
                {
                    return;
                }
                _bodyindex++;

                this.FillBody(this.flpLine, this.result, this.result.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());

            };
            // The paihao can only be changed for orders without a table; with a table lblPAIHAO is
            // hidden by BindControls.
            if (this._table == null)
            {
                this.lblPAIHAO.Click += (_o, _e) =>
                {
                    using (FrmPaihao fm = new FrmPaihao(_paihao, _flag_type, true))
                    {
                        // On return the new paihao is stored, shown, written onto the first line
                        // so the vice screen shows it, and then passed on through
                        // TransfEvent_Paihao.
                        fm.TransfEvent += (r, t) =>
                        {
                            _paihao = r;
                            this.lblPAIHAO.Text = LangUtil.GetLanguageText("牌号") + "：" + _paihao;
                            // Only the first open FrmViceScreen is refreshed.
                            foreach (Form f in Application.OpenForms)
                            {
                                if (f is FrmViceScreen f2)
                                {
                                    _lines.FirstOrDefault().paihao = _paihao;
                                    f2.Fill(_lines);
                                    break;
                                }
                            }
                            this.TransfEvent_Paihao?.Invoke(_paihao);
                        };
                        fm.ShowDialog(this);
                    }
                };
            }
        }
        /// <summary>
        /// If the back office needs reinitialising, data is re-initialised and the app restarts on
        /// success. The method returns in both cases, so BindControls never runs then.
        /// </summary>
        private void FrmPayment_Load(object sender, EventArgs e)
        {
            Utility.FrmBase.Log.Info("打开收款界面");
            BLL.AuthenMgrBLL bll = new AuthenMgrBLL();
            if (bll.NeedInit().Success)
            {
                using (Utility.Messages msg = new Utility.Messages("后台已数据总清，需重新初始化数据", true))
                {
                    msg.ShowDialog();
                }
                if (bll.InitData().Success)
                {
                    SystemUtil.Restart();
                }
                return;
            }
            // Looks up "max_zh_je" among the local settings; a missing entry leaves the value at
            // 0, which then falls back to 100.
            Model.Ts_Local maxzhjeparm = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "max_zh_je");
            int.TryParse(maxzhjeparm?.value, out _max_zh_je);
            if (_max_zh_je == 0)
                _max_zh_je = 100;

            // Called with init true, so any payment rows are discarded and the member and pay-type
            // area is bound.
            this.BindControls();
            Utility.FrmBase.Log.Info("小票转为POS单据完成");
            this.txtShishou.SelectAll();
            this.tb_Shopsp_SelloutBLL = new SelloutFactory().Create();
        }
        private BLL.ITb_Shopsp_SelloutBLL tb_Shopsp_SelloutBLL;
        /// <summary>
        /// Runs the TotalAmount_TextChanged handler once, with null sender and args, after the form
        /// is first shown.
        /// </summary>
        private void FrmPayment_Shown(object sender, EventArgs e)
        {
            this.TotalAmount_TextChanged(null, null);
        }
        /// <summary>
        /// Paging state shared by the line pager handlers; _bodyindex is the zero-based current
        /// page.
        /// </summary>
        public int _bodytotal = 0, _bodyindex = 0, _bodysize = 0;
        private bool select_coupon = false;

        /// <summary>
        /// Recomputes the bill and refreshes the whole display. init discards payments and rebinds
        /// the member area, IsScanPay forces pay_type "scan", and IsYHQ marks a coupon when _coupon
        /// is null.
        /// </summary>
        void BindControls(bool init = true, bool IsScanPay = false, bool IsYHQ = false)
        {
            // Once any payment other than the flag_type 6 type is recorded, the bill is not
            // recomputed, so taken payments stay matched to the amounts. If no flag_type 6 type
            // exists, every payment with an id_pay blocks it.
            if (_sks != null && _sks.Count > 0)
            {
                // Reads the pay types fresh from Tb_PayBLL rather than from _list.
                var coupon = new BLL.Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == 6);
                if (_sks.Where(a => a.id_pay != coupon?.id)?.Count() > 0)
                {
                    return;
                }
            }
            if (_sks == null || _sks.Count == 0)
            {
                yingshou = 0;
                yishou = 0;
                daishou = 0;
                shishou = 0;
                zhaoling = 0;
            }

            // Passes the form's state by key name to BillController.Process, which returns updated
            // _lines, _head and _body by ref.
            Hashtable ht = new Hashtable();
            ht.Add("_member", _member);
            ht.Add("_user", _user);
            ht.Add("_table", _table);
            ht.Add("_paihao", _paihao);
            ht.Add("_bz", _bz);
            ht.Add("_flag_type", _flag_type);
            ht.Add("_je_cl", _je_cl);
            ht.Add("_zk", _zk);
            ht.Add("_je_yhzd", _je_yhzd);
            ht.Add("shishou", shishou);
            ht.Add("zhaoling", zhaoling);
            ht.Add("dabaoFee", dabaoFee);
            ht.Add("_flag_channel", _flag_channel);
            ht.Add("yishou", yishou);
            // "scan" when a pay type other than flag_type 1 is chosen or IsScanPay is set; no
            // selection or flag_type 1 sends "pay".
            if ((_pay != null && !(_pay.flag_type == 1)) || IsScanPay)
            {
                ht.Add("pay_type", "scan");
            }
            else
            {
                ht.Add("pay_type", "pay");
            }
            // Iscoupon is "1" if a coupon is already chosen, otherwise "1" only when IsYHQ is
            // true.
            ht.Add("Iscoupon", _coupon == null ? (IsYHQ ? "1" : "0") : "1");
            var rst = new BillController().Process(ht, ref _lines, ref _head, ref _body);
            // On failure the first message is shown, but the display is still refreshed from
            // whatever the lines and head now hold.
            if (!rst.Success)
            {
                using (Messages msg = new Messages(rst.Message.FirstOrDefault(), true)) { msg.ShowDialog(); }
            }

            var totalml = _lines.Sum(t => t.je_moling_zd);
            var totalyingshou = _lines.Sum(t => t.je_ys) + dabaoFee + _head.je_fwf;
            // Discountable amount: je_ys of lines whose flag_nozk equals
            // ConvertExtension.ToInt(false), plus their packing fee when there is one.
            var nozk = _lines.Where(s => s.flag_nozk == Utility.ConvertExtension.ToInt(false)).Sum(t => t.je_ys);
            if (dabaoFee > 0)
            {
                var nozkdabao = _lines.Where(s => s.flag_nozk == Utility.ConvertExtension.ToInt(false)).Sum(s => s.sl * s.dj_dabao).Digit(_je_digit);
                nozk = nozk + nozkdabao;
            }
            // e.g. je_ys 100, dabaoFee 5, je_fwf 0 gives 105. With _zk 0.9 on 85 discountable, 8.5
            // is removed; _je_yhzd 2 and totalml 0.5 then give yingshou 94.
            this.yingshou = totalyingshou - ((1 - this._zk) * nozk).Digit(this._je_digit) - this._je_yhzd - totalml;
            this.daishou = this.yingshou - this.yishou;
            // The whole-bill reduction without moling; in the same example 105 - 94 - 0.5 = 10.5,
            // the 8.5 discount plus the 2 of _je_yhzd.
            var zdzr = totalyingshou - yingshou - totalml;
            this.lblDH.Text = Utility.LangUtil.GetLanguageText("单号") + ":" + _head.dh;
            // A table order shows its area and table labels; an order without a table shows the
            // paihao label.
            this.lblAREA.Visible = _table == null ? false : true;
            this.lblTABLE.Visible = _table == null ? false : true;
            this.lblPAIHAO.Visible = _table == null ? true : false;
            this.lblTABLE.Text = LangUtil.GetLanguageText("桌台") + _table?.mc;
            this.lblAREA.Text = _table?.mc_area ?? "";
            this.lblPAIHAO.Text = LangUtil.GetLanguageText("牌号") + ":" + _paihao;
            this.lblTYPE.Text = _flag_type == 1 ? "堂食" : "外卖";
            // Elapsed time is measured from rq_dinner for table orders and from now otherwise.
            this.lblTIME.Text = Convert.ToDateTime(_table == null ? DateTime.Now : _table?.rq_dinner).DateDiff();
            this.lblBZ.Visible = string.IsNullOrEmpty(_bz) ? false : true;
            // With no bz, lblDH takes the full 50 px height in place of the hidden lblBZ.
            this.lblDH.Height = string.IsNullOrEmpty(_bz) ? 50 : 25;
            this.lblBZ.Text = Utility.LangUtil.GetLanguageText("整单备注") + ":" + _bz;

            this.lineSL.Text = string.Format("{0}",
                _lines.Sum(t => t.sl).Digit(this._sl_digit));
            this.lineYingshou.Text = string.Format("{0}",
               this.yingshou.Digit(this._je_digit));
            this.lblYingshou.Text = string.Format("{0}",
                this.yingshou.Digit(this._je_digit));
            this.lblDaishou.Text = string.Format("{0}",
                this.daishou.Digit(this._je_digit));
            // The received box is prefilled with the outstanding amount.
            this.txtShishou.Text = string.Format("{0}",
             this.daishou.Digit(this._je_digit));

            // The total uses the line je before reductions plus packing and service fees, unlike
            // yingshou, which starts from je_ys.
            this.lblHEJI.Text = string.Format("¥{0}",
                _lines.Sum(t => t.je).Digit(this._je_digit) + dabaoFee + _head.je_fwf);
            var yh = _lines.Sum(t => t.je_yh_total).Digit(this._je_digit);
            this.lblDabaoFee.Text = string.Format("¥{0}", dabaoFee);
            this.lblZDML.Text = string.Format("-¥{0}",
                totalml.Digit(this._je_digit));
            this.lblCPYH.Text = string.Format("-¥{0}", yh);
            this.lblZDZR.Text = string.Format("-¥{0}",
                zdzr.Digit(this._zk_digit));
            this.lblFWF.Text = string.Format("¥{0}", _head.je_fwf);

            // These panels are only ever made visible here, never hidden, so one shown on an
            // earlier pass stays visible after a rebind.
            if (dabaoFee != 0)
            {
                panel_dabao.Visible = true;
            }
            if (totalml != 0)
            {
                panel_ml.Visible = true;
            }
            if (yh != 0)
            {
                panel_cpyh.Visible = true;
            }
            if (_head.je_fwf != 0)
            {
                panel_fwf.Visible = true;
            }
            if (zdzr != 0)
            {
                panel_zdzr.Visible = true;
            }

            // Lists every line; the pager handlers page through result instead.
            this.FillBody(flpLine, _lines);
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmViceScreen f2)
                {
                    f2.Fill(_lines);
                    break;
                }
            }
            // Sends the amount due, rounded to _je_digit, to the customer display.
            new BLL.Hardware().Send(CustomerDispiayType.应付, this.yingshou.Digit(_je_digit).ToString());

            // Keeps _sks non-null so later code can add payments without a null check.
            if (_sks == null || _sks.Count == 0)
            {
                _sks = new List<Td_Pos_Sk>();
            }

            // init clears any payments, even ones kept above, before the member area is bound.
            if (init)
            {
                _sks = new List<Td_Pos_Sk>();
                this.BindMember();
            }
        }

        void BindMember()
        {
            // Passes true when no pay type is chosen yet.
            this.BindPayType(this._pay == null);

            if (_member != null)
            {
                // A member shows the member and coupon panels and the points-for-cash area, and
                // hides the member and coupon buttons; otherwise the reverse.
                this.couponBack.Visible = this.memberBack.Visible = true;
                this.btnYHQ.Visible = this.btnMember.Visible = false;
                this.flpOther.Height = 325;
                memberCard.Text = _member.baseinfo.membercard;
                memberPhone.Text = _member.baseinfo.phone;
                memberName.Text = _member.baseinfo.name;
                memberFl.Text = string.IsNullOrEmpty(_member.baseinfo.mc_hyfl) ? "    " : _member.baseinfo.mc_hyfl;
                memberZk.Text = _member.baseinfo.zk.Digit(_zk_digit).ToString();
                //20200608修正结账界面没有显示积分兑现的问题
                this.jfdxBack.Visible = true;
            }
            else
            {
                this.couponBack.Visible = this.memberBack.Visible = false;
                this.btnYHQ.Visible = this.btnMember.Visible = true;
                this.flpOther.Height = 325;
                //20200608修正结账界面没有显示积分兑现的问题
                this.jfdxBack.Visible = false;

            }
            // The work delegate reloads the member and its coupon list; without a member it
            // returns br unchanged. The completion delegate then refreshes the member area and the
            // coupon card.
            this.container.DoWorkAsync((br) =>
            {
                if (_member != null)
                {
                    br = new MemberBLL().GetMemberById(_member.baseinfo.id);
                    if (br.Success)
                    {
                        var m = br.Data as Model.Member;
                        if (m != null)
                        {
                            // Only je, jf and hycredit are copied onto the existing _member, so
                            // other references to it see the new balances.
                            _member.je = m.je;
                            _member.jf = m.jf;
                            _member.hycredit = m.hycredit;
                        }
                    }
                    // Coupons are fetched for the current head and lines, so they match the bill
                    // as last computed.
                    this._coupons = new CouponController().GetList(this._head, this._lines, this._member);
                }
                return br;
            }, (br) =>
              {
                  RefreshMemberCoupon();

                  Exec_Member_Coupon();

              });
        }

        /// <summary>
        /// 会员资料读回后刷新会员区：积分抵现、余额、积分；会员卡有余额时自动选中储值卡支付方式
        /// </summary>
        private void RefreshMemberCoupon()
        {
            // Any exception here is logged only; the member area keeps whatever it showed.
            try
            {
                if (_member == null)
                {
                    return;
                }
                #region 查询积分抵现的值
                // Runs before the connectivity check, so points-for-cash is queried even offline.
                JfdxQuery();
                #endregion
                // Offline, both fields show a placeholder and no pay type is auto-selected.
                if (!SystemUtil.ConnectedInternet)
                {
                    memberYe.Text = LangUtil.GetLanguageText("未联网");
                    memberJf.Text = LangUtil.GetLanguageText("未联网");
                    return;
                }
                // Balance is je_qm plus je_qm_zs, e.g. 50 + 10 = 60. If either is null the sum is
                // null, je > 0 is false, and nothing is auto-selected.
                decimal? je = (_member?.je?.je_qm + _member?.je?.je_qm_zs).Digit(_je_digit);
                memberYe.Text = je.ToString();
                memberJf.Text = _member?.jf?.jf_qm.Digit(_je_digit).ToString();
                Tb_Pay czk = _list.FirstOrDefault(a => a.flag_type == 3);
                // A positive balance selects the first flag_type 3 pay type and rebinds the
                // pay-type buttons.
                if (czk != null && je > 0)
                {
                    //自动选中会员卡支付方式
                    _pay = czk;
                    BindPayType(false, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmPayment.RefreshMemberCoupon" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 会员的可用优惠券：有券时展示第一张（未选中，点选后才使用），没有券时显示无券
        /// </summary>
        private void Exec_Member_Coupon()
        {
            // _coupons stays null when there is no member, and the null-conditional call covers
            // that case as well as an empty list.
            if (_coupons?.FirstOrDefault() != null)
            {
                SetSelectedCoupon(_coupons.FirstOrDefault(), false);
            }
            else
            {
                couponBack.BackgroundImage = Resources.coupon_not_more;
            }
        }

    }
}
