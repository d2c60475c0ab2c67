/*
 * Drives a serial price scale through functions exported by SensorDll.dll, behind the IScale
 * contract. Open connects and sets ib_link_jjc, which every other operation checks first, so
 * weighing, zeroing and taring do nothing until Open succeeds. of_getweight polls a
 * comma-separated reading and logs it only when it differs from is_weight_last.
 */
using System.Runtime.InteropServices;
using log4net;

namespace Utility.Scale
{
    public class JJC_DJ_PBX : IScale
    {
        #region dll相关
        [DllImport("SensorDll.dll", EntryPoint = "__Open")]
        public static extern bool __Open(string ComPort, long ComBaud);

        [DllImport("SensorDll.dll", EntryPoint = "__Close")]
        public static extern bool __Close();

        [DllImport("SensorDll.dll", EntryPoint = "__GetWeight")]
        public static extern string __GetWeight();

        [DllImport("SensorDll.dll", EntryPoint = "__uCleart")]
        public static extern ulong __uCleart();

        [DllImport("SensorDll.dll", EntryPoint = "__udeTare")]
        public static extern ulong __udeTare();
        #endregion

        #region 变量
        /// <summary>
        /// Shares the SCALELOG logger with the other scale drivers.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("SCALELOG");

        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }
        #endregion

        public int Close()
        {
            // Closing a scale that was never linked reports success, and setting ib_close to true
            // also skips the native close.
            if (!ib_link_jjc)
            {
                return 0;
            }
            if (!ib_close)
            {
                if (__Close())
                {
                    Log.Info("称重秤<顶尖PBX>关闭端口");
                    return 0;
                }
                Log.Info("称重秤<顶尖PBX>关闭端口失败");
                return 1;
            }
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            int result;
            // A null port name is passed to the DLL as an empty string.
            string com = icom ?? "";
            try
            {
                if (__Open(com, ibaud))
                {
                    Log.Info("称重秤<顶尖PBX>端口打开");
                    this.ib_link_jjc = true;
                    result = 0;
                }
                else
                {
                    this.ib_link_jjc = false;
                    msg = "打开计价秤串口" + com + "不成功";
                    result = -1;
                    msg = "称重秤<顶尖PBX>打开端口失败：" + icom + "," + ibaud;
                    Log.Info(msg);
                }
            }
            catch (System.Exception ex)
            {
                this.ib_link_jjc = false;
                result = -1;
                msg = ex.Message;
                Log.Info("称重秤<顶尖PBX>打开端口异常" + msg);
            }
            return result;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            // Outputs are reset first, so on any early return the caller sees weight 0 and flag
            // "S".
            ad_zl = 0;
            as_flag_state = "S";
            if (!this.ib_link_jjc)
            {
                msg = "未连接到称重秤";
                Log.Info(msg);
                return 1;
            }
            //读取数据

            string strWeight = __GetWeight();
            // Only changed readings are logged, which keeps repeated polling from flooding the
            // log; msg is therefore set only when the reading changes.
            if (is_weight_last != strWeight)
            {
                msg = "称重秤<顶尖PBX>读取数据：" + strWeight;
                Log.Info(msg);
            }
            is_weight_last = strWeight;
            if (strWeight == "" || strWeight == null)
            {
                return 1;
            }
            // The reading is split on commas: the third field is the magnitude, and a second field
            // of "-" negates it, so "x,-,1.25" gives -1.25. A reading with fewer than three fields
            // throws to the caller.
            var ss = strWeight.Split(',');
            decimal csWeight = System.Convert.ToDecimal(ss[2]); ;
            if (ss[1] == "-")
            {
                csWeight = csWeight * (-1);
            }
            ad_zl = csWeight;
            return 0;
        }

        public int of_set_zero()
        {
            if (this.ib_link_jjc)
            {
                Log.Info("清零操作");
                // The DLL's return value is ignored, and 0 is returned whether or not the scale is
                // linked.
                __uCleart();
            }
            return 0;
        }

        public int of_set_peel(decimal ad_zl)
        {
            if (this.ib_link_jjc)
            {
                // The weight argument is only logged; the device tares on its own current load.
                Log.Info(string.Format("去皮操作:{0}", ad_zl));
                __udeTare();
            }
            return 0;
        }
    }
}
