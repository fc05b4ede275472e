/*
 * Drives a card printer through a native library by mapping the BasePrinter operations onto its
 * exported functions. ConnectPrinter initialises the library, lists the USB or TCP printers
 * according to a setting, selects the first one found and sets its timeouts. The card operations
 * turn a PRINTER_POSITION into a byte position code for inject, move or eject calls. GetStatus
 * turns the library's numeric status words into OK, BUSY or ERROR, and AwaitPrint polls it.
 * DisconnectPrinter releases the library through R600LibClear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace NorvaLix.src.Printing
{
    /// <summary>
    /// Each overridden method treats any non-zero UInt32 from a native call as failure and returns
    /// false straight away, so later steps of that method do not run.
    /// </summary>
    public class DASCOM_DC7600 : BasePrinter
    {
        /// <summary>
        /// Every entry point loads the same DLL by relative path with the StdCall convention; the
        /// callers here read a return value of zero as success.
        /// </summary>
        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600LibInit();

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600LibClear();

        /// <summary>
        /// Functions that fill a StringBuilder use the Ansi character set, and the paired ref
        /// length tells the library how large the buffer is.
        /// </summary>
        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern UInt32 R600GetErrorOuterInfo(UInt32 errcode, StringBuilder outputstr, ref int len);

        /// <summary>
        /// All eight status values come back through ref parameters; the caller must supply
        /// initialised locals because ref arguments need definite assignment.
        /// </summary>
        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600QueryPrtStatus(ref short pChassisTemp, ref short pPrintheadTemp, ref short pHeaterTemp, ref UInt32 pMainStatus, ref UInt32 pErrorStatus, ref UInt32 pWarningStatus, ref Byte pMainCode, ref Byte pSubCode);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern UInt32 R600GetPrtManufInfo(StringBuilder PrtName, ref int PrtNameLen, StringBuilder Manufacturer, ref int ManufacturerLen, StringBuilder PrinterSN, ref int PrinterSNLen, StringBuilder Date, ref int DateLen, StringBuilder FWVer, ref int FWverLen);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600GetPrtInfo(ref int headPrtCount, ref int PrtCount, ref int FWMainVer, ref int FWSubVer, ref int FPGAVer);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600GetRbnAndFilmRemaining(ref short rbnSurplus, ref short filmSurplus);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600RibbonSettingsRW(int nMode, ref Byte ribbonNearEnd, ref Byte filmNearEnd);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600GetCardPos(ref int pPos);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern UInt32 R600EnumUsbPrt(StringBuilder szEnumList, ref UInt32 pEnumListLen, ref int pNum);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern UInt32 R600SelectPrt(StringBuilder szPrt);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600UsbSetTimeout(int nReadTimeout, int nWriteTimeout);

        /// <summary>
        /// Position codes passed to R600CardEject; EjectCard uses rightLowerSide when the card is
        /// rejected.
        /// </summary>
        private Byte rightLowerSide = 1;
        private Byte rightTopSide = 2;
        private Byte verticalCardSlot = 3;
        private Byte accordingToPanel = 4;

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);
        static TCodingCallback fpCodingCallback = null;

        private byte leftSide;

        private byte transferPosition;
        /// <summary>
        /// contactlessCardReader (5) is the target code for PRINTER_POSITION.RFID_ENCODER in both
        /// FeedCard and MoveCard.
        /// </summary>
        private byte contactlessPosition = 3;
        private byte contactlessCardReader = 5;

        int readsTheSlot = 1;
        int transferPos = 2;
        int transferCompletion = 3;
        int isIn3in1 = 4;
        int unknownPos = 5;
        int notInside = 0;

        /// <summary>
        /// Chooses between the USB and TCP variants of enumeration and timeout setup in
        /// ConnectPrinter.
        /// </summary>
        private bool isEthernetPrinter = false;

        public DASCOM_DC7600(string name)
        {
            printerName = name;
            // The setting is read once here, so a later change takes effect only for a printer
            // object created afterwards.
            isEthernetPrinter = NorvaLix.Properties.Settings.Default.PRINTER_ETHERNET;
        }

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600RightRecoverToLeftEjectCard();

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600LeftRecoverToRightEjectCard();

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600EnbleCard(byte injectmode, byte istrunover);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600DisableCard();

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600ExitHoldingCardRW(int nExit, int nRWMode, Byte[] pHoldingFlag);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600PreCardInject(Byte mode);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600CardMove(Byte ucDestPos);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600TcpSetTimeout(int nReadTimeout, int nWriteTimeout);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600IsFeederNoEmpty(ref int pFlag);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern UInt32 R600EnumTcpPrt(StringBuilder szEnumList, ref UInt32 pEnumListLen, ref int pNum);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600CardInject(Byte ucDestPos);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600CardEject(Byte ucDestPos);

        [DllImport(@"lib\external\Printers\DASCOM\libDSRetransfer600App.dll", SetLastError = false, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 R600IsPrtHaveCard(ref Byte pFlag);

        /// <summary>
        /// Fills a 500-character buffer with the library's text for an error code and returns it
        /// without checking the code the lookup call itself returns.
        /// </summary>
        private StringBuilder GetErrMsg(UInt32 errCode)
        {
            StringBuilder sbufForErrorOuterInfo = new StringBuilder(500);
            int errorInfoLength = 500;
            R600GetErrorOuterInfo(errCode, sbufForErrorOuterInfo, ref errorInfoLength);
            return sbufForErrorOuterInfo;
        }

        /// <summary>
        /// Runs init, enumerate, set timeout and select in that order and returns true only if each
        /// step reports zero.
        /// </summary>
        public override bool ConnectPrinter()
        {
            UInt32 errorCode = 0;

            errorCode = R600LibInit();
            if (errorCode != 0)
            {
                return false;
            }

            StringBuilder pRetPrinterName = new StringBuilder(500);
            UInt32 pnPrinterNameLen = 500;
            // The count is passed by ref so the library can report how many printers it found;
            // that value is not read afterwards.
            int pPrinterNum = 10;

            if (!isEthernetPrinter)
            {
                // On success the buffer holds the printer names separated by newlines, and
                // pnPrinterNameLen may be updated by the library.
                errorCode = R600EnumUsbPrt(pRetPrinterName, ref pnPrinterNameLen, ref pPrinterNum);
            }
            else
            {
                errorCode = R600EnumTcpPrt(pRetPrinterName, ref pnPrinterNameLen, ref pPrinterNum);
            }

            if (errorCode != 0)
            {
                return false;
            }

            // Only the first name is used, for example "P1\nP2" selects "P1". An empty result
            // still splits into one empty string, which leaves printNameBuilder empty.
            List<string> result_split = pRetPrinterName.ToString().Split('\n').ToList();

            StringBuilder printNameBuilder = new StringBuilder();
            if (result_split.Count > 0)
            {
                printNameBuilder.Append(result_split[0]);
            }

            if (!isEthernetPrinter)
            {
                // The same value of 3000 is used for the read and the write timeout, through the
                // call that matches the connection type.
                errorCode = R600UsbSetTimeout(3000, 3000);
            }
            else
            {
                errorCode = R600TcpSetTimeout(3000, 3000);
            }

            if (errorCode != 0)
            {
                return false;
            }

            if (printNameBuilder.Length > 0)
            {
                errorCode = R600SelectPrt(printNameBuilder);
            }
            else
            {
                // A synthetic non-zero code that makes the check below return false when no
                // printer name was found.
                errorCode = 1;
            }

            if (errorCode != 0)
            {
                return false;
            }

            return true;
        }

        public override void DisconnectPrinter()
        {
            R600LibClear();
        }

        /// <summary>
        /// Checks the feeder before injecting. The method returns false if that query fails or
        /// reports no card, and true without moving anything for positions other than RFID_ENCODER
        /// and PRINT.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            int hasCard = 0;
            if (R600IsFeederNoEmpty(ref hasCard) != 0)
            {
                return false;
            }

            if (hasCard == 0)
            {
                return false;
            }

            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    // Injects the card straight to the contactless reader position when the caller
                    // asks for RFID encoding.
                    if (R600CardInject(contactlessCardReader) != 0)
                    {
                        return false;
                    }
                    break;
                case PRINTER_POSITION.PRINT:
                    if (R600CardInject(transferPosition) != 0)
                    {
                        return false;
                    }
                    break;
                default:
                    break;

            }
            return true;
        }

        /// <summary>
        /// Ejects only when the printer reports a card inside. With no card, errorCode stays 0 and
        /// the method returns true.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            Byte pFlag = 0;
            UInt32 errorCode = 0;
            {
                errorCode = R600IsPrtHaveCard(ref pFlag);
                if (errorCode != 0)
                {
                    return false;
                }

                if (pFlag != 0)
                {
                    // toNOK selects the right lower side exit (code 1); otherwise the card goes
                    // out through leftSide.
                    if (toNOK)
                    {
                        errorCode = R600CardEject(rightLowerSide);
                    }
                    else
                    {
                        errorCode = R600CardEject(leftSide);
                    }
                }
            }

            if (errorCode != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves a card already inside the printer, with the same position mapping as FeedCard but
        /// without the feeder check; other positions return true with no native call.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    if (R600CardMove(contactlessCardReader) != 0)
                    {
                        return false;
                    }
                    break;
                case PRINTER_POSITION.PRINT:
                    if (R600CardMove(transferPosition) != 0)
                    {
                        return false;
                    }
                    break;
                default:
                    break;

            }
            return true;
        }

        /// <summary>
        /// Queries the status words and classifies them: an error word other than 3001 gives ERROR,
        /// and otherwise the main word must be 1004 or 1022 for OK, with anything else giving BUSY.
        /// </summary>
        public override PRINTER_STATUS GetStatus()
        {
            PRINTER_STATUS result = PRINTER_STATUS.OK;

            int errorCode = 0;
            UInt32 pMainStatus = 0;
            UInt32 pErrorStatus = 0;
            UInt32 pWarningStatus = 0;

            Int16 pChassisTemp = 0;
            Int16 pPrintheadTemp = 0;
            Int16 pHeaterTemp = 0;
            Byte pMainCode = 0;
            Byte pSubCode = 0;

            R600QueryPrtStatus(ref pChassisTemp, ref pPrintheadTemp, ref pHeaterTemp, ref pMainStatus, ref pErrorStatus, ref pWarningStatus, ref pMainCode, ref pSubCode);

            if (errorCode != 0)
            {
                result = PRINTER_STATUS.ERROR;
            }
            else
            {
                // Example: error 3001 with main 1004 gives OK, error 3001 with main 1010 gives
                // BUSY, and error 3002 gives ERROR whatever the main word is.
                if (pErrorStatus != 3001) // Ready
                {
                    result = PRINTER_STATUS.ERROR;
                }
                else
                {
                    switch (pMainStatus)
                    {
                        case 1004: //idle
                        case 1022: //card in LOC-1
                            break;
                        default:
                            result = PRINTER_STATUS.BUSY;
                            break;
                    }
                }
            }

            // Logs the raw error, main and warning words with a timestamp on every call, including
            // every poll from AwaitPrint.
            Console.WriteLine(string.Format("{0} Status ErrStatus: {1} | MainStatus: {2} | WarningStatus: {3}", DateTime.Now.ToString(), pErrorStatus, pMainStatus, pWarningStatus));

            return result;
        }

        /// <summary>
        /// Polls GetStatus up to 30 times with a 5000 ms sleep after each non-OK result, so it
        /// waits about 150 seconds at most. It returns without a result whether the printer became
        /// OK or not, and an ERROR status keeps it polling like BUSY.
        /// </summary>
        public override void AwaitPrint()
        {
            for (int i = 0; i < 30; i++)
            {
                if (GetStatus() == PRINTER_STATUS.OK) break;
                System.Threading.Thread.Sleep(5000);
            }
        }
    }
}
