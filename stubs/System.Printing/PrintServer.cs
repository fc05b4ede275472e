// Stand-in for WPF's PrintServer (System.Printing), which Mono lacks: the local print server,
// whose queues are the printers installed on this machine.
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Printing
{
    public class PrintServer
    {
        /// <summary>One queue per installed printer (PrinterSettings.InstalledPrinters).</summary>
        public IEnumerable<PrintQueue> GetPrintQueues()
        {
            List<PrintQueue> queues = new List<PrintQueue>();
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                queues.Add(new PrintQueue(printerName));
            }
            return queues;
        }
    }
}
