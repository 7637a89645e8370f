// Stand-in for System.Printing (WPF's print-queue API, absent under Mono), with just the members the POS's
// ticket and label settings call: the local print queues are the printers the system reports
// (System.Drawing.Printing.PrinterSettings.InstalledPrinters, i.e. CUPS under Mono); a queue's port is the
// printer's device URI as `lpstat -v` gives it (empty when CUPS does not say).
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;

namespace System.Printing
{
    /// <summary>打印队列的种类（只区分本地）</summary>
    [Flags]
    public enum EnumeratedPrintQueueTypes
    {
        Local = 64,
        Shared = 8,
        Connections = 16,
    }

    /// <summary>打印队列、端口和服务器的共同基类（调用方经它读取 Name）</summary>
    public abstract class PrintSystemObject : IDisposable
    {
        public virtual string Name { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>打印服务器：列出本机的打印队列</summary>
    public class PrintServer : PrintSystemObject
    {
        public PrintQueueCollection GetPrintQueues(EnumeratedPrintQueueTypes[] enumerationFlag)
        {
            var queues = new PrintQueueCollection();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                queues.Add(new PrintQueue(name));
            }
            return queues;
        }
    }

    /// <summary>本机打印服务器</summary>
    public class LocalPrintServer : PrintServer
    {
    }

    public class PrintQueueCollection : IEnumerable<PrintQueue>
    {
        private readonly List<PrintQueue> _queues = new List<PrintQueue>();

        internal void Add(PrintQueue queue) => _queues.Add(queue);

        public IEnumerator<PrintQueue> GetEnumerator() => _queues.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _queues.GetEnumerator();
    }

    /// <summary>打印队列（一台打印机）</summary>
    public class PrintQueue : PrintSystemObject
    {
        internal PrintQueue(string name)
        {
            Name = name;
        }

        /// <summary>打印机所接的端口</summary>
        public PrintPort QueuePort => new PrintPort(DeviceUri(Name));

        /// <summary>`lpstat -v NAME` 的输出 "device for NAME: URI" 中的 URI</summary>
        private static string DeviceUri(string name)
        {
            try
            {
                var psi = new ProcessStartInfo("lpstat", "-v \"" + name + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (var p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    int i = output.IndexOf(": ", StringComparison.Ordinal);
                    return i < 0 ? "" : output.Substring(i + 2).Trim();
                }
            }
            catch (ComponentModel.Win32Exception)
            {
                return "";
            }
        }
    }

    /// <summary>打印端口</summary>
    public class PrintPort : PrintSystemObject
    {
        internal PrintPort(string name)
        {
            Name = name;
        }
    }
}
