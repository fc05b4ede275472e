// Stand-in for the Magicard card printer SDK (the managed shim over the native Magicard API that
// opens a session on a printer and feeds, ejects and polls cards). No Magicard printer or native
// API exists here, so every call answers as "no printer connected".
using System;

namespace SDKShim
{
    public static class SDK
    {
        /// <summary>
        /// Result of an SDK call. Error is what every call gives here, because no printer answers.
        /// </summary>
        public enum Return
        {
            Success = 0,
            Error = -2,
            ErrorBusySpoolerNotEmpty = -8
        }

        public enum Config
        {
            ID_NORMAL = 0
        }

        public enum FeedMode
        {
            ID_CHIPCARD = 1
        }

        /// <summary>
        /// ID_STATUS_OFFLINE is the status of a printer that is not there.
        /// </summary>
        public enum PrinterStatus
        {
            ID_STATUS_READY = 0,
            ID_STATUS_BUSY = 1,
            ID_STATUS_OFFLINE = 3
        }

        /// <summary>
        /// No printer can be reached, so no session is opened: hSession stays zero.
        /// </summary>
        public static Return ID_OpenSession(string printerName, out IntPtr hSession, Config config)
        {
            hSession = IntPtr.Zero;
            return Return.Error;
        }

        public static void ID_CloseSession(IntPtr hSession)
        {
        }

        public static Return ID_WaitForPrinter(IntPtr hSession)
        {
            return Return.Error;
        }

        public static Return ID_EjectCard(IntPtr hSession)
        {
            return Return.Error;
        }

        public static Return ID_FeedCard(IntPtr hSession, FeedMode mode, int param)
        {
            return Return.Error;
        }

        public static PrinterStatus ID_PrinterStatus(IntPtr hSession)
        {
            return PrinterStatus.ID_STATUS_OFFLINE;
        }
    }
}
