/*
 * Drives a card printer through PCP23CT.DLL calls addressed by a slot and ID pair that ScanPrinter
 * fills in, so ConnectPrinter must succeed before other calls reach the device. Integer results
 * from the status, load and move calls are mapped to XID8300_RESULT by the same table. The
 * BasePrinter overrides translate PRINTER_POSITION into XID8300_POSITION, turn a success result
 * into a bool, and then block in AwaitPrint until the unit reports ready again. Magnetic-stripe
 * read and write move three tracks as ASCII bytes.
 */
using NorvaLix.src.Logging;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NorvaLix.src.Printing
{
    /// <summary>
    /// FeedCard and MoveCard are overloaded: the XID8300_POSITION versions return the mapped native
    /// result, and the PRINTER_POSITION overrides build on them.
    /// </summary>
    public class XID8300 : BasePrinter
    {
        // Function declaratins of PCP23CT.DLL
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        private static XID8300.TCodingCallback fpCodingCallback;



        /// <summary>
        /// Passed by ref to the scan call, which fills them; every later native call passes these
        /// two values.
        /// </summary>
        private Int32 piSlot;
        private Int32 piID;

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern int CXCMD_ScanPrinter(ref Int32 piSlot, ref Int32 piID);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern bool CXCMD_CheckIfConnected(ref Int32 piSlot, ref Int32 piID);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern int CXCMD_TestUnitReady(Int32 piSlot, Int32 piID);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern Int32 CXCMD_LoadCard(
          Int32 piSlot,
          Int32 piID,
          Int32 destination,
          Int32 flip,
          Int32 filmInit,
          Int32 replyAfterCommand);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern Int32 CXCMD_MoveCard(
          Int32 piSlot,
          Int32 piID,
          Int32 destination,
          Int32 flip,
          Int32 filmInit,
          Int32 replyAfterCommand);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern int CXCMD_WriteISO3TrackMagData(
          int piSlot,
          int piID,
          int iTrack1MagFormat,
          byte[] pbyTrack1Buff,
          int iTrack1DataLength,
          int iTrack2MagFormat,
          byte[] pbyTrack2Buff,
          int iTrack2DataLength,
          int iTrack3MagFormat,
          byte[] pbyTrack3Buff,
          int iTrack3DataLength);

        [System.Runtime.InteropServices.DllImport(@"PCP23CT.DLL")]
        public static extern int CXCMD_ReadISO3TrackMagData(
          int piSlot,
          int piID,
          int iTrack1MagFormat,
          byte[] pbyTrack1Buff,
          ref int iTrack1DataLength,
          int iTrack2MagFormat,
          byte[] pbyTrack2Buff,
          ref int iTrack2DataLength,
          int iTrack3MagFormat,
          byte[] pbyTrack3Buff,
          ref int iTrack3DataLength);

        // Constructor
        public XID8300(string name)
        {
            // Both start at 0 and hold a real address only after ScanPrinter succeeds.
            this.piSlot = 0;
            this.piID = 0;
            this.printerName = name;
        }

        // Public Methods
        public void ScanPrinter()
        {
            // A nonzero scan result throws; ConnectPrinter catches the exception and logs it.
            if (CXCMD_ScanPrinter(ref this.piSlot, ref this.piID) != 0)
                throw new Exception("NO PRINTER FOUND");
        }

        public bool PrinterConnected()
        {
            bool connected = CXCMD_CheckIfConnected(ref this.piSlot, ref this.piID);
            // Throws instead of returning false, so a return value here is always true.
            if (!connected)
            {
                throw new Exception(string.Format("PCP23CT.DLL : connected returned false for piSlot/piID {0}/{1}", this.piSlot,
                    this.piID));

            }
            return connected;
        }

        public XID8300_RESULT GetPrinterStatus()
        {
            XID8300_RESULT result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
            // Code 0 maps to success and 1 to 5 map to the busy variants. The value -17115648 maps
            // to MINUS_NUM, any other negative to BELOW_ZERO, and any other positive to
            // GENERAL_ERROR. For example, -5 gives BELOW_ZERO and 9 gives GENERAL_ERROR.
            int num = CXCMD_TestUnitReady(this.piSlot, this.piID);
            switch (num)
            {
                case 0:
                    result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
                    break;
                case 1:
                    result = XID8300_RESULT.PRIMA4_RES_BUSY;
                    break;
                case 2:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
                    break;
                case 3:
                    result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
                    break;
                case 4:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
                    break;
                case 5:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
                    break;
                default:
                    if (num == -17115648)
                        result = XID8300_RESULT.MINUS_NUM;
                    else if (num < 0)
                        result = XID8300_RESULT.BELOW_ZERO;
                    else
                        result = XID8300_RESULT.GENERAL_ERROR;
                    break;
            }
            // Each query is logged at ERROR level, success included, so every polling pass in
            // GetStatus and AwaitPrint adds a log entry.
            ErrorLog.CreateEntry("XID 8300 Printer Status Check", result.ToString(), LogType.ERROR);

            return result;
        }

        public int WriteMagData(string inStr1, string inStr2, string inStr3)
        {
            byte[] bytes1 = System.Text.Encoding.ASCII.GetBytes(inStr1);
            byte[] bytes2 = System.Text.Encoding.ASCII.GetBytes(inStr2);
            byte[] bytes3 = System.Text.Encoding.ASCII.GetBytes(inStr3);
            // A non-empty track gets its format code (166, 180 or 196) and an empty track gets 0.
            // For example, an empty inStr2 is sent with format 0 and length 0. Lengths are ASCII
            // byte counts, and Encoding.ASCII turns non-ASCII characters into '?'.
            int num = inStr1.Length == 0 ? 0 : 166;
            int iTrack2MagFormat = inStr2.Length == 0 ? 0 : 180;
            int iTrack3MagFormat = inStr3.Length == 0 ? 0 : 196;
            return CXCMD_WriteISO3TrackMagData(this.piSlot, this.piID, num, bytes1, bytes1.Length, iTrack2MagFormat, bytes2,
                bytes2.Length, iTrack3MagFormat, bytes3, bytes3.Length);
        }

        public int ReadMagData(out string inStr1, out string inStr2, out string inStr3)
        {
            inStr1 = string.Empty;
            inStr2 = string.Empty;
            inStr3 = string.Empty;
            // Each track gets a 100-byte buffer. The strings are decoded with the reported lengths
            // only when the call returns 0; otherwise they stay empty and the code is returned.
            byte[] pbyTrack1Buff = new byte[100];
            byte[] pbyTrack2Buff = new byte[100];
            byte[] pbyTrack3Buff = new byte[100];
            int iTrack1DataLength = 0;
            int iTrack2DataLength = 0;
            int iTrack3DataLength = 0;
            int num = CXCMD_ReadISO3TrackMagData(this.piSlot, this.piID, 166, pbyTrack1Buff, ref iTrack1DataLength, 180,
                pbyTrack2Buff, ref iTrack2DataLength, 196, pbyTrack3Buff, ref iTrack3DataLength);
            if (num == 0)
            {
                inStr1 = System.Text.Encoding.ASCII.GetString(pbyTrack1Buff, 0, iTrack1DataLength);
                inStr2 = System.Text.Encoding.ASCII.GetString(pbyTrack2Buff, 0, iTrack2DataLength);
                inStr3 = System.Text.Encoding.ASCII.GetString(pbyTrack3Buff, 0, iTrack3DataLength);
            }
            return num;
        }

        public XID8300_RESULT FeedCard(XID8300_POSITION pos, int flip = 0)
        {
            XID8300_RESULT result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
            // flip is forwarded, and the last two arguments are always 0.
            int num = CXCMD_LoadCard(this.piSlot, this.piID, (int)pos, flip, 0, 0);
            switch (num)
            {
                case 0:
                    result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
                    break;
                case 1:
                    result = XID8300_RESULT.PRIMA4_RES_BUSY;
                    break;
                case 2:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
                    break;
                case 3:
                    result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
                    break;
                case 4:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
                    break;
                case 5:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
                    break;
                default:
                    if (num == -17115648)
                        result = XID8300_RESULT.MINUS_NUM;
                    else if (num < 0)
                        result = XID8300_RESULT.BELOW_ZERO;
                    else
                        result = XID8300_RESULT.GENERAL_ERROR;
                    break;
            }
            return result;
        }

        public XID8300_RESULT MoveCard(XID8300_POSITION pos)
        {
            XID8300_RESULT result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
            // Unlike LoadCard here, flip is always sent as 0.
            int num = CXCMD_MoveCard(this.piSlot, this.piID, (int)pos, 0, 0, 0);
            switch (num)
            {
                case 0:
                    result = XID8300_RESULT.PRIMA4_RES_SUCCESS;
                    break;
                case 1:
                    result = XID8300_RESULT.PRIMA4_RES_BUSY;
                    break;
                case 2:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY;
                    break;
                case 3:
                    result = XID8300_RESULT.PRIMA4_RES_BUS_BUSY;
                    break;
                case 4:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY2;
                    break;
                case 5:
                    result = XID8300_RESULT.PRIMA4_RES_TARGET_BUSY3;
                    break;
                default:
                    if (num == -17115648)
                        result = XID8300_RESULT.MINUS_NUM;
                    else if (num < 0)
                        result = XID8300_RESULT.BELOW_ZERO;
                    else
                        result = XID8300_RESULT.GENERAL_ERROR;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns a fixed position without querying the device.
        /// </summary>
        public XID8300_POSITION GetCurrentPosition()
        {
            return XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET;
        }

        /// <summary>
        /// The order matters: the scan fills piSlot and piID, which the connection check then uses.
        /// Any exception from either step is logged and gives false.
        /// </summary>
        public override bool ConnectPrinter()
        {
            bool ConnInit = false;
            try
            {
                this.ScanPrinter();
                if (this.PrinterConnected())
                {
                    ConnInit = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("XID 8300 Printer", ex.Message, LogType.ERROR);
            }

            return ConnInit;
        }

        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            bool feedcard = false;

            XID8300_RESULT xid8300_RESULT = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            // RFID_ENCODER and PRINT pass flip through; NOK and OK both go to the NG outlet with
            // flip 0. For any other position no command is sent and the result stays success.
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    xid8300_RESULT = FeedCard(XID8300_POSITION.PRIMA4_POS_NO_CONTACT_IC, flip);
                    break;

                case PRINTER_POSITION.PRINT:
                    xid8300_RESULT = FeedCard(XID8300_POSITION.PRIMA4_POS_RETRANSFER, flip);
                    break;

                case PRINTER_POSITION.NOK:
                    xid8300_RESULT = FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET, 0);
                    break;

                case PRINTER_POSITION.OK:
                    xid8300_RESULT = FeedCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET, 0);
                    break;

            }

            if (xid8300_RESULT == XID8300_RESULT.PRIMA4_RES_SUCCESS) feedcard = true;
            // Runs whether or not the feed succeeded, and can throw when the status becomes
            // BELOW_ZERO.
            this.AwaitPrint();

            return feedcard;
        }

        public override bool EjectCard(bool toNOK = true)
        {
            bool ejectcard = false;

            // Both values of toNOK move the card to the same NG outlet.
            XID8300_RESULT xid8300_RESULT = MoveCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET);

            if (xid8300_RESULT == XID8300_RESULT.PRIMA4_RES_SUCCESS) ejectcard = true;
            this.AwaitPrint();

            return ejectcard;
        }

        public override PRINTER_STATUS GetStatus()
        {
            PRINTER_STATUS printerStatus = PRINTER_STATUS.OK;
            XID8300_RESULT printerStatusXID = XID8300_RESULT.GENERAL_ERROR;
            // Up to five queries, with a 1 s sleep after each failed one, including the last. The
            // worst case is about 5 s plus five log entries before ERROR is returned.
            for (int i = 0; i < 5; i++)
            {
                printerStatusXID = GetPrinterStatus();
                if (printerStatusXID == XID8300_RESULT.PRIMA4_RES_SUCCESS)
                {
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            if (printerStatusXID != XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                printerStatus = PRINTER_STATUS.ERROR;
            }

            return printerStatus;
        }

        public override bool MoveCard(PRINTER_POSITION pos)
        {
            bool movecard = false;

            XID8300_RESULT xid8300_RESULT = XID8300_RESULT.PRIMA4_RES_SUCCESS;

            // PRINT goes to the retransfer position; every other position goes to the NG outlet.
            if (pos == PRINTER_POSITION.PRINT)
                xid8300_RESULT = MoveCard(XID8300_POSITION.PRIMA4_POS_RETRANSFER);
            else
                xid8300_RESULT = MoveCard(XID8300_POSITION.PRIMA4_POS_NG_CARD_OUTLET);

            if (xid8300_RESULT == XID8300_RESULT.PRIMA4_RES_SUCCESS) movecard = true;
            this.AwaitPrint();

            return movecard;
        }

        /// <summary>
        /// Polls once a second until the unit reports success, then waits 2 s and checks again; a
        /// non-success recheck keeps the loop going. For example, the statuses BUSY, SUCCESS,
        /// SUCCESS give a 1 s and a 2 s wait before it returns. It keeps waiting as long as busy or
        /// positive codes persist.
        /// </summary>
        public override void AwaitPrint()
        {
            XID8300_RESULT printerStatus = GetPrinterStatus();
            while (printerStatus != XID8300_RESULT.PRIMA4_RES_SUCCESS)
            {
                // Only BELOW_ZERO aborts the wait; MINUS_NUM is a separate result and keeps the
                // loop polling.
                if (printerStatus == XID8300_RESULT.BELOW_ZERO) throw new Exception();
                System.Threading.Thread.Sleep(1000);
                printerStatus = GetPrinterStatus();
                if (printerStatus == XID8300_RESULT.PRIMA4_RES_SUCCESS)
                {
                    System.Threading.Thread.Sleep(2000);
                    printerStatus = GetPrinterStatus();
                }
            }
        }

        public override void DisconnectPrinter()
        {
            // Adds nothing to the base behaviour; no PCP23CT.DLL call is made on disconnect.
            base.DisconnectPrinter();
        }
    }
}
