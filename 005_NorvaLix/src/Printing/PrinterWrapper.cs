/*
 * Maps a numeric printer type to a BasePrinter implementation and wraps it with connect, feed,
 * print, eject and queue-wait calls that mostly return bool instead of throwing. PrinterWrapper
 * holds the chosen printer and a withOffset flag that the constructor sets per model and
 * PrintOnCard passes on to LayoutEditorWrapper.PrintLayout. A print pass fills a layout's variable
 * fields from customer data and from UIDs read off transponders, prints front, back or both to the
 * printer's name, and callers can then poll the Windows print queue until it drains.
 * WindowsPrinter is special-cased: connect, readiness, feed and eject calls report success for it
 * without reaching the device. QuanolinQuantum implements BasePrinter over iomem.dll, sending
 * escape-framed text commands through a native handle that ConnectPrinter opens.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Printing;
using NorvaLix.src.Database;
using NorvaLix.src.Encoding;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.Printing
{
    public class PrinterWrapper
    {
        /// <summary>
        /// Every constructor path assigns this, so it is non-null after construction; all other
        /// members delegate to it.
        /// </summary>
        public BasePrinter printer;
        /// <summary>
        /// Set to true only for types 1, 4, 6, 9, 10, 11 and 12; it is passed unchanged to every
        /// PrintLayout call in PrintOnCard.
        /// </summary>
        public bool withOffset;
        // Constructor
        public PrinterWrapper(string printerName, int printertype = 0, DASCOM_FEEDCARDMODE DascomFeedCardMode = DASCOM_FEEDCARDMODE.DEFAULT)
        {           
            // Type 4221 is handled before the switch: it gets a WindowsPrinter and withOffset
            // stays false.
            if (printertype == 4221)
            {
                printer = new WindowsPrinter(printerName);
                return;
            }
            // Any value not listed below falls to default and gets a WindowsPrinter with
            // withOffset false, so an unknown type never leaves printer unset.
            switch (printertype)
            {
                case 0:
                    printer = new WindowsPrinter(printerName);
                    break;
                case 1:
                    printer = new XID8300(printerName);
                    withOffset = true;
                    break;
                case 2:
                    printer = new QuanolinQuantum(printerName);
                    break;
                case 3:
                    printer = new Magicard(printerName);
                    break;
                case 4:
                    printer = new DASCOM_DC7600(printerName);
                    withOffset = true;
                    break;
                case 5:
                    printer = new GarderioPrinter(printerName);
                    break;
                case 6:
                    printer = new GarderioPrinter(printerName);
                    withOffset = true;
                    break;
                case 7:
                    printer = new QuanolinPrinter(printerName);
                    break;
                case 8:
                    printer = new QuanolinPrinter(printerName);
                    break;
                case 9:
                    printer = new XID8600(printerName);
                    withOffset = true;
                    break;
                case 10:
                    printer = new QuanolinAvansia(printerName);
                    withOffset = true;
                    break;
                case 11:
                    printer = new WindowsPrinter(printerName);
                    withOffset = true;
                    break;
                case 12:
                    // The feed card mode from the constructor argument is applied at once; callers
                    // that omit it get DASCOM_FEEDCARDMODE.DEFAULT.
                    printer = new DASCOM_8600(printerName);
                    ((DASCOM_8600)printer).SetFeedCardMode(DascomFeedCardMode);
                    withOffset = true;
                    break;
                default:
                    printer = new WindowsPrinter(printerName);
                    break;
            }
        }

        /// <summary>
        /// For any model other than DASCOM_8600 this does nothing and reports nothing.
        /// </summary>
        public void SetDASCOMFeedCardMode(DASCOM_FEEDCARDMODE mode)
        {
            if (this.printer is DASCOM_8600)
            {
                ((DASCOM_8600)this.printer).SetFeedCardMode(mode);
            }
        }

        // Static Methods
        public static Dictionary<int, string> GetPrintertypes()
        {
            // Keys come from the PrinterType enum; only the Windows entry is localized, by
            // prefixing the translated printer word.
            return new Dictionary<int, string>
            {
                {(int)PrinterType.Windows_Printer, $"Windows {LocaleWrapper.GetMsg(localeComponent.Txt_Printer)}"},
                {(int)PrinterType.XID8300, "XID 8300"},
                {(int)PrinterType.XID8600, "XID8600"},
                {(int)PrinterType.Magicard, "Magicard (300/600)/PriceCardPro FLEX"},
                {(int)PrinterType.QuanolinPrimacy, "Quanolin Primacy2/Agilia"},
                {(int)PrinterType.QuanolinAvansia, "Quanolin Avansia"},
                {(int)PrinterType.QuanolinQuantum, "Quanolin Quantum"},
                {(int)PrinterType.GarderioDTC, "Garderio DTC"},
                {(int)PrinterType.GarderioHDP, "Garderio HDP"},
                {(int)PrinterType.DASCOM_8600, "DASCOM 8600"},
                {(int)PrinterType.Windows_Retransfer, "Windows (Retransfer)"},
            };
        }

        /// <summary>
        /// For XID 8300/8600, success is decided by GetStatus returning OK after the connect call;
        /// WindowsPrinter succeeds without connecting; other models return their own ConnectPrinter
        /// result. Any exception yields false.
        /// </summary>
        public bool ConnectPrinter()
        {
            bool ConnectOK = true;
            try
            {
                if (printer is XID8300 || printer is XID8600)
                {
                    this.printer.ConnectPrinter();
                    PRINTER_STATUS printerStatus = this.printer.GetStatus();
                    if (printerStatus != PRINTER_STATUS.OK)
                        return false;
                }
                else if (printer is WindowsPrinter)
                {
                    return true;
                }
                else
                {
                    bool result = this.printer.ConnectPrinter();
                    return result;
                }
            }
            catch (Exception)
            {
                ConnectOK = false;
            }

            return ConnectOK;
        }

        /// <summary>
        /// Unlike the bool-returning methods, exceptions from the printer are not caught here.
        /// </summary>
        public void DisconnectPrinter()
        {
            printer.DisconnectPrinter();
        }

        /// <summary>
        /// Delegates straight to the printer; exceptions propagate to the caller.
        /// </summary>
        public void ReleaseCard()
        {
            this.printer.ReleaseCardFromEncoder();
        }

        /// <summary>
        /// Always waits a fixed 5 seconds before the model's own wait, so for models whose
        /// AwaitPrint returns at once this sleep is the whole wait.
        /// </summary>
        public void AwaitPrint()
        {
            System.Threading.Thread.Sleep(5000);
            this.printer.AwaitPrint();
        }

        /// <summary>
        /// WindowsPrinter is always ready; other models are ready only when GetStatus returns
        /// exactly OK.
        /// </summary>
        public bool IsPrinterReady()
        {
            if (this.printer is WindowsPrinter) return true;
            PRINTER_STATUS status = printer.GetStatus();
            if (status == PRINTER_STATUS.OK)
                return true;

            return false;
        }

        /// <summary>
        /// Fills variable fields for each non-empty layout, writes transponder UIDs into UID
        /// fields, then prints. Returns false if an XID card cannot be moved to the print position
        /// or if anything throws; returns true otherwise, including when both layouts are empty and
        /// nothing is printed.
        /// </summary>
        public bool PrintOnCard(string layoutFront, string layoutBack, CCustomerData customerData, string imgStr, string imgCol, IntPtr parent, List<TransponderInfo> usedTransponders, List<string> UIDs)
        {
            //Feed Card to Retransfer

            if (printer is XID8300 || printer is XID8600)
            {
                // XID models must have the card moved to the print position first; failure aborts
                // before any layout is loaded.
                if (!printer.MoveCard(PRINTER_POSITION.PRINT)) return false;
            }
            bool PrintOK = true;
            // An empty or null layout name means that side is skipped.
            bool printFront = !string.IsNullOrEmpty(layoutFront);
            bool printBack = !string.IsNullOrEmpty(layoutBack);

            //fill vartField
            try
            {
                List<VarFieldDesc> varFieldDescListFront = new List<VarFieldDesc>();
                List<VarFieldDesc> varFieldDescListBack = new List<VarFieldDesc>();

                List<VarFieldDesc> varFieldDescListWithPreviewPicFront = new List<VarFieldDesc>();
                List<VarFieldDesc> varFieldDescListWithPreviewPicBack = new List<VarFieldDesc>();

                if (printFront)
                {
                    // UID fields are matched by transponder index: a field whose uidTransponderID
                    // equals usedTransponders[0].TransponderIndex takes UIDs[0]; one matching the
                    // second transponder takes UIDs[1] only when both lists hold exactly two
                    // entries. Example: indices [3, 5] and UIDs ["A", "B"] put the converted "B"
                    // in a field with uidTransponderID 5; with only one UID that field keeps its
                    // filled value.
                    varFieldDescListFront = LayoutEditorWrapper.FillVarFieldDescValues(layoutFront, customerData, imgCol, imgStr);
                    foreach (var item in varFieldDescListFront)
                    {
                        if (item.varFieldType == EVarFieldType.EVFT_UID && usedTransponders.Count > 0)
                        {
                            if (item.uidTransponderID == usedTransponders[0].TransponderIndex)
                            {
                                if (UIDs.Count > 0 && !string.IsNullOrEmpty(UIDs[0]))
                                {
                                    // The field receives the UID converted with the selected
                                    // converter, or the raw UID if the conversion gives nothing.
                                    string converter = ENCODER.ConvertUid(item.uidConverterID, UIDs[0]);
                                    item.value = string.IsNullOrEmpty(converter) ? UIDs[0] : converter;
                                }
                            }
                            else if (usedTransponders.Count == 2 && item.uidTransponderID == usedTransponders[1].TransponderIndex && UIDs.Count == 2 && !string.IsNullOrEmpty(UIDs[1]))
                            {
                                // Second-transponder fields take the same convert-or-raw rule as
                                // the first.
                                string converter = ENCODER.ConvertUid(item.uidConverterID, UIDs[1]);
                                item.value = string.IsNullOrEmpty(converter) ? UIDs[1] : converter;
                            }
                        }
                    }
                }

                if (printBack)
                {
                    // The back layout gets exactly the same UID substitution as the front.
                    varFieldDescListBack = LayoutEditorWrapper.FillVarFieldDescValues(layoutBack, customerData, imgCol, imgStr);
                    foreach (var item in varFieldDescListBack)
                    {
                        if (item.varFieldType == EVarFieldType.EVFT_UID && usedTransponders.Count > 0)
                        {
                            if (item.uidTransponderID == usedTransponders[0].TransponderIndex)
                            {
                                if (UIDs.Count > 0 && !string.IsNullOrEmpty(UIDs[0]))
                                {
                                    string converter = ENCODER.ConvertUid(item.uidConverterID, UIDs[0]);
                                    item.value = string.IsNullOrEmpty(converter) ? UIDs[0] : converter;
                                }
                            }
                            else if (usedTransponders.Count == 2 && item.uidTransponderID == usedTransponders[1].TransponderIndex && UIDs.Count == 2 && !string.IsNullOrEmpty(UIDs[1]))
                            {
                                string converter = ENCODER.ConvertUid(item.uidConverterID, UIDs[1]);
                                item.value = string.IsNullOrEmpty(converter) ? UIDs[1] : converter;
                            }
                        }
                    }
                }

                // print
                if (printBack && printFront)
                {
                    // In a two-sided job the front is sent with the int pair 1, 0 and the back
                    // with 0, 1; a single-sided job uses 1, 1. The front is always sent first.
                    LayoutEditorWrapper.PrintLayout(parent, layoutFront, varFieldDescListFront, printer.printerName, 1, 0, withOffset);
                    LayoutEditorWrapper.PrintLayout(parent, layoutBack, varFieldDescListBack, printer.printerName, 0, 1, withOffset);
                    return true;
                }
                else if (printFront)
                {
                    // Front only: printed with 1, 1 as a single complete job.
                    LayoutEditorWrapper.PrintLayout(parent, layoutFront, varFieldDescListFront, printer.printerName, 1, 1, withOffset);
                    return true;
                }
                else if (printBack)
                {
                    // Back only: also printed with 1, 1, so the back layout is sent the same way
                    // as a lone front.
                    LayoutEditorWrapper.PrintLayout(parent, layoutBack, varFieldDescListBack, printer.printerName, 1, 1, withOffset);                 
                    return true;
                }


            }
            catch (Exception)
            {
                // Any exception from filling or printing, including a failing conversion, turns
                // into a false return with nothing logged.
                PrintOK = false;
            }
            return PrintOK;
        }

        /// <summary>
        /// WindowsPrinter returns true with no device command; for other models a false result or
        /// an exception both give false.
        /// </summary>
        public bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            bool feedcard = false;
            try
            {
                if (printer is WindowsPrinter) return true;
                bool _return = this.printer.FeedCard(pos, flip);
                if (_return) return true;
            }
            catch (Exception)
            { }

            return feedcard;
        }

        /// <summary>
        /// Ejects into the reject path (toNOK = true). QuanolinQuantum is skipped and reported as
        /// emptied without any command being sent.
        /// </summary>
        public bool EmptyPrinter()
        {
            bool feedcard = false;
            try
            {
                // Exceptions from the eject are swallowed and reported as false.
                if (printer is WindowsPrinter) return true;
                if (printer is QuanolinQuantum) return true;
                bool _return = this.printer.EjectCard(true);
                if (_return) return true;
            }
            catch (Exception)
            { }

            return feedcard;
        }

        /// <summary>
        /// toNOK defaults to true, so a plain call ejects to the same path EmptyPrinter uses.
        /// </summary>
        public bool EjectCard(bool toNOK = true)
        {
            bool feedcard = false;
            try
            {
                if (printer is WindowsPrinter) return true;
                bool _return = this.printer.EjectCard(toNOK);
                if (_return) return true;
            }
            catch (Exception)
            { }

            return feedcard;
        }

        /// <summary>
        /// Looks up the local print server's queues whose FullName equals printerName exactly; the
        /// first match decides. If no queue matches, the loop never runs and true is returned.
        /// </summary>
        public bool IsPrinterQueueEmpty()
        {
            bool isEmpty = true;
            try
            {
                PrintServer ps = new PrintServer();
                foreach(var pq in ps.GetPrintQueues().Where(x => x.FullName.Equals(printer.printerName)))
                {
                    if(pq.NumberOfJobs == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                // A failed query is logged and counted as not empty, so TryForEmptyPrinterQueue
                // keeps retrying on errors.
                ErrorLog.CreateEntry("Printer Queue", ex.Message, LogType.ERROR);
                return false;
            }
            return isEmpty;
        }

        /// <summary>
        /// Polls up to 500 times with 100 ms sleeps, about 50 seconds plus query time, and returns
        /// false if the queue never reports zero jobs within that span.
        /// </summary>
        public bool TryForEmptyPrinterQueue()
        {
            bool _return = false;
            for (int i = 0; i < 500; i++)
            {
                if (IsPrinterQueueEmpty())
                {
                    _return = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            return _return;
        }
    }

    /// <summary>
    /// Quanolin Quantum driven through iomem.dll, which takes escape commands and returns text
    /// replies. The handle is valid only between ConnectPrinter and DisconnectPrinter.
    /// </summary>
    public class QuanolinQuantum : BasePrinter
    {
        #region PebbleInterfaces
        private const int ReturnOk = 0;
        private const int ReturnCommunicationError = 1;
        private const int ReturnWriteError = 2;
        private const int ReturnReadError = 3;
        private const int ReturnMemoryError = 4;
        #endregion

        #region Constant
        // Printer Part
        private const int QUANOLIN_POS_EMPTY = 0;
        private const int QUANOLIN_POS_INSIDE = 1;
        private const int QUANOLIN_POS_SMART = 2;
        private const int QUANOLIN_POS_READER = 3;
        #endregion

        #region Import
        // Function declaratins of iomem.dll
        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_OpenPebble@4",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern IntPtr OpenPebble(string printerName);

        /// <summary>
        /// The suffix after @ in each entry name is the stdcall byte size of its arguments, e.g.
        /// four 4-byte arguments give _ReadPebble@16.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_ClosePebble@4",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool ClosePebble(IntPtr printerHandle);

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_ReadPebble@16",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool ReadPebble(IntPtr printerHandle, IntPtr answer, int bufferSize, ref uint answerSize);

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_WritePebble@12",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool WritePebble(IntPtr printerHandle, string escapeCommand, int neededMore);

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_GetIomemVersion@4",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool GetIomemVersion(IntPtr version);

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_GetTimeout@0",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int GetTimeout();

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_SetTimeout@4",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool SetTimeout(int timeout);

        [System.Runtime.InteropServices.DllImport(@"lib\external\Printers\iomem.dll", EntryPoint = "_GetStatusEvo@8",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool GetStatusEvo(IntPtr printerHandle, ref uint answerSize);

        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        /// <summary>
        /// Never assigned.
        /// </summary>
        private static QuanolinQuantum.TCodingCallback fpCodingCallback;
        #endregion
        /// <summary>
        /// IntPtr.Zero means not connected; GetStatus reports ERROR while it is zero and
        /// DisconnectPrinter resets it to zero.
        /// </summary>
        private IntPtr printerHandle;

        // Constructor
        public QuanolinQuantum(string name)
        {
            this.printerName = name;
            // Starts disconnected; ConnectPrinter must run before any command is written.
            this.printerHandle = IntPtr.Zero;
        }

        // Private Methods
        private bool WriteCommand(string command, ref string reply)
        {
            try
            {
                // Each command is framed as ESC + text + CR; for example "Pem;2" becomes 7
                // characters, and that length is passed as the third argument to WritePebble.
                string strCommand = (char)27 + command + '\r';

                // The library timeout is set to 5000 before every write, so a value set elsewhere
                // does not persist across commands.
                SetTimeout(5000);
                bool _return = WritePebble(this.printerHandle, strCommand, strCommand.Length);

                if (_return)
                {
                    // A reply is read only after a successful write; on a failed write reply keeps
                    // the value the caller passed in.
                    _return = ReadCommand(ref reply);
                }


                return _return;
            }
            catch (Exception)
            {
                // An exception while writing closes and reopens the handle before reporting
                // failure, so the next command runs on a fresh connection.
                DisconnectPrinter();
                this.ConnectPrinter();
                return false;
            }
        }

        private bool ReadCommand(ref string reply)
        {
            IntPtr responsePtr;
            try
            {
                // allocate 512 Byte for result
                responsePtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(512);
                // A failed allocation ends the read with false without calling the library.
                if (responsePtr.Equals(IntPtr.Zero))
                    return false;

                uint responseByteCount = 0;
                // A failed native read frees the buffer and returns false, leaving reply
                // unchanged.
                if (!ReadPebble(printerHandle, responsePtr, 512, ref responseByteCount))
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(responsePtr);
                    return false;
                }
                // The reply is read from the 512-byte buffer as an ANSI string up to its first
                // zero byte.
                reply = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(responsePtr);

                System.Runtime.InteropServices.Marshal.FreeHGlobal(responsePtr);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Public Methods
        public override void DisconnectPrinter()
        {
            // Closing is skipped when no handle is open, so calling this twice is harmless.
            if (this.printerHandle != IntPtr.Zero)
            {
                ClosePebble(this.printerHandle);
            }

            this.printerHandle = IntPtr.Zero;
        }

        public override bool ConnectPrinter()
        {
            try
            {
                // Any open handle is closed first, so reconnecting never leaves an earlier handle
                // open.
                this.DisconnectPrinter();

                this.printerHandle = IntPtr.Zero;

                // The name is passed with an explicit trailing null character in addition to the
                // marshaller's own string conversion.
                var name = this.printerName + "\0";

                this.printerHandle = OpenPebble(name);

                // A zero handle from OpenPebble means the open failed; printerHandle stays zero
                // and GetStatus will report ERROR.
                if (this.printerHandle == IntPtr.Zero)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends three commands in a fixed order; each must answer "ok" in any letter case. The
        /// first failure stops the sequence, logging the printer's reply when one came back.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            string reply = "";
            try
            {
                if (!WriteCommand("Pem;2", ref reply)) return false;
                // ToLower makes the match case-insensitive, so "OK" and "Ok" both pass; any extra
                // text, such as trailing whitespace, fails the check.
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                reply = "";
                if (!WriteCommand("Sic", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                reply = "";
                if (!WriteCommand("Pem;0", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Quantum", ex.Message, LogType.ERROR);
                return false;
            }

        }

        /// <summary>
        /// Same framing as FeedCard: Pem;2 first and Pem;0 last, with Ser sent when toNOK is true
        /// and Sie otherwise. Exceptions give false without logging.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            try
            {
                string reply = "";
                if (!WriteCommand("Pem;2", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                if (toNOK)
                {
                    reply = "";
                    if (!WriteCommand("Ser", ref reply)) return false;
                    if (!reply.ToLower().Equals("ok"))
                    {
                        ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                        return false;
                    }
                }
                else
                {
                    reply = "";
                    if (!WriteCommand("Sie", ref reply)) return false;
                    if (!reply.ToLower().Equals("ok"))
                    {
                        ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                        return false;
                    }
                }

                reply = "";
                if (!WriteCommand("Pem;0", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                // After the final command succeeds, the call blocks another 4 seconds before
                // reporting success.
                System.Threading.Thread.Sleep(4000);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool isCardOnReaderSensor()
        {
            bool isCard = false;
            try
            {
                string reply = "";

                if (!WriteCommand("Pem;2", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }

                reply = "";
                // The reply to this command is checked for the text "Volts" instead of "ok";
                // without it the method returns false before the closing Pem;0 command is sent.
                if (!WriteCommand("Rse;Ep", ref reply)) return false;
                if (!reply.Contains("Volts")) return false;

                reply = "";
                if (!WriteCommand("Pem;0", ref reply)) return false;
                if (!reply.ToLower().Equals("ok"))
                {
                    ErrorLog.CreateEntry("Quantum", reply, LogType.ERROR);
                    return false;
                }
            }
            catch (Exception)
            {

            }
            return isCard;
        }

        /// <summary>
        /// Reports success without sending any command, so PrinterWrapper callers get true for
        /// every position.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            return true;
        }

        /// <summary>
        /// Status reflects only whether a handle is open; no command is sent to the printer.
        /// </summary>
        public override PRINTER_STATUS GetStatus()
        {
            PRINTER_STATUS printerStatus = PRINTER_STATUS.OK;

            if (this.printerHandle == IntPtr.Zero)
            {
                return PRINTER_STATUS.ERROR;
            }

            return printerStatus;
        }

        /// <summary>
        /// Returns immediately; PrinterWrapper.AwaitPrint's fixed 5-second sleep is the only wait
        /// for this model.
        /// </summary>
        public override void AwaitPrint()
        {
        }       
    }
}
