/*
 * Implements IScale for a scale reached through PS1DLL.dll, whose comm object is created before
 * the port opens and destroyed after it closes. ib_link_jjc, set by Open, gates reading and
 * closing, and of_getweight logs a reading only when it differs from is_weight_last. Zeroing and
 * taring are not wired to the device and simply report success.
 */
using System.Runtime.InteropServices;
using log4net;
using System;

namespace Utility.Scale
{
    public class JJC_DJ_PS1X : IScale
    {
        #region dll相关
        //这个不要加__
        [DllImport("PS1DLL.dll", EntryPoint = "openport")]
        public static extern bool openport(string ComPort, long ComBaud);

        [DllImport("PS1DLL.dll", EntryPoint = "CreateComm")]
        public static extern ulong CreateComm();

        [DllImport("PS1DLL.dll", EntryPoint = "destoryComm")]
        public static extern ulong destoryComm();

        [DllImport("PS1DLL.dll", EntryPoint = "closeport")]
        public static extern ulong closeport();

        [DllImport("PS1DLL.dll", EntryPoint = "GetWeight")]
        public static extern string GetWeight();

        #endregion

        #region 变量
        private static readonly ILog Log = LogManager.GetLogger("SCALELOG");

        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }
        #endregion

        public int Close()
        {
            if (!ib_link_jjc)
            {
                return 0;
            }
            if (!ib_close)
            {
                // The port is closed before the comm object is destroyed, the reverse of Open.
                // Native return values are ignored, and 0 is always returned.
                closeport();
                destoryComm();
                Log.Info("称重秤端口关闭");
            }
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            // CreateComm runs on every Open, before openport and whether or not the open succeeds.
            CreateComm();
            int result;
            string com = icom ?? "";
            try
            {
                if (openport(com, ibaud))
                {
                    this.ib_link_jjc = true;
                    result = 0;
                    Log.Info("称重秤端口打开");
                }
                else
                {
                    this.ib_link_jjc = false;
                    msg = "打开计价秤串口" + com + "不成功";
                    result = -1;
                    msg = "称重秤<顶尖PS1X>打开端口失败：" + icom + "," + ibaud;
                    Log.Info(msg);
                }
            }
            catch (System.Exception ex)
            {
                this.ib_link_jjc = false;
                result = -1;
                msg = ex.Message;
                Log.Info("称重秤<顶尖PS1X>端口打开异常" + msg);
            }
            return result;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            ad_zl = 0;
            as_flag_state = "S";
            if (!this.ib_link_jjc)
            {
                msg = "未连接到称重秤";
                Log.Info(msg ?? "");
                return 1;
            }
            //读取数据
            string strWeight = GetWeight();
            if (is_weight_last != strWeight)
            {
                msg = "称重秤<顶尖PS1X>读取数据：" + strWeight;
                Log.Info(msg);
            }
            is_weight_last = strWeight;
            if (strWeight == "" || strWeight == null || strWeight.Length == 0)
            {
                return 1;
            }

            // Keeps the text up to two characters past the first '0', so "1.05 kg" becomes "1.05
            // ", which is 1.05. With no '0', only the first two characters remain, and a reading
            // too short for the cut throws.
            decimal csWeight = System.Convert.ToDecimal(strWeight.Substring(0, strWeight.IndexOf("0") + (3)));
            ad_zl = csWeight;
            return 0;
        }

        /// <summary>
        /// Zeroing is not sent to this DLL; the call only returns success.
        /// </summary>
        public int of_set_zero()
        {
            return 0;
        }

        public int of_set_peel(decimal ad_zl)
        {
            return 0;
        }
    }
}
