/*
 * Lists the queues of the local print server through System.Printing, and GetPrintQueueName
 * projects them to their names. Both are lazy, so the server is only created and queried when the
 * result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Printing;

namespace Utility
{
    /// <summary>
    /// 读取打印机服务器队列
    /// </summary>
    public static class PrintQueueHelper
    {
        public static IEnumerable<PrintQueue> GetPrintQueue()
        {
            var printServer = new LocalPrintServer();
            var queues = printServer.GetPrintQueues();
            foreach (var item in queues)
            {
                yield return item;
            }
        }

        public static IEnumerable<string> GetPrintQueueName()
        {
            return GetPrintQueue().Select(s => s.Name);
        }
    }
}
