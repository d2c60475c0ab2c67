// Stand-in for System.Printing.PrintQueue (WPF's System.Printing, absent under Mono): one of the
// system's print queues, with its name and the port (under CUPS the queue's device URI) it prints to.
namespace System.Printing
{
    public class PrintQueue
    {
        internal PrintQueue(string name)
        {
            Name = name;
        }

        /// <summary>打印机名称（队列名）</summary>
        public string Name { get; }

        /// <summary>打印机端口：CUPS 下为队列的设备地址（device-uri）</summary>
        public PrintPort QueuePort
        {
            get { return new PrintPort(Cups.GetDeviceUri(Name)); }
        }
    }
}
