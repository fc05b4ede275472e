/*
 * Runs a delimited-text customer import on a background thread, either as a dry run that only
 * checks each row's column count and image files, or as a real import that writes rows into the
 * customer and system databases. StartThread picks the mode and starts the thread. StopThread sets
 * a shared ManualResetEvent that the loop polls once per row, and IsStopped reports whether the
 * thread has ended. Each row's outcome goes back through the SynchronizationContext and callback
 * as a status string or string array, followed by a final true when the loop completes. The real
 * import fills the shared ImportData entries from each row and builds a CCustomerData object. It
 * then either updates an existing entry found through the key column or creates a new one, with
 * card id range, duplicate and auto-number handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OnlineServicesLib;
using RequestType = NorvaLix.src.Database.RequestType;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using System.Drawing;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Holds the import settings passed to the constructor and the state used by the worker thread.
    /// StartThread overwrites workerThread on each call, and nothing ever resets ShutdownEvent, so
    /// after StopThread any later run on the same instance stops before its first row.
    /// </summary>
    public class ImportWorker
    {
        private Thread workerThread = null;
        /// <summary>
        /// Every progress message goes through context.Send. Send runs callback on the caller's
        /// context and blocks this worker until the callback returns, so the UI handler paces the
        /// import.
        /// </summary>
        private SynchronizationContext context = null;
        private SendOrPostCallback callback = null;
        /// <summary>
        /// Raw lines of the input file, one per row. Both loops read from startIndex to the end,
        /// and the row number shown in failure messages is derived from the index into this list.
        /// </summary>
        private List<string> foundLines = null;
        /// <summary>
        /// First index of foundLines that is processed. Lines before it, such as a header line, are
        /// never split or reported.
        /// </summary>
        private int startIndex;
        private char separator;
        /// <summary>
        /// Only its Count is used, in the dry run: a row there must have Count - 1 cells.
        /// </summary>
        private List<string> mappingColumns;
        private bool hasHeader;
        /// <summary>
        /// Maps file columns to customer or system fields. The real import overwrites the value of
        /// each non-skipped entry for every row, so these entries carry only the current row's
        /// data.
        /// </summary>
        private List<ImportData> importList;
        /// <summary>
        /// Filled from the system database at the start of ExecuteImport. cards drives card type
        /// name lookups, matching of card type names from the file and card id range checks.
        /// </summary>
        private List<IDO360_CardType> cards = new List<IDO360_CardType>();
        private List<IDO360_User> users = new List<IDO360_User>();
        /// <summary>
        /// Folder put in front of image names from the file; cbPicExtension is appended after the
        /// name. See ImageExists for the resulting path.
        /// </summary>
        private string lbPictureDir;
        private string cbPicExtension;
        /// <summary>
        /// Holds the customer and system database configurations used to open the two wrappers. The
        /// auto export checks also read its system database type.
        /// </summary>
        private IDO360_DBConfig config;
        private SystemConfiguration sysConfig;
        /// <summary>
        /// Card type given to every new row. When it is 0, ExecuteImport replaces it with the
        /// configured default if sysConfig.useDefaultCardtype is set.
        /// </summary>
        private int defaultCardtype;
        /// <summary>
        /// Set by StartThread. Missing or unreadable images make ImageExists return false only
        /// while this is true.
        /// </summary>
        private bool testImageFile;
        /// <summary>
        /// Exact format for DateTime.ParseExact on datetime customer columns and on the print date
        /// system field. With the empty default, ParseExact rejects every non-empty value.
        /// </summary>
        private string datetimeFormat;
        /// <summary>
        /// Signalled by StopThread and polled with WaitOne(0) before each row. A stop therefore
        /// takes effect between rows, never in the middle of one.
        /// </summary>
        private ManualResetEvent ShutdownEvent = new ManualResetEvent(false);

        /// <summary>
        /// Only stores its arguments, with cardTypes kept as defaultCardtype. Nothing is loaded or
        /// validated until StartThread runs one of the loops.
        /// </summary>
        public ImportWorker(SynchronizationContext context, SendOrPostCallback callback, List<string> foundLines, int startIndex, 
                            char separator, List<string> mappingColumns, bool hasHeader, 
                            List<ImportData> importList, string picDir, string extention, IDO360_DBConfig config, int cardTypes, SystemConfiguration conf,
                            string datetimeFormat = "")
        {
            this.context = context;
            this.callback = callback;
            this.foundLines = foundLines;
            this.startIndex = startIndex;
            this.separator = separator;
            this.mappingColumns = mappingColumns;
            this.hasHeader = hasHeader;
            this.importList = importList;
            this.lbPictureDir = picDir;
            this.cbPicExtension = extention;
            this.sysConfig = conf;
            this.datetimeFormat = datetimeFormat;
            this.defaultCardtype = cardTypes;
            this.config = config;
        }

        /// <summary>
        /// A true test runs the dry run Execute; otherwise ExecuteImport runs. checkImageFile is
        /// stored before the thread starts, so the thread sees the new value. Each call creates a
        /// new Thread, and IsStopped refers only to the newest one.
        /// </summary>
        public void StartThread(bool test, bool checkImageFile = false)
        {
            testImageFile = checkImageFile;
            if (test)
                workerThread = new Thread(new ThreadStart(Execute));
            else
                workerThread = new Thread(new ThreadStart(ExecuteImport));

            workerThread.Start();
        }

        /// <summary>
        /// Only requests a stop: the thread finishes its current row and returns at the next poll.
        /// Use IsStopped to learn when it has actually ended.
        /// </summary>
        public void StopThread()
        {            
            ShutdownEvent.Set();
        }

        /// <summary>
        /// Join with a zero timeout returns at once: true when the thread has ended, false while it
        /// still runs. workerThread is null until StartThread has been called.
        /// </summary>
        public bool IsStopped()
        {
            return workerThread.Join(0);
        }

        /// <summary>
        /// Decides whether a row's value for an image column can be opened as an image. Entries
        /// that are neither the picture system field nor an image customer column always pass. For
        /// image entries, a non-empty value is turned into a file path and loaded, first as given
        /// and then with the extension lowercased. When both loads fail, or the cell is empty, the
        /// result is false only if testImageFile is set; otherwise it stays true.
        /// </summary>
        private bool ImageExists(ImportData elem, string imageFile)
        {
            bool result = true;
            if ((elem.systemValue != null && elem.systemValue.systemField == ESystemField.sys_pictureData) ||
                (elem.customerValue != null && elem.customerValue.type == DB_DataType.DT_IMAGE))
            {
                if (!string.IsNullOrEmpty(imageFile))
                {
                    //join image base path and file path from customer
                    if (!string.IsNullOrEmpty(lbPictureDir))
                        imageFile = lbPictureDir + "\\" + imageFile;
                    //add image extension from config
                    string extension = cbPicExtension;
                    // The path is the folder, a backslash, the cell and the configured extension.
                    // Example: folder C:\pics, cell 4711 and extension .JPG give C:\pics\4711.JPG,
                    // and the retry below tries C:\pics\4711.jpg.
                    imageFile += extension;
                    string extensionLower = extension.ToLower();

                    try
                    {
                        // Loading the file and saving it into memory, in the format
                        // PictureFromFileWrapper picks for the path, makes a missing, unreadable
                        // or non-image file throw here. That sends control to the lowercase retry.
                        using (Image image = Image.FromFile(imageFile))
                        using (MemoryStream converter = new MemoryStream())
                        {
                            image.Save(converter, PictureFromFileWrapper.GetImageFormat(imageFile));
                            string imageString = Convert.ToBase64String(converter.ToArray());
                        }
                    }
                    catch (Exception)
                    {
                        // Second attempt with the extension text lowercased, for image files whose
                        // extension differs from the configured one only in case.
                        try
                        {
                            //last try; lower all strings
                            imageFile = imageFile.Replace(extension, extensionLower);
                            using (Image image = Image.FromFile(imageFile))
                            using (MemoryStream converter = new MemoryStream())
                            {
                                image.Save(converter, PictureFromFileWrapper.GetImageFormat(imageFile));
                                string image64string = Convert.ToBase64String(converter.ToArray());
                            }
                        }
                        catch (Exception)
                        {
                            // With image checking off, an image that cannot be loaded still counts
                            // as present.
                            if (testImageFile)
                                result = false;
                        }
                    }
                }
                else
                {
                    // An empty image cell counts as missing only when image checking is on.
                    if (testImageFile)
                        result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Executes a test import.
        /// </summary>
        private void Execute()
        {
            // Dry run that writes nothing. Each row yields either one OK array or one or more FAIL
            // arrays of the form status, message, line. A stop request returns silently, so the
            // final true is sent only when every row was visited.
            for (int i = startIndex; i < foundLines.Count; i++)
            {
                if (ShutdownEvent.WaitOne(0))
                    return;

                try
                {
                    // Empty lines are skipped without any message.
                    if (string.IsNullOrEmpty(foundLines[i]))
                        continue;

                    // Unlike ExecuteImport, cells here are not trimmed or stripped of quotes, so
                    // image names are checked exactly as they stand between separators.
                    List<string> columns = foundLines[i].Split(separator).ToList();
                    int countFoundColumns = columns.Count;
                    // A trailing separator yields an extra empty last cell, and that cell is not
                    // counted. Example: mappingColumns.Count 4 means 3 expected cells. a;b;c;
                    // splits into 4 cells with an empty last one, so 3 are counted and the row
                    // passes, while a;b;c;d fails.
                    if (columns.Count > mappingColumns.Count - 1)
                    {
                        if (string.IsNullOrEmpty(columns[columns.Count - 1]))
                            countFoundColumns--;
                    }
                    //check if number of columns match number required
                    if (countFoundColumns != mappingColumns.Count - 1)
                    {
                        // The reported row number is the list index, plus one when the file has a
                        // header. Example: with hasHeader true, index 4 is reported as FAIL@5.
                        context.Send(callback, new string[] { "FAIL@" + (hasHeader ? i + 1 : i), LocaleWrapper.GetMsg(localeComponent.Err_FieldsMissing), foundLines[i] });
                        continue;
                    }
                    //check if images can be found
                    var imgCheck = true;
                    // Every non-skipped entry is checked, but ImageExists returns true for
                    // non-image fields, so only image columns can fail. One FAIL array is sent per
                    // failing image column, so a single row can produce several.
                    foreach (ImportData elem in importList)
                    {
                        if (!elem.skip)
                        {
                            // A colIndex beyond the row's cells throws here, and the catch below
                            // reports the row with the generic error text.
                            string imageFile = columns[elem.colIndex];
                            if (!ImageExists(elem, imageFile))
                            {
                                imgCheck = false;
                                context.Send(callback, new string[] { "FAIL@" + (hasHeader ? i + 1 : i), LocaleWrapper.GetMsg(localeComponent.Err_NoImage), foundLines[i] });
                            }
                        }
                    }
                    if (!imgCheck)
                        continue;
                    
                    context.Send(callback, new string[] { "OK", "", foundLines[i] });
                }
                catch (Exception)
                {
                    // Any other exception in this row is reported with the generic error text, and
                    // the loop goes on with the next row.
                    context.Send(callback, new string[] { "FAIL@" + (hasHeader ? i + 1 : i), LocaleWrapper.GetMsg(localeComponent.Txt_Error), foundLines[i] });
                }
            }
             // Sending true instead of a string array tells the callback that the run has
             // completed.
             context.Send(callback, true);
        }

        /// <summary>
        /// Executes the import.
        /// </summary>
        private void ExecuteImport()
        {
            // One wrapper for the customer database and one for the system database. The lookups
            // below run before Connect; all per-row reads and writes happen between Connect and
            // the Disconnect calls made at a stop or at the end.
            DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
            // Loaded once per run, so changes to card types or users made in the databases during
            // the import are not seen by it.
            cards = wrapperSys.GetLayouts(true, false, true);
            users = wrapperSys.GetUsers();

            // A card type passed to the constructor wins. Only 0 falls back to the configured
            // default, and without a configured default new rows start with card type 0.
            if (defaultCardtype == 0)
            {
                if (sysConfig.useDefaultCardtype)
                {
                    defaultCardtype = sysConfig.defaultCardtypeId;
                }
            }
            wrapperSys.GetCardtypeVersion(defaultCardtype);
            wrapperSys.GetCardtypeName(defaultCardtype);

            // Field metadata and column configurations are matched once, so every row's
            // CCustomerData is built from the same systemFields and customerFields lists.
            List<NorvaLix.src.Database.SystemField> systemFields = wrapperSys.GetSystemFields();
            List<NorvaLix.src.Database.ColumnConfiguration> configs = wrapperSys.GetColumnConfigurations();
            List<NorvaLix.src.Database.CustomerField> customerFields = wrapperCust.GetCustomerColumns(sysConfig.customerTable, false, "");
            DatabaseWrapper.MatchColumnConfigs(configs, ref customerFields, ref systemFields);

            string cardtypeName = "";
            // Name of the default card type. First throws when no card type has that id, and the
            // catch leaves the name empty.
            if (defaultCardtype != 0)
            {
                try
                {
                    cardtypeName = cards.Where(x => x.cardTypeId == defaultCardtype).ToList().First().name;
                }
                catch (Exception)
                {
                    //just in case
                }
            }

            wrapperCust.Connect();
            wrapperSys.Connect();
            // Each row goes through the same stages: clean the cells, fill the importList values,
            // build newData, then update an existing entry or create a new one. Any exception
            // thrown inside a row is caught at the bottom and reported with its message, and the
            // next row follows.
            for (int i = startIndex; i < foundLines.Count; i++)
            {
                // On a stop request both connections are closed and the thread returns without
                // sending the final true.
                if (ShutdownEvent.WaitOne(0))
                {
                    wrapperCust.Disconnect();
                    wrapperSys.Disconnect();
                    return;
                }

                try
                {
                    if (string.IsNullOrEmpty(foundLines[i]))
                        continue;

                    // Column count is not checked here. A row with fewer cells than some mapped
                    // colIndex throws on access and is reported by the outer catch with the
                    // exception message.
                    List<string> columns = foundLines[i].Split(separator).ToList();

                    //clean delimiters
                    for (int x = 0; x < columns.Count; x++)
                    {
                        try
                        {
                            // Trims each cell and removes every double quote, so the cell "Smith"
                            // with spaces around it becomes Smith. Quotes inside a value are
                            // removed as well.
                            string temp = columns[x].Trim().Replace("\"", "");
                            columns[x] = temp;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }

                    //transform columns to values
                    foreach (ImportData elem in importList)
                    {
                        // Only non-skipped entries get a value. Every branch below assigns
                        // elem.value, so nothing from the previous row survives in them.
                        if (!elem.skip)
                        {
                            // Image columns become the Base64 text of the re-saved image, using
                            // the same path building and lowercase retry as ImageExists.
                            if ((elem.systemValue != null && elem.systemValue.systemField == ESystemField.sys_pictureData) ||
                                (elem.customerValue != null && elem.customerValue.type == DB_DataType.DT_IMAGE))
                            {
                                //convert image filepath to base64 string
                                string imageFile = columns[elem.colIndex];
                                if (!string.IsNullOrEmpty(imageFile))
                                {
                                    //join image base path and file path from customer
                                    if (!string.IsNullOrEmpty(lbPictureDir))
                                        imageFile = lbPictureDir + "\\" + imageFile;
                                    //add image extension from config
                                    string extension = cbPicExtension;
                                    imageFile += extension;
                                    string extensionLower = extension.ToLower();
                                    string imageString = "";

                                    try
                                    {
                                        using (Image image = Image.FromFile(imageFile))
                                        using (MemoryStream converter = new MemoryStream())
                                        {
                                            image.Save(converter, PictureFromFileWrapper.GetImageFormat(imageFile));
                                             imageString = Convert.ToBase64String(converter.ToArray());
                                        }
                                        // Reached only when loading and saving succeeded;
                                        // otherwise the catch handles the retry.
                                        elem.value = imageString;
                                    }
                                    catch (Exception)
                                    {
                                        //one last try: try all lowercase extension
                                        try
                                        {
                                            imageFile = imageFile.Replace(extension, extensionLower);
                                            using (Image image = Image.FromFile(imageFile))
                                            using (MemoryStream converter = new MemoryStream())
                                            {
                                                image.Save(converter, PictureFromFileWrapper.GetImageFormat(imageFile));
                                                string image64string = Convert.ToBase64String(converter.ToArray());
                                                elem.value = image64string;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // When both loads fail, the value becomes null and a
                                            // two-element FAIL array is sent. The row still goes
                                            // on and is processed further without the image.
                                            elem.value = null;
                                            string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.Err_ImageFile) + ")", foundLines[i] }.ToArray();
                                            context.Send(callback, errors);
                                        }
                                    }
                                }
                                else
                                {
                                    elem.value = null;
                                }
                            }
                            else
                            {
                                // Empty cells become null, which the later stages treat as no
                                // value.
                                if (string.IsNullOrEmpty(columns[elem.colIndex]))
                                    elem.value = null;
                                else
                                    elem.value = columns[elem.colIndex];
                            }
                        }
                    }

                    //set new customer-system-connection
                    CCustomerData newData = wrapperSys.InitCustomerDataObject(sysConfig, systemFields);
                    // newData starts from the system field list plus the default card type and its
                    // name. A card type column in the row may replace them below.
                    newData.cardtype = defaultCardtype;
                    DatabaseWrapper.SetCardtype(defaultCardtype, ref newData, cardtypeName);

                    // Becomes true only when the row itself named a card type that exists in
                    // cards. The update path then keeps that type instead of the stored one.
                    bool cardtypeSet = false;
                    //set customer data
                    foreach (ImportData elem in importList)
                    {
                        if (!elem.skip)
                        {
                            // An entry with a customerValue is always handled as a customer
                            // column, even if its systemValue is also set.
                            if (elem.customerValue != null)
                            {
                                CustomerDBData custData = new CustomerDBData();

                                custData.column = elem.customerValue;
                                custData.value = elem.value;

                                //convert datetime
                                if (custData.column.type == DB_DataType.DT_DATETIME)
                                {
                                    // Datetime cells are parsed with exactly datetimeFormat and a
                                    // null provider, which means the current culture. A mismatch
                                    // throws with the value and the format in the message; the
                                    // outer catch reports it and the row is not saved.
                                    if (!string.IsNullOrEmpty(elem.value))
                                    {
                                        try
                                        {
                                            DateTime time = DateTime.ParseExact(custData.value.ToString(), datetimeFormat, null);
                                            custData.value = time;
                                        }
                                        catch (Exception)
                                        {
                                            throw new Exception("(Datetime Format) " + custData.value.ToString() + " -> " + datetimeFormat);
                                        }
                                    }
                                }
                                //convert image
                                if (custData.column.type == DB_DataType.DT_IMAGE)
                                {
                                    // Image cells hold Base64 text from the transform stage and
                                    // are stored as bytes. Text that is not valid Base64 throws,
                                    // and the row is not saved.
                                    if (!string.IsNullOrEmpty(elem.value))
                                    {
                                        try
                                        {
                                            custData.value = Convert.FromBase64String(elem.value);
                                        }
                                        catch (Exception)
                                        {
                                            throw new Exception("(Image Format) Could not convert to image bytes");
                                        }
                                    }
                                }

                                // Only non-empty values are added, so a column left empty in the
                                // file is absent from customerDataList rather than present with a
                                // null value.
                                if (!string.IsNullOrEmpty(elem.value))
                                    newData.customerDataList.Add(custData);
                            }
                            else if (elem.systemValue != null)
                            {
                                switch (elem.systemValue.systemField)
                                {
                                    case ESystemField.sys_pictureData:
                                        // SetPicture is called even when the value is null, for
                                        // example after a failed image load.
                                        DatabaseWrapper.SetPicture(elem.value, ref newData);
                                        break;
                                    case ESystemField.sys_cardId:
                                        // Card ids are parsed as BigInteger. A cell that is not a
                                        // whole number is ignored, and the row goes on without a
                                        // card id.
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            try
                                            {
                                                DatabaseWrapper.SetCardId(BigInteger.Parse(elem.value), ref newData);
                                            }
                                            catch (Exception)
                                            {
                                                //could not get cardid (no number; emojis or letters in system?)
                                            }
                                        }
                                        break;
                                    case ESystemField.sys_mail:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            DatabaseWrapper.SetMail(elem.value, ref newData);
                                        }
                                        break;
                                    case ESystemField.sys_cardTypeId:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            try
                                            {
                                                // The cell holds a card type name, matched against
                                                // cards while ignoring case. A match sets the id and
                                                // the matched name and marks cardtypeSet. When
                                                // nothing matches, First throws and the catch resets
                                                // the row to card type 0 with an empty name, which
                                                // also drops the default type.
                                                int parsedCardtypeId = cards.Where(x => x.name.ToLower() == elem.value.ToLower()).ToList().First().cardTypeId;
                                                string cardtypeVersion = cards.Where(x => x.name.ToLower() == elem.value.ToLower()).ToList().First().name;
                                                newData.cardtype = parsedCardtypeId;
                                                DatabaseWrapper.SetCardtype(parsedCardtypeId, ref newData, cardtypeVersion);
                                                cardtypeSet = true;
                                            }
                                            catch (Exception)
                                            {
                                                //cardtype not found
                                                newData.cardtype = 0;
                                                DatabaseWrapper.SetCardtype(0, ref newData, "");
                                            }
                                        }
                                        break;
                                    case ESystemField.sys_UID1:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            DatabaseWrapper.SetUID1(elem.value, ref newData);
                                        }
                                        break;
                                    case ESystemField.sys_UID2:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            DatabaseWrapper.SetUID2(elem.value, ref newData);
                                        }
                                        break;
                                    case ESystemField.sys_printCount:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            // A value that is not an integer still calls
                                            // SetPrintCounter, with 0.
                                            int printCount = 0;
                                            try
                                            {
                                                printCount = Convert.ToInt32(elem.value);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            DatabaseWrapper.SetPrintCounter(ref newData, printCount);
                                        }
                                        break;
                                    case ESystemField.sys_printDateTime:
                                        if (!string.IsNullOrEmpty(elem.value))
                                        {
                                            string tempPrinted = elem.value;
                                            try
                                            {
                                                // A print date that does not match datetimeFormat is
                                                // silently ignored, whereas a mismatch on a datetime
                                                // customer column fails the whole row.
                                                DateTime timePinted = DateTime.ParseExact(tempPrinted, datetimeFormat, null);
                                                DatabaseWrapper.SetPrinted(timePinted, ref newData);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    //set last photo taken when set
                    try
                    {
                        // The photo taken time is stamped with the current time when a picture
                        // reaches the entry. That happens either as a value of the picture system
                        // field or through the customer column that field is mapped to. Any
                        // exception here is swallowed, so it never fails the row.
                        bool photoTakenNeeded = false;
                        foreach (SystemDBData picCheckColumn in newData.systemDataList)
                        {
                            if (picCheckColumn.column.systemField == ESystemField.sys_pictureData)
                            {
                                if (picCheckColumn.value != null)
                                {
                                    photoTakenNeeded = true;
                                    break;
                                }
                                //check if image is mapped to customer field and set timestamp also for customer data
                                if (!string.IsNullOrEmpty(picCheckColumn.column.configuration.mapToColumn))
                                {
                                    foreach (CustomerDBData customerDBData in newData.customerDataList)
                                    {
                                        if (customerDBData.column.name.Equals(picCheckColumn.column.configuration.mapToColumn) && customerDBData.value != null)
                                        {
                                            photoTakenNeeded = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (photoTakenNeeded)
                        {
                            DatabaseWrapper.SetPhotoTaken(DateTime.Now, ref newData);
                        }
                    }
                    catch (Exception)
                    {

                    }

                    //is it a customer import or a system import
                    bool isCustomerImport = false;
                    // The first importList entry marked useAsKeyVal decides the key: a customer
                    // column by its name, otherwise a system field by its systemFieldName. Without
                    // such an entry every row is created as a new entry.
                    string importKeyName = "";
                    bool isSystem = false;
                    foreach (ImportData elem in importList)
                    {
                        if (elem.useAsKeyVal)
                        {
                            isCustomerImport = true;
                            if (elem.customerValue != null)
                            {
                                importKeyName = elem.customerValue.name;
                                break;
                            }
                            else
                            {
                                isSystem = true;
                                importKeyName = elem.systemValue.systemFieldName;
                                break;
                            }
                        }
                    }

                    // With a key column, an existing entry is looked up first. Only when a primary
                    // key is found is the row handled as an update; otherwise it falls through to
                    // the creation code below.
                    if (isCustomerImport)
                    {
                        bool importFinishedOnError = false;
                        // Stays empty when the key column has no value in newData, because both
                        // loops break before the lookup.
                        string mappingPkVal = ""; //primaryKeyCustomer or cardId for system

                        #region GET PRIMARY KEY
                        //get primary key of customer db
                        if (isSystem)
                        {
                            foreach (SystemDBData elem in newData.systemDataList)
                            {
                                if (elem.column.systemFieldName.Equals(importKeyName))
                                {
                                    //set value
                                    if (elem.value == null)
                                        break;
                                    // A system key is resolved to the customer id through the
                                    // system database using the field and its value.
                                    mappingPkVal = wrapperSys.GetCustomerIDFromSystem(elem.column, elem.value);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (CustomerDBData elem in newData.customerDataList)
                            {
                                if (elem.column.name.Equals(importKeyName))
                                {
                                    //set value
                                    if (elem.value == null)
                                        break;
                                    // A customer key is looked up in config.customerTable by the
                                    // key column's value, and the id is read from the column named
                                    // by sysConfig.customerPrimaryKey.
                                    mappingPkVal = wrapperCust.GetCustomerIDFromCustomerTable(elem.column, elem.value, config.customerTable, sysConfig.customerPrimaryKey);
                                    break;
                                }
                            }
                        }
                        #endregion GET PRIMARY KEY

                        // When HasPrimaryKey rejects mappingPkVal, this block is skipped.
                        // importFinishedOnError then stays false, and the row is created as a new
                        // entry.
                        if (DatabaseWrapper.HasPrimaryKey(mappingPkVal))
                        {
                            newData.primaryKeyValue = mappingPkVal;

                            //INSERT NEW CUSTOMER FIELDS ---START
                            CCustomerData mergeData = wrapperSys.InitCustomerDataObject(sysConfig, systemFields);
                            // mergeData holds the stored entry: every customer column is added
                            // empty, and then both databases fill in their values. After
                            // MapCustomerValuesToSystem it provides the stored card type and card
                            // id for the rules below.
                            DatabaseWrapper.MatchSystemColumnConfigs(configs, ref mergeData.systemDataList);
                            mergeData.primaryKeyValue = mappingPkVal;
                            foreach (CustomerField custField in customerFields)
                            {
                                mergeData.customerDataList.Add(new CustomerDBData() { column = custField });
                            }
                            wrapperCust.GetCustomerEntryData(ref mergeData);
                            wrapperSys.GetSystemEntryData(ref mergeData);

                            DatabaseWrapper.MapCustomerValuesToSystem(ref mergeData, cards, users);
                            // Card type rules for updates. If the row ended with 0, the stored
                            // card type is used, even if that is also 0. Otherwise, when the row
                            // did not name a card type itself, a stored card type above 0 replaces
                            // the default. Example: default 3, no card type column and stored 7
                            // give 7; a card type column naming type 5 keeps 5.
                            if (newData.cardtype == 0)
                            {
                                newData.cardtype = mergeData.cardtype;
                                DatabaseWrapper.SetCardtype(mergeData.cardtype, ref newData, GetCardtypeName(newData.cardtype));
                            }
                            else
                            {
                                if (!cardtypeSet)
                                {
                                    if (mergeData.cardtype > 0)
                                    {
                                        newData.cardtype = mergeData.cardtype;
                                        DatabaseWrapper.SetCardtype(mergeData.cardtype, ref newData, GetCardtypeName(newData.cardtype));
                                    }
                                }
                            }
                            //INSERT NEW CUSTOMER FIELDS ---END

                            //check cardId is given, if new cardtype is autonumcardtype or not
                            bool foundCardId = false;
                            // cardIdFile holds the card id supplied by this row. When the row has
                            // none, the stored card id is copied into newData so the update keeps
                            // it; cardIdFile then stays 0, which skips the range check below.
                            BigInteger cardIdFile = 0;
                            foreach (SystemDBData elem in newData.systemDataList)
                            {
                                if (elem.column.systemField == ESystemField.sys_cardId)
                                {
                                    if (elem.value != null)
                                    {
                                        foundCardId = true;
                                        cardIdFile = BigInteger.Parse(elem.value.ToString());
                                        break;
                                    }
                                }
                            }

                            if (!foundCardId)
                            {
                             
                                foreach (SystemDBData elem in mergeData.systemDataList)
                                {
                                    if (elem.column.systemField == ESystemField.sys_cardId)
                                    {
                                        if (elem.value != null)
                                        {
                                            DatabaseWrapper.SetCardId(BigInteger.Parse(elem.value.ToString()), ref newData);
                                            break;
                                        }
                                    }
                                }
                            }


                            //remove system fields that could not be mapped
                            for (int x = newData.systemDataList.Count - 1; x >= 0; x--)
                            {
                                // Walking backwards lets RemoveAt drop entries without shifting
                                // the ones not yet visited. Create and update stamps and Hidden
                                // fields are always removed. The listed optional fields are
                                // removed when their displayValue is empty, so they are not part
                                // of the data written below.
                                switch (newData.systemDataList[x].column.systemField)
                                {
                                    case ESystemField.sys_createDate:
                                    case ESystemField.sys_createUserId:
                                    case ESystemField.sys_updateDate:
                                    case ESystemField.sys_updateUserId:
                                    case ESystemField.Hidden:
                                        newData.systemDataList.RemoveAt(x);
                                        break;
                                    case ESystemField.sys_pictureData:
                                    case ESystemField.sys_UID1:
                                    case ESystemField.sys_UID2:
                                    case ESystemField.sys_printDateTime:
                                    case ESystemField.sys_mail:
                                    case ESystemField.sys_printCount:
                                        if (string.IsNullOrEmpty(newData.systemDataList[x].displayValue))
                                            newData.systemDataList.RemoveAt(x);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            #region INSERT INTO DB
                            //check if card id is in range of cardtype
                            if (cardIdFile != 0)
                            {
                                // Only a card id supplied by the row is checked. A failed range
                                // check sends a FAIL, and continue moves straight to the next row
                                // without saving anything.
                                if (!CardIdInRange(cardIdFile, newData.cardtype))
                                {
                                    string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                                    context.Send(callback, errors);
                                    importFinishedOnError = true;
                                    continue;
                                }
                                else if(!frmMainApp.GetSysConfig().allowDuplicates)
                                {
                                    // Runs only when frmMainApp.GetSysConfig() does not allow
                                    // duplicates. Here the entry's own primary key is passed along
                                    // with the table and column names, whereas the new-entry check
                                    // passes empty strings.
                                    if (wrapperSys.CardIdExists(cardIdFile.ToString(), nameof(DB_Tables.CUSTOMER_DATA), nameof(RequiredCustomerFields.CARD_ID), nameof(CustomerTableReference.CUSTOMER_TABLE_ID), newData.primaryKeyValue.ToString()))
                                    {
                                        string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.DuplicateCardId) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                                        context.Send(callback, errors);
                                        importFinishedOnError = true;
                                        continue;
                                    }
                                }
                            }
                            #endregion

                            //auto export
                            CCustomerData exportOldData = null;
                        
                            // Auto export runs only with the license active and a MySQL system
                            // database. The stored entry is read into exportOldData before any
                            // write, so the export can carry the state from before this update. A
                            // failure is logged and does not stop the update.
                            if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.MYSQL)
                                {
                                    try
                                    {
                                        //set old data to export into export table; because newData got updated with customer entry values
                                        exportOldData = wrapperCust.InitCustomerDataObject(sysConfig, systemFields);
                                        DatabaseWrapper.MatchSystemColumnConfigs(configs, ref exportOldData.systemDataList);
                                        exportOldData.primaryKeyValue = newData.primaryKeyValue;
                                        //get customer columns

                                        foreach (CustomerField custField in customerFields)
                                        {
                                            exportOldData.customerDataList.Add(new CustomerDBData() { column = custField });
                                        }
                                        wrapperCust.GetCustomerEntryData(ref exportOldData);
                                        wrapperSys.GetSystemEntryData(ref exportOldData);

                                        DatabaseWrapper.MapCustomerValuesToSystem(ref exportOldData, cards, users);
                                        // Exports of entries without a card type use the
                                        // configured default card type when one is set.
                                        if (exportOldData.cardtype == 0)
                                        {
                                            if (sysConfig.useDefaultCardtype)
                                            {
                                                exportOldData.cardtype = sysConfig.defaultCardtypeId;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                                    }
                                }
                            // Update stamps use the current user and time. FindMissingSystemFields
                            // runs after all system values are final, because it maps them onto
                            // customer columns before the write.
                            DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref newData);

                            //set mandatory fields if not set like UID1/2 or readO / review
                            FindMissingSystemFields(ref newData, customerFields);

                                // With a read-only customer table the customer row is not updated,
                                // but the system table update below still runs.
                                if (!sysConfig.customerTableReadOnly)
                                {
                                //update customer entry and reset card print counters
                                wrapperCust.UpdateCustomerEntry(newData);
                                }

                                //update system table
                                wrapperSys.InsertCustomerSystemData(newData, false, false, false);
                                // InsertCustomerSystemData gets false as its first flag here and
                                // true for new entries.
                                ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, newData.cardtype, newData);

                                //create export entries
                                if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.MYSQL)
                                {
                                    try
                                    {
                                        // After the writes, the entry is read back into saveData
                                        // and stored as an EDIT export together with the snapshot
                                        // taken before the update.
                                        CCustomerData saveData = wrapperCust.InitCustomerDataObject(sysConfig, systemFields);
                                        DatabaseWrapper.MatchSystemColumnConfigs(configs, ref saveData.systemDataList);
                                        saveData.primaryKeyValue = newData.primaryKeyValue;
                                        //get customer columns

                                        foreach (CustomerField custField in customerFields)
                                        {
                                            saveData.customerDataList.Add(new CustomerDBData() { column = custField });
                                        }
                                        wrapperCust.GetCustomerEntryData(ref saveData);
                                        wrapperSys.GetSystemEntryData(ref saveData);
                                        DatabaseWrapper.MapCustomerValuesToSystem(ref saveData, cards, users);
                                        if (saveData.cardtype == 0)
                                        {
                                            if (sysConfig.useDefaultCardtype)
                                            {
                                                saveData.cardtype = sysConfig.defaultCardtypeId;
                                            }
                                        }
                                        wrapperSys.InsertAutoExportEntry(saveData, ExportAction.EDIT, exportOldData);
                                    }
                                    catch (Exception)
                                    {
                                        ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                                    }
                                }
                                //important trigger observer event, therefore use newData and not oldData
                                if (LicenseWrapper.WalletActive() && wrapperSys.sendWallet(newData.primaryKeyValue, RequestType.W_UPDATE))
                                {
                                    // Logged only when the wallet license is active and sendWallet
                                    // reports success. Because of the short-circuit, sendWallet is
                                    // not called without a wallet license.
                                    ProtocolWrapper.CreateProtocolEntry(UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, newData.cardtype, newData);
                                }

                                // The flag is also set on success, so every row that reached an
                                // existing entry skips the creation code. The failure paths above
                                // already left the row with continue.
                                context.Send(callback, "OK");
                                importFinishedOnError = true;
                        }

                        if (importFinishedOnError)
                            continue;
                    }

                    //entry is new
                    //check cardId is given, if new cardtype is autonumcardtype or not
                    BigInteger cardId = 0;
                    // For a new entry, card id checks and auto numbering apply only when
                    // sysConfig.autoNumTrigger is CARD_PRODUCTION. With any other trigger the
                    // entry is created with whatever card id the row carried, and no range or
                    // duplicate check runs.
                    bool hasCardIdSet = false;
                    bool autoNumCardType = false;
                    bool globalAutoNum = false;

                    if (sysConfig.autoNumTrigger == AutoNumTrigger.CARD_PRODUCTION)
                    {
                        // foundCardId starts true and turns false only for a card id entry whose
                        // value is null or 0. A system field list without any card id entry
                        // therefore takes the given-id branch with cardId still 0.
                        bool foundCardId = true;
                        foreach (SystemDBData elem in newData.systemDataList)
                        {
                            if (elem.column.systemField == ESystemField.sys_cardId)
                            {
                                if (elem.value == null || BigInteger.Parse(elem.value.ToString()) == 0)
                                {
                                    foundCardId = false;
                                    break;
                                }
                                else
                                {
                                    cardId = BigInteger.Parse(elem.value.ToString());
                                }
                            }
                        }


                        // A given card id must lie in the range that applies to the row's card
                        // type. When duplicates are not allowed, it must also not exist yet.
                        // Either failure sends a FAIL and skips the row.
                        if (foundCardId)
                        {
                            //cardId given, if not falling in range of autonumber configuration, dont allow this entry
                            if (!CardIdInRange(cardId, newData.cardtype))
                            {
                                string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                                context.Send(callback, errors);
                                continue;
                            }
                            //check for duplicate
                            if (!sysConfig.allowDuplicates)
                            {
                                // Uses the sysConfig field for allowDuplicates, unlike the update
                                // path, which reads frmMainApp.GetSysConfig().
                                if (wrapperSys.CardIdExists(cardId.ToString(), nameof(DB_Tables.CUSTOMER_DATA), nameof(RequiredCustomerFields.CARD_ID), "", ""))
                                {
                                    string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.DuplicateCardId) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                                    context.Send(callback, errors);
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            //no cardId given, check if cardtype uses autonum
                            hasCardIdSet = false;
                            // Without a card id, the card type's autoNum flag decides. A card type
                            // missing from cards makes First throw and counts as no auto
                            // numbering. The global setting is used only when the card type does
                            // not auto number, so at most one of autoNumCardType and globalAutoNum
                            // ends up true.
                            if (newData.cardtype > 0)
                            {
                                try
                                {
                                    autoNumCardType = cards.Where(x => x.cardTypeId == newData.cardtype).First().autoNum;
                                    hasCardIdSet = autoNumCardType;
                                }
                                //if error; probably no cardtype set
                                catch (Exception)
                                {
                                    //continue with check; maybe global autonum is set
                                }
                            }
                            if (!hasCardIdSet)
                            {
                                if (sysConfig.globalAutoNum)
                                {
                                    globalAutoNum = true;
                                }
                            }
                        }
                    }

                    //insert new customer entry
                    if (!sysConfig.customerTableReadOnly)
                    {
                    // A read-only customer table rejects new entries: the outer else sends the
                    // CustomerTableReadOnly FAIL instead.
                    DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref newData);

                    //set mandatory fields if not set like UID1/2 or readO / review
                    FindMissingSystemFields(ref newData, customerFields);

                    // After CreateNewCustomerEntry the primary key in newData is checked. Without
                    // one, the system data is not written, and the row fails with
                    // Err_CustomerDataNotSaved.
                    wrapperCust.CreateNewCustomerEntry(ref newData);

                    //update system table
                    if (DatabaseWrapper.HasPrimaryKey(newData.primaryKeyValue))
                    {
                        wrapperSys.InsertCustomerSystemData(newData, true, false, false);

                        //need to incr autonum?
                        if (autoNumCardType || globalAutoNum)
                        {
                            // The next number comes either from the card type's numFrom to numTo
                            // range or from the global autoNumFrom to autoNumTo range. If a number
                            // was assigned and sys_cardId is mapped to a customer column, the
                            // customer entry is updated again to carry it. If none was assigned,
                            // an INFO array is sent, but the row still ends with OK.
                            bool hasAutoNum = false;
                            if (autoNumCardType)
                            {
                                IDO360_CardType temp = cards.Where(x => x.cardTypeId == newData.cardtype).First();
                                hasAutoNum = wrapperSys.GetMaxCardnumberCard(temp.cardTypeId, ref newData, temp.numFrom, temp.numTo);
                            }
                            if (globalAutoNum)
                                hasAutoNum = wrapperSys.GetGlobalMaxNumber(cards, ref newData, sysConfig.autoNumFrom, sysConfig.autoNumTo);

                            if (hasAutoNum)
                            {
                                if (!string.IsNullOrEmpty(DatabaseWrapper.GetMappingColumnName(newData, ESystemField.sys_cardId)))
                                {
                                    DatabaseWrapper.MapCustomerToSystemAtUpdate(ref newData);
                                    wrapperCust.UpdateCustomerEntry(newData);
                                }
                            }
                            else
                            {
                                string[] errors = new List<string>() { "INFO@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                                context.Send(callback, errors);
                            }

                        }


                        ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, newData.cardtype, newData);

                        //create export entries
                        if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.MYSQL)
                        {
                            try
                            {
                                // Export of a new entry reads it back from both databases and
                                // stores it as NEW with no previous state. As in the update path,
                                // a failure is only logged.
                                CCustomerData exportnewData = wrapperCust.InitCustomerDataObject(sysConfig, systemFields);
                                DatabaseWrapper.MatchSystemColumnConfigs(configs, ref exportnewData.systemDataList);
                                exportnewData.primaryKeyValue = newData.primaryKeyValue;
                                //get customer columns

                                foreach (CustomerField custField in customerFields)
                                {
                                    exportnewData.customerDataList.Add(new CustomerDBData() { column = custField });
                                }
                                wrapperCust.GetCustomerEntryData(ref exportnewData);
                                wrapperSys.GetSystemEntryData(ref exportnewData);
                                DatabaseWrapper.MapCustomerValuesToSystem(ref exportnewData, cards, users);
                                if (exportnewData.cardtype == 0)
                                {
                                    if (sysConfig.useDefaultCardtype)
                                    {
                                        exportnewData.cardtype = sysConfig.defaultCardtypeId;
                                    }
                                }
                                wrapperSys.InsertAutoExportEntry(exportnewData, ExportAction.NEW, null);
                            }
                            catch (Exception)
                            {
                                ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                            }
                        }

                            //insertion successful                        
                            context.Send(callback, "OK");
                        
                    }
                    else
                    {
                        string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CustomerDataNotSaved) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                        context.Send(callback, errors);
                    }
                    }
                    else
                    {
                        string[] errors = new List<string>() { "FAIL@" + (hasHeader ? i + 1 : i) + " " + "(" + LocaleWrapper.GetMsg(localeComponent.CustomerTableReadOnly) + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                        context.Send(callback, errors);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including the datetime and image conversion errors thrown
                    // above, fails only this row, and its message goes into the status text. The
                    // connections stay open for the next row.
                    string[] errors = new List<string>() { "FAIL@"+ (hasHeader ? i + 1 : i) + " ("+ ex.Message + ")", (LocaleWrapper.GetMsg(localeComponent.Txt_Error)), foundLines[i] }.ToArray();
                    context.Send(callback, errors);
                }
            }

            Console.WriteLine(DateTime.Now.ToString() + " Ende Import");

            wrapperCust.Disconnect();
            wrapperSys.Disconnect();

            // Completion signal, sent after both connections are closed. It is not sent when the
            // run was stopped early.
            context.Send(callback, true);
        }

        /// <summary>
        /// Makes sure each system field mapped to a customer column has a matching entry in
        /// customerDataList. When none exists, it adds an empty CustomerDBData whose column is
        /// taken by name from allCustomerFields; a mapped name missing from that list adds nothing.
        /// MapCustomerToSystemAtUpdate then runs over the completed list, which is why the callers
        /// run this just before writing the customer entry.
        /// </summary>
        private void FindMissingSystemFields(ref CCustomerData customerData, List<CustomerField> allCustomerFields)
        {
            foreach (SystemDBData systemData in customerData.systemDataList)
            {
                if(!string.IsNullOrEmpty(systemData.column.configuration.mapToColumn))
                {
                    bool foundExistr = false;
                    foreach (CustomerDBData custData in customerData.customerDataList)
                    {
                        if (custData.column.name.Equals(systemData.column.configuration.mapToColumn))
                        {
                            foundExistr = true;
                            break;
                            
                        }
                    }
                    if(!foundExistr)
                    {
                        foreach (CustomerField customerField in allCustomerFields)
                        {
                            if (customerField.name.Equals(systemData.column.configuration.mapToColumn))
                            {
                                CustomerDBData custData = new CustomerDBData(); 
                                custData.column = customerField;
                                customerData.customerDataList.Add(custData);
                                break;
                            }
                        }
                    }
                }
            }
            DatabaseWrapper.MapCustomerToSystemAtUpdate(ref customerData);
        }

        /// <summary>
        /// Returns the name of the card type with that id in cards. For 0, or for an id not in the
        /// list, it returns an empty string, because First throws and the catch keeps the empty
        /// name.
        /// </summary>
        private string GetCardtypeName(int cardtype)
        {
            string cardtypeName = "";
            if (cardtype == 0)
                return cardtypeName;
            try
            {
                cardtypeName = cards.Where(x => x.cardTypeId == cardtype).ToList().First().name;
            }
            catch (Exception)
            {
                //just in case
            }
            return cardtypeName;
        }

        /// <summary>
        /// Checks a card id against the numbering range that applies to the card type, with
        /// inclusive bounds. The global settings come from frmMainApp.GetSysConfig(), held in a
        /// local variable that hides the sysConfig field. Card type 0 uses the global range when
        /// global auto numbering is on and otherwise accepts any id. A card type with autoNum uses
        /// its own numFrom and numTo; one without autoNum follows the global rule. Example: type 5
        /// with autoNum and range 1000 to 1999 accepts 1500 and rejects 2500.
        /// </summary>
        private bool CardIdInRange(BigInteger cardId, int newCardType)
        {
            bool foundCardtypeInList = false;
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            if (newCardType == 0)
            {
                if(sysConfig.globalAutoNum)
                {
                    if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                        return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                foreach (IDO360_CardType temp in cards)
                {
                    if (temp.cardTypeId == newCardType)
                    {
                        if (temp.autoNum)
                        {
                            if (cardId >= temp.numFrom && cardId <= temp.numTo)
                                return true;
                        }
                        else
                        {
                            if (sysConfig.globalAutoNum)
                            {
                                if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                                    return true;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when the card type is not in cards or when a range check failed.
            // foundCardtypeInList is never set to true, so the result here is false.
            return foundCardtypeInList;
        }
    }
}
