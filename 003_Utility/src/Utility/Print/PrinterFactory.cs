using Model;

namespace Utility
{
    /// <summary>
    /// 打印机工厂
    /// </summary>
    public class PrinterFactory
    {
        /// <summary>
        /// 取驱动打印机
        /// </summary>
        /// <param name="printName">打印机名，为空时用系统默认打印机</param>
        /// <param name="paperWidth">纸宽</param>
        /// <param name="marginLeft">左边距（1/100英寸），空为0</param>
        public IPrinter GetPrinter(string printName, PaperWidth paperWidth, int? marginLeft = null)
        {
            return new DriverPrint(printName, paperWidth, marginLeft);
        }
    }
}
