/*
 * Wraps the mwrf32 native reader library for M1 contactless cards behind ICard. One connection
 * handle, held in icdev, is opened by link and released by close_link or by link(false). Every
 * card operation first checks that handle and returns -1 with a message when no reader is
 * connected. Card selection, sector authentication, block read and block write then turn the
 * native status into 0 or -1. Nothing here enforces an order of calls beyond that connection
 * check.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using log4net;

namespace Utility.Card
{
    /// <summary>
    /// M1卡读写器（mwrf32.dll 接口）：串口号从0起，块数据为32位十六进制字符，扇区用出厂密码 FFFFFFFFFFFF 验证
    /// </summary>
    public class M1Card : ICard
    {
        #region dll相关
        [DllImport("mwrf32.dll", EntryPoint = "rf_init")]
        private static extern int rf_init(short port, int baud);

        [DllImport("mwrf32.dll", EntryPoint = "rf_exit")]
        private static extern short rf_exit(int icdev);

        [DllImport("mwrf32.dll", EntryPoint = "rf_card")]
        private static extern short rf_card(int icdev, byte mode, out uint snr);

        [DllImport("mwrf32.dll", EntryPoint = "rf_load_key_hex")]
        private static extern short rf_load_key_hex(int icdev, byte mode, byte secnr, string key);

        [DllImport("mwrf32.dll", EntryPoint = "rf_authentication")]
        private static extern short rf_authentication(int icdev, byte mode, byte secnr);

        [DllImport("mwrf32.dll", EntryPoint = "rf_read_hex")]
        private static extern short rf_read_hex(int icdev, byte adr, StringBuilder data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_write_hex")]
        private static extern short rf_write_hex(int icdev, byte adr, string data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_beep")]
        private static extern short rf_beep(int icdev, ushort msec);
        #endregion

        #region 变量
        private static readonly ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// 出厂密码
        /// </summary>
        private const string DefaultKey = "ffffffffffff";
        /// <summary>
        /// Native device handle; -1 means not connected. A negative handle from rf_init is also
        /// kept here, so every method tests icdev &lt; 0 rather than == -1.
        /// </summary>
        private int icdev = -1;
        #endregion

        public int link(bool open, short port, int baud, ref string errmsg)
        {
            // link(false) closes any open connection and always reports success.
            if (!open)
            {
                close_link();
                return 0;
            }
            // Already connected: the existing handle is reused, so the port and baud of a second
            // call are ignored.
            if (icdev >= 0)
            {
                return 0;
            }
            // A missing or unloadable mwrf32.dll surfaces as an exception from the P/Invoke call
            // and is turned into -1 with a logged message.
            try
            {
                icdev = rf_init(port, baud);
            }
            catch (Exception ex)
            {
                icdev = -1;
                errmsg = "读卡器连接异常：" + ex.Message;
                Log.Info(errmsg);
                return -1;
            }
            // rf_init returns a negative handle on failure; icdev keeps that value, which every
            // other method reads as not connected.
            if (icdev < 0)
            {
                errmsg = "读卡器连接失败，端口：" + port + "，波特率：" + baud;
                Log.Info(errmsg);
                return -1;
            }
            return 0;
        }

        public int rf_card(int mode, ref string cardid, ref string errmsg)
        {
            if (icdev < 0)
            {
                errmsg = "未连接读卡器";
                return -1;
            }
            // Calls the native overload, which differs by its int/byte/out parameters. The serial
            // number comes back as an unsigned 32-bit value and is returned in decimal, e.g.
            // 0x0A0B0C0D becomes 168496141.
            int ret = rf_card(icdev, (byte)mode, out uint snr);
            if (ret != 0)
            {
                errmsg = "未寻到卡";
                // The native nonzero status is passed back unchanged rather than mapped to -1.
                return ret;
            }
            cardid = snr.ToString();
            errmsg = "读卡成功";
            return 0;
        }

        public int checkpassword(byte sector)
        {
            if (icdev < 0)
            {
                return -1;
            }
            // Loads the key for this sector with mode 0, then authenticates the same sector with
            // mode 0; a nonzero native status from either step gives -1.
            if (rf_load_key_hex(icdev, 0, sector, DefaultKey) != 0)
            {
                return -1;
            }
            return rf_authentication(icdev, 0, sector) == 0 ? 0 : -1;
        }

        public int readcard(byte block, ref string data, ref string errmsg)
        {
            if (icdev < 0)
            {
                errmsg = "未连接读卡器";
                return -1;
            }
            // Receives one block as hex text; a 16-byte block is 32 hex characters, within the
            // 64-character capacity.
            StringBuilder sb = new StringBuilder(64);
            if (rf_read_hex(icdev, block, sb) != 0)
            {
                errmsg = "读卡失败";
                return -1;
            }
            data = sb.ToString();
            errmsg = "读卡成功";
            return 0;
        }

        public int writecard(string data, byte block, ref string errmsg)
        {
            if (icdev < 0)
            {
                errmsg = "未连接读卡器";
                return -1;
            }
            // data is handed to the native call as hex text; its length and format are not checked
            // here.
            if (rf_write_hex(icdev, block, data) != 0)
            {
                errmsg = "写卡失败";
                return -1;
            }
            errmsg = "写卡成功";
            return 0;
        }

        public void beep()
        {
            if (icdev >= 0)
            {
                // Beeps only when connected; otherwise the call silently does nothing.
                rf_beep(icdev, 10);
            }
        }

        public void close_link()
        {
            if (icdev >= 0)
            {
                // The return value of rf_exit is ignored; resetting the handle lets a later link
                // call reconnect.
                rf_exit(icdev);
                icdev = -1;
            }
        }
    }
}
