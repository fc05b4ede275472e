/*
 * Printer classes used for card printing. BasePrinter supplies defaults, and two subclasses
 * override them. WindowsPrinter reports every card step as done and only waits for its Windows
 * print queue to empty. DASCOM_8600 drives a card printer through native libDSCP2x calls. Each of
 * its card and status operations opens its own session through Connect (library init, device
 * enumeration, connect), issues one command, and closes the session in a finally block through
 * DisconnectPrinter, so no connection is held between calls. Failures are logged and turned into a
 * false or ERROR result instead of being thrown; only the AwaitPrint timeouts throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace NorvaLix.src.Printing {
    /// <summary>
    /// Base type whose virtual members act as defaults: card operations report false, GetStatus
    /// reports OK, and the void members do nothing. A subclass only overrides what its device
    /// supports.
    /// </summary>
    public class BasePrinter {
        /// <summary>
        /// Printer name set by subclass constructors. The AwaitPrint overrides compare it with each
        /// print queue's FullName using string.Equals, which is ordinal and case-sensitive, so it
        /// must match that name exactly.
        /// </summary>
        internal string printerName = "";

        public BasePrinter() { }

        public virtual bool ConnectPrinter() {
            return false;
        }

        public virtual bool FeedCard(PRINTER_POSITION pos, int flip = 0) {
            return false;
        }

        public virtual bool EjectCard(bool toNOK = true) {
            return false;
        }

        public virtual bool MoveCard(PRINTER_POSITION pos) {
            return false;
        }

        public virtual PRINTER_STATUS GetStatus() {
            return PRINTER_STATUS.OK;
        }

        public virtual void AwaitPrint() { }

        public virtual void DisconnectPrinter() { }

        public virtual void ReleaseCardFromEncoder() { }
    }

    /// <summary>
    /// Feed, move, eject and connect all return true without doing anything, and status falls back
    /// to the base OK. The same call sequence used for card printers therefore succeeds here, and
    /// only AwaitPrint does real work.
    /// </summary>
    public class WindowsPrinter : BasePrinter {

        public WindowsPrinter(string name) {
            printerName = name;
        }

        /// <summary>
        /// Holds no connection, so this only forwards to the base no-op.
        /// </summary>
        public override void DisconnectPrinter() {
            base.DisconnectPrinter();
        }

        /// <summary>
        /// Polls the local print server until the queue whose FullName equals printerName reports
        /// no jobs, returning at the first such check. While jobs remain, it sleeps 5 seconds per
        /// check.
        /// </summary>
        public override void AwaitPrint() {
            // After 300 seconds of polling, the loop ends and the method throws instead of
            // returning.
            TimeSpan timeout = TimeSpan.FromSeconds(300);
            TimeSpan pollInterval = TimeSpan.FromSeconds(5);
            Stopwatch sw = Stopwatch.StartNew();

            while (sw.Elapsed < timeout) {
                try {
                    // A new PrintServer and queue list are created on every pass, so each check
                    // reads the job count from newly fetched queue objects.
                    var ps = new PrintServer();
                    foreach (var q in ps.GetPrintQueues().Where(x => x.FullName.Equals(printerName))) {
                        if (q.NumberOfJobs == 0)
                            return; // Druckvorgang abgeschlossen
                        else
                            Thread.Sleep(pollInterval);
                    }
                } catch (Exception ex) {
                    // Spooler errors are logged and followed by the same pause as a busy queue, so
                    // a passing failure is retried until the timeout rather than ending the wait.
                    Logging.ErrorLog.CreateEntry("Windows Printer", "AwaitPrint (Print Queue): " + ex.Message, Logging.LogType.ERROR);
                    Thread.Sleep(pollInterval);
                }
            }

            // Reached only when 300 seconds pass without a check seeing an empty queue. Unlike the
            // card methods, this error goes to the caller instead of only being logged.
            throw new Exception("Timeout Windows Printer (await print)");
        }

        public override bool ConnectPrinter() {
            return true;
        }

        public override bool EjectCard(bool toNOK = true) {
            return true;
        }

        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0) {
            return true;
        }

        public override PRINTER_STATUS GetStatus() {
            return base.GetStatus();
        }

        public override bool MoveCard(PRINTER_POSITION pos) {
            return true;
        }
    }

    /// <summary>
    /// Card printer driven through native libDSCP2x calls. SetFeedCardMode must be called before
    /// FeedCard if a mode other than the enum's default value 0 is wanted, because _FeedCardMode
    /// starts at that default.
    /// </summary>
    class DASCOM_8600 : BasePrinter {
        #region DLL Imports

        /// <summary>
        /// Init Lib
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_Lib_Init(string pSzInitInfo,
                                  int nInitInfoLen,
                                  byte[] pSzResult,
                                  ref int pResultLen);

        /// <summary>
        /// Clear Lib
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_Lib_Clear();

        /// <summary>
        /// Enum Device
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_EnumDev(int nEnumType,
                                 byte[] szEnumList,
                                 ref int pDevSize,
                                 ref int pDevNum);

        /// <summary>
        /// Connect to a specific device
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_ConnEnumeratedDev(int nSeries,
                               string szDevName,
                               ref uint pDevHdl);

        /// <summary>
        /// Enables the RFID encoder to write data to the card, the encoder must be valid mounted.
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_FeedCard(uint ullDevHdl,
                                  int nFeedCardMode,
                                  int nIsFlip,
                                  int nIsPretend,
                                  int nDestPos,
                                  int nSyncType,
                                  int nTimeout);

        /// <summary>
        /// Move the card between the encoder and printer; the encoder must be valid mounted.
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_MoveCard(uint ullDevHdl,
                                  int nDestPos,
                                  int nIsFlip,
                                  int nSyncType,
                                  int nTimeout);

        /// <summary>
        /// Discharging a card to the export or failed box, if necessary the card will not be printed and encoded
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_EjectCard(uint ullDevHdl,
                                int nExit,
                                int nAction,
                                int nSide,
                                int nSyncType,
                                int nTimeout);

        /// <summary>
        /// Get the status of printer
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_GetPrtStatus(uint ullDevHdl,
                                  ref double pChassisTemp,
                                  ref double pPrintHeadTemp,
                                  ref double pHeaterTemp,
                                  ref uint pMainStatus,
                                  ref uint pError,
                                  ref uint pWarning);

        /// <summary>
        /// Get the positional states of all the cards
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_GetCardPos(uint ullDevHdl,
                                ref int pCardPos);

        /// <summary>
        /// Read and write the printer user settings
        /// </summary>
        [DllImport("lib\\external\\Printers\\DASCOM_8600\\libDSCP2x.dll", CallingConvention = CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern uint DSCP2x_RWPrtCardSettings(uint ullDevHdl,
                                            int unRWOprType,
                                            ref int pLoadCardMode,
                                            ref int pExitForStdCard,
                                            ref int pExitForErrorCard,
                                            ref int pCardEjectSide);

        #endregion

        /// <summary>
        /// Native handle filled in by DSCP2x_ConnEnumeratedDev. A value of 0 means no open session,
        /// and DisconnectPrinter uses that to skip the library clear.
        /// </summary>
        uint DeviceHandle;
        /// <summary>
        /// Cast to int and passed as the enumeration type to DSCP2x_EnumDev. The constructor sets
        /// it to USB.
        /// </summary>
        ConnectionType ConnectionType;
        /// <summary>
        /// Passed as the series argument of DSCP2x_ConnEnumeratedDev. The constructor sets it to
        /// ConnectionModes[0], which is -1.
        /// </summary>
        int ConnectionMode = -1;
        List<int> ConnectionModes = new List<int>() { -1, 0, 1, 2 };
        int ReadCardSettings = 0;
        int WriteCardSettings = 1;
        int LoadModeTopCardBox = 0;
        /// <summary>
        /// Exit codes passed as the nExit argument of DSCP2x_EjectCard.
        /// </summary>
        int EjectToOK = 0;
        int EjectToNOK = 2;
        int CardExitSideOKPos = 0;
        /// <summary>
        /// Feed mode cast to int for the first DSCP2x_FeedCard attempt; it is set only through
        /// SetFeedCardMode.
        /// </summary>
        DASCOM_FEEDCARDMODE _FeedCardMode;

        /// <summary>
        /// Starts with DeviceHandle 0, so no session exists until an operation calls Connect.
        /// </summary>
        public DASCOM_8600(string name) {
            DeviceHandle = 0;
            ConnectionType = ConnectionType.USB;
            this.ConnectionMode = ConnectionModes[0];
            printerName = name;
        }

        public void SetFeedCardMode(DASCOM_FEEDCARDMODE mode) {
            _FeedCardMode = mode;
        }

        #region Functions
        /// <summary>
        /// Connection test. It runs the same init, enumerate and connect sequence as Connect, then
        /// disconnects in finally. It returns whether a session could be opened, but DeviceHandle
        /// is 0 again afterwards.
        /// </summary>
        public override bool ConnectPrinter() {
            bool result = true;
            uint ret;
            var szInitInfo = "";
            // Fixed 1024-byte buffers for the init result and the device list. Their lengths are
            // passed by ref so the library is told the space available.
            var pSzResult = new byte[1024];
            var pSzEnumList = new byte[1024];
            int pResultLen = pSzResult.Length;
            int pDevSize = pSzEnumList.Length;
            int pDevNum = 0;

            // Cleared first so that a failed attempt leaves 0, and DisconnectPrinter then returns
            // without calling the library.
            DeviceHandle = 0;

            try {
                ret = DSCP2x_Lib_Init(szInitInfo, 0, pSzResult, ref pResultLen);
                // Each native call here counts as successful only when it returns 0. Any other
                // value becomes an exception carrying the code, and the catch logs it and sets
                // result to false.
                if (ret != 0) throw new Exception("DSCP2x_Lib_Init，error code:[" + ret.ToString() + "]");

                ret = DSCP2x_EnumDev((int)ConnectionType, pSzEnumList, ref pDevSize, ref pDevNum);
                if (ret != 0) throw new Exception("Enumerate device error，error code:[" + ret.ToString() + "]");

                // The whole 1024-byte enumeration buffer is decoded as UTF-8 and passed as the
                // name of the device to connect to.
                string pDevName = System.Text.Encoding.UTF8.GetString(pSzEnumList);
                ret = DSCP2x_ConnEnumeratedDev(ConnectionMode, pDevName, ref DeviceHandle);

                if (ret != 0) throw new Exception("Connect device error，error code:[" + ret.ToString() + "]");
            } catch (Exception ex) {
                result = false;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "ConnectPrinter: " + ex.Message, Logging.LogType.ERROR);
            } finally {
                // Runs on success and failure alike, which makes this method a check rather than a
                // lasting connect.
                DisconnectPrinter();
            }

            return result;
        }

        /// <summary>
        /// Opens the session for one operation. It follows the same steps as ConnectPrinter but has
        /// no finally disconnect, so DeviceHandle stays set. FeedCard, EjectCard, MoveCard and
        /// GetStatus each pair it with DisconnectPrinter in their own finally block. Errors are
        /// logged here and reported as false.
        /// </summary>
        private bool Connect() {
            bool result = true;
            uint ret;
            var szInitInfo = "";
            var pSzResult = new byte[1024];
            var pSzEnumList = new byte[1024];
            int pResultLen = pSzResult.Length;
            int pDevSize = pSzEnumList.Length;
            int pDevNum = 0;

            // Reset so that a failure before DSCP2x_ConnEnumeratedDev leaves no handle from an
            // earlier session.
            DeviceHandle = 0;

            try {
                ret = DSCP2x_Lib_Init(szInitInfo, 0, pSzResult, ref pResultLen);
                if (ret != 0) throw new Exception("DSCP2x_Lib_Init，error code:[" + ret.ToString() + "]");

                ret = DSCP2x_EnumDev((int)ConnectionType, pSzEnumList, ref pDevSize, ref pDevNum);
                if (ret != 0) throw new Exception("Enumerate device error，error code:[" + ret.ToString() + "]");

                string pDevName = System.Text.Encoding.UTF8.GetString(pSzEnumList);
                ret = DSCP2x_ConnEnumeratedDev(ConnectionMode, pDevName, ref DeviceHandle);

                if (ret != 0) throw new Exception("Connect device error，error code:[" + ret.ToString() + "]");
            } catch (Exception ex) {
                result = false;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "ConnectPrinter: " + ex.Message, Logging.LogType.ERROR);
            }

            return result;
        }

        /// <summary>
        /// Feeds a card to the mapped destination in a session opened for this call only and closed
        /// in finally.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0) {
            bool result = true;
            uint ret;

            // Only RFID_ENCODER maps to destination 1; every other PRINTER_POSITION value maps to
            // 0.
            int dest = pos == PRINTER_POSITION.RFID_ENCODER ? 1 : 0;

            try {
                if (!Connect())
                    throw new Exception("Connection failed");

                // The arguments after the mode are flip 0, pretend 0, the destination, sync type 1
                // and a timeout of 30 * 1000 = 30000.
                ret = DSCP2x_FeedCard(DeviceHandle, (int)_FeedCardMode, 0, 0, dest, 1, 30 * 1000);
                if (ret != 0) {
                    // For return code 10314, the feed is retried once with feed mode 0 and
                    // destination 0. The retry's code then decides success like any other.
                    if (ret == 10314) {
                        ret = DSCP2x_FeedCard(DeviceHandle, 0, 0, 0, 0, 1, 30 * 1000);
                    }

                    // Any nonzero code left at this point, whether from the first call or the
                    // retry, becomes the logged error and a false result.
                    if (ret != 0)
                        throw new Exception("FeedCard error，error code:[" + ret.ToString() + "]");
                }
            } catch (Exception ex) {
                result = false;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "FeedCard: " + ex.Message, Logging.LogType.ERROR);
            } finally {
                // Closes the session whether the feed succeeded, failed or never connected. With
                // DeviceHandle 0, DisconnectPrinter returns without touching the library.
                DisconnectPrinter();
            }

            return result;
        }

        /// <summary>
        /// Ejects the current card to the exit chosen by toNOK. The default true passes EjectToNOK
        /// (2), and false passes EjectToOK (0).
        /// </summary>
        public override bool EjectCard(bool toNOK = true) {
            bool result = true;
            uint ret;

            int mode = toNOK ? EjectToNOK : EjectToOK;

            try {
                if (!Connect())
                    throw new Exception("Connection failed");

                // Action 0, side 0, sync type 1 and a timeout of 30000 are fixed; only the exit
                // varies.
                ret = DSCP2x_EjectCard(DeviceHandle, mode, 0, 0, 1, 30 * 1000);
                if (ret != 0)
                    throw new Exception("Eject card error，error code:[" + ret.ToString() + "]");
            } catch (Exception ex) {
                result = false;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "FeedCard: " + ex.Message, Logging.LogType.ERROR);
            } finally {
                DisconnectPrinter();
            }

            return result;
        }

        /// <summary>
        /// Moves a card already in the device. It uses the same position mapping and the same 10314
        /// retry to destination 0 as FeedCard, but takes no feed mode.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos) {
            bool result = true;
            uint ret;

            int dest = pos == PRINTER_POSITION.RFID_ENCODER ? 1 : 0;

            try {
                if (!Connect())
                    throw new Exception("Connection failed");

                // The arguments are the destination, flip 0, sync type 1 and a timeout of 30000.
                ret = DSCP2x_MoveCard(DeviceHandle, dest, 0, 1, 30 * 1000);
                if (ret != 0) {
                    if (ret == 10314) {
                        ret = DSCP2x_MoveCard(DeviceHandle, 0, 0, 1, 30 * 1000);
                    }

                    if (ret != 0)
                        throw new Exception("MoveCard error，error code:[" + ret.ToString() + "]");
                }
            } catch (Exception ex) {
                result = false;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "MoveCard: " + ex.Message, Logging.LogType.ERROR);
            } finally {
                DisconnectPrinter();
            }

            return result;
        }

        /// <summary>
        /// Reads the device status once and reduces it to a single PRINTER_STATUS. A failed
        /// connection or a nonzero native code also gives ERROR.
        /// </summary>
        public override PRINTER_STATUS GetStatus() {
            PRINTER_STATUS result = PRINTER_STATUS.OK;
            uint ret;

            // Zeroed because C# requires ref arguments to be definitely assigned before the call.
            double ChassisTemp = 0;
            double PrintHeadTemp = 0;
            double HeaterTemp = 0;
            uint MainStatus = 0;
            uint Error = 0;
            uint Warning = 0;

            try {
                if (!Connect())
                    throw new Exception("Connection failed");

                ret = DSCP2x_GetPrtStatus(DeviceHandle, ref ChassisTemp, ref PrintHeadTemp, ref HeaterTemp, ref MainStatus, ref Error, ref Warning);
                if (ret != 0)
                    throw new Exception("GetPrtStatus error，error code:[" + ret.ToString() + "]");

                string MainHex;
                // Both branches produce the four bytes in their in-memory order as eight uppercase
                // hex digits. On little-endian machines GetBytes lists the lowest byte first, so
                // 0x01020304 becomes 04030201; on big-endian machines X8 yields memory order
                // directly. The parse methods compare against strings in this byte order.
                if (BitConverter.IsLittleEndian) {
                    byte[] b4MainStatus = BitConverter.GetBytes(MainStatus);
                    byte[] b4Warning = BitConverter.GetBytes(Warning);
                    byte[] b4Error = BitConverter.GetBytes(Error);

                    // Removing the dashes turns 04-03-02-01 into 04030201, the form the parse
                    // switches expect.
                    MainHex = BitConverter.ToString(b4MainStatus).Replace("-", "");
                    string WarningHex = BitConverter.ToString(b4Warning).Replace("-", "");
                    string ErrorHex = BitConverter.ToString(b4Error).Replace("-", "");

                    DASCOM_MAINSTATUS MainStatus1 = ParseMainState(MainHex);
                    DASCOM_WARNING WarningStatus1 = ParseWarningState(WarningHex);
                    DASCOM_ERROR ErrorStatus1 = ParseErrorState(ErrorHex);

                    // ERROR takes precedence over BUSY. The result stays OK only when neither
                    // branch fires, which means no error and a main status parsed as READY.
                    if (ErrorStatus1 == DASCOM_ERROR.ERROR || MainStatus1 == DASCOM_MAINSTATUS.UNKNOWN) {
                        result = PRINTER_STATUS.ERROR;
                    } else if (MainStatus1 == DASCOM_MAINSTATUS.BUSY) {
                        result = PRINTER_STATUS.BUSY;
                    }
                } else {
                    // Big-endian path, with the same parsing and decision as the branch above on
                    // hex formatted straight from the numeric value.
                    MainHex = MainStatus.ToString("X8");
                    string WarningHex = Warning.ToString("X8");
                    string ErrorHex = Error.ToString("X8");

                    DASCOM_MAINSTATUS MainStatus1 = ParseMainState(MainHex);
                    DASCOM_WARNING WarningStatus1 = ParseWarningState(WarningHex);
                    DASCOM_ERROR ErrorStatus1 = ParseErrorState(ErrorHex);

                    if (ErrorStatus1 == DASCOM_ERROR.ERROR || MainStatus1 == DASCOM_MAINSTATUS.UNKNOWN) {
                        result = PRINTER_STATUS.ERROR;
                    } else if (MainStatus1 == DASCOM_MAINSTATUS.BUSY) {
                        result = PRINTER_STATUS.BUSY;
                    }
                }
            } catch (Exception ex) {
                // Connection failures and nonzero native codes end up here and are reported as
                // ERROR, never thrown.
                result = PRINTER_STATUS.ERROR;
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "GetStatus: " + ex.Message, Logging.LogType.ERROR);
            } finally {
                DisconnectPrinter();
            }

            return result;
        }

        /// <summary>
        /// Same queue-polling wait as WindowsPrinter.AwaitPrint, but with a 600-second limit and a
        /// 1-second pause between checks. It does not open a native session or use DeviceHandle.
        /// </summary>
        public override void AwaitPrint() {
            TimeSpan timeout = TimeSpan.FromSeconds(600);
            TimeSpan pollInterval = TimeSpan.FromSeconds(1);
            Stopwatch sw = Stopwatch.StartNew();

            while (sw.Elapsed < timeout) {
                try {
                    var ps = new PrintServer();
                    // Queues are matched by exact, case-sensitive FullName against printerName.
                    var queues = ps.GetPrintQueues().Where(x => x.FullName.Equals(printerName));

                    foreach (var q in queues) {
                        if (q.NumberOfJobs == 0)
                            return; // Druckvorgang abgeschlossen
                        else
                            Thread.Sleep(pollInterval);
                    }
                } catch (Exception ex) {
                    // Errors are logged and waited out like a busy queue until the 600-second
                    // limit ends the loop and the method throws.
                    Logging.ErrorLog.CreateEntry("DASCOM 8600", "AwaitPrint (Print Queue): " + ex.Message, Logging.LogType.ERROR);
                    Thread.Sleep(pollInterval);
                }
            }

            // timeout erreicht
            throw new Exception("Timeout Dascom (await print)");
        }

        /// <summary>
        /// Ends the session opened by Connect by clearing the native library, then zeroes
        /// DeviceHandle. Repeated calls, and calls made without a session, return at the first
        /// check.
        /// </summary>
        public override void DisconnectPrinter() {
            if (DeviceHandle == 0) return;

            try {
                // An exception here is logged, but DeviceHandle is still reset below, so the next
                // Connect starts from 0 either way.
                DSCP2x_Lib_Clear();
            } catch (Exception) {
                Logging.ErrorLog.CreateEntry("DASCOM 8600", "Lib Clear Failed", Logging.LogType.ERROR);
            }

            DeviceHandle = 0;
        }
        #endregion

        #region status hex parsing
        /// <summary>
        /// Maps main-status hex from GetStatus, ignoring case. One exact string is READY and all F
        /// digits is UNKNOWN. Every other value, including an empty or malformed string, is BUSY.
        /// </summary>
        private static DASCOM_MAINSTATUS ParseMainState(string hex) {
            switch (hex.ToUpperInvariant()) {
                case "4D000201": return DASCOM_MAINSTATUS.READY;
                case "FFFFFFFF": return DASCOM_MAINSTATUS.UNKNOWN;
                default: return DASCOM_MAINSTATUS.BUSY;
            }
        }

        /// <summary>
        /// Two strings count as no warning and one as an empty feeder; any other value is
        /// OTHER_WARNING.
        /// </summary>
        private static DASCOM_WARNING ParseWarningState(string hex) {
            switch (hex.ToUpperInvariant()) {
                case "00000000":
                case "57000000":
                    return DASCOM_WARNING.NO_WARNING;
                case "00000400":
                    return DASCOM_WARNING.FEEDER_EMPTY;
                default:
                    return DASCOM_WARNING.OTHER_WARNING;
            }
        }

        /// <summary>
        /// Only an exact match of the listed string, ignoring case, yields NO_ERROR.
        /// </summary>
        private static DASCOM_ERROR ParseErrorState(string hex) {
            // 0x45 (ASCII 'E') bedeutet „no error“, sonst Fehler vorhanden
            if (hex.ToUpperInvariant() == "45000000")
                return DASCOM_ERROR.NO_ERROR;
            return DASCOM_ERROR.ERROR;
        }
        #endregion
    }
}
