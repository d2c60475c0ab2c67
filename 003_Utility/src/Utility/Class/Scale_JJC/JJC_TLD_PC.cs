/*
 * Implements IScale over the stdcall exports of pos_ad_dll.dll, which exchange text through ref
 * string buffers. No port is opened: Open marks the scale linked and probes it with
 * read_baseinfo_stdcall, and Close does nothing. of_getweight reads a standard-format line and
 * cuts the numeric weight out by position, while zero and tare commands are sent only while
 * linked.
 */
using System.Runtime.InteropServices;
using log4net;

namespace Utility.Scale
{
    public class JJC_TLD_PC : IScale
    {

        [DllImport("pos_ad_dll.dll", EntryPoint = "read_baseinfo_stdcall")]
        public static extern int read_baseinfo_stdcall(ref string buf);

        [DllImport("pos_ad_dll.dll", EntryPoint = "read_standard_stdcall")]
        public static extern int read_standard_stdcall(ref string buf);

        [DllImport("pos_ad_dll.dll", EntryPoint = "send_zero_stdcall")]
        public static extern int send_zero_stdcall();

        [DllImport("pos_ad_dll.dll", EntryPoint = "send_tare_stdcall")]
        public static extern int send_tare_stdcall(ref string buf);
        #region 变量
        private static readonly ILog Log = LogManager.GetLogger("SCALELOG");

        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }
        #endregion

        public int Close()
        {
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            string asParaInfo = "";
            // The link flag is set before the probe, and only an exception from the native call
            // clears it; the probe's return code is ignored.
            ib_link_jjc = true;
            try
            {
                read_baseinfo_stdcall(ref asParaInfo);
                msg = "称重秤<托利多>打开端口成功";
                Log.Info(msg);
            }
            catch (System.Exception e)
            {
                ib_link_jjc = false;
                msg = "称重秤<托利多>打开端口错误：" + e.Message;
                Log.Info(msg);
                return -1;
            }
            return 0;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            ad_zl = 0;
            as_flag_state = "S";
            if (!ib_link_jjc)
            {
                return 1;
            }
            string csWeight = "";
            read_standard_stdcall(ref csWeight);
            if (is_weight_last != csWeight)
            {
                msg = "称重秤<托利多PC>读取数据：" + csWeight;
                Log.Info(msg);
            }
            is_weight_last = csWeight;
            if (csWeight == "" || csWeight == null)
            {
                return 1;
            }
            decimal csWeight_1;
            // The number runs from index 2 up to the first 'P', or up to index 9 when 'P' is
            // missing or comes first, so "S 1.250P" gives "1.250", which is 1.25. A reading
            // shorter than the cut throws to the caller.
            int flenIndex = csWeight.IndexOf("P");
            if (flenIndex == 0 || flenIndex == -1)
            {
                flenIndex = 9;
            }
            //去掉单位KG及空格
            csWeight_1 = System.Convert.ToDecimal(csWeight.Substring(2, flenIndex - 2));

            ad_zl = csWeight_1;
            return 1;
        }

        public int of_set_zero()
        {
            if (ib_link_jjc)
            {
                send_zero_stdcall();
                Log.Info("清零操作");
            }
            return 0;
        }

        public int of_set_peel(decimal ad_zl)
        {
            // The tare weight is sent as text in the current culture's format. The DLL may rewrite
            // the buffer, so the log shows the value after the call.
            string zl = ad_zl.ToString();
            if (ib_link_jjc)
            {
                send_tare_stdcall(ref zl);
                Log.Info("去皮成功:" + zl);
            }
            return 0;
        }
    }
}
