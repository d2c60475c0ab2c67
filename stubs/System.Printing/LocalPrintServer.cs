// Stand-in for System.Printing.LocalPrintServer (WPF's System.Printing, absent under Mono): the print
// server of this machine; its queues are the system's (CUPS under Mono), see PrintServer.
namespace System.Printing
{
    public class LocalPrintServer : PrintServer
    {
    }
}
