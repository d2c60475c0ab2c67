/*
 * Reads a weight from a serial scale and shows it, and in one of the two layouts lets the user
 * accept or type a weight for an item. The constructor loads the scale settings, sets up a single
 * static SerialPort and picks one of three reading paths: a 400 ms timer that writes a request and
 * reads the reply, a vendor scale object polled on a background thread, or DataReceived (with a
 * polling thread under Mono). Every path parses a decimal weight and, through BeginInvoke, writes
 * it and weight times lblPrice either to the header labels or to txtWeight and txtTotal, chosen by
 * _MDIChild. Once the user types, _modify stops later readings from overwriting txtWeight.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;
using Utility.Scale;
using Utility.Unit;

namespace UI
{
    public partial class FrmScale : FormBase
    {
        private List<byte> buffer = new List<byte>(4096);
        /// <summary>
        /// Raised by the weigh button with the value 0.
        /// </summary>
        public delegate void TransfDelegate(decimal val);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Static, so every FrmScale instance shares one port; a new instance closes the previous
        /// instance's port before opening its own.
        /// </summary>
        public static SerialPort _serialPort;
        /// <summary>
        /// Last raw reply text; a reply is logged only when it differs from this, so a steady scale
        /// is not logged on every read.
        /// </summary>
        private string readbuffer_last = "";

        /// <summary>
        /// Set once the user types into txtWeight; while set, scale readings no longer replace
        /// txtWeight or txtTotal. Cleared on confirm and on close.
        /// </summary>
        private bool _modify = false;
        /// <summary>
        /// Chooses the display target: false updates lblWeight and lblTotal in the header strip,
        /// true updates txtWeight and txtTotal in the input panel.
        /// </summary>
        public bool _MDIChild = false;
        /// <summary>
        /// Shared with SerialPort_DataReceived and PollSerialPort; while true, the next receive
        /// callback closes the port instead of reading.
        /// </summary>
        private static bool _stop = true;
        /// <summary>
        /// Counts unusable frames on the protocol "1" path; on the second one the frame is logged,
        /// the count resets and the receive thread pauses 1 s.
        /// </summary>
        private int countFail = 0;
        /// <summary>
        /// Scale settings read once in the constructor by GetDzcParam and used by every read path.
        /// </summary>
        private DzcParamModel _model;
        public static log4net.ILog Logscale = log4net.LogManager.GetLogger("SCALELOG");

        /// <summary>
        /// Created only when dzc_send_type is 1; each tick sends one request and is restarted from
        /// the UI callback after the reply is shown.
        /// </summary>
        private System.Windows.Forms.Timer _timer;

        /// <summary>
        /// Returned by ScaleFactory for dzc_pp; when it is not null the port is never opened here,
        /// and reading, tare and zero all go through this object.
        /// </summary>
        IScale iscale;
        /// <summary>
        /// Builds the form, then configures and opens the scale connection. Any exception from
        /// parsing settings or opening the port is logged and only shows lblTips.
        /// </summary>
        public FrmScale()
        {
            InitializeComponent();
            MoveControl(new Control[] { txtName });

            // Digit counts for amount, quantity and unit price; a missing or non-numeric value
            // leaves the field at 0.
            ParamController paramMgr = new ParamController();
            string je = paramMgr.GetParam("je_digit");
            string sl = paramMgr.GetParam("sl_digit");
            string dj = paramMgr.GetParam("dj_digit");
            int.TryParse(je, out _je_digit);
            int.TryParse(sl, out _sl_digit);
            int.TryParse(dj, out _dj_digit);

            try
            {
                // Setting _stop first lets any receive callback of the old port close it too; the
                // loop repeats Close until IsOpen reports false.
                if (_serialPort != null)
                {
                    _stop = true;
                    while (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                    }
                }
                _stop = false;
                _model = GetDzcParam();

                // A value of 1 switches the labels to the alternate unit, and every read path then
                // doubles the parsed weight to match.
                if (_model.dzc_zl_scale == 1)
                {
                    label1.Text = "重量(斤)";
                    lblUnit.Text = "斤";
                }
                else
                {
                    label1.Text = "重量(千克)";
                    lblUnit.Text = "KG";
                }

                // The hint is shown when the settings do not mark the scale as linked, but the
                // port is still set up below.
                if (_model.dzc_is_link != 1)
                {
                    lblTips.Visible = true;
                }

                // Defaults used when dzc_parm_set is empty: 9600 baud, no parity, 8 data bits, one
                // stop bit.
                int baudRate = 9600;
                Parity parity = Parity.None;
                int dataBit = 8;
                StopBits stopBit = StopBits.One;
                // Format is "baud,parity,databits,stopbits". For "9600,E,8,1" this gives 9600,
                // Parity.Even, 8 and StopBits.One. Any parity letter other than N or E becomes
                // Odd, and the stop-bit number is cast directly to the StopBits enum.
                if (_model.dzc_parm_set != "")
                {
                    baudRate = Convert.ToInt32(_model.dzc_parm_set.Split(',')[0]);
                    string _parity = _model.dzc_parm_set.Split(',')[1];
                    parity = _parity == "N" ? Parity.None : (_parity == "E" ? Parity.Even : Parity.Odd);
                    dataBit = Convert.ToInt32(_model.dzc_parm_set.Split(',')[2]);
                    stopBit = (StopBits)Convert.ToInt32(_model.dzc_parm_set.Split(',')[3]);
                }
                _serialPort = new SerialPort()
                {
                    PortName = _model.dzc_port,
                    BaudRate = baudRate,
                    DataBits = dataBit,
                    StopBits = stopBit,
                    Parity = parity,
                    Encoding = System.Text.Encoding.GetEncoding("GB2312"),
                    Handshake = Handshake.None,
                    //超时设置(秒)
                    WriteTimeout = 3 * 1000,
                    ReadTimeout = 3 * 1000
                };
                //Mono 的串口没有 ReceivedBytesThreshold（NotImplementedException），也从不触发 DataReceived
                bool mono = Type.GetType("Mono.Runtime") != null;
                if (!mono)
                    _serialPort.ReceivedBytesThreshold = 16;
                // Three mutually exclusive modes follow: send type 1 polls with the timer even if
                // a scale object exists, else a scale object uses its own library, else the form
                // waits for data the scale pushes.
                iscale = new ScaleFactory().GetScale(_model.dzc_pp);
                // XOnXOff flow control and a lower receive threshold are used for request/response
                // scales, and the timer drives every read.
                if (_model.dzc_send_type == 1)
                {
                    _serialPort.Handshake = Handshake.XOnXOff;
                    if (!mono)
                        _serialPort.ReceivedBytesThreshold = 10; //得到10个字符就来触发时间
                    _timer = new System.Windows.Forms.Timer() { Interval = 400 };
                    _timer.Tick += Timer_Tick;
                    _timer.Start();
                }
                else if (iscale != null)
                {
                    CallDynamicLibrary();
                }
                else
                {
                    // Under Mono DataReceived never fires, so a polling thread calls the same
                    // handler instead.
                    _serialPort.DataReceived += SerialPort_DataReceived;
                    if (mono)
                        PollSerialPort(_serialPort);
                }
                // The scale object opens its own connection in CallDynamicLibrary, so the
                // SerialPort is opened only on the other two paths.
                if (!(_serialPort.IsOpen) && iscale == null)
                {
                    _serialPort.Open();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                lblTips.Visible = true;
            }
        }

        /// <summary>
        /// One request/response cycle per tick. The timer is stopped before writing so a slow reply
        /// cannot overlap the next request, and it is started again only inside the UI callbacks
        /// below.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (!_serialPort.IsOpen)
            {
                return;
            }
            _timer.Stop();
            // An empty or missing request setting falls back to sending "P".
            string sendStr = string.IsNullOrEmpty(_model.dzc_send_str) ? "P" : _model.dzc_send_str;
            _serialPort.Write(sendStr);

            // Reads whatever has arrived by now; with the port's ReadTimeout this does not wait
            // for a full reply.
            string buffer = _serialPort.ReadExisting();
            // 处理串口丢失的数据, 采用返回数值与上一次数值对比后再存入当前数值, 减少内存写入提高效率
            if (!buffer.Equals(readbuffer_last))
            {
                readbuffer_last = buffer;
                Logscale.Info($"电子秤返回数据：{buffer}");
            }
            // Only the generic format "2" is parsed on this path; other scale types get no display
            // update here.
            if (_model.dzc_pp == "2")
            {
                if (_model.dzc_out_str_len > 0)
                {
                    // Values below 1 mean "from the start", and values from 1 up are used directly
                    // as a zero-based index. With first 2 and length 8, "ST+001.234kg" gives
                    // "+001.234". If the reply is too short, it is kept whole.
                    int startIndex = _model.dzc_out_str_first < 1 ? 0 : _model.dzc_out_str_first;
                    if (buffer.Length >= startIndex && (buffer.Length - startIndex) >= _model.dzc_out_str_len)
                    {
                        buffer = buffer.Substring(startIndex, _model.dzc_out_str_len);
                    }
                    Logscale.Debug($"从第{_model.dzc_out_str_first}位截取{_model.dzc_out_str_len}位字符串转换后数据：{buffer}");
                }
                buffer = buffer.Trim();

                // When the reply carries no decimal point, it is inserted zl_digit places from the
                // right, so with 3, "12345" becomes "12.345". A short value is zero-padded first,
                // so "5" becomes "005" and then ".005", which parses as 0.005.
                int zl_digit = _model.dzc_zl_digit;
                if (zl_digit > 0)
                {
                    if (buffer.Length < zl_digit)
                    {
                        buffer = buffer.PadLeft(zl_digit, '0');
                    }
                    if (!buffer.Contains('.'))
                    {
                        buffer = buffer.Insert(buffer.Length - zl_digit, ".");
                        Logscale.Debug($"指定{zl_digit}位置插入小数点转换后数据：{buffer}");
                    }
                }
                // A reply that does not parse leaves val at 0, which is still displayed.
                decimal.TryParse(buffer, out decimal val);
                // Doubles the weight when the alternate unit is configured, for example 1.5
                // becomes 3.0.
                if (_model.dzc_zl_scale == 1)
                {
                    val *= 2;
                }
                // lblWeight不为空并且MDI窗口样式不显示lblWeight
                if (lblWeight.IsHandleCreated && !_MDIChild)
                {
                    // The tick runs on the UI thread already, but BeginInvoke defers the update;
                    // the total is weight times whatever lblPrice currently shows, for example
                    // 2.000 × 12.50 = 25.00 before Digit is applied.
                    lblWeight.BeginInvoke(new EventHandler(delegate
                    {
                        lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                        lblWeight.Tag = true;
                        lblWeight.Text = (val.Digit(_sl_digit)).ToString();
                        decimal.TryParse(lblPrice.Text, out decimal price);
                        lblTotal.Text = (val * price).Digit(_je_digit).ToString();
                        _timer.Start();
                    }));
                }
                // txtWeight不为空并且MDI窗口样式显示txtWeight
                if (txtWeight.IsHandleCreated && _MDIChild)
                {
                    txtWeight.BeginInvoke(new EventHandler(delegate
                    {
                        txtWeight.ForeColor = Color.FromArgb(51, 51, 51);
                        txtWeight.Tag = true;
                        // After the user has typed, only the colour and Tag are refreshed, and the
                        // typed weight stays.
                        if (!_modify)
                        {
                            txtWeight.Text = (val.Digit(_sl_digit)).ToString();
                            decimal.TryParse(lblPrice.Text, out decimal price);
                            txtTotal.Text = "确定 ¥" + ((val * price).Digit(_je_digit));
                        }
                        _timer.Start();
                    }));
                }
            }
        }

        /// <summary>
        /// In the input layout, focus goes to the weight box so keystrokes reach it at once.
        /// </summary>
        private void FrmScale_Shown(object sender, EventArgs e)
        {
            if (_MDIChild)
            {
                txtWeight.Focus();
            }
        }

        /// <summary>
        /// Letters, top-row and keypad digits and Backspace put the form into manual entry. The
        /// first such key clears the scale value and focuses the box, and later keys leave the text
        /// alone because _modify is already set.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData >= Keys.A && keyData <= Keys.Z)
                    || (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9)
                    || (keyData >= Keys.D0 && keyData <= Keys.D9)
                    || keyData == Keys.Back)
            {
                this.txtWeight.ForeColor = Color.FromArgb(51,51, 51);
                if (!_modify)
                {
                    this.txtWeight.Text = "";
                    this.txtWeight.Focus();
                }
                _modify = true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Loads every local setting row and picks values by their bm key. A key that is missing or
        /// does not parse gives 0 for numbers and null for strings.
        /// </summary>
        private DzcParamModel GetDzcParam()
        {
            Ts_LocalBLL ls_bll = new Ts_LocalBLL();
            List<Ts_Local> ts_Locals = ls_bll.Get();

            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_is_link")?.value, out int isLink);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_show_type")?.value, out int showType);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out int lxcz);
            var pp = ts_Locals.FirstOrDefault(t => t.bm == "dzc_pp")?.value;
            var port = ts_Locals.FirstOrDefault(t => t.bm == "dzc_port")?.value;
            var parmSet = ts_Locals.FirstOrDefault(t => t.bm == "dzc_parm_set")?.value;
            var sendStr = ts_Locals.FirstOrDefault(t => t.bm == "dzc_send_str")?.value;
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_send_str_asc")?.value, out int sendStrAsc);
            decimal.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_wait_time")?.value, out decimal waitTime);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_str_min_len")?.value, out int strMinLen);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_data_format")?.value, out int dataFormat);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_zl_digit")?.value, out int zlDigit);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_out_str_first")?.value, out int outStrFirst);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_out_str_len")?.value, out int outStrLen);
            // Parsed as decimal but compared with 1 everywhere else, so only an exact 1 selects
            // the alternate unit.
            decimal.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out decimal zlScale);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out int isReadWdzl);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "dzc_send_type")?.value, out int sendType);

            var dzc = new DzcParamModel()
            {
                dzc_is_link = isLink,
                dzc_show_type = showType,
                dzc_lxcz = lxcz,
                dzc_pp = pp,
                dzc_port = port,
                dzc_parm_set = parmSet,
                dzc_send_str = sendStr,
                dzc_send_str_asc = sendStrAsc,
                dzc_wait_time = waitTime,
                dzc_str_min_len = strMinLen,
                dzc_data_format = dataFormat,
                dzc_zl_digit = zlDigit,
                dzc_out_str_first = outStrFirst,
                dzc_out_str_len = outStrLen,
                dzc_zl_scale = zlScale,
                dzc_is_read_wdzl = isReadWdzl,
                dzc_send_type = sendType
            };
            return dzc;
        }

        /// <summary>
        /// Recomputes the confirm button text from the typed weight after each key, but only in
        /// manual-entry mode; bad text counts as 0.
        /// </summary>
        private void TxtWeight_KeyUp(object sender, KeyEventArgs e)
        {
            if (_modify)
            {
                decimal.TryParse(txtWeight.Text, out decimal val);
                decimal.TryParse(lblPrice.Text, out decimal price);
                txtTotal.Text = "确定 ¥" + ((val * price).Digit(_je_digit));
            }
        }

        /// <summary>
        /// Limits decimals only when a point is present and already followed by _sl_digit or more
        /// digits. With _sl_digit 3 and "1.234", a further digit is rejected while Backspace and
        /// other non-digits pass. The check uses the whole text, not the caret position.
        /// </summary>
        private void TxtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            string text = ((TextBox)sender).Text.Trim();
            if (text.IndexOf('.') > -1 && text.Substring(text.IndexOf('.') + 1).Length >= _sl_digit)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Closing raises FormClosed, which also clears _modify; the flag is cleared again here
        /// after Close returns.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            _modify = false;
        }

        private void FrmScale_FormClosed(object sender, FormClosedEventArgs e)
        {
            _modify = false;
        }

        #region 串口数据接收
        /// <summary>
        /// Runs on the port's event thread, or on the polling thread under Mono with null event
        /// args, which are not used. The 10 ms pause lets more of a frame arrive before
        /// ReadExisting takes what is buffered.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // A stop request makes the next callback close the port, which is how a replaced
                // form's port is shut down.
                if (_stop)
                {
                    _serialPort.Close();
                    return;
                }
                SerialPort sp = (SerialPort)sender;
                if (sp.IsOpen)
                {
                    Thread.Sleep(10);
                    string buffer = sp.ReadExisting();
                    // 处理串口丢失的数据, 采用返回数值与上一次数值对比后再存入当前数值, 减少内存写入提高效率
                    if (!buffer.Equals(readbuffer_last))
                    {
                        readbuffer_last = buffer;
                        Logscale.Info($"电子秤返回数据：{buffer}");
                    }
                    switch (_model.dzc_pp)
                    {
                        // Fixed-layout frames that start with the STX control character. Index 2
                        // holds the status character and the seven characters from index 3 hold
                        // the weight.
                        case "1":  // 杰'华
                        {
                            // Because the STX index is subtracted from 16, the test holds only
                            // when STX is at index 0; the first 16 characters are then kept and
                            // the failure count is cleared.
                            if (buffer.IndexOf("\x02") >= 0 && (16 - buffer.IndexOf("\x02")) >= 16)
                            {
                                int st = 0;
                                if ((buffer.IndexOf("\x02") - 1) < 0)
                                {
                                    st = 0;
                                }
                                else
                                {
                                    st = 0;
                                }
                                buffer = buffer.Substring(st, 16);
                                countFail = 0;
                            }
                            else
                            {
                                //WW00 +0.00kgRR
                                if (buffer.Substring(1, 1) != "\x02")
                                {
                                    // Frames whose second character is not STX are dropped. Every
                                    // second dropped frame is logged and then throttled with a
                                    // one-second sleep.
                                    countFail++;
                                    if (countFail > 1)
                                    {
                                        Logscale.Info($"电子秤返回异常数据{buffer}");
                                        countFail = 0;
                                        Thread.Sleep(1000);
                                    }
                                    return;
                                }
                            }

                            // Compared again after the frame was cut to 16 characters, so the
                            // trimmed frame is logged when it differs.
                            if (!buffer.Equals(readbuffer_last))
                            {
                                readbuffer_last = buffer;
                                Logscale.Info($"电子秤返回数据：{buffer}");
                            }
                            // Shorter frames cannot hold the status character and the seven weight
                            // characters read below.
                            if (buffer.Length < 11)
                            {
                                Logscale.Info("电子秤返回数据长度不合法");
                                return;
                            }
                            string status = buffer.Substring(2, 1);
                            // For weight characters "+01.250", the value is 1.250. Leading sign
                            // and spaces are accepted, and anything unparseable gives 0.
                            decimal.TryParse(buffer.Substring(3, 7), out decimal val);
                            if (_model.dzc_zl_scale == 1)
                            {
                                val *= 2;
                            }
                            // lblWeight不为空并且MDI窗口样式不显示lblWeight
                            if (lblWeight.IsHandleCreated && !_MDIChild)
                            {
                                lblWeight.BeginInvoke(new EventHandler(delegate
                                {
                                    const char prefixStable = 'S';  // 稳定时的前缀是"S"
                                    // An "S" status marks a stable reading, shown in the normal
                                    // colour with Tag true. Any other status is shown in red with
                                    // Tag false.
                                    if (status == prefixStable.ToString())
                                    {
                                        lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                                        lblWeight.Tag = true;
                                    }
                                    else
                                    {
                                        lblWeight.ForeColor = Color.Red;
                                        lblWeight.Tag = false;
                                    }
                                    lblWeight.Text = val.Digit(_sl_digit).ToString();
                                    decimal.TryParse(lblPrice.Text, out decimal price);
                                    lblTotal.Text = (val * price).Digit(_je_digit).ToString();
                                }));
                            }
                            // txtWeight不为空并且MDI窗口样式显示txtWeight
                            if (txtWeight.IsHandleCreated && _MDIChild)
                            {
                                txtWeight.BeginInvoke(new EventHandler(delegate
                                {
                                    const char prefixStable = 'S';  // 稳定时的前缀是"S"
                                    if (status == prefixStable.ToString())
                                    {
                                        txtWeight.ForeColor = Color.FromArgb(51, 51, 51);
                                        txtWeight.Tag = true;
                                    }
                                    else
                                    {
                                        txtWeight.ForeColor = Color.Red;
                                        txtWeight.Tag = false;
                                    }
                                    // Colour and Tag still follow stability in manual mode, but
                                    // the typed text and its total are kept.
                                    if (!_modify)
                                    {
                                        txtWeight.Text = val.Digit(_sl_digit).ToString();
                                        decimal.TryParse(lblPrice.Text, out decimal price);
                                        txtTotal.Text = "确定 ¥" + (val * price).Digit(_je_digit);
                                    }
                                }));
                            }
                        }
                        break;
                        case "2":
                        {
                            // Same extraction as in Timer_Tick: optional fixed-position cut, trim,
                            // then an implied decimal point at dzc_zl_digit places from the right.
                            if (_model.dzc_out_str_len > 0)
                            {
                                int startIndex = _model.dzc_out_str_first < 1 ? 0 : _model.dzc_out_str_first;
                                if (buffer.Length >= startIndex && (buffer.Length - startIndex) >= _model.dzc_out_str_len)
                                {
                                    buffer = buffer.Substring(startIndex, _model.dzc_out_str_len);
                                }
                                Logscale.Debug($"从第{_model.dzc_out_str_first}位截取{_model.dzc_out_str_len}位字符串转换后数据：{buffer}");
                            }
                            buffer = buffer.Trim();

                            int zl_digit = _model.dzc_zl_digit;
                            if (zl_digit > 0)
                            {
                                if (buffer.Length < zl_digit)
                                {
                                    buffer = buffer.PadLeft(zl_digit, '0');
                                }
                                if (!buffer.Contains('.'))
                                {
                                    buffer = buffer.Insert(buffer.Length - zl_digit, ".");
                                    Logscale.Debug($"指定{zl_digit}位置插入小数点转换后数据：{buffer}");
                                }
                            }

                            // Every value in this format is treated as stable, so the colour is
                            // always reset and Tag is set to true.
                            decimal.TryParse(buffer, out decimal val);
                            if (_model.dzc_zl_scale == 1)
                            {
                                val *= 2;
                            }
                            // lblWeight不为空并且MDI窗口样式不显示lblWeight
                            if (lblWeight.IsHandleCreated && !_MDIChild)
                            {
                                lblWeight.BeginInvoke(new EventHandler(delegate
                                {
                                    lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                                    lblWeight.Tag = true;
                                    lblWeight.Text = (val.Digit(_sl_digit)).ToString();
                                    decimal.TryParse(lblPrice.Text, out decimal price);
                                    lblTotal.Text = (val * price).Digit(_je_digit).ToString();
                                }));
                            }
                            // txtWeight不为空并且MDI窗口样式显示txtWeight
                            if (txtWeight.IsHandleCreated && _MDIChild)
                            {
                                txtWeight.BeginInvoke(new EventHandler(delegate
                                {
                                    txtWeight.ForeColor = Color.FromArgb(51, 51, 51);
                                    txtWeight.Tag = true;
                                    if (!_modify)
                                    {
                                        txtWeight.Text = (val.Digit(_sl_digit)).ToString();
                                        decimal.TryParse(lblPrice.Text, out decimal price);
                                        txtTotal.Text = "确定 ¥" + ((val * price).Digit(_je_digit));
                                    }
                                }));
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Only notifies subscribers; no weight is passed, just 0.
        /// </summary>
        private void btnWeight_Click(object sender, EventArgs e)
        {
            TransfEvent?.Invoke(0);
        }

        /// <summary>
        /// Tare: through the scale object with a weight of 0, otherwise by writing the ASCII
        /// command "&lt;TK&gt;" followed by a tab on the serial port. Errors are logged, not shown.
        /// </summary>
        private void btnTare_Click(object sender, EventArgs e)
        {
            try
            {
                if (iscale != null)
                {
                    decimal weight = 0;
                    iscale.of_set_peel(weight);
                }
                else
                {
                    string buffer = "<TK>" + ((char)9).ToString();
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(buffer);
                    _serialPort.Write(bytes, 0, bytes.Count());
                }
            }
            catch (Exception ex)
            {
                Logscale.Error("调用去皮出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Zero: the scale object's zero call, otherwise "&lt;ZK&gt;" plus a tab over the serial
        /// port, using the same error handling as tare.
        /// </summary>
        private void btnCleart_Click(object sender, EventArgs e)
        {
            try
            {
                if (iscale != null)
                {
                    iscale.of_set_zero();
                }
                else
                {
                    string buffer = "<ZK>" + ((char)9).ToString();
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(buffer);
                    _serialPort.Write(bytes, 0, bytes.Count());
                }
            }
            catch (Exception ex)
            {
                Logscale.Error("调用清零出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Accepts the weight in txtWeight. A non-numeric, zero or negative value clears the box
        /// and shows a message, and the form stays open.
        /// </summary>
        private void TxtTotal_Click(object sender, EventArgs e)
        {
            decimal.TryParse(txtWeight.Text, out decimal val);
            if (val <= 0)
            {
                txtWeight.Text = "";
                using (Messages msg = new Messages("重量有误", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Clearing the flag before closing lets the next opening of the form start with scale
            // readings again.
            _modify = false;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Opens the scale through its library using the configured port and the baud rate from the
        /// first field of dzc_parm_set. If the library reports no link, no reading thread starts.
        /// </summary>
        private void CallDynamicLibrary()
        {
            string msg = "";
            if (iscale != null)
            {
                long baud_rate = Convert.ToInt64(_model.dzc_parm_set.Split(',')[0]);
                iscale.Open(_model.dzc_port, baud_rate, ref msg);
            }
            if (!iscale.ib_link_jjc)
            {
                return;
            }
            // The background thread asks for a weight every 500 ms for the life of the process and
            // shows it only when the call returns 0. Exceptions are logged and the loop continues.
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        decimal weight = 0;
                        string weight_unit = "";
                        msg = "";
                        if (iscale.of_getweight(ref weight, ref weight_unit, ref msg) == 0)
                        {
                            ShowWeight(weight);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logscale.Error("电子秤异常:" + ex.Message);
                    }
                    Thread.Sleep(500);
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Mono 下代替 DataReceived：串口有数据（或要停）时调用 SerialPort_DataReceived，直到换了串口且本串口已关
        /// </summary>
        private void PollSerialPort(SerialPort port)
        {
            new Thread(() =>
            {
                // Keeps running while this port is still the shared port or remains open. It ends
                // once a newer form has replaced the port and this one is closed.
                while (_serialPort == port || port.IsOpen)
                {
                    try
                    {
                        // The handler is called when data is waiting, and also when _stop is set,
                        // so the handler can close the port.
                        if (port.IsOpen && (_stop || port.BytesToRead > 0))
                        {
                            SerialPort_DataReceived(port, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logscale.Error("电子秤异常:" + ex.Message);
                    }
                    Thread.Sleep(100);
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Shows a weight from the scale library using the same unit doubling, target choice and
        /// manual-entry rule as the serial paths. It always marks the reading stable.
        /// </summary>
        private void ShowWeight(decimal weight)
        {
            if (_model.dzc_zl_scale == 1)
            {
                weight *= 2;
            }
            // lblWeight不为空并且MDI窗口样式不显示lblWeight
            if (lblWeight.IsHandleCreated && !_MDIChild)
            {
                lblWeight.BeginInvoke(new EventHandler(delegate
                {
                    lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                    lblWeight.Tag = true;
                    lblWeight.Text = weight.Digit(_sl_digit).ToString();
                    decimal.TryParse(lblPrice.Text, out decimal price);
                    lblTotal.Text = (weight * price).Digit(_je_digit).ToString();
                }));
            }
            // txtWeight不为空并且MDI窗口样式显示txtWeight
            if (txtWeight.IsHandleCreated && _MDIChild)
            {
                txtWeight.BeginInvoke(new EventHandler(delegate
                {
                    txtWeight.ForeColor = Color.FromArgb(51, 51, 51); ;
                    txtWeight.Tag = true;
                    if (!_modify)
                    {
                        txtWeight.Text = weight.Digit(_sl_digit).ToString();
                        decimal.TryParse(lblPrice.Text, out decimal price);
                        txtTotal.Text = "确定 ¥" + (weight * price).Digit(_je_digit);
                    }
                }));
            }
        }
    }
}
