/*
 * Runs a card production job on a background thread, working through a list of customer IDs. For
 * each ID it loads the record, picks the card type, may assign a card number, encodes the
 * transponders through the static ENCODER, prints the layouts, and writes the results back to the
 * customer and system databases and the protocol. Start launches Execute on a new thread, Stop
 * sets a manual-reset event that the worker polls in its loops and waits, and IsStopped reports
 * whether the thread has ended. Status goes to the UI through SendMsgToUI, which blocks until the
 * captured SynchronizationContext has run the callback; the ad-hoc input and report dialogs also
 * run on that context. Per record the order is InitData, InitCardToPrint and AutoNum, then
 * InitCodingInfo, PrepareForCoding, NextCard and CodeCard when the card is coded, and finally
 * PrintCard.
 */
namespace NorvaLix
{
    using NorvaLix.src.Ad_Hoc_Fields;
    using NorvaLix.src.Configuration;
    using NorvaLix.src.CustomerData;
    using NorvaLix.src.Database;
    using NorvaLix.src.DataStructures;
    using NorvaLix.src.Encoding;
    using NorvaLix.src.LayoutEditor;
    using NorvaLix.src.Licensing;
    using NorvaLix.src.Logging;
    using NorvaLix.src.Printing;
    using NorvaLix.src.Settings;
    using DRAROTIA.Core;
    using DRAROTIA.Core.Enums;
    using DRAROTIA.Core.Models;
    using DRAROTIA.Core.SystemFields;
    using Newtonsoft.Json;
    using OnlineServicesLib;
    using RequestType = NorvaLix.src.Database.RequestType;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Numerics;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// One instance drives one job. Its fields are set by the constructor and PrepareForProduction,
    /// then read and changed by the worker thread only, so the UI should talk to it only through
    /// Start, Stop and IsStopped.
    /// </summary>
    public class MainThread
    {

        /// <summary>
        /// Null until Start runs, so IsStopped needs Start to have been called first.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// The UI context and callback that SendMsgToUI and the dialog delegates marshal onto; Send
        /// blocks the worker until the UI side returns.
        /// </summary>
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        private IDO360_CardType cardToPrint;
        private IDO360_DBConfig config;
        private SystemConfiguration sysConf;
        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;
        /// <summary>
        /// Manual-reset and never reset here, so once Stop has set it, every later WaitOne(0) check
        /// in the job sees the stop request.
        /// </summary>
        private ManualResetEvent ShutdownEvt = new ManualResetEvent(false);
        /// <summary>
        /// The records to produce, in order; the loop index into this list is also the progress
        /// number (index plus one) sent to the UI.
        /// </summary>
        private List<string> customerIDs;
        private List<CustomerField> customerColumns;
        private HardwareSettings settings;
        private String encoderName = "";
        private bool kioskMode;
        /// <summary>
        /// UIDs of the transponders coded for the current record; Execute replaces the list per
        /// record, CodeCard adds to it and PrintCard passes it to the layout-editor print path.
        /// </summary>
        private List<string> uids = new List<string>();
        private IntPtr parent;
        /// <summary>
        /// Single printer connection shared by every step; almost every exit path calls
        /// DisconnectPrinter on it before returning.
        /// </summary>
        private PrinterWrapper myPrinter;

        /// <summary>
        /// Reads the hardware settings once to get the encoder and printer names; ConnectEncoder
        /// later reads them again on each call rather than using this copy.
        /// </summary>
        public MainThread(SynchronizationContext context, SendOrPostCallback callback, List<string> ids, IDO360_CardType cardToPrint, IntPtr parent, bool kioskMode)
        {
            this.context = context;
            this.callback = callback;
            this.customerIDs = ids;
            this.cardToPrint = cardToPrint;
            this.customerColumns = new List<CustomerField>();
            HardwareConfig hardwareConfig = new HardwareConfig();
            this.settings = hardwareConfig.GetHardwareSettings();
            this.encoderName = this.settings.encoderName;
            this.kioskMode = kioskMode;
            // Kiosk mode ignores the configured printer type and feed mode and builds the wrapper
            // with a fixed type value and the default feed mode.
            if (kioskMode)
            {
                this.myPrinter = new PrinterWrapper(this.settings.printerName, 4221, DASCOM_FEEDCARDMODE.DEFAULT);
            }
            else
            {
                this.myPrinter = new PrinterWrapper(this.settings.printerName, this.settings.printerType, this.settings.DASCOM_FeedCardMode);
            }            
            this.parent = parent;
        }

        /// <summary>
        /// Runs Execute on a new foreground thread; calling Start twice would replace the thread
        /// field and start a second worker on the same state.
        /// </summary>
        public void Start()
        {
            this.thread = new Thread(new ThreadStart(Execute));
            this.thread.Start();
        }

        /// <summary>
        /// Only signals the event; the worker stops at its next WaitOne(0) check, which may be
        /// after a card is fed, coded or printed.
        /// </summary>
        public void Stop()
        {
            this.ShutdownEvt.Set();
        }

        /// <summary>
        /// Join with a zero timeout returns at once: true when the worker thread has finished,
        /// false while it is still running.
        /// </summary>
        public bool IsStopped()
        {
            return this.thread.Join(0);
        }

        /// <summary>
        /// Ends with FINISHED only when the loop runs to its end; every early return leaves the UI
        /// with the last error status sent instead.
        /// </summary>
        private void Execute()
        {
            // Loads configuration, builds the database wrappers and column list, and connects the
            // printer; without these the rest of the method has nothing to work with.
            if (!this.PrepareForProduction())
            {
                return;
            }
            SystemConfiguration cfg = frmMainApp.GetSysConfig();
            // Worked out once before the loop: when true, InitCardToPrint replaces cardToPrint
            // with each record's own card type, and that replacement does not change this flag.
            bool getCurrentCard = this.GetCurrentCard();
            List<ColumnConfiguration> colconf = this.systemDB.GetColumnConfigurations();
            List<IDO360_CardType> allCards = this.systemDB.GetLayouts(true, false, true);
            List<IDO360_User> users = this.systemDB.GetUsers();
            List<SystemField> ef = this.systemDB.GetSystemFields();
            // Lines up the column configuration with the customer columns and system fields in
            // place, so the customer data objects built in the loop carry matching columns.
            DatabaseWrapper.MatchColumnConfigs(colconf, ref customerColumns, ref ef);
            String customerNum = "";
            // Counts coding failures in a row; CodeCard resets it to zero after a successful
            // coding, so only consecutive failures reach the limit checked below.
            int codingFailCounter = 0;
            // With retryFails, failure paths do i-- and continue, so the loop increment brings the
            // same record back for another try.
            for (int i = 0; i < this.customerIDs.Count; i++)
            {
                // The limit only applies with retryFails. For example, record 3 fails coding, i--
                // retries it, it fails again, the counter reaches 2 and the next pass aborts the
                // job.
                if (cfg.retryFails && codingFailCounter == 2)
                {
                    this.SendMsgToUI(ThreadStatus.CODING_FAILCOUNTER);
                    ENCODER.DisconnectReader();
                    myPrinter.DisconnectPrinter();
                    return;
                }
                // A fresh list per record so the UIDs of one record are never printed or stored
                // with the next.
                this.uids = new List<string>();
                CCustomerData customerData = this.customerDB.InitCustomerDataObject(cfg, ef);
                CCustomerData oldData = new CCustomerData();
                // A database failure here ends the whole job, not just this record; InitData has
                // already sent ERR_DATABASE and disconnected the printer.
                if (!this.InitData(ref customerData, this.sysConf, this.customerIDs[i], allCards, users))
                {
                    return;
                }
                // A JSON round-trip gives an independent copy of the record as loaded, before
                // auto-numbering, coding or printing change it; it is later passed to the
                // auto-export as the previous state.
                oldData = (CCustomerData)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(customerData), typeof(CCustomerData));
                // Records with card type 0 are skipped here without any UI message, and the loop
                // moves on to the next ID.
                if (this.InitCardToPrint(getCurrentCard, customerData))
                {
                    // Set per record because the feed mode depends on the card type, which may
                    // differ from record to record when card types come from the data.
                    this.myPrinter.SetDASCOMFeedCardMode(this.settings.GetFeedCardMode(cardToPrint.cardTypeId));
                    // Runs the number assignment when the configured trigger is Production; a
                    // failure skips this record but keeps the job going.
                    if (!this.AutoNum(AutoNumTrigger.Production, ref customerData))
                    {
                        this.SendMsgToUI(ThreadStatus.AUTONUM_FAIL, i + 1, "");
                        continue;
                    }
                    // The only stop check between records; a stop during the steps that follow is
                    // seen in their own loops and waits.
                    if (this.ShutdownEvt.WaitOne(0))
                    {
                        this.myPrinter.DisconnectPrinter();
                        ENCODER.DisconnectReader();
                        return;
                    }
                    this.ProtocolStart(customerData);
                    List<TransponderInfo> Transponders = new List<TransponderInfo>();
                    // Read once per record and filtered in PrepareForCoding to the transponder
                    // types the coding files use.
                    List<TransponderInfo> alltrans = ENCODER.GetTransponderInfos();
                    // Coding needs both the license and the card type's code flag; otherwise the
                    // record goes straight to PrintCard.
                    if (LicenseWrapper.UniC10EncodingActive() && this.cardToPrint.code)
                    {
                        if (!this.AutoNum(AutoNumTrigger.Coding, ref customerData))
                        {
                            this.SendMsgToUI(ThreadStatus.AUTONUM_FAIL, i + 1, "");
                            continue;
                        }
                        CodingInformation codinfo = new CodingInformation();
                        // A failure to load the coding files counts as a coding failure; without
                        // retryFails the record is skipped, with it the record is retried until
                        // the counter stops the job.
                        if (!this.InitCodingInfo(ref codinfo))
                        {
                            ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_FAIL, "Coding File", 0, this.cardToPrint.cardTypeId, customerData);
                            codingFailCounter++;
                            if (!cfg.retryFails)
                            {
                                continue;
                            }
                            i--;
                            continue;
                        }
                        // Filled by PrepareForCoding; when the coding uses the wunschPin mask, the
                        // card ID comes from sCardIDWunschpin instead.
                        BigInteger customerCardId = BigInteger.Zero;
                        bool hasWunschpin = false;
                        string sCardIDWunschpin = "0";
                        string varWunschPinVerwenden = "0";
                        string sPin = "Pin";
                        if (!this.PrepareForCoding(codinfo, ref customerData, i, alltrans, ref Transponders, ref customerCardId, ref hasWunschpin, ref sCardIDWunschpin, sPin, ref varWunschPinVerwenden))
                        {
                            return;
                        }
                        string cardId = customerCardId.ToString();
                        if (hasWunschpin) { cardId = sCardIDWunschpin; };
                        // customerNum holds the last UID read by the desktop encoder, kept across
                        // records so the same card lying on the reader is not taken for the next
                        // card.
                        if (!this.NextCard(codinfo, ref customerNum, i))
                        {
                            return;
                        }
                        // Set by CodeCard to true when this record is done (failed and skipped or
                        // retried, or coding-only and finished), so PrintCard must not run for it.
                        bool flagCardCode = false;
                        if (!this.CodeCard(ref flagCardCode, codinfo, cardId, ref customerData, ref oldData, ref codingFailCounter, ref i, cfg, hasWunschpin, varWunschPinVerwenden, sPin))
                        {
                            return;
                        }
                        if (flagCardCode)
                        {
                            continue;
                        }
                    }
                    // PrintCard returns false only when the job has to end; a record that fails to
                    // print still returns true and the loop goes on.
                    if (!this.PrintCard(ref customerData, ref oldData, i, cfg, Transponders, uids))
                    {
                        return;
                    }
                }
            }
            // Reached after the last ID or with an empty ID list; the encoder is not disconnected
            // here because each coding step disconnects it itself.
            this.myPrinter.DisconnectPrinter();
            this.SendMsgToUI(ThreadStatus.FINISHED);
        }

        /// <summary>
        /// True when no card type was passed in or its ID is 0, meaning each record's own card type
        /// is to be used.
        /// </summary>
        private bool GetCurrentCard()
        {
            bool result = false;
            result = this.cardToPrint == null;
            if (this.cardToPrint != null && this.cardToPrint.cardTypeId == 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Order matters: the configuration must load before the customer fields, which read
        /// through customerDB, and the printer is emptied before the readiness check so a leftover
        /// card does not block it.
        /// </summary>
        private bool PrepareForProduction()
        {
            if (!this.InitThreadConfiguration())
            {
                this.SendMsgToUI(ThreadStatus.ERR_LOADING_CONFIGURATION);
                return false;
            }
            if (!this.InitCustomerFields())
            {
                this.SendMsgToUI(ThreadStatus.ERR_LOADING_CONFIGURATION);
                return false;
            }
            if (!this.myPrinter.ConnectPrinter())
            {
                this.SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                myPrinter.DisconnectPrinter();
                return false;
            }
            this.myPrinter.EmptyPrinter();
            if (!this.myPrinter.IsPrinterReady())
            {
                this.SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                myPrinter.DisconnectPrinter();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the ad-hoc input form modally on the UI thread; because Send blocks, the worker
        /// waits until the user closes it. Errors in the form are only logged, so printing goes on
        /// with whatever values were set.
        /// </summary>
        private void InitAdHocFields(string ID)
        {
            if (cardToPrint.useTempFields)
            {
                context.Send(delegate (object _)
                {
                    try
                    {
                        Form_AdHocInput adhoc = new Form_AdHocInput(cardToPrint.GetTempFields(), ID, FastReportWrapper.GetAdHocImageRatios(cardToPrint.layoutFront, cardToPrint.layoutBack));
                        adhoc.ShowDialog();
                    }
                    catch (Exception e)
                    {
                        ErrorLog.CreateEntry("AdHoc Field Input", "Input Failed: " + e.Message, LogType.ERROR);
                    }

                }, null);
            }
        }

        /// <summary>
        /// Clears the values from the previous record so ad-hoc fields start empty before the input
        /// form is shown for the next one.
        /// </summary>
        private void ClearAdHocInput()
        {
            if (cardToPrint.useTempFields)
            {
                foreach(TempField tempField in cardToPrint.GetTempFields())
                {
                    tempField.TempFieldValue = null;
                }
            }
        }

        /// <summary>
        /// Returns false only when the job has to stop; a print failure for this record or a failed
        /// Print-trigger auto-number returns true so the caller moves on.
        /// </summary>
        private bool PrintCard(ref CCustomerData customerData, ref CCustomerData oldData, int i, SystemConfiguration sysConfig, List<TransponderInfo> transponderInfo, List<string> uids)
        {
            if (this.cardToPrint.printFront || this.cardToPrint.printBack)
            {
                // When the number assignment fails, nothing is printed for this record and true is
                // returned, so the loop continues silently.
                if (this.AutoNum(AutoNumTrigger.Print, ref customerData))
                {                    
                    ClearAdHocInput();
                    InitAdHocFields(customerData.primaryKeyValue);
                    // A coded card is already inside the printer from the coding step and only
                    // needs releasing; otherwise a new card is fed to the print position.
                    if (!this.cardToPrint.code)
                    {
                        this.SendMsgToUI(ThreadStatus.FEED_CARD, i + 1); ;
                        if (!this.FeedCardToPrintingPos())
                        {
                            myPrinter.DisconnectPrinter();
                            return false;
                        }
                    }
                    else
                    {
                        this.myPrinter.ReleaseCard();
                    }
                    this.SendMsgToUI(ThreadStatus.PRINTING);
                    // Waits for earlier jobs to leave the printer queue; each busy pass takes
                    // about 800 ms (300 plus 500) and checks for a stop in between.
                    while (true)
                    {
                        if (!this.myPrinter.TryForEmptyPrinterQueue())
                        {
                            this.SendMsgToUI(ThreadStatus.PRINT_QUEUE, i + 1, this.customerIDs[i]);
                            System.Threading.Thread.Sleep(300);
                            if (this.ShutdownEvt.WaitOne(0))
                            {
                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                myPrinter.DisconnectPrinter();
                                return false;
                            }
                            System.Threading.Thread.Sleep(500);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Both values come from the first system entry with field sys_pictureData: the
                    // display value and that field's name. First throws when the record has no
                    // such entry.
                    string primarykeyColumn = customerData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_pictureData).ToList().First().displayValue;
                    string primarykeyCurrentColumn = customerData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_pictureData).ToList().First().column.systemFieldName;
                    bool printed = true;
                    // Picks the sides to print; an empty string stands for the side that is not
                    // printed, in both the layout-editor path and the report path.
                    if (this.cardToPrint.printFront && this.cardToPrint.printBack)
                    {
                        // The layout-editor path also gets the transponder infos and coded UIDs so
                        // they can appear on the card; the other path gets the printer name,
                        // offset flag and ad-hoc fields instead.
                        if (frmMainApp.useLayoutEditor)
                        {
                            printed = this.myPrinter.PrintOnCard(this.cardToPrint.layoutFront, this.cardToPrint.layoutBack, customerData, primarykeyColumn, primarykeyCurrentColumn, parent, transponderInfo, uids);
                        }
                        else
                        {
                            printed = FastReportWrapper.PrintLayout(customerData, this.cardToPrint.layoutFront, this.cardToPrint.layoutBack, myPrinter.printer.printerName, myPrinter.withOffset, "", null, cardToPrint.GetTempFields());
                        }
                    }
                    else
                    {
                        if (this.cardToPrint.printFront)
                        {
                            if (frmMainApp.useLayoutEditor)
                            {
                                printed = this.myPrinter.PrintOnCard(this.cardToPrint.layoutFront, "", customerData, primarykeyColumn, primarykeyCurrentColumn, parent, transponderInfo, uids);
                            }
                            else
                            {
                                printed = FastReportWrapper.PrintLayout(customerData, this.cardToPrint.layoutFront, "", myPrinter.printer.printerName, myPrinter.withOffset, "", null, cardToPrint.GetTempFields());
                            }
                        }
                        else
                        {
                            if (this.cardToPrint.printBack)
                            {
                                if (frmMainApp.useLayoutEditor)
                                {
                                    printed = this.myPrinter.PrintOnCard("", this.cardToPrint.layoutBack, customerData, primarykeyColumn, primarykeyCurrentColumn, parent, transponderInfo, uids);
                                }
                                else
                                {
                                    printed = FastReportWrapper.PrintLayout(customerData, "", this.cardToPrint.layoutBack, myPrinter.printer.printerName, myPrinter.withOffset, "", null, cardToPrint.GetTempFields());
                                }
                            }
                        }
                    }
                    
                    if (!printed)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                        this.SendMsgToUI(ThreadStatus.PRINT_FAIL, i + 1, this.customerIDs[i]);
                        // A stop request ends the job here; otherwise the card is ejected and the
                        // job goes on with the next record.
                        if (this.ShutdownEvt.WaitOne(0))
                        {
                            myPrinter.DisconnectPrinter();
                            return false;
                        }
                        this.myPrinter.EjectCard(true);
                        return true;
                    }
                    // Errors while waiting for the print job are only logged; the queue loop below
                    // still decides when to continue.
                    try
                    {
                        myPrinter.AwaitPrint();
                    }
                    catch (Exception e)
                    {
                        ErrorLog.CreateEntry("PRINTER", e.Message, LogType.ERROR);
                    }
                    // Polls until the print queue is empty, checking for a stop after each busy
                    // pass.
                    while (true)
                    {
                        bool emptied = this.myPrinter.TryForEmptyPrinterQueue();
                        if (!emptied)
                        {
                            this.SendMsgToUI(ThreadStatus.PRINT_QUEUE, i + 1, this.customerIDs[i]);
                            System.Threading.Thread.Sleep(300);
                            if (this.ShutdownEvt.WaitOne(0))
                            {
                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                myPrinter.DisconnectPrinter();
                                return false;
                            }
                        }
                        else
                        {
                            // Once the queue is empty, an Quanolin Quantum gets 5 s and other
                            // printers 1 s before the readiness check; the 1 s sleep after the
                            // if/else only runs while the queue is still busy.
                            if (this.myPrinter.printer is QuanolinQuantum) //QUANTUM NEEDS MORE TIME
                            {
                                System.Threading.Thread.Sleep(5000);
                                break;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                    // A printer that is not ready after the last record is not handled here;
                    // before any other record the printer is emptied and waited on, and the job
                    // ends if that wait throws.
                    if (!this.myPrinter.IsPrinterReady())
                    {
                        if (i < this.customerIDs.Count - 1)
                        {
                            this.SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                            System.Threading.Thread.Sleep(300);
                            if (this.ShutdownEvt.WaitOne(0))
                            {
                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                this.myPrinter.EmptyPrinter();
                                try
                                {
                                    myPrinter.AwaitPrint();
                                }
                                catch (Exception)
                                {
                                    myPrinter.DisconnectPrinter();
                                    return false;
                                }
                                myPrinter.DisconnectPrinter();
                                return false;
                            }
                            this.myPrinter.EmptyPrinter();
                            try
                            {
                                myPrinter.AwaitPrint();
                            }
                            catch (Exception)
                            {
                                this.SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                                myPrinter.DisconnectPrinter();
                                return false;
                            }                            
                        }                        
                    }                    

                    // The print is taken as done from here on: print date, counter and update
                    // stamp are set, system values are copied to the customer columns, and both
                    // tables are written.
                    DatabaseWrapper.SetPrinted(frmMainApp.GetCurrentUser(), DateTime.Now, ref customerData);
                    DatabaseWrapper.SetPrintCounter(ref customerData);
                    DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref customerData);
                    DatabaseWrapper.MapSystemValuesToCustomer(ref customerData);
                    // A read-only customer table is never written; the system table and protocol
                    // are still updated.
                    if (!sysConfig.customerTableReadOnly)
                    {
                        this.customerDB.UpdateCustomerEntry(customerData);
                    }
                    
                    this.systemDB.InsertCustomerSystemData(customerData, false, false);
                    ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_OK, "", 1, cardToPrint.cardTypeId, customerData);
                    // Auto-export needs the license and a system database on SQL Server. The
                    // primary key column is added to both the new and the old data, once, so the
                    // export entry can name the record.
                    if (LicenseWrapper.AutoExportActive()&&config.systemDBConfig.dbType==DB_TYPE.SQLSERVER)
                    {                        
                        foreach (var item in this.customerColumns)
                        {
                            if (item.name.Equals(sysConfig.customerPrimaryKey))
                            {
                                customerData.customerDataList.Add(new CustomerDBData() { column = item, value = customerData.primaryKeyValue });
                                oldData.customerDataList.Add(new CustomerDBData() { column = item, value = customerData.primaryKeyValue });
                                break;
                            }
                        }
                        this.systemDB.InsertAutoExportEntry(customerData, ExportAction.SAVE, oldData);
                    }
                    this.SendMsgToUI(ThreadStatus.PRINT_OK, i + 1, this.customerIDs[i]);

                    // Sends the record to the wallet service after a successful print; only a
                    // success is logged to the protocol.
                    if (LicenseWrapper.WalletActive())
                    {
                        bool sendorupdate = this.systemDB.sendWallet(customerData.primaryKeyValue, RequestType.Create);
                        if (sendorupdate)
                        {
                            ProtocolWrapper.CreateProtocolEntry(UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, customerData.cardtype, customerData);
                        }
                    }
                    // Runs last, after the card is saved, so a report or signature failure cannot
                    // undo the print.
                    PrintReport(customerData);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs wholly on the UI thread through Send, so the worker waits while the signature
        /// dialog is open. Any exception is caught and logged, so a report never stops the job.
        /// </summary>
        private void PrintReport(CCustomerData customerData)
        {
            // Four gates must all pass: the license, the card type's report flag, not kiosk mode,
            // and the report's TriggerOnPrintProcess option.
            context.Send(delegate (object _)
            {
                if (LicenseWrapper.PrintReportActive())
                {
                    if (cardToPrint.printReport)
                    {
                        if (!this.kioskMode)
                        {
                            try
                            {
                                PrintReport info = this.systemDB.GetPrintReport(this.cardToPrint.reportId);
                                if (!info.options.TriggerOnPrintProcess)
                                {
                                    return;
                                }
                                // A report with empty content prints nothing and writes no
                                // protocol entry.
                                if (!string.IsNullOrEmpty(info.content))
                                {
                                    if (info.options.UseSignature)
                                    {
                                        frmSignotec frm = new frmSignotec();
                                        // When the report is to be shown on the signature pad, a
                                        // missing pad writes a failed entry and throws into the
                                        // catch below, so no dialog appears.
                                        if (info.options.ShowReportOnAlpha)
                                        {
                                            if (!frm.GetSignPad())
                                            {
                                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                                throw new Exception("No Signpad found");
                                            }
                                            if (frm.IsAlpha())
                                            {
                                                frm.ReportImage = FastReportWrapper.ExportReport(customerData, info.content);
                                            }
                                        }
                                        // The signature image is placed into the report's named
                                        // picture object; cancelling the dialog writes a failed
                                        // entry marked SigCancel.
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            Image signature = frm.sigImg;
                                            if (FastReportWrapper.PrintLayout(customerData, info.content, "", this.settings.reportPrinter, false, info.options.PictureObjectName, (Bitmap)signature, null))
                                            {
                                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_OK, "", 1, cardToPrint.cardTypeId, customerData);
                                            }
                                            else
                                            {
                                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                            }
                                        }
                                        else
                                        {
                                            ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "SigCancel", 0, cardToPrint.cardTypeId, customerData);
                                        }
                                    }
                                    else
                                    {
                                        if (FastReportWrapper.PrintLayout(customerData, info.content, "", this.settings.reportPrinter, false))
                                        {
                                            ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_OK, "", 1, cardToPrint.cardTypeId, customerData);
                                        }
                                        else
                                        {
                                            ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, customerData);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                ErrorLog.CreateEntry("PrintReport", "Print Report Failed: " + e.Message, LogType.ERROR);
                            }
                        }
                    }
                }
            }, null);

        }

        /// <summary>
        /// Codes every coding file of the card type onto the card in the encoder, then stores UIDs
        /// and numbers and handles failure. Returns false when the job must end; on true,
        /// continueLoop tells Execute whether to skip PrintCard for this record.
        /// </summary>
        private bool CodeCard(ref bool continueLoop, CodingInformation info, string cardId, ref CCustomerData customerData, ref CCustomerData oldData, ref int codingFailCounter, ref int i, SystemConfiguration sysConfig, bool hasWunschpin, string varWunschPinVerwenden, string sPin)
        {
            List<ProtocolCard> allotments = new List<ProtocolCard>();
            List<string> firstGenUids = new List<string>();
            string adMask = "";
            string nextNum = "";
            this.SendMsgToUI(ThreadStatus.START_CODING, 0, "");
            // An exception from any file aborts the whole job; the reader is opened before and
            // closed after each file.
            foreach (CodingFile current in info.codingFiles)
            {
                try
                {
                    ENCODER.CheckReaderConnection();
                    ConnectEncoder();
                    ENCODER.PrepareEncoding(current.codingSettings.xmlString);
                    var protocolCard = new ProtocolCard();
                    protocolCard.userInputs = new List<UserInput>();
                    protocolCard.startTime = DateTime.Now;
                    ENCODER.CodeCard(cardId, current.codingSettings.varDataFields, ref protocolCard, ref adMask, ref nextNum);

                    firstGenUids.Add(protocolCard.UID);
                    protocolCard.endTime = DateTime.Now;
                    protocolCard.readerName = encoderName;
                    protocolCard.layoutFront = "";
                    protocolCard.layoutBack = "";
                    protocolCard.commissionVersionID = current.codingSettings.CommissionVersionID;
                    cardId = nextNum;
                    allotments.Add(protocolCard);
                    // Also kept in the field so PrintCard can print the coded UIDs.
                    this.uids.Add(protocolCard.UID);
                    ENCODER.DisconnectReader();
                }
                catch (Exception e)
                {
                    ErrorLog.CreateEntry("Coding Error", e.Message, LogType.ERROR);
                    ENCODER.DisconnectReader();
                    myPrinter.DisconnectPrinter();
                    this.SendMsgToUI(ThreadStatus.ERR_ENCODER);
                    continueLoop = false;
                    return false;
                }
            }
            // Set as soon as the encoding step has run, before checking whether every file
            // succeeded.
            DatabaseWrapper.SetEncoded(frmMainApp.GetCurrentUser(), DateTime.Now, ref customerData);
            // With the web service and its license active, the allotments are written to the
            // service; if that fails the job ends.
            if (frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                if (LicenseWrapper.UniC10InterfaceActive())
                {
                    UniC10Wrapper wrap = new UniC10Wrapper();
                    UniC10User user = wrap.GetUser(frmMainApp.GetSysConfig().unic10User);
                    if (!wrap.WriteProtocol(allotments, (uint)cardToPrint.uniC10CodingInfo.codingBatchId, user.userID))
                    {
                        this.SendMsgToUI(ThreadStatus.ERR_WEBSERVICE);
                        myPrinter.DisconnectPrinter();
                        return false;
                    }
                }
            }
            string tmpUid1 = "";
            string tmpUid2 = "";
            try
            {
                // A converter ID below zero means no conversion. The converted first UID is
                // written to every customer column with the configured name; errors are only
                // logged.
                if (this.cardToPrint.converterSettings.uid1.ConverterID >= 0)
                {
                    tmpUid1 = ENCODER.ConvertUid(this.cardToPrint.converterSettings.uid1.ConverterID,
                        allotments[0].UID);
                    if (!string.IsNullOrEmpty(tmpUid1))
                    {
                        foreach (CustomerDBData data in customerData.customerDataList.Where(x =>
                            x.column.name.Equals(this.cardToPrint.converterSettings.uid1.CustomerColumn)))
                        {
                            data.value = tmpUid1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("ENCODING", string.Format("Convert UID to {0} failed", 
                    this.cardToPrint.converterSettings.uid1.ConverterID), LogType.ERROR);
            }
            try
            {
                // Needs at least two allotments, so a card type with one coding file never fills
                // the second column.
                if (allotments.Count > 1 && this.cardToPrint.converterSettings.uid2.ConverterID >= 0)
                {
                    tmpUid2 = ENCODER.ConvertUid(this.cardToPrint.converterSettings.uid2.ConverterID,
                        allotments[1].UID);
                    if (!string.IsNullOrEmpty(tmpUid2))
                    {
                        foreach (CustomerDBData data in customerData.customerDataList.Where(x =>
                            x.column.name.Equals(this.cardToPrint.converterSettings.uid2.CustomerColumn)))
                        {
                            data.value = tmpUid2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("ENCODING", string.Format("Convert UID to {0} failed", 
                    this.cardToPrint.converterSettings.uid2.ConverterID), LogType.ERROR);
            }
            // Runs after the column conversions above, so those read the raw UIDs while the
            // allotments and stored UIDs get the card type's own converters. Errors here leave the
            // UIDs as they are.
            try
            {
                allotments[0].UID = ENCODER.ConvertUID(this.cardToPrint.uid1Converter, allotments[0].UID);
                firstGenUids[0] = allotments[0].UID;
                if (allotments.Count > 1)
                {
                    allotments[1].UID = ENCODER.ConvertUID(this.cardToPrint.uid2Converter, allotments[1].UID);
                    firstGenUids[1] = allotments[1].UID;
                }                
            }
            catch (Exception e)
            {
            }
            // The card counts as coded only if every allotment reports success; with no allotments
            // it counts as coded.
            bool coded = true;
            foreach (ProtocolCard elem in allotments)
            {
                if (!elem.codingResult)
                {
                    coded = false;
                    break;
                }
            }
            string desc = "";
            // Joins the short descriptions for the protocol, for example "OK;OK;" for two files,
            // cut to 250 characters.
            try
            {
                foreach (ProtocolCard elem in allotments)
                {
                    desc += elem.shortDesc + ";";
                }
                if (desc.Length > 250)
                {
                    desc = desc.Substring(0, 250);
                }
            }
            catch (Exception e)
            {
            }
            // On failure the card is ejected and the record is either skipped or, with retryFails,
            // brought back by i-- for another try.
            if (!coded)
            {
                codingFailCounter++;
                ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_FAIL, desc, 0, cardToPrint.cardTypeId, customerData);
                this.SendMsgToUI(ThreadStatus.CODING_FAIL, i + 1, this.customerIDs[i]);
                this.SendMsgToUI(ThreadStatus.EJECT_CARD, i + 1, this.customerIDs[i]);
                // When ejecting fails, the printer is emptied and waited on before the retry; a
                // stop request or a failed wait ends the job instead.
                if (!this.myPrinter.EjectCard(true))
                {
                    this.SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                    System.Threading.Thread.Sleep(300);
                    if (this.ShutdownEvt.WaitOne(0))
                    {
                        myPrinter.DisconnectPrinter();
                        continueLoop=false;
                        return false;
                    }
                    myPrinter.EmptyPrinter();
                    try
                    {
                        myPrinter.AwaitPrint();
                    }
                    catch (Exception)
                    {
                        this.SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                        myPrinter.DisconnectPrinter();
                        continueLoop = false;
                        return false;
                    }
                    if (sysConfig.retryFails)
                    {
                        i--;
                    }
                    continueLoop = true;
                    return true;
                }
                else
                {                    
                    if (sysConfig.retryFails)
                    {                       
                        i--;
                    }
                    continueLoop = true;
                    return true;
                }
            }
            else
            {
                // A success resets the counter, so only failures in a row can reach the limit in
                // Execute.
                codingFailCounter = 0;
                // cardId now holds the nextNum left by the last coding file; a value that does not
                // parse as a number is only logged.
                if (!hasWunschpin)
                {
                    try
                    {
                        DatabaseWrapper.SetCardId(BigInteger.Parse(cardId), ref customerData);

                    }
                    catch (Exception e)
                    {
                        ErrorLog.CreateEntry("Main Thread [Set Card ID after Code]", e.Message, LogType.ERROR);
                    }
                }
                // A missing second allotment throws in the try below and leaves the second UID
                // empty.
                string sFirstCardUID = "";
                string sSecondCardUID = "";
                try
                {
                    sFirstCardUID = allotments[0].UID;
                }
                catch (Exception e)
                {

                }
                try
                {
                    sSecondCardUID = allotments[1].UID;
                }
                catch (Exception e)
                {

                }
                DatabaseWrapper.SetUIDs(sFirstCardUID, sSecondCardUID, ref customerData);
                // A value of "0" means the record gave no Pin, so the PIN on the card is read back
                // from the card with the mask file in the working directory.
                if (hasWunschpin && varWunschPinVerwenden.Equals("0"))
                {
                    try
                    {
                        string sMach05Layout = System.IO.Directory.GetCurrentDirectory() + @"\Baywa Lesemaske PIN.rdx";
                        ENCODER.CheckReaderConnection();
                        ConnectEncoder();
                        string sReadWPin = "";
                        int flagReadMask = 0;
                        ENCODER.ReadCardData(ref sReadWPin, ref flagReadMask, sMach05Layout);
                        ENCODER.DisconnectReader();
                        if ((flagReadMask == 0) && (!String.IsNullOrEmpty(sReadWPin)))
                        {
                            try
                            {
                                // Pads to four digits, for example a read value of "42" becomes
                                // "0042", and stores it in the column named by sPin.
                                sReadWPin = sReadWPin.PadLeft(4, '0');
                            }
                            catch (Exception e)
                            {
                            }
                            foreach (CustomerDBData d in customerData.customerDataList)
                            {
                                if (d.column.name.Equals(sPin))
                                {
                                    d.value = sReadWPin;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A failed read-back is handled like a coding failure: counted,
                            // logged, ejected, then skipped or retried.
                            codingFailCounter++;
                            ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_FAIL, desc, 0, cardToPrint.cardTypeId, customerData);
                            this.SendMsgToUI(ThreadStatus.CODING_FAIL, i + 1, this.customerIDs[i]);
                            this.SendMsgToUI(ThreadStatus.EJECT_CARD, i + 1, this.customerIDs[i]);
                            if (!this.myPrinter.EjectCard(true))
                            {
                                this.SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                                System.Threading.Thread.Sleep(300);
                                if (this.ShutdownEvt.WaitOne(0))
                                {
                                    myPrinter.DisconnectPrinter();
                                    continueLoop = false;
                                    return false;
                                }
                                myPrinter.EmptyPrinter();
                                try
                                {
                                    myPrinter.AwaitPrint();
                                }
                                catch (Exception)
                                {
                                    this.SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                                    myPrinter.DisconnectPrinter();
                                    continueLoop = false;
                                    return false;
                                }
                                if (sysConfig.retryFails)
                                {
                                    i--;
                                }
                                continueLoop = true;
                                return true;
                            }
                            else
                            {
                                if (sysConfig.retryFails)
                                {
                                    i--;
                                }
                                continueLoop = true;
                                return true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ENCODER.DisconnectReader();
                        myPrinter.DisconnectPrinter();
                        this.SendMsgToUI(ThreadStatus.ERR_ENCODER);
                        continueLoop = false;
                        return false;
                    }
                }
                // A card that is only coded is saved here, because PrintCard does nothing for it.
                if (!cardToPrint.printFront && !cardToPrint.printBack)
                {
                    DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref customerData);
                    DatabaseWrapper.MapSystemValuesToCustomer(ref customerData);
                    if (!sysConfig.customerTableReadOnly)
                    {
                        this.customerDB.UpdateCustomerEntry(customerData);
                    }
                    this.systemDB.InsertCustomerSystemData(customerData, false, false);
                }
                ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_OK, desc, 1, cardToPrint.cardTypeId, customerData);
                this.SendMsgToUI(ThreadStatus.CODING_OK, i + 1, this.customerIDs[i]);

                if (LicenseWrapper.WalletActive())
                {
                    bool sendorupdate = this.systemDB.sendWallet(customerData.primaryKeyValue, RequestType.Create);
                    if (sendorupdate)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, customerData.cardtype, customerData);
                    }
                }
                // For a coding-only card the auto-export and the eject happen here and
                // continueLoop is set so Execute skips PrintCard.
                if (!cardToPrint.printFront && !cardToPrint.printBack)
                {
                    if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.SQLSERVER)
                    {
                        foreach (var item in this.customerColumns)
                        {
                            if (item.name.Equals(sysConfig.customerPrimaryKey))
                            {
                                customerData.customerDataList.Add(new CustomerDBData() { column = item, value = customerData.primaryKeyValue });
                                oldData.customerDataList.Add(new CustomerDBData() { column = item, value = customerData.primaryKeyValue });
                                break;
                            }
                        }
                        this.systemDB.InsertAutoExportEntry(customerData, ExportAction.SAVE, oldData);
                    }
                    // Ejects with false here, unlike the failure paths, which eject with true.
                    this.SendMsgToUI(ThreadStatus.EJECT_CARD, i + 1, this.customerIDs[i]);
                    if (!this.myPrinter.EjectCard(false))
                    {
                        this.SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                        System.Threading.Thread.Sleep(300);
                        if (this.ShutdownEvt.WaitOne(0))
                        {
                            myPrinter.EjectCard(false);
                            try
                            {
                                myPrinter.AwaitPrint();
                            }
                            catch (Exception)
                            {
                                myPrinter.DisconnectPrinter();
                                continueLoop = false;
                                return false;
                            }
                            myPrinter.DisconnectPrinter();
                            return false;
                        }
                        myPrinter.EjectCard(false);
                        try
                        {
                            myPrinter.AwaitPrint();
                        }
                        catch (Exception)
                        {
                            this.SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                            myPrinter.DisconnectPrinter();
                            continueLoop = false;
                            return false;
                        }
                        continueLoop = true;
                        return true;
                    }                   
                    else
                    {
                        continueLoop = true;
                        return true;
                    }
                }
            }
            // Reached when the card will still be printed, so Execute goes on to PrintCard.
            continueLoop = false;
            return true;
        }

        /// <summary>
        /// Returns false for a record with card type 0, which Execute skips; the default card type
        /// from InitData has already been applied by then.
        /// </summary>
        private bool InitCardToPrint(bool getCurrentCard, CCustomerData customerData)
        {
            if (getCurrentCard)
            {
                if (customerData.cardtype == 0)
                {
                    return false;
                }
                // Replaces the shared cardToPrint, so every later step for this record uses the
                // record's own card type.
                this.cardToPrint = this.systemDB.GetCardtype(customerData.cardtype, false, 0, true, true);
                // In kiosk mode the loaded card type is only coded, never printed.
                if (kioskMode)
                {
                    this.cardToPrint.printFront = false;
                    this.cardToPrint.printBack = false;
                }
            }
            else
            {
                if (customerData.cardtype == 0)
                {
                    return false;
                }                
            }
            return true;
        }

        /// <summary>
        /// Logs what the job will do for this record, for example "PrintF;Code;" for a card printed
        /// on the front and coded.
        /// </summary>
        private void ProtocolStart(CCustomerData customerData)
        {
            string information = "N/A";
            try
            {
                information = this.cardToPrint.printFront ? "PrintF;" : "";
                information += this.cardToPrint.printBack ? "PrintB;" : "";
                information += this.cardToPrint.code ? "Code;" : "";
                information += kioskMode ? "KioskMode;" : "";
            }
            catch (Exception e)
            {

            }
            ProtocolWrapper.CreateProtocolEntry(UserAction.Start, ProtocolDesc.None, information, 1, cardToPrint.cardTypeId, customerData);
        }

        /// <summary>
        /// Returns false when the web service is configured but not licensed, or when any file
        /// fails to load.
        /// </summary>
        private bool InitCodingInfo(ref CodingInformation info)
        {
            try
            {
                // The web service path uses the card type's commissions as they are; the file path
                // reads each file from disk.
                if (frmMainApp.GetSysConfig().useUniC10Webservice)
                {
                    if (LicenseWrapper.UniC10InterfaceActive())
                    {
                        info.codingFiles = this.cardToPrint.uniC10CodingInfo.commissions;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    info.codingFiles = this.cardToPrint.codingFiles;
                    foreach (CodingFile current in info.codingFiles)
                    {
                        // Read as ISO-8859-1 from the coding source folder; the settings object is
                        // created anew each time, so only the XML text is set until
                        // PrepareForCoding fills the rest.
                        string xmlString = System.IO.File.ReadAllText(frmMainApp.GetSysConfig().codingSourceFolder + "\\" + current.fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                        current.codingSettings = new CodingSettings();
                        current.codingSettings.xmlString = xmlString;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, such as a missing coding file, becomes a plain false that Execute
                // counts as a coding failure.
                return false;
            }
        }

        /// <summary>
        /// Finds the card ID and fills every coding file's variable data and transponder type
        /// before encoding. Returns false, after a UI message and disconnecting the printer, when
        /// the job has to end.
        /// </summary>
        private bool PrepareForCoding(CodingInformation info, ref CCustomerData customerData, int i, List<TransponderInfo> allTransponders,
            ref List<TransponderInfo> transponderInfo, ref BigInteger customerCardId, ref bool hasWunschpin, ref string sCardIDWunschpin, string sPin, ref string varWunschPinVerwenden)
        {
            BigInteger maxCodeValue = BigInteger.Zero;
            bool incCodeValues = false;
            string valueCardType = "";
            try
            {
                // Gets from the coding masks the largest number they can hold and whether numbers
                // count up across files.
                ENCODER.AnalyzeCodingMasks(info, ref valueCardType, ref maxCodeValue, ref incCodeValues);
            }
            catch (Exception e)
            {
                this.SendMsgToUI(ThreadStatus.PREPARE_CODING_FAIL);
                myPrinter.DisconnectPrinter();
                return false;
            }
            bool cardIdValid = true;
            // With the wunschPin mask present the card ID lookup is skipped, so customerCardId
            // stays zero and counts as valid.
            hasWunschpin = hasWunschPin(info);
            if (!hasWunschpin)
            {
                // The card ID comes from the system card number, the primary key, or a customer
                // column with the configured name, in that order of checks.
                if (cardToPrint.cardIDColumn.Equals(RequiredCustomerFields.Ausweisnr.ToString())) //IF CARD ID COLUMN
                {
                    try
                    {
                        customerCardId = BigInteger.Parse(customerData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_cardId).ToList().First().value.ToString());
                    }
                    catch (Exception e)
                    {
                        cardIdValid = false;
                    }
                }
                else if (cardToPrint.cardIDColumn.Equals(customerData.primaryKeyColumn))
                {
                    try
                    {
                        customerCardId = BigInteger.Parse(customerData.primaryKeyValue);
                    }
                    catch (Exception e)
                    {
                        cardIdValid = false;
                    }
                }
                else
                {
                    bool found = false;
                    foreach (CustomerDBData data in customerData.customerDataList)
                    {
                        if (data.column.name.Equals(cardToPrint.cardIDColumn))
                        {
                            try
                            {
                                customerCardId = BigInteger.Parse(data.value.ToString());
                                found = true;
                                break;
                            }
                            catch
                            {
                                cardIdValid = false;
                                break;
                            }
                        }
                    }
                    if (!found)
                    {
                        cardIdValid = false;
                    }
                }
            }
            // The card ID is checked only when the masks count up and have a positive maximum; for
            // example with a maximum of 9999, a card ID of 12000 ends the job.
            if (incCodeValues && maxCodeValue > 0)
            {
                if (!cardIdValid)
                {
                    this.SendMsgToUI(ThreadStatus.CODING_VARDATA_MISSING, i + 1, this.customerIDs[i]);
                    myPrinter.DisconnectPrinter();
                    return false;
                }
                if (customerCardId > maxCodeValue)
                {
                    this.SendMsgToUI(ThreadStatus.CODING_CARDID_MAX, i + 1, this.customerIDs[i]);
                    myPrinter.DisconnectPrinter();
                    return false;
                }
            }
            // Used for the wunschPin field when the record has no Pin value.
            string Pin = "0000";
            foreach (CodingFile current in info.codingFiles)
            {
                try
                {
                    // Fills the coding settings in place, then writes the copy back into the
                    // coding file.
                    CodingSettings codingSettings = current.codingSettings; ENCODER.GetVarDataAndTranstype(ref codingSettings); current.codingSettings = codingSettings;
                    // Adds at most one transponder info per coding file: the first one whose
                    // internal name matches the file's transponder type.
                    foreach (TransponderInfo elem in allTransponders.Where(x => x.internalName.Equals(current.codingSettings.transponderType)))
                    {
                        transponderInfo.Add(elem);
                        break;
                    }
                    if (transponderInfo.Count == 0)
                    {
                        ErrorLog.CreateEntry("PrepareCoding", "No transponders added to info", LogType.INFO);
                    }
                    if (allTransponders.Count == 0)
                    {
                        ErrorLog.CreateEntry("PrepareCoding", "No transponder info from plugin", LogType.INFO);
                    }
                }
                catch (Exception e)
                {
                    this.SendMsgToUI(ThreadStatus.PREPARE_CODING_FAIL);
                    myPrinter.DisconnectPrinter();
                    return false;
                }
                // Each recognised column is checked while scanning; one bad value marks the whole
                // record invalid and ends the job.
                if (hasWunschpin)
                {
                    string kmEingabe = "0";
                    bool valid = true;
                    foreach (CustomerDBData customerDBData in customerData.customerDataList)
                    {
                        switch (customerDBData.column.name)
                        {
                            case "EAN-Code":
                                if (customerDBData.value != null)
                                {
                                    try
                                    {
                                        // Takes ten characters starting at index 2; for example
                                        // "401234567890123" gives "1234567890". A shorter value
                                        // throws and marks the record invalid.
                                        string EAN_kundenummer = customerDBData.value.ToString().Substring(2, 10);
                                        sCardIDWunschpin = EAN_kundenummer;
                                        break;
                                    }
                                    catch (Exception e)
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    valid = false;
                                    break;
                                }
                            // A missing value keeps the default "0"; a present value must be
                            // exactly one character long.
                            case "kmEingabe":
                                try
                                {
                                    if (customerDBData.value != null)
                                    {
                                        kmEingabe = customerDBData.value.ToString();
                                        if (kmEingabe.Length != 1)
                                        {
                                            valid = false;
                                        }
                                    }
                                    break;
                                }
                                catch
                                {
                                    valid = false;
                                    break;
                                }
                            // A present value must be four characters, and its presence sets
                            // varWunschPinVerwenden to "1", so CodeCard skips reading the PIN
                            // back.
                            case "Pin":
                                try
                                {
                                    if (customerDBData.value != null)
                                    {
                                        Pin = customerDBData.value.ToString();
                                        if (Pin.Length != 4)
                                        {
                                            valid = false;
                                        }
                                        varWunschPinVerwenden = "1";
                                    }
                                    break;
                                }
                                catch
                                {
                                    valid = false;
                                    break;
                                }
                        }
                    }
                    // Writes the value taken from the EAN-Code column into the Ausweisnr column,
                    // even when it was never set and is still "0".
                    foreach(CustomerDBData customerDBData in customerData.customerDataList)
                    {
                        if(customerDBData.column.name.Equals("Ausweisnr"))
                        {
                            customerDBData.value = sCardIDWunschpin;
                            break;
                        }
                    }
                    if (valid)
                    {
                        foreach (VarDataField elem in current.codingSettings.varDataFields)
                        {
                            foreach (CodingField field in current.codingFields)
                            {
                                if (field.areaName.Equals(elem.areaName))
                                {
                                    switch (field.areaName)
                                    {
                                        case "wunschPinVerwenden":
                                            elem.input = varWunschPinVerwenden;
                                            break;
                                        case "wunschPin":
                                            elem.input = Pin;
                                            break;
                                        case "kmEingabe":
                                            elem.input = kmEingabe;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }

                        }
                        // Skips the generic field mapping below, which this path has replaced.
                        continue;
                    }
                    else
                    {
                        this.SendMsgToUI(ThreadStatus.CODING_VARDATA_MISSING, i + 1, this.customerIDs[i]);
                        myPrinter.DisconnectPrinter();
                        return false;
                    }
                }
                // For each variable field the first coding field with the same area name supplies
                // the input, which is either its literal value or a column value.
                foreach (VarDataField elem in current.codingSettings.varDataFields)
                {
                    foreach (CodingField field in current.codingFields)
                    {
                        if (field.areaName.Equals(elem.areaName))
                        {
                            string value = field.value;
                            // Looks in the customer columns first, then in the system fields by
                            // name; a null value throws, is logged, and leaves the input empty.
                            if (field.useDbColumn)
                            {
                                value = "";
                                bool dbColFound = false;
                                try
                                {
                                    foreach (CustomerDBData data in customerData.customerDataList)
                                    {
                                        if (data.column.name.Equals(field.value))
                                        {
                                            value = data.value.ToString();
                                            dbColFound = true;
                                            break;
                                        }
                                    }
                                    if (!dbColFound)
                                    {
                                        foreach (SystemDBData data in customerData.systemDataList)
                                        {
                                            if (data.column.systemFieldName.Equals(field.value))
                                            {
                                                value = data.value.ToString();
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    ErrorLog.CreateEntry("CODING", "VarData from DB Column invalid: " + field.value + " (ID:" + customerData.primaryKeyValue + ")", LogType.ERROR);
                                }
                            }
                            elem.input = value;
                            break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the next blank card in front of the encoder. With a Windows printer it waits for a
        /// new card on the desktop reader; otherwise the printer feeds a card to its encoder
        /// position.
        /// </summary>
        private 
            bool NextCard(CodingInformation info, ref string lastFoundUID, int i)
        {
            if ((object)myPrinter.printer is WindowsPrinter)
            {
                ErrorLog.CreateEntry("Coding", "KioskMode", LogType.INFO);
                try
                {
                    SendMsgToUI(ThreadStatus.NEXT_CARD, i + 1);
                    try
                    {
                        ENCODER.CheckReaderConnection();
                    }
                    catch (Exception)
                    {

                    }
                    ConnectEncoder();
                    string cardUID = "";
                    bool found = false;
                    bool logged = false;
                    string transponderName = "";
                    // The transponder type of the first coding file decides which card type the
                    // reader looks for; if there is none, an empty name is used.
                    if (info != null && info.codingFiles != null && info.codingFiles.Count > 0 && info.codingFiles[0].codingSettings != null)
                    {
                        transponderName = info.codingFiles[0].codingSettings.transponderType;
                    }
                    transponderName = string.IsNullOrEmpty(transponderName) ? "" : transponderName;
                    // Polls until a card with a UID different from the last one appears, sleeping
                    // 300 ms after each empty read; only a stop request or an exception ends the
                    // wait early.
                    while (!found)
                    {
                        if (ShutdownEvt.WaitOne(0))
                        {
                            ENCODER.DisconnectReader();
                            myPrinter.DisconnectPrinter();
                            return false;
                        }
                        if (!logged)
                        {
                            ErrorLog.CreateEntry("Coding", " Search transponder: " + transponderName, LogType.INFO);
                            logged = true;
                        }
                        // For this one transponder name a second name is tried when the first read
                        // returns nothing.
                        if (transponderName.Equals("MifareClassic1k"))
                        {
                            ENCODER.ReadCardUID(transponderName, ref cardUID);
                            if(string.IsNullOrEmpty(cardUID))
                            {
                                ENCODER.ReadCardUID("MifareClassic4k", ref cardUID);
                            }
                        }
                        else
                        {
                            ENCODER.ReadCardUID(transponderName, ref cardUID);
                        }
                        if (string.IsNullOrEmpty(cardUID))
                        {
                            System.Threading.Thread.Sleep(300);
                        }
                        else
                        {
                            if (!lastFoundUID.Equals(cardUID))
                            {
                                found = true;
                            }
                        }
                    }
                    // Kept in the caller's customerNum, so the next record waits for a different
                    // card.
                    lastFoundUID = cardUID;
                    ENCODER.DisconnectReader();
                }
                catch (Exception e)
                {
                    ErrorLog.CreateEntry("Search Card Error", e.Message, LogType.ERROR);
                    ENCODER.DisconnectReader();
                    myPrinter.DisconnectPrinter();
                    SendMsgToUI(ThreadStatus.ERR_ENCODER);
                    return false;
                }
                               
            }
            else
            {
                SendMsgToUI(ThreadStatus.FEED_CARD, i + 1);
                if (!FeedCardToPrinter())
                {
                    myPrinter.DisconnectPrinter();
                    return false;
                }               
            }
            return true;
        }

        /// <summary>
        /// Adds an empty entry for every customer column except the primary key, then fills them
        /// from the customer table and the system table. Any exception sends ERR_DATABASE and ends
        /// the job.
        /// </summary>
        private bool InitData(ref CCustomerData customerData, SystemConfiguration sysConfig, string customerID, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            try
            {
                customerData.primaryKeyValue = customerID;

                foreach (CustomerField var in this.customerColumns)
                {
                    if (!var.name.Equals(sysConfig.customerPrimaryKey))
                    {
                        CustomerDBData data = new CustomerDBData();
                        data.column = var;
                        customerData.customerDataList.Add(data);
                    }
                }
                this.customerDB.GetCustomerEntryData(ref customerData);
                this.systemDB.GetSystemEntryData(ref customerData);
                DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, cards, users);
                // A record without a card type gets the configured default, if one is enabled;
                // otherwise it stays 0 and InitCardToPrint skips it.
                if (customerData.cardtype == 0)
                {
                    if (sysConfig.useDefaultCardtype)
                    {
                        customerData.cardtype = sysConfig.defaultCardtypeId;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                this.SendMsgToUI(ThreadStatus.ERR_DATABASE);
                myPrinter.DisconnectPrinter();
                return false;
            }
        }

        /// <summary>
        /// True when any coding field of any coding file has the area name wunschPinVerwenden.
        /// </summary>
        private bool hasWunschPin(CodingInformation info)
        {
            string pinMask = "wunschPinVerwenden";
            bool ret = false;
            foreach (CodingFile current in info.codingFiles)
            {
                
                foreach (CodingField field in current.codingFields)
                {
                    if (field.areaName.Equals(pinMask))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }       

        /// <summary>
        /// Returns false only when a number had to be assigned and the database could not provide
        /// one; in every other case the record goes on.
        /// </summary>
        private bool AutoNum(AutoNumTrigger trigger, ref  CCustomerData customerData)
        {
            SystemConfiguration config = frmMainApp.GetSysConfig();
            // Each job step calls this with its own trigger, so only the step matching the
            // configured trigger assigns a number.
            if (config.autoNumTrigger != trigger)
            {
                return true;
            }
            // A record that already has a card number keeps it unless ReAutoNum is set; in kiosk
            // mode DisableAutoNumInKiosk also keeps it.
            foreach(SystemDBData data in customerData.systemDataList)
            {
                if(data.column.systemField==ESystemField.sys_cardId)
                {
                    string numStr = "";
                    try
                    {
                        numStr = data.value == null ? "" : data.value.ToString();
                    }
                    catch (Exception e)
                    {

                    }
                    if (!string.IsNullOrEmpty(numStr))
                    {
                        if (config.extendedAutoNumSettings.ReAutoNum)
                        {
                            if (kioskMode && sysConf.extendedAutoNumSettings.DisableAutoNumInKiosk)
                            {
                                return true;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    
                }
            }
            bool autoNum = false;
            // The card type's own number range wins over the global one; with neither configured
            // nothing is assigned and true is returned.
            if (cardToPrint.autoNum)
            {
                autoNum = this.systemDB.GetMaxCardnumberCard(cardToPrint.cardTypeId, ref customerData, this.cardToPrint.numFrom, this.cardToPrint.numTo);
            }
            else
            {
                // The global numbering takes all layouts into account, so the next number is
                // searched across every card type.
                if (config.globalAutoNum)
                {
                    List<IDO360_CardType> layouts = this.systemDB.GetLayouts(true, false, true);
                    autoNum = this.systemDB.GetGlobalMaxNumber(layouts, ref customerData, config.autoNumFrom, config.autoNumTo);
                }
                else
                {
                    return true;
                }
            }
            // Runs even when no number was found, before the result is logged.
            DatabaseWrapper.MapCardId(ref customerData);
            // The failure and success protocol entries use the same action for the Production
            // trigger and differ only in their result value.
            if (!autoNum)
            {
                UserAction act = UserAction.UNKNOWN;
                switch (trigger)
                {
                    case AutoNumTrigger.Print:
                        act = UserAction.AUTONUM_PRINT_FAIL;
                        break;
                    case AutoNumTrigger.Coding:
                        act = UserAction.AUTONUM_CODE_FAIL;
                        break;
                    case AutoNumTrigger.Production:
                        act = UserAction.AutoNumProduction;
                        break;
                    default:
                        break;
                }
                ProtocolWrapper.CreateProtocolEntry(act, ProtocolDesc.Autonum, "", 0, cardToPrint.cardTypeId, customerData);
                return false;
            }
            else
            {
                UserAction act = UserAction.UNKNOWN;
                switch (trigger)
                {
                    case AutoNumTrigger.Print:
                        act = UserAction.AUTONUM_PRINT;
                        break;
                    case AutoNumTrigger.Coding:
                        act = UserAction.AUTONUM_CODE;
                        break;
                    case AutoNumTrigger.Production:
                        act = UserAction.AutoNumProduction;
                        break;
                    default:
                        break;
                }
                ProtocolWrapper.CreateProtocolEntry(act, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
            }
            return true;
        }

        /// <summary>
        /// Retries feeding the card to the encoder position until it works; between tries it
        /// reports ERR_FEEDCARD, waits 300 ms, checks for a stop, empties the printer and waits
        /// another 500 ms. Returns false only on a stop.
        /// </summary>
        private bool FeedCardToPrinter()
        {
            bool continueLoop = true;
            while (true)
            {
                bool done = myPrinter.FeedCard(PRINTER_POSITION.RFID_ENCODER, 0);
                if (done)
                {
                    break;
                }
                else
                {
                    SendMsgToUI(ThreadStatus.ERR_FEEDCARD);
                    System.Threading.Thread.Sleep(300);
                    bool pause = ShutdownEvt.WaitOne(0);                    
                    if (pause)
                    {
                        continueLoop = false;
                        break;
                    }
                    myPrinter.EmptyPrinter();
                    System.Threading.Thread.Sleep(500);
                }
            }
            return continueLoop;
        }

        /// <summary>
        /// Same retry loop as FeedCardToPrinter but feeds to the print position; it too returns
        /// false only on a stop.
        /// </summary>
        private bool FeedCardToPrintingPos()
        {
             bool continueLoop = true;
            while (true)
            {
                bool done = myPrinter.FeedCard(PRINTER_POSITION.PRINT, 0);
                if (done)
                {
                    break;
                }
                else
                {
                    SendMsgToUI(ThreadStatus.ERR_FEEDCARD);
                    System.Threading.Thread.Sleep(300);
                    bool pause = ShutdownEvt.WaitOne(0);                    
                    if (pause)
                    {
                        continueLoop = false;
                        break;
                    }
                    myPrinter.EmptyPrinter();
                    System.Threading.Thread.Sleep(500);
                }
            }
            return continueLoop;
        }

        /// <summary>
        /// Any exception while loading the configuration or creating the wrappers returns false,
        /// and Execute ends with ERR_LOADING_CONFIGURATION.
        /// </summary>
        private bool InitThreadConfiguration()
        {
            bool ret = true;
            try
            {
                this.config = ConfigWrapper.GetConfigData(false);
                this.sysConf = frmMainApp.GetSysConfig();
                this.customerDB = new DatabaseWrapper(this.config.customerDBConfig);
                this.systemDB = new DatabaseWrapper(this.config.systemDBConfig);
            }
            catch (Exception e)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Appends to the existing list, so it is meant to run once per job, after
        /// InitThreadConfiguration has created customerDB.
        /// </summary>
        private bool InitCustomerFields()
        {
            bool ret = true;
            try
            {
                foreach (CustomerField field in this.customerDB.GetCustomerColumns(this.sysConf.customerTable))
                {
                    this.customerColumns.Add(field);
                }
            }
            catch (Exception e)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Rereads the hardware settings on every call. Kiosk mode uses the encoder-only name, port
        /// and serial settings instead of the printer's encoder.
        /// </summary>
        private void ConnectEncoder()
        {
            HardwareConfig hardwCfg = new HardwareConfig();
            HardwareSettings settings = hardwCfg.GetHardwareSettings();
            EncoderSettings encSettings = new EncoderSettings();
            encSettings.advanced = settings.AdvancedEncoderSettings.Active;
            encSettings.encoderName = settings.encoderName;
            encSettings.encoderComPort = settings.encoderComport;
            encSettings.baudrate = settings.AdvancedEncoderSettings.Baudrate;
            encSettings.parity = settings.AdvancedEncoderSettings.Parity;
            encSettings.databits = settings.AdvancedEncoderSettings.DataBits;
            encSettings.stopbits = settings.AdvancedEncoderSettings.StopBits;
            if (kioskMode)
            {
                encSettings.advanced = settings.DesktopAdvancedEncoderSettings.Active;
                encSettings.encoderName = settings.encOnlyName;
                encSettings.encoderComPort = settings.encOnlyPort;
                encSettings.baudrate = settings.DesktopAdvancedEncoderSettings.Baudrate;
                encSettings.parity = settings.DesktopAdvancedEncoderSettings.Parity;
                encSettings.databits = settings.DesktopAdvancedEncoderSettings.DataBits;
                encSettings.stopbits = settings.DesktopAdvancedEncoderSettings.StopBits;
            }
            ENCODER.Connect(encSettings, false);
        }

        /// <summary>
        /// Progress and the failing ID are optional; callers pass the record index plus one, so the
        /// first record is reported as 1.
        /// </summary>
        private void SendMsgToUI(ThreadStatus state, int currentProgress = 0, string failedId = "", object obj = null)
        {
            var msg = new ThreadMessage();
            msg.status = state;
            msg.currentProgress = currentProgress;
            msg.failedId = failedId;
            msg.senderObj = obj;
            // Send runs the callback on the UI context and blocks the worker until it returns, so
            // status messages arrive in order.
            context.Send(callback, msg);
        }
    }
}
