// Stand-in for System.Printing.PrintQueueCollection (WPF's System.Printing, absent under Mono): the
// queues PrintServer.GetPrintQueues found; the callers walk it with foreach and LINQ.
using System.Collections;
using System.Collections.Generic;

namespace System.Printing
{
    public class PrintQueueCollection : IEnumerable<PrintQueue>
    {
        private readonly List<PrintQueue> _queues = new List<PrintQueue>();

        internal void Add(PrintQueue queue)
        {
            _queues.Add(queue);
        }

        public IEnumerator<PrintQueue> GetEnumerator()
        {
            return _queues.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
