// Stand-in for System.Printing.PrintServer (WPF's System.Printing, absent under Mono): lists the
// print queues the system has, read through System.Drawing's PrinterSettings.InstalledPrinters
// (the spooler on Windows, CUPS under Mono).
using System.Drawing.Printing;

namespace System.Printing
{
    public class PrintServer
    {
        /// <summary>
        /// 本机的打印队列。系统里装的打印机都是本机队列，所以 Local 列出全部。
        /// </summary>
        public PrintQueueCollection GetPrintQueues(EnumeratedPrintQueueTypes[] enumerationFlag)
        {
            PrintQueueCollection queues = new PrintQueueCollection();
            // The flags are ignored and every installed printer is listed, whereas WPF returns
            // only the requested queue types.
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                queues.Add(new PrintQueue(name));
            }
            return queues;
        }
    }
}
