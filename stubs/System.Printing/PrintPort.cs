// Stand-in for System.Printing.PrintPort (WPF's System.Printing, absent under Mono): the port a print
// queue prints to; under CUPS its name is the queue's device URI (e.g. "usb://…", "socket://…").
namespace System.Printing
{
    public class PrintPort
    {
        internal PrintPort(string name)
        {
            Name = name;
        }

        /// <summary>端口名称</summary>
        public string Name { get; }
    }
}
