// Stand-in for System.Printing.EnumeratedPrintQueueTypes (WPF's System.Printing, absent under Mono):
// which queues PrintServer.GetPrintQueues lists. The callers ask for the local ones only.
namespace System.Printing
{
    [Flags]
    public enum EnumeratedPrintQueueTypes
    {
        /// <summary>打印机安装在本机（CUPS 下即本机的打印队列）</summary>
        Local = 64
    }
}
