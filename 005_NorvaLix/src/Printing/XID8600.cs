/*
 * Drives a card printer through native functions in PCP27CT.dll and adapts it to the BasePrinter
 * contract. ScanPrinter fills the slot and ID fields that every later native call passes along, so
 * ConnectPrinter must succeed before card moves or status checks. Each native call returns an int
 * that is mapped onto XID8300_RESULT the same way: 0 to 5 map to their named results, one specific
 * negative code maps to MINUS_NUM, other negatives to BELOW_ZERO and anything else to
 * GENERAL_ERROR. The override methods translate generic PRINTER_POSITION values to device
 * positions, issue the command, then block in AwaitPrint until the device reports ready.
 */
using NorvaLix.src.Logging;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorvaLix.src.Printing
{
    public class XID8600 : BasePrinter
    {
        /// <summary>
        /// Marks the delegate as stdcall so it can be handed to the native library as a function
        /// pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        private static TCodingCallback fpCodingCallback = null;

        /// <summary>
        /// Slot and ID of the device; both start at 0 and are filled in by CXCMD_ScanPrinter
        /// through ref.
        /// </summary>
        private int piSlot, piID;

        public XID8600(string name)
        {
            this.piSlot = 0;
            this.piID = 0;
            this.printerName = name;
        }

        public void ScanPrinter()
        {
            // Any nonzero return means no device was found; ConnectPrinter catches and logs the
            // exception.
            int off = XID8600.CXCMD_ScanPrinter(ref piSlot, ref piID);

            if (off != 0)
            {
                throw new Exception("NO PRINTER FOUND");
            }
        }

        public bool PrinterConnected()
        {
            return XID8600.CXCMD_CheckIfConnected(ref piSlot, ref piID);
        }

        /// <summary>
        /// Polls TestUnitReady once without waiting and also writes the result to the console with
        /// a timestamp. GetStatus and AwaitPrint build their retry loops on this.
        /// </summary>
        public XID8300_RESULT GetPrinterStatus()
        {
            XID8300_RESULT res = XID8300_RESULT.PRIMA4_RES_SUCCESS;
            int nRes = XID8600.CXCMD_TestUnitReady(piSlot, piID);

            switch (nRes)
            {
                case 0 /*CXCMD_SUCCESS*/: res = XID8300_RESULT.PRIMA4_RES_SUCCESS; break;
                case 1 /*CXCMD_PRIMA4_RES_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUSY; break;
                case 2 /*CXCMD_PRIMA4_RES_TARGET_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY; break;
                case 3 /*CXCMD_PRIMA4_RES_BUS_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUS_BUSY; break;
                case 4 /*CXCMD_PRIMA4_RES_TARGET_BUSY2*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2; break;
                case 5 /*CXCMD_PRIMA4_RES_TARGET_BUSY3*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3; break;
                default:
                    {
                        // This exact negative value is singled out before the general negative
                        // branch; any other negative code becomes BELOW_ZERO, which AwaitPrint
                        // treats as fatal.
                        if (nRes == -17115648) // (-)CXCMD_HIF_RES_xxxxx
                        {
                            res = XID8300_RESULT.MINUS_NUM;
                        }
                        else if (nRes < 0)      // -1            CXCMD_ERR_xxxxx
                        {
                            res = XID8300_RESULT.BELOW_ZERO;
                        }
                        else
                        {
                            // Positive codes above 5 land here.
                            res = XID8300_RESULT.GENERAL_ERROR;
                        }

                        break;
                    }
            }

            Console.WriteLine(DateTime.Now.ToString() + ": " + res.ToString());

            return res;
        }

        /// <summary>
        /// Issues the load command and returns the mapped result at once; the last two native
        /// arguments are passed as 0. The waiting happens in the override FeedCard.
        /// </summary>
        public XID8300_RESULT FeedCard(XID8300_POSITION pos, int flip = 0)
        {
            XID8300_RESULT res = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            int nRes = XID8600.CXCMD_LoadCard(piSlot, piID, (int)pos, flip, 0, 0);

            switch (nRes)
            {
                case 0 /*CXCMD_SUCCESS*/: res = XID8300_RESULT.PRIMA4_RES_SUCCESS; break;
                case 1 /*CXCMD_PRIMA4_RES_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUSY; break;
                case 2 /*CXCMD_PRIMA4_RES_TARGET_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY; break;
                case 3 /*CXCMD_PRIMA4_RES_BUS_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUS_BUSY; break;
                case 4 /*CXCMD_PRIMA4_RES_TARGET_BUSY2*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2; break;
                case 5 /*CXCMD_PRIMA4_RES_TARGET_BUSY3*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3; break;
                default:
                    {
                        if (nRes == -17115648) // (-)CXCMD_HIF_RES_xxxxx
                        {
                            res = XID8300_RESULT.MINUS_NUM;
                        }
                        else if (nRes < 0)      // -1            CXCMD_ERR_xxxxx
                        {
                            res = XID8300_RESULT.BELOW_ZERO;
                        }
                        else
                        {
                            res = XID8300_RESULT.GENERAL_ERROR;
                        }

                        break;
                    }
            }

            return res;
        }

        /// <summary>
        /// Same result mapping as the other device calls; flip is fixed at 0 here.
        /// </summary>
        public XID8300_RESULT MoveCard(XID8300_POSITION pos)
        {
            XID8300_RESULT res = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            int nRes = XID8600.CXCMD_MoveCard(piSlot, piID, (int)pos, 0, 0, 0);

            switch (nRes)
            {
                case 0 /*CXCMD_SUCCESS*/: res = XID8300_RESULT.PRIMA4_RES_SUCCESS; break;
                case 1 /*CXCMD_PRIMA4_RES_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUSY; break;
                case 2 /*CXCMD_PRIMA4_RES_TARGET_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY; break;
                case 3 /*CXCMD_PRIMA4_RES_BUS_BUSY*/: res = XID8300_RESULT.PRIMA4_RES_BUS_BUSY; break;
                case 4 /*CXCMD_PRIMA4_RES_TARGET_BUSY2*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2; break;
                case 5 /*CXCMD_PRIMA4_RES_TARGET_BUSY3*/: res = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3; break;
                default:
                    {
                        if (nRes == -17115648) // (-)CXCMD_HIF_RES_xxxxx
                        {
                            res = XID8300_RESULT.MINUS_NUM;
                        }
                        else if (nRes < 0)      // -1            CXCMD_ERR_xxxxx
                        {
                            res = XID8300_RESULT.BELOW_ZERO;
                        }
                        else
                        {
                            res = XID8300_RESULT.GENERAL_ERROR;
                        }

                        break;
                    }
            }

            return res;
        }

        /// <summary>
        /// Does not query the device; it always returns the card outlet position.
        /// </summary>
        public XID8300_POSITION GetCurrentPosition()
        {
            return XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET;
        }

        /// <summary>
        /// Returns false rather than throwing when no device is found, because the scan exception
        /// is logged here. It returns true only if the scan succeeds and the device then reports
        /// connected.
        /// </summary>
        public override bool ConnectPrinter()
        {
            bool res = false;

            try
            {
                ScanPrinter();

                if (PrinterConnected())
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("XID 8300 Printer", ex.Message);
            }

            return res;
        }

        /// <summary>
        /// OK and NOK both go to the card outlet, and flip is passed only for the encoder and print
        /// positions. Any other pos leaves r at success, so the method returns true without a
        /// native call. AwaitPrint runs even after a failed command and may throw.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            bool result = false;
            XID8300_RESULT r = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER: r = FeedCard(XID8300_POSITION.PRIMA4_POS_NO_CONTACT_IC, flip); break;
                case PRINTER_POSITION.PRINT: r = FeedCard(XID8300_POSITION.PRIMA4_POS_RETRANSFER, flip); break;
                case PRINTER_POSITION.NOK: r = FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET); break;
                case PRINTER_POSITION.OK: r = FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET); break;
            }

            if (r == XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                result = true;
            }

            AwaitPrint();

            return result;
        }

        /// <summary>
        /// Moves the card to the card outlet position and waits for the device before returning the
        /// command's result.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            bool result = false;

            if (MoveCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET) == XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                result = true;
            }

            AwaitPrint();

            return result;
        }

        public override PRINTER_STATUS GetStatus()
        {
            PRINTER_STATUS result = PRINTER_STATUS.OK;
            XID8300_RESULT res = XID8300_RESULT.GENERAL_ERROR;

            // Polls up to five times with a one-second pause after each non-success, including the
            // last. A device that never becomes ready therefore costs about five seconds before
            // ERROR is returned.
            for (int i = 0; i < 5; i++)
            {
                res = GetPrinterStatus();
                if (res == XID8300_RESULT.PRIMA4_RES_SUCCESS)
                {
                    break;
                }

                Thread.Sleep(1000);
            }

            if (res != XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                result = PRINTER_STATUS.ERROR;
            }

            return result;
        }

        public override bool MoveCard(PRINTER_POSITION pos)
        {
            bool result = false;
            XID8300_RESULT r = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            // Only PRINT gets its own position; every other value sends the card to the outlet.
            if (pos == PRINTER_POSITION.PRINT)
            {
                r = MoveCard(XID8300_POSITION.PRIMA4_POS_RETRANSFER);
            }
            else
            {
                r = MoveCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET);
            }

            if (r == XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                result = true;
            }

            AwaitPrint();

            return result;
        }

        /// <summary>
        /// Returns at once if the first poll succeeds. Otherwise it polls every second, and after a
        /// success it waits two more seconds and polls again, leaving only if that second poll also
        /// succeeds. A BELOW_ZERO result throws; any other non-success keeps it looping with no
        /// time limit.
        /// </summary>
        public override void AwaitPrint()
        {
            XID8300_RESULT r;

            r = GetPrinterStatus();
            while (r != XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                if (r == XID8300_RESULT.BELOW_ZERO)
                {
                    throw new Exception();
                }

                Thread.Sleep(1000);

                r = GetPrinterStatus();
                if (r == XID8300_RESULT.PRIMA4_RES_SUCCESS)
                {
                    Thread.Sleep(2000);

                    r = GetPrinterStatus();
                }
            }
        }

        public override void DisconnectPrinter()
        {
            base.DisconnectPrinter();
        }

        /// <summary>
        /// The ref pair on ScanPrinter and CheckIfConnected lets the library write back slot and
        /// ID, while the other calls take them by value.
        /// </summary>
        [DllImport("PCP27CT.dll", EntryPoint = "CXCMD_ScanPrinter")]
        public static extern int CXCMD_ScanPrinter(ref int piSlot, ref int piID);

        [DllImport("PCP27CT.dll", EntryPoint = "CXCMD_CheckIfConnected")]
        public static extern bool CXCMD_CheckIfConnected(ref int piSlot, ref int piID);

        [DllImport("PCP27CT.dll", EntryPoint = "CXCMD_TestUnitReady")]
        public static extern int CXCMD_TestUnitReady(int piSlot, int piID);

        [DllImport("PCP27CT.dll", EntryPoint = "CXCMD_LoadCard")]
        public static extern int CXCMD_LoadCard(int piSlot, int piID, int destination, int flip, int filmInit, int replyAfterCommand);

        [DllImport("PCP27CT.dll", EntryPoint = "CXCMD_MoveCard")]
        public static extern int CXCMD_MoveCard(int piSlot, int piID, int destination, int flip, int filmInit, int replyAfterCommand);
    }
}
