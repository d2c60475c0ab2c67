namespace Utility.Card
{
    /// <summary>
    /// IC卡（M1卡）读写器
    /// </summary>
    public interface ICard
    {
        /// <summary>
        /// 连接（open=true）或断开读卡器，失败返回负数
        /// </summary>
        int link(bool open, short port, int baud, ref string errmsg);

        /// <summary>
        /// 寻卡，读出卡序列号，成功返回0
        /// </summary>
        int rf_card(int mode, ref string cardid, ref string errmsg);

        /// <summary>
        /// 验证扇区密码，失败返回负数
        /// </summary>
        int checkpassword(byte sector);

        /// <summary>
        /// 读块数据（32位十六进制字符），成功返回0
        /// </summary>
        int readcard(byte block, ref string data, ref string errmsg);

        /// <summary>
        /// 写块数据（32位十六进制字符），成功返回0
        /// </summary>
        int writecard(string data, byte block, ref string errmsg);

        /// <summary>
        /// 蜂鸣
        /// </summary>
        void beep();

        /// <summary>
        /// 关闭读卡器
        /// </summary>
        void close_link();
    }
}
