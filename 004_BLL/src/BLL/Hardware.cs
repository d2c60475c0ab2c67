/*
 * Drives point-of-sale peripherals from settings in the Ts_Local table. Send writes commands to a
 * serial customer display and reopens the port on every call. OpenCashBox first asks GrantBLL for
 * the open-drawer permission and then calls a native driver. AsyncCall plays voice prompts on a
 * new thread by queueing wav files. For spoken amounts, the number is turned into a string of
 * digits and unit characters, and each character names one wav file. POSDLL functions are
 * declared, but the methods here only call OpenDriverCash2.
 */
using DAL;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace BLL
{
    public class Hardware : BaseBLL
    {
        #region 声音
        /// <summary>
        /// Indexed by a digit value 0–9 to get that digit's character.
        /// </summary>
        private readonly static List<char> Uppers = new List<char>()
        {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'
        };

        /// <summary>
        /// One unit character per integer digit position, counting from the units place upward; 15
        /// entries cover 15 integer digits.
        /// </summary>
        private readonly static List<char> Grees = new List<char>()
        {
            '元', '十', '百', '千', '万', '十', '百', '千', '亿', '十', '百', '千', '万', '十', '百'
        };
        #endregion
        #region 钱箱
        [DllImport("Drawcash.dll", EntryPoint = "OpenDriverCash2")]
        private static extern bool OpenDriverCash2(int code1, int code2, int code3, int code4, int code5, string printerName);
        [DllImport("POSDLL.dll", EntryPoint = "POS_Open")]
        private static extern int POS_Open(ref string lpName, int nComBaudrate, int nComDataBits, int nComStopBits, int nComParity, int nParam);

        [DllImport("POSDLL.dll", EntryPoint = "POS_Close")]
        private static extern int POS_Close();

        [DllImport("POSDLL.dll", EntryPoint = "POS_KickOutDrawer")]
        private static extern int POS_KickOutDrawer(int m, int t1, int t2);

        [DllImport("POSDLL.dll", EntryPoint = "POS_StartDoc")]
        private static extern bool POS_StartDoc();

        [DllImport("POSDLL.dll", EntryPoint = "POS_EndDoc")]
        private static extern bool POS_EndDoc();
        #endregion

        #region 客显
        private SerialParam _serialParam;
        private SerialPort _serialPort;
        private SerialParam serialParam
        {
            get
            {
                // Configuration is read only while no cached value exists; a disabled or
                // incomplete setting leaves the field null, so the table is read again on the next
                // call.
                if (_serialParam == null)
                {
                    _serialParam = new SerialParam();
                    var list = new Ts_LocalDAL(dbType).Get();
                    var yj_kx_type = list.FirstOrDefault(t => t.bm == "yj_kx_type")?.value;
                    var yj_kx_port = list.FirstOrDefault(t => t.bm == "yj_kx_port")?.value;
                    var yj_kx_param = list.FirstOrDefault(t => t.bm == "yj_kx_param")?.value;
                    if (yj_kx_type != "0")
                    {
                        _serialParam.PortName = yj_kx_port;
                        if (!string.IsNullOrEmpty(yj_kx_param))
                        {
                            // Expects at least four comma-separated numbers: baud, parity, data
                            // bits, stop bits; e.g. "9600,0,8,1" gives 9600 baud, Parity.None, 8
                            // data bits, StopBits.One. Unparseable fields become 0.
                            string[] templist = yj_kx_param.Split(',');
                            int.TryParse(templist[0], out int baud);
                            _serialParam.BaudRate = baud;
                            int.TryParse(templist[1], out int parity);
                            _serialParam.Parity = (Parity)parity;
                            int.TryParse(templist[2], out int databits);
                            _serialParam.DataBits = databits;
                            int.TryParse(templist[3], out int stopbits);
                            _serialParam.StopBits = (StopBits)stopbits;
                            return _serialParam;
                        }
                    }
                    _serialParam = null;
                }
                return _serialParam;
            }
            set
            {
                _serialParam = value;
            }
        }
        private byte[] StrToHexByte(string hexstr)
        {
            // Spaces are removed, then each pair of characters is parsed as one base-16 byte, e.g.
            // "1B 40" gives {0x1B, 0x40}.
            hexstr = hexstr.Replace(" ", "");
            if (hexstr.Length % 2 != 0) hexstr += " ";
            var array = new byte[hexstr.Length / 2];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = Convert.ToByte(hexstr.Substring(i * 2, 2), 16);
            }
            return array;
        }
        #endregion

        #region 客显
        /// <summary>
        /// 客显
        /// </summary>
        /// <param name="dispiaytype">客显类型</param>
        /// <param name="data"></param>
        public void Send(CustomerDispiayType dispiaytype, string data)
        {
            try
            {
                var portName = serialParam;
                // A null setting means the display is disabled, so nothing is sent.
                if (portName == null) return;
                // Any port left from an earlier call is disposed before a new one is built from
                // the current settings.
                if (this._serialPort != null)
                {
                    this._serialPort.Dispose();
                    this._serialPort = null;
                }
                this._serialPort = new SerialPort
                {
                    PortName = portName.PortName, //端口
                    BaudRate = portName.BaudRate, //波特率
                    DataBits = portName.DataBits, //数据位
                    StopBits = portName.StopBits, //停止位
                    Parity = portName.Parity,     //校验位
                    Handshake = portName.Handshake, //数据流控制协议 
                    WriteTimeout = portName.WriteTimeout//写数据异常时间
                };
                if (!this._serialPort.IsOpen)
                {
                    this._serialPort.Open();

                }

                // Sends a 0x0C line, then ESC with 0x73 and the display type's number as decimal
                // text, then the data framed by ESC 0x51 0x41 and a carriage return; the data part
                // is skipped when empty. The port is closed afterwards.
                this._serialPort.WriteLine((char)0x0C + "");
                string cmdstr = (char)0x1b + "" + (char)0x73 + "" + ((int)dispiaytype).ToString();
                this._serialPort.WriteLine(cmdstr);
                if (!string.IsNullOrEmpty(data))
                {
                    this._serialPort.Write((char)0x1b + "" + (char)0x51 + "" + (char)0x41 + data + (char)0x0d + "");
                }
                this._serialPort.Close();
            }
            catch (Exception ex)
            {
                // Errors from opening or writing the port are only logged, so callers never see a
                // display failure.
                Log.Error("调用客显异常：" + ex);
            }
        }
        #endregion

        #region 钱箱
        /// <summary>
        /// 打开钱箱
        /// </summary>
        public Model.BaseResult OpenCashBox()
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            // The permission check replaces the initial result, so a denial from GrantBLL is
            // returned unchanged.
            result = new GrantBLL().IsGrant(Model.Enums.BmFunction.打开钱箱);
            if (!result.Success)
            {
                Log.Info("无权打开钱箱");
                return result;
            }
            var list = new Ts_LocalDAL(dbType).Get();
            var yj_qx_type = list.FirstOrDefault(t => t.bm == "yj_qx_type")?.value;
            var yj_qx_command = list.FirstOrDefault(t => t.bm == "yj_qx_command")?.value;
            if (yj_qx_command == null) { result.Success = false; return result; }
            // The command must be all integers; one bad entry gives an empty list, so the drawer
            // call below is skipped.
            var templist = yj_qx_command.Split(',').All(x => int.TryParse(x, out _)) ? yj_qx_command.Split(',').Select(x => Convert.ToInt32(x)).ToList() : new List<int>();
            var printerName = list.FirstOrDefault(t => t.bm == "printname")?.value;
            // Only drawer type "1" is handled; other types return the permission result as it
            // stands.
            if (yj_qx_type == "1")
            {
                try
                {
                    Log.Info("开始打开钱箱");
                    // The native call takes exactly five codes plus the printer name from
                    // "printname".
                    if (templist.Count == 5)
                    {
                        result.Success = OpenDriverCash2(templist[0], templist[1], templist[2], templist[3], templist[4], printerName);
                        if (result.Success)
                        {
                            result.Message.Add("钱箱已打开");
                            return result;
                        }
                    }
                    result.Success = false; result.Message.Add("钱箱未打开");
                    Log.Info("钱箱未打开");
                    return result;
                }
                catch (Exception ex)
                {
                    Log.Error("调用开钱箱异常：" + ex.Message);
                }
            }
            return result;
        }
        #endregion

        #region 语音
        private void PlayAsync(VoiceType bm, decimal amount, string open_speech)
        {
            // Clips are looked up in the wav folder under the application base directory; missing
            // files are skipped.
            var voicePath = AppDomain.CurrentDomain.BaseDirectory + @"wav\";
            var basepath = new List<string>();
            switch (bm)
            {
                case VoiceType.付款成功:
                    {
                        basepath.Add("smspok.wav");
                        break;
                    }
                case VoiceType.货品扫描错误:
                    {
                        basepath.Add("smspfail.wav");
                        break;
                    }
                case VoiceType.应收金额:
                    {
                        basepath.Add("paydz.wav");
                        try
                        {
                            // Each character of the spoken amount becomes one clip name, e.g. 305
                            // gives "3百05元" and so the files 3, 百, 0, 5 and 元 with .wav appended.
                            foreach (char item in ToCapital(amount).ToArray())
                            {
                                basepath.Add(string.Format("{0}.wav", item));
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.Message);
                        }
                        break;
                    }
                case VoiceType.支付失败:
                    {
                        basepath.Add("payfail.wav");
                        break;
                    }
                case VoiceType.支付取消:
                    {
                        basepath.Add("paycancel.wav");
                        break;
                    }
                case VoiceType.扫码支付失败:
                    {
                        basepath.Add("smpayfail.wav");
                        break;
                    }
                case VoiceType.扫码付款成功:
                    {
                        basepath.Add("smpayok.wav");
                        break;
                    }
                case VoiceType.商品不存在:
                    {
                        basepath.Add("smspnotfind.wav");
                        break;
                    }
                case VoiceType.未输入会员卡:
                    {
                        basepath.Add("inputhy.wav");
                        break;
                    }
                case VoiceType.未输入充值卡:
                    {
                        basepath.Add("inputczk.wav");
                        break;
                    }
                case VoiceType.商品全删:
                    {
                        basepath.Add("delspall.wav");
                        break;
                    }
                case VoiceType.商品删除:
                    {
                        basepath.Add("delsp.wav");
                        break;
                    }
                case VoiceType.充值卡余额不足:
                    {
                        basepath.Add("czkyebz.wav");
                        break;
                    }
                case VoiceType.退出二维码扫描:
                    {
                        basepath.Add("ewmexit.wav");
                        break;
                    }
                case VoiceType.充值卡不存在:
                    {
                        basepath.Add("czknotfind.wav");
                        break;
                    }
                case VoiceType.会员不存在:
                    {
                        basepath.Add("hynotfind.wav");
                        break;
                    }
                case VoiceType.密码错误:
                    {
                        basepath.Add("passworderror.wav");
                        break;
                    }
                case VoiceType.你应收金额:
                    {
                        basepath.Add("you.wav");
                        try
                        {
                            // Same as above but uses ToCapital1, which has no trailing 元, and
                            // appends a closing clip.
                            foreach (char item in ToCapital1(amount).ToArray())
                            {
                                basepath.Add(string.Format("{0}.wav", item));
                            }
                            basepath.Add("order.wav");
                            break;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.Message);
                        }
                        break;
                    }
                default:
                    break;
            }
            foreach (var item in basepath)
            {
                var fullPath = voicePath + item;
                if (System.IO.File.Exists(fullPath))
                {
                    using (SoundPlayer sndPlayerTemp = new SoundPlayer(fullPath))
                    {
                        sndPlayerTemp.Load();
                        // With several clips, each one blocks until it finishes, so they play in
                        // order; a single clip starts without waiting.
                        if (basepath.Count > 1)
                        {
                            sndPlayerTemp.PlaySync();
                        }
                        else
                        {
                            sndPlayerTemp.Play();
                        }
                    }
                }
            }
            Thread.CurrentThread.Abort();
        }
        private string ToCapital(decimal money)
        {

            // Values within 0.0001 of zero are spoken as zero.
            if (Math.Abs(money) < 0.0001M)
            {
                return "0元";
            }
            StringBuilder result;
            result = GetIntPart(money);
            // Amounts below 1, including negatives, produce no integer digits, so a single '0'
            // stands in.
            if (result.Length <= 0)
            {
                result.Append('0');
            }
            GetDecimalPart(result, money);
            result.Append("元");
            return result.ToString();
        }
        private string ToCapital1(decimal val)
        {
            if (Math.Abs(val) < 0.0001M)
            {
                return "0";
            }
            StringBuilder result;
            result = GetIntPart(val);
            if (result.Length <= 0)
            {
                result.Append('0');
            }
            GetDecimalPart(result, val);
            return result.ToString();
        }
        private StringBuilder GetIntPart(decimal money)
        {
            StringBuilder result = new StringBuilder();
            int pos = 0;
            // Takes digits from the right: each step records the last digit with its unit, divides
            // by 10, and subtracts the digit's tenth so the fraction left over from the digit is
            // removed. For 305: "5元", then "0十5元", then "3百0十5元"; the remaining 0.3 minus 0.3 ends
            // the loop.
            while (money > 0.99999M)
            {
                int item = (int)(money % 10);
                result.Insert(0, Grees[pos]);
                result.Insert(0, Uppers[item]);
                money = money / 10;
                money -= (decimal)item / 10;
                pos++;
            }
            // Collapses the zeros: "0十"/"0百"/"0千" become "0", repeated zeros merge, and the 元
            // marker is dropped, so "3百0十5元" becomes "3百05".
            result = result.Replace("0亿", "亿");
            result = result.Replace("0万", "万");
            result = result.Replace("0十", "0");
            result = result.Replace("0百", "0");
            result = result.Replace("0千", "0");
            result = result.Replace("00", "0");
            result = result.Replace("00", "0");
            result = result.Replace("0亿", "亿");
            result = result.Replace("0万", "万");
            result = result.Replace("0元", "");
            result = result.Replace("元", "");
            return result;
        }
        private void GetDecimalPart(StringBuilder str, decimal money)
        {
            // Uses the decimal's text form, so 12.50 gives ".5" after trailing zeros are trimmed;
            // ".00" trims to "." alone, which is not appended.
            string decimalPart = money.ToString();
            if (decimalPart.Contains('.'))
            {
                decimalPart = decimalPart.Substring(decimalPart.IndexOf('.'));
                char[] charr = decimalPart.TrimEnd('0').ToArray();
                if (charr.Count() > 1)
                {
                    foreach (var c in charr)
                    {
                        str.Append(c);
                    }
                }
            }
        }
        public void AsyncCall(VoiceType bm, decimal amount = 0)
        {
            var list = new Ts_LocalDAL(dbType).Get();
            var open_speech = list.FirstOrDefault(t => t.bm == "open_speech")?.value;
            // The 你应收金额 prompt plays only when open_speech is "2"; other prompts play for "1" or
            // "2".
            if (open_speech != "2" && bm == VoiceType.你应收金额)
            {
                return;
            }
            if (open_speech == "1" || open_speech == "2")
            {
                // Playback runs on a new thread so the caller is not blocked while clips play.
                new Thread(delegate () { PlayAsync(bm, amount, open_speech); }).Start();
            }
        }
        #endregion
    }
}
