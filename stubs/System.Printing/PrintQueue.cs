// Stand-in for WPF's PrintQueue (System.Printing), which Mono lacks: a printer installed on this
// machine, whose waiting jobs are counted by the CUPS print system.
using System.Runtime.InteropServices;

namespace System.Printing
{
    public class PrintQueue
    {
        // Jobs that are not finished yet (pending, held or printing).
        private const int CUPS_WHICHJOBS_ACTIVE = 0;

        [DllImport("libcups")]
        private static extern int cupsGetJobs(out IntPtr jobs, string name, int myjobs, int whichjobs);

        [DllImport("libcups")]
        private static extern void cupsFreeJobs(int num_jobs, IntPtr jobs);

        internal PrintQueue(string fullName)
        {
            FullName = fullName;
        }

        /// <summary>The printer's name, as PrinterSettings.InstalledPrinters gives it.</summary>
        public string FullName { get; }

        /// <summary>The number of this printer's jobs that have not finished yet.</summary>
        public int NumberOfJobs
        {
            get
            {
                int count = cupsGetJobs(out IntPtr jobs, FullName, 0, CUPS_WHICHJOBS_ACTIVE);
                if (count < 0)
                    throw new InvalidOperationException("The print queue " + FullName + " could not be read.");
                cupsFreeJobs(count, jobs);
                return count;
            }
        }
    }
}
