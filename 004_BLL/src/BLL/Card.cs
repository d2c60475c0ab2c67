namespace BLL
{
    /// <summary>
    /// Serial settings for the customer display. Parity and Handshake keep their enum zero values
    /// (None) unless set. The other members keep the defaults shown unless local settings overwrite
    /// them.
    /// </summary>
    public class SerialParam
    {
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName { get; set; } = "COM1";
        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate { get; set; } = 9600;
        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits { get; set; } = 8;
        /// <summary>
        ///  停止位
        /// </summary>
        public System.IO.Ports.StopBits StopBits { get; set; } = System.IO.Ports.StopBits.One;
        /// <summary>
        /// 校验位
        /// </summary>
        public System.IO.Ports.Parity Parity { get; set; }
        /// <summary>
        /// 数据流控制协议
        /// </summary>
        public System.IO.Ports.Handshake Handshake { get; set; }
        /// <summary>
        /// 写超时
        /// </summary>
        public int WriteTimeout { get; set; } = 500;
    }
}
