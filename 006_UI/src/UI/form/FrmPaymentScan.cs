/*
 * Runs scan-to-pay checkout. On load it builds the bill from the order lines, shows the amount
 * due, and waits for a payment code entered into a hidden text box, where Enter starts payment.
 * The short pay overload maps the code to a configured payment method, creates collection records
 * and saves the bill, then hands off to the long overload. The long overload sends the payment
 * request and polls for its result in DoWorkAsync. Its completion step either finalises the sale
 * in PayResult or asks the cashier to requery, confirm manually or cancel. _processing and _ht are
 * shared across these retries, so a second scan is ignored while one is handled and later attempts
 * only query.
 */
using BLL;
using Model;
using Model.Enums;
using Promote;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmPaymentScan : FormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label btnExit;
        /// <summary>
        /// Receives the scanned code; the designer makes it 1 pixel wide with transparent text so
        /// it is effectively invisible.
        /// </summary>
        public TextBox textBox1;
        private Label label1;
        private Label label2;
        private Label label3;

        /// <summary>
        /// While true, the short pay overload returns at once, so repeated Enter presses are
        /// ignored; it is cleared on each early failure and in the completion step of the long
        /// overload.
        /// </summary>
        private bool _processing;
        private PrinterBLL printerBLL = new PrinterBLL();
        private SaveBillBLL BLL = new SaveBillBLL();
        /// <summary>
        /// Created through SelloutFactory in the constructor and used only after a successful
        /// payment for an order without a table.
        /// </summary>
        private ITb_Shopsp_SelloutBLL tb_Shopsp_SelloutBLL;
        /// <summary>
        /// Once set, later runs of the long pay overload skip sending a new request and go straight
        /// to querying with these parameters; nothing in this form resets it.
        /// </summary>
        private Hashtable _ht;//保存发起支付请求的参数
        /// <summary>
        /// Only wires Load; the bill is built there, and _head, _body, _sks and _pays are captured
        /// by the Load and KeyPress lambdas, so every payment attempt on this form shares the same
        /// instances.
        /// </summary>
        public FrmPaymentScan(List<Line> _lines, Member _member, Tb_User _user, string _paihao, int _flag_type, string _bz, Tb_Dinnertable_Query _table = null, string _rqCode = "", int flag_channel = 1)
        {
            InitializeComponent();
            _Background = global::UI.Properties.Resources.scan_code_pay;
           tb_Shopsp_SelloutBLL = new SelloutFactory().Create();
            Td_Pos_1 _head = new Td_Pos_1();
            List<Td_Pos_2> _body = new List<Td_Pos_2>();
            List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();
            List<Tb_Pay> _pays = new List<Tb_Pay>();
            this.Load += (_o, _e) =>
            {
                // If the back office cleared all data, the user is told, data is reinitialised and
                // the application restarts on success; in either case no bill is built and payment
                // cannot start.
                var authenBLL = new AuthenMgrBLL();
                //处理清数据后提示
                if (authenBLL.NeedInit().Success)
                {
                    using (var _f = new Messages("后台已数据总清，需重新初始化数据", true))
                        _f.ShowDialog();
                    if (authenBLL.InitData().Success)
                    {
                        SystemUtil.Restart();
                    }
                    return;
                }
                var dabaoFee = default(decimal);
                // Packing fee applies only when _flag_type is 2: quantity times per-item packing
                // price, rounded with _je_digit; e.g. 3 items at 1.5 give 4.5.
                if (_flag_type == 2)
                {
                    dabaoFee = _lines.Sum(s => s.sl * s.dj_dabao).Digit(_je_digit);
                }
                // BillController.Process fills _head and _body by ref from these values; paid,
                // receivable and change start at zero, and "pay_type" marks the scan path.
                var ht = new Hashtable
                {
                    { "_member", _member },
                    { "_user", _user },
                    { "_table", _table },
                    { "_paihao", _paihao },
                    { "_bz", _bz },
                    { "_flag_type", _flag_type },
                    { "_je_cl", 0 },
                    { "_zk", 1 },
                    { "_je_yhzd", 0 },
                    { "shishou", Decimal.Zero },
                    { "yingshou", Decimal.Zero },
                    { "zhaoling", 0 },
                    { "dabaoFee", dabaoFee },
                    { "_flag_channel", flag_channel },
                    {"pay_type","scan"}
                };
                var br = new BillController().Process(ht, ref _lines, ref _head, ref _body);
                // A bill that cannot be built closes the form with Cancel after showing the first
                // message.
                if (!br.Success)
                {
                    using (var o = new Utility.Messages(br.Message.FirstOrDefault(), true))
                    {
                        o.ShowDialog();
                    }
                    base.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
                Log.Info(("打开扫码支付界面"));
                var maling = _lines.Sum(t => (t.je_ys - t.je_moling_zd));
                label2.Text = (maling.Digit(2) + dabaoFee + _head.je_fwf).ToString();

                // Only the methods listed here are candidates, ordered by sort_id; the first whose
                // flag_type matches the detected code type is used.
                _pays = new Tb_PayBLL().Get().Where(t => t.flag_type == (int)PayTypeEnum.微信支付 || t.flag_type == (int)PayTypeEnum.支付宝 || t.flag_type == (int)PayTypeEnum.银联刷卡 || t.flag_type == (int)PayTypeEnum.京东闪付 || t.flag_type == (int)PayTypeEnum.云闪付 || t.flag_type == (int)PayTypeEnum.好近 || t.flag_type == (int)PayTypeEnum.口碑 || t.flag_type == (int)PayTypeEnum.翼支付)
                    .OrderBy(t => t.sort_id).ToList();
                // A code passed in is paid straight after loading; the KeyPress handler is still
                // attached, so a later scan can pay if this one fails without closing the form.
                if (_rqCode != "")
                {
                    textBox1.Text = _rqCode;
                    pay(_head, _body, _sks, _pays, _lines, _table);
                }
                // A carriage return ends the entered code and starts payment.
                textBox1.KeyPress += (object o, KeyPressEventArgs e) =>
                {
                    if (e != null && e.KeyChar == '\r')
                    {
                        pay(_head, _body, _sks, _pays, _lines, _table);
                    }
                };
            };
        }

        /// <summary>
        /// Validates the code, records the collection and saves the bill before any money is
        /// requested, then passes the amount and order number to the long overload.
        /// </summary>
        private void pay(Td_Pos_1 _head, List<Td_Pos_2> _body, List<Td_Pos_Sk> _sks, List<Tb_Pay> _pays, List<Line> _lines, Tb_Dinnertable_Query _table)
        {
            if (_processing)
            {
                return;
            }
            _processing = true;
            Log.Info("接收付款码 " + textBox1.Text);
            string auth_code = textBox1.Text.Trim();
            // Clearing at once lets the next scan start from an empty box.
            textBox1.Text = string.Empty;
            // If CodeTranslator's type matches no configured method, the code is rejected and
            // _processing cleared so another scan is accepted.
            var flag_type = CodeTranslator.To(auth_code);
            var _pay = _pays.FirstOrDefault(t => t.flag_type == (int)flag_type);
            if (_pay == null)
            {
                using (Utility.Messages _f = new Utility.Messages("未识别的付款码"))
                    _f.ShowDialog();
                _processing = false;
                return;
            }
            label3.Visible = true;
            Log.Info("开始聚合支付");
            //生成收款记录并将收款记录与head绑定
            string thirdNo = string.Empty;
            // Amount charged per line is je_ys plus je_dabao less je_moling_zd, plus the service
            // fee; e.g. lines (20, 1, 0.5) and (8, 0, 0) with fee 3 give 31.5.
            var _je_pay = _lines.Sum(t => t.je_ys + t.je_dabao - t.je_moling_zd) + _head.je_fwf;
            decimal _je_zl = _je_pay;
            var bll = new Td_Pos_SkBLL();
            // Update fills _sks for this head and method and returns thirdNo by ref, which becomes
            // dh_pay, the order number sent to the payment call.
            var skResult = bll.Update(_sks, _head, _pay, _je_pay, ref thirdNo, ref _je_zl);
            if (_sks == null || !skResult.Success)
            {
                using (var _f = new Utility.Messages("生成收款记录失败"))
                    _f.ShowDialog(this);
                label3.Visible = false;
                _processing = false;
                return;
            }
            //保存零售单
            Log.Info("开始保存单据");
            // Bill and collection records are stored before the payment request; PayResult later
            // transfers them by _head.id.
            var br = BLL.Save(_head,_body,_sks);
            if (!br.Success)
            {
                using (Utility.Messages _f = new Utility.Messages("单据保存失败", true))
                    _f.ShowDialog();
                _processing = false;
                Log.Info("单据保存失败");
                return;
            }
            Log.Info("单据保存成功");
            //调用支付接口
            Log.Info("开始调用支付接口");
            pay(_head,_body, _sks, _pay, _lines,_table, _je_pay, flag_type, auth_code, thirdNo);
        }

        /// <summary>
        /// Requests the payment and polls its result, then acts on the UI side; icount caps the
        /// number of queries, and operat_type 1 or 2 marks a manual confirm or cancel chosen after
        /// a timeout, which always comes with icount 1.
        /// </summary>
        private void pay(Td_Pos_1 _head,List<Td_Pos_2> _body, List<Td_Pos_Sk> _sks, Tb_Pay _pay, List<Line> _lines,Tb_Dinnertable_Query _table, decimal _je_pay, PayType flag_type, string auth_code, string dh_pay,int icount=5, byte operat_type = 0)
        {
            var str = string.Empty;
            _processing = true;

            this.DoWorkAsync(br =>
            {
                try
                {
                    // Only the first run sends the request; runs started from the timeout dialog
                    // find _ht set and go straight to querying.
                    if (_ht == null)
                    {
                        Log.Info("开始调用支付接口");
                        str = "支付订单结果确认中......";
                        br = BLL.Pay(_head, _body, _je_pay, flag_type, auth_code, dh_pay, false);
                        //保存发起支付请求的参数
                        if (br.Data is Hashtable)
                        {
                            _ht = br.Data as Hashtable;
                        }
                        //UPSP返回超过2s,无需循环查询
                        if (br.Level == ErrorLevel.超20s)
                        {
                            // With icount 1 the loop below queries once and never sleeps.
                            icount = 1;
                        }
                    }
                    //开始主动查询支付结果
                    if (!br.Success && _ht != null)
                    {
                        for (int i = 1; i <= icount; i++)
                        {
                            if (icount > 1)
                            {
                                // Each query waits 3.5 s first, except the first when
                                // flag_payment_use_hyid is "1"; with the default 5 queries that is
                                // 17.5 s or 14 s of waiting.
                                if (BaseBLL.flag_payment_use_hyid != "1" || i > 1)
                                {
                                    Thread.Sleep(3500);
                                }
                            }
                            var r = new PaymentBLL().QueryPayResult(_ht);
                            str = string.Format("正在第{0}次查询\r\n{1}", i, r.Message.FirstOrDefault());
                            Log.Info(str);
                            br = r;
                            if (br.Success)
                            {
                                break;
                            }
                            var result1 = br.Data as PayResultQuery;
                            //主动查询时候无支付结果需重新提交支付请求
                            if (i == 1 && !br.Success && result1.code == "20004")
                            {
                                // Only on the first query, code 20004 resends the original
                                // request; a failed resend continues polling and a successful one
                                // ends the loop.
                                br = BLL.Pay(_head, _body, _je_pay, flag_type, auth_code, dh_pay, false);
                                if (!br.Success)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            //明确支付失败，停止接下来的查询
                            if (!br.Success && (result1.trade_state == "FAIL" || result1.state == "FAIL"))
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception marks the result failed and is logged, so the completion step
                    // treats it as unconfirmed unless its data says FAIL.
                    br.Success = false;
                    Log.Info("收款失败" + ex.Message);
                }
                return br;
            },
            br =>
            {
                // Cleared before any dialog so scans are accepted again; timeout choices re-enter
                // the long overload, which sets it again.
                _processing = false;
                if (br.Success)
                {
                    PayResult(br, _head,_body, _sks, _lines, _table);
                    return;
                }
                var dataGet = br.Data as PayResultQuery;
                //明确支付失败，停止接下来的查询
                if (!br.Success)
                {
                    // A query reporting FAIL plays the failure voice and ends in PayResult, which
                    // shows the failure and closes with Cancel.
                    if (dataGet != null && (dataGet.trade_state == "FAIL" || dataGet.state == "FAIL"))
                    {
                        //蜂鸣器提示
                        new Hardware().AsyncCall(VoiceType.支付失败, 0);
                        PayResult(br, _head, _body, _sks, _lines, _table);
                        return;
                    }
                }
                //循环五次主动查询后仍查询不到结果，通过点击 [确认收款]、[取消支付] 两种方式人工处理客户付款结果
                if (operat_type == 1)
                {
                    // Manual confirmation forces success and clears messages; PayResult still
                    // takes its success path only when br.Data is a PayResultQuery, otherwise it
                    // reports failure.
                    Log.Info("系统未获取到支付成功结果,用户点击[确认已收款]按钮,人工确认支付成功 单号:" + _head.dh);
                    // Keeps any existing remark and appends the manual-confirmation note after two
                    // spaces.
                    _head.bz = _head.bz?.Length>0 ? _head.bz + "  人工确认收款" : "人工确认收款";
                    br.Success = true;
                    br.Level = ErrorLevel.无;
                    br.Message.Clear();
                    //人工确认支付情况
                    PayResult(br, _head,_body, _sks, _lines, _table);
                    return;
                }
                if (operat_type == 2)
                {
                    Log.Info("用户点击[取消支付]按钮, 单号:" + _head.dh);
                    // Clearing messages makes PayResult show its default retry prompt.
                    br.Success = false;
                    br.Message.Clear();
                    //取消支付情况
                    PayResult(br, _head,_body, _sks, _lines, _table);
                    return;
                }
                Log.Info(_pay?.mc + "支付超时,弹窗选择");
                // Retry reruns full polling; OK runs one more query and, if still unconfirmed,
                // confirms manually; Cancel runs one query and, if still unconfirmed, cancels; any
                // other result leaves the form open with no attempt running.
                using (var timeout = new MessagesPayTiemout(false))
                {
                    timeout.ShowDialog(this);
                    if (timeout.DialogResult == DialogResult.Retry)
                    {
                        Log.Info("用户点击[查询支付结果]按钮,重新查询支付结果 单号:" + _head.dh);
                        pay(_head, _body, _sks, _pay, _lines, _table, _je_pay, flag_type, auth_code, dh_pay);
                        return;
                    }
                    else if (timeout.DialogResult == DialogResult.OK)
                    {
                        pay(_head, _body, _sks, _pay, _lines, _table, _je_pay, flag_type, auth_code, dh_pay, 1, 1);
                        return;
                    }
                    else if (timeout.DialogResult == DialogResult.Cancel)
                    {
                        pay(_head, _body, _sks, _pay, _lines, _table, _je_pay, flag_type, auth_code, dh_pay, 1, 2);
                        return;
                    }
                }
            });
        }


        /// <summary>
        /// Printing runs through DoWorkAsync: a kitchen ticket only for orders without a table, a
        /// checkout receipt in every case; results are only logged.
        /// </summary>
        private void print(Hashtable ht,Tb_Dinnertable_Query table)
        {
            this.DoWorkAsync(br =>
            {
                if (table==null)
                {
                    var result = printerBLL.Print_Cf(ht);
                    Log.Info("扫码结账时厨房打印 " + result.Message.FirstOrDefault());
                }

                var result1 = printerBLL.Print_Jzd(ht);
                Log.Info("扫码结账时结账单打印 " + result1.Message.FirstOrDefault());
                return br;
            },
            br =>
            {
                return;
            }, false);
        }
        /// <summary>
        /// Raised from PayResult after a successful transfer, passing the saved head, body and
        /// collection records to subscribers.
        /// </summary>
        public delegate void TransfDelegateSks(Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks);
        public event TransfDelegateSks TransfEventSks;
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPaymentScan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form disposes itself on close, so an instance cannot be shown again after Close.
            this.Dispose();
        }

        /// <summary>
        /// Success with PayResultQuery data writes the provider transaction id into every
        /// collection record, transfers the bill, notifies subscribers, deletes the temporary
        /// record, announces, prints, updates sellout and closes with OK. A failed transfer shows a
        /// message and leaves the form open. Every other outcome shows a failure dialog and closes
        /// with Cancel.
        /// </summary>
        private void PayResult(BaseResult br, Td_Pos_1 _head, List<Td_Pos_2> _body, List<Td_Pos_Sk> _sks, List<Line> _lines, Tb_Dinnertable_Query _table)
        {
            if (br.Success && _sks != null)
            {
                if (br.Data as PayResultQuery != null)
                {
                    Log.Info("支付成功将支付单号更新到收款表");
                    //将支付方订单号更新到收款流水表
                    foreach (var item in _sks)
                    {
                        item.dh_pay = (br.Data as PayResultQuery).transaction_id;
                    }
                    // Only the first collection record is passed to Update.
                    BLL.Update(_sks.FirstOrDefault());

                    //将正式表数据转到零售表
                    br = BLL.Transfer(_head.id);
                    if (!br.Success)
                    {
                        if (br.Message.Count>0)
                        {
                            Log.Info(br.Message.FirstOrDefault());
                            // An error message containing "lock" gets one retry after 2 s; any
                            // other error, or a second failure, shows a message and returns
                            // without closing.
                            if (br.Message.FirstOrDefault().Contains("lock"))
                            {
                                Thread.Sleep(2000);
                                br= BLL.Transfer(_head.id);
                            }
                        }
                        if (!br.Success)
                        {
                            using (Utility.Messages _f = new Utility.Messages("保存零售单据失败", true))
                                _f.ShowDialog(this);
                            Log.Info("保存零售单据失败");
                            return;
                        }
                    }
                    if (!br.Success)
                    {
                        return;
                    }
                    TransfEventSks?.Invoke(_head, _body, _sks);

                    //删除零售信息临时表
                    var pos_1tBLL = new Td_Pos_1tBLL();
                    pos_1tBLL.DeletePos1t(_head.id);

                    new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;


                    //调用语音播报
                    Log.Info("调用语音播报");
                    new Hardware().AsyncCall(VoiceType.支付成功, _head.je_ys);

                    var ht = new Hashtable
                        {
                            { "_head", _head },
                             { "_lines", _lines },
                             { "_sks", _sks }
                        };
                    //打印
                    print(ht,_table);

                    label3.Image = null;
                    if (_table == null)
                    {
                        // Sellout is updated in the background only when there is no table, the
                        // same condition as the kitchen print.
                        this.DoWorkAsync(br1 =>
                        {
                            tb_Shopsp_SelloutBLL.Sellout(_lines, _head.id);
                            return br1;
                        },
                        br1 =>
                        {
                            return;
                        });
                    }
                    //临时增加支付成功场景提示
                    using (var _f = new MessagesPay())
                        _f.ShowDialog(this);
                    // OK tells the caller the sale is complete.
                    base.DialogResult = DialogResult.OK;
                    this.Close();
                    Log.Info("扫码支付成功,关闭页面");
                    return;
                }
            }
            // Uses the first message, or a default retry prompt when there is none, then closes
            // with Cancel.
            string errMessage = br.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(errMessage))
            {
                errMessage = "支付失败，请重新支付";
            }
            using (var _f = new MessagesPayResult(PayResultType.Fail, "支付失败!", errMessage))
            {
                _f.ShowDialog(this);
                br.Message.Clear();
            }
            label3.Image = null;
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(465, 16);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(26, 26);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.Transparent;
            this.textBox1.Location = new System.Drawing.Point(293, 256);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1, 13);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(210, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "¥";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(229, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 36);
            this.label2.TabIndex = 3;
            this.label2.Text = "0.00";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Image = global::UI.Properties.Resources.paying;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Location = new System.Drawing.Point(100, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 260);
            this.label3.TabIndex = 4;
            this.label3.Visible = false;
            // 
            // FrmPaymentScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.scan_code_pay;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.textBox1);
            this.Name = "FrmPaymentScan";
            this.Text = "扫码支付";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPaymentScan_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
