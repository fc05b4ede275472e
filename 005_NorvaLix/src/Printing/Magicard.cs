/*
 * Drives a Magicard printer through the SDK class from SDKShim. The session handle lives in a
 * static field, so every Magicard instance shares one open session, and connecting any instance
 * closes the session opened by another. ConnectPrinter must succeed first so that hSession is
 * non-zero, because the feed, eject, wait and status calls all pass it to the SDK. Feed, eject and
 * await each send one SDK command and then block in ID_WaitForPrinter. For printer names
 * containing "enduro", fixed sleeps or timed polls are used as well or instead.
 */
using System;
using System.Runtime.ExceptionServices;
using SDKShim;
using System.Drawing;


namespace NorvaLix.src.Printing
{
    using IntPtr = System.IntPtr;


    public class Magicard : BasePrinter
    {
        const int FEED_CHIPCARD = 1;
        const int FEED_CONTACTLESS = 2;
        const int MAGICARD_TIMEOUT = -1;
        const int MAGICARD_ERROR = -2;
        const int MAGICARD_PRINTER_ERROR = -3;
        const int MAGICARD_DRIVER_NOTCOMPLIANT = -4;
        const int MAGICARD_OPENPRINTER_ERROR = -5;
        const int MAGICARD_REMOTECOMM_ERROR = -6;
        const int MAGICARD_LOCALCOMM_ERROR = -7;
        const int MAGICARD_SPOOLER_NOT_EMPTY = -8;
        const int MAGICARD_REMOTECOMM_IN_USE = -9;
        const int MAGICARD_LOCALCOMM_IN_USE = -10;
        const int STATUS_READY = 0;
        const int STATUS_BUSY = 1;
        const int STATUS_ERROR = 2;
        const int STATUS_OFFLINE = 3;

        /// <summary>
        /// Zero means no session is open. DisconnectPrinter skips closing while it is zero.
        /// </summary>
        static IntPtr hSession = IntPtr.Zero;
        static IntPtr hDC = IntPtr.Zero;
        static System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
        static System.Windows.Forms.PrintDialog pd = new System.Windows.Forms.PrintDialog();
        static Graphics g;


        public Magicard(String name)
        {
            printerName = name;
        }

        /// <summary>
        /// The attribute lets the catch below also take corrupted-state exceptions from the native
        /// SDK call on .NET Framework. Any exception is swallowed, and connected stays false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private bool Connect() {
            // Closes any session still open before a new one is opened.
            DisconnectPrinter();
            bool connected = false;

            hSession = IntPtr.Zero;
            try
            {
                if (SDK.ID_OpenSession(printerName, out hSession, SDK.Config.ID_NORMAL) == SDK.Return.Success)
                {
                    connected = true;
                }
                else
                {
                    connected = false;
                }

                // Resets a failed handle to zero so that DisconnectPrinter does not try to close
                // it.
                if (!connected)  hSession = IntPtr.Zero;
             

            }
            catch (Exception)
            {

            }
            return connected;
        }

        public override void AwaitPrint()
        {
            // The name test ignores case through ToLower. Enduro printers get a fixed 5-second
            // pause before the SDK wait.
            if (printerName.ToLower().Contains("enduro")){
                System.Threading.Thread.Sleep(5000);
            }
                
            if (SDK.ID_WaitForPrinter(hSession) != SDK.Return.Success)
            {
                throw new System.Exception("Await print failed for Magicard");
            }
        }

   

          
        public override bool ConnectPrinter()
        {
            bool result = Connect();
            return result;
        }

        public override  void DisconnectPrinter()
        {
            if (hSession != IntPtr.Zero)
            {
                SDK.ID_CloseSession(hSession);
                hSession = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns true only if both the eject command and the following wait succeed. toNOK is not
        /// used.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            bool _result = false;
            SDK.Return state_machine;
                state_machine = SDK.ID_EjectCard(hSession);
                if(state_machine == SDK.Return.Success) { 
                    if (SDK.ID_WaitForPrinter(hSession) == SDK.Return.Success)
                    {
                        _result = true;
                    }
                    else
                    {
                        _result = false;
                    }
                }
            
            return _result;
        }

        /// <summary>
        /// Always feeds in chip-card mode. pos and flip are not used.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {

            bool _result = false;
            SDK.Return state_machine;
            
                state_machine = SDK.ID_FeedCard(hSession, SDK.FeedMode.ID_CHIPCARD, 0);
                if (state_machine == SDK.Return.Success)
                {
                    if (printerName.ToLower().Contains("enduro"))
                    {
                        // On Enduro printers, status is polled up to five times, two seconds
                        // apart, so for about ten seconds, in place of ID_WaitForPrinter. The
                        // first READY returns true.
                        for (int i = 0; i < 5; i++)
                        { 
                            System.Threading.Thread.Sleep(2000);

                            var card_present = SDK.ID_PrinterStatus(hSession);
                            System.Console.WriteLine(card_present.ToString());
                            if (card_present == SDK.PrinterStatus.ID_STATUS_READY)
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                    else
                    {
                if (SDK.ID_WaitForPrinter(hSession) == SDK.Return.Success)
                        {
                            _result = true;
                        }
                        else
                        {
                            _result = false;
                        }
                    }
                } else if(state_machine == SDK.Return.ErrorBusySpoolerNotEmpty)
                {
                    // A spooler-not-empty reply counts as a successful feed, with no wait.
                    _result = true;
                }
            
            return _result;
        }

        public override PRINTER_STATUS GetStatus()
        {
            // READY maps to OK and BUSY maps to BUSY. Every other status, including offline and
            // error, maps to ERROR.
            SDK.PrinterStatus status = SDK.ID_PrinterStatus(hSession);

            if(status == SDK.PrinterStatus.ID_STATUS_READY)
            {
                return PRINTER_STATUS.OK;
            } else if (status == SDK.PrinterStatus.ID_STATUS_BUSY)
            {
                return PRINTER_STATUS.BUSY;
             
            } else return PRINTER_STATUS.ERROR;
        }

        
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            // Uses the base class behaviour. No Magicard command is sent here.
            return base.MoveCard(pos);

            
        }
      
    }
}
