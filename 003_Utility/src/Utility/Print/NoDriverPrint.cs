/*
 * Sends print jobs to the system default printer by passing a null printer name to DriverPrint.
 */
using Model;

namespace Utility
{
    /// <summary>
    /// 免驱动打印：不指定打印机，打到系统默认打印机
    /// （小票设置选打印机时已把它设为默认打印机，厨打未选打印机时也走这里）
    /// </summary>
    public class NoDriverPrint : DriverPrint
    {
        public NoDriverPrint(PaperWidth paperWidth) : base(null, paperWidth)
        {
        }
    }
}
