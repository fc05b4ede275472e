/*
 * Lets the user create many customer records at once from one filled-in template. On load, a
 * background worker reads the system configuration, card types, customer columns and system
 * fields. When it finishes, the UI builds one input control per customer column, except the
 * primary key, and fills the card-type and field combos. Clicking the generate button collects the
 * non-empty inputs into a sample record and hands it, with the requested count, to a second
 * worker. That worker copies the sample for each record, expands bracket placeholders from system
 * field values, inserts the record, optionally assigns an auto number and logs a protocol entry,
 * while a modal progress dialog steps once per record. The assistant panel only helps type
 * placeholder text such as "[Field,6 0]" into the template.
 */
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using static NorvaLix.src.Configuration.ConfigWrapper;
using NorvaLix.src.Colors;
using NorvaLix.src.DataStructures;
using DRAROTIA.Core.Models;
using NorvaLix.Properties;

namespace NorvaLix
{
    public partial class frmGenerateData : Form
    {
        /// <summary>
        /// Sets localized title and hints; the amount box starts at "1", so clicking generate
        /// without editing it creates one record.
        /// </summary>
        public frmGenerateData()
        {
            InitializeComponent();

            Text = LocaleWrapper.GetMsg(localeComponent.Generate_Data);
            cbCardtypes.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype), false);
            tbAmount.SetHint(LocaleWrapper.GetMsg(localeComponent.Generate_Counter), false);
            tbAmount.SetText("1");
            tbLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length), false);
            tbFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler), false);
            cbFields.SetHint(LocaleWrapper.GetMsg(localeComponent.Field), false);
        }


        #region data

        /// <summary>
        /// Both wrappers are created in Worker_DoWork and then reused by the click handler and by
        /// the generation worker.
        /// </summary>
        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;

        /// <summary>
        /// Used for the card-type combo entries, for looking up a card id by its exact name, and
        /// for the auto-number decision.
        /// </summary>
        private List<IDO360_CardType> cards = new List<IDO360_CardType>();
        private List<CustomerField> customerFields = new List<CustomerField>();
        private List<SystemField> systemFields = new List<SystemField>();

        /// <summary>
        /// Replaced in Worker_DoWork by the main application's system configuration.
        /// </summary>
        private SystemConfiguration configuration = new SystemConfiguration();
        private IDO360_DBConfig dbConfig = new IDO360_DBConfig();

        /// <summary>
        /// Created in the click handler; the progress and completion handlers of the generation
        /// worker step it and end it.
        /// </summary>
        private frmGeneralProgress generalProgress;

        /// <summary>
        /// Read by the caller after this form closes; set to true only when the generation worker
        /// returned no error message.
        /// </summary>
        public bool loadIDs = false;

        #endregion

        #region onLoad

        /// <summary>
        /// WS_EX_COMPOSITED makes the form paint itself and its children double-buffered, which
        /// reduces flicker while many controls are added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return handleParam;
            }
        }

        /// <summary>
        /// The database reads run off the UI thread; the controls are built afterwards in the
        /// completed handler, which runs back on the UI thread.
        /// </summary>
        private void frmGenerateData_Load(object sender, EventArgs e)
        {
            var worker = new BackgroundWorker();

            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads everything the form needs; an exception anywhere in the try block leaves the lists
        /// as far as they were filled, and the completed handler still runs with them.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            configuration = frmMainApp.GetSysConfig();

            dbConfig = GetConfigData(false);

            customerDB = new DatabaseWrapper(dbConfig.customerDBConfig);
            systemDB = new DatabaseWrapper(dbConfig.systemDBConfig);

            try
            {
                var columnConfigs = systemDB.GetColumnConfigurations();

                cards = systemDB.GetLayouts(true, false, false);
                customerFields = customerDB.GetCustomerColumns(configuration.customerTable, false, "");
                systemFields = systemDB.GetSystemFields();
                // Attaches the stored column configurations to both field lists, which the
                // dropdown check below and the control building depend on.
                DatabaseWrapper.MatchColumnConfigs(columnConfigs, ref customerFields, ref systemFields);

                var whitelist = systemDB.GetVisibleColumns();

                for (int i = 0; i < customerFields.Count; i++)
                {
                    // Columns whose dropdown takes its values from the database are filled one by
                    // one, each with its own connect and disconnect; a failure for one column
                    // disconnects and moves on to the next.
                    if (customerFields[i].configuration.AdvancedDropdownConfig.Mode == DropdownMode.DBVALUES)
                        try
                        {
                            // Copied into a local because a List indexer cannot be passed by ref.
                            var field = customerFields[i];
                            customerDB.Connect();
                            customerDB.GetDBDropdownValues(ref field);
                            customerDB.Disconnect();
                        }
                        catch (Exception)
                        {
                            customerDB.Disconnect();
                        }
                }

                // An empty whitelist keeps every column. Otherwise columns whose name has no
                // exact, case-sensitive match are removed, walking backwards so RemoveAt does not
                // shift unvisited indexes. Example: fields A, B, C and whitelist A, C gives i=2 C
                // kept, i=1 B removed, i=0 A kept.
                if (whitelist.Count > 0)
                {
                    for (int i = customerFields.Count - 1; i >= 0; i--)
                    {
                        bool found = false;

                        foreach (var whitename in whitelist)
                        {
                            if (whitename.Equals(customerFields[i].name))
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                            customerFields.RemoveAt(i);
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Columns with displayed dropdown values get a combo, all others a textbox. The Tag
        /// carries the CustomerField so the click handler can map each control back to its column.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //init dynamic controls
            foreach (var field in customerFields)
                if (!field.name.Equals(configuration.customerPrimaryKey))
                {
                    if (field.configuration.AdvancedDropdownConfig.DisplayedValues.Count > 0)
                    {
                        var combo = new ucCombobox();
                        combo.SetHint(field.name, false);

                        if (!field.configuration.AdvancedDropdownConfig.UserInputAllowed)
                            combo.SetStyle(ComboBoxStyle.DropDownList);


                        // The leading empty entry lets a column stay unset; empty values are
                        // skipped when the sample record is built.
                        var tempComboValues = new List<string>();
                        tempComboValues.Add("");

                        foreach (var item in field.configuration.AdvancedDropdownConfig.DisplayedValues)
                            tempComboValues.Add(item);

                        combo.InitCombobox(tempComboValues, "");
                        combo.SetStyle(ComboBoxStyle.DropDown);
                        combo.SetEditCombo();
                        combo.Tag = field;

                        combo.Width = 265;
                        flowGeneratedData.Controls.Add(combo);

                    }
                    else
                    {
                        var text = new ucTextbox();
                        text.SetHint(field.name, false);
                        text.SetText("");
                        text.Tag = field;

                        text.Width = 265;
                        flowGeneratedData.Controls.Add(text);
                    }
                }

            //init cardtypes
            var cardList = new List<string>();
            // Index 0 is an empty entry, meaning no card type; the click handler skips the card
            // lookup for empty text.
            cardList.Add("");

            foreach (var card in cards)
                cardList.Add(card.name);

            cbCardtypes.InitCombobox(cardList, 0);

            //init fields
            var fillList = new List<string>();
            // The field combo lists each system field's localeName, which the assistant writes
            // into placeholders and CheckMakros matches against.
            foreach (var field in systemFields)
                fillList.Add(field.localeName);

            cbFields.InitCombobox(fillList, 0);
        }
        #endregion

        #region btn, combo, textbox, picture

        /// <summary>
        /// Draws a pill-shaped outline: two half-circle arcs of diameter Height-1 at the left and
        /// right ends, joined into one figure. Example: a 120x30 control gives diameter 29, the
        /// left arc at x 0 and the right at x 120-29-2 = 89.
        /// </summary>
        private void pnOnlinePicture_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            int diameter = control.Height - 1;
            var arcRect = new Rectangle(0, 0, diameter, diameter);
            var arcRect2 = new Rectangle(control.Width - diameter - 2, 0, diameter, diameter);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.StartFigure();
                path.AddArc(arcRect, 90f, 180f);
                path.AddArc(arcRect2, 270f, 180f);
                path.CloseFigure();

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1F), path);
            }
        }

        /// <summary>
        /// Highlights the button text while the pointer is over it; MouseLeave resets it to black.
        /// </summary>
        private void btnOnlinePicture_MouseEnter(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
        }

        private void btnOnlinePicture_MouseHover(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Draws a rounded-rectangle outline with 10-pixel corner arcs, clockwise from the
        /// top-left; the -2 offsets keep the right and bottom edges inside the control.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            int diameter = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var path = new GraphicsPath();
            path.AddArc(0, 0, diameter, diameter, 180, 90);
            path.AddArc(control.Width - diameter - 2, 0, diameter, diameter, 270, 90);
            path.AddArc(control.Width - diameter - 2, control.Height - diameter - 2, diameter, diameter, 0, 90);
            path.AddArc(0 + 0, control.Height - diameter - 2, diameter, diameter, 90, 90);
            path.AddLine(0, control.Height - diameter, 0, diameter / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1F), path);
        }

        /// <summary>
        /// Builds the sample record that the worker copies for each generated record.
        /// </summary>
        private void btnOnlinePicture_Click(object sender, EventArgs e)
        {
            var customerData = systemDB.InitCustomerDataObject(configuration);

            //cardtype
            var cardtypeText = cbCardtypes.GetText();

            // The chosen name is matched exactly against the loaded card types, and the first
            // match sets the card id; no match leaves the card type as initialized.
            if (!string.IsNullOrEmpty(cardtypeText))
                foreach (var card in cards)
                    if (card.name.Equals(cardtypeText))
                    {
                        DatabaseWrapper.SetCardtype(card.cardTypeId, ref customerData, card.name);
                        break;
                    }


            //user input
            foreach (var control in flowGeneratedData.Controls)
            {
                // The flow panel holds only ucTextbox and ucCombobox controls, so anything that is
                // not a textbox is cast as a combo.
                if (control is ucTextbox)
                {
                    var column = (CustomerField)(control as ucTextbox).Tag;
                    string text = (control as ucTextbox).GetText();

                    if (!string.IsNullOrEmpty(text))
                    {
                        var customerDBData = new CustomerDBData();
                        customerDBData.column = column;
                        customerDBData.value = text;
                        customerData.customerDataList.Add(customerDBData);
                    }
                }
                else
                {
                    var column = (CustomerField)(control as ucCombobox).Tag;
                    string text = (control as ucCombobox).GetSelectedText();

                    // The chosen combo text is translated into the value stored in the database
                    // using the column's configuration; an empty result adds nothing.
                    text = DatabaseWrapper.GetDatabaseValue(text, column.configuration);

                    if (!string.IsNullOrEmpty(text))
                    {
                        var customerDBData = new CustomerDBData();
                        customerDBData.column = column;
                        customerDBData.value = text;
                        customerData.customerDataList.Add(customerDBData);
                    }
                }
            }

            // Non-numeric input leaves counter at 0, focuses the amount box and returns without
            // starting generation.
            int counter = 0;

            try
            {
                counter = int.Parse(tbAmount.GetText());
            }
            catch (Exception)
            {
                tbAmount.Focus();
            }

            if (counter == 0)
                return;

            var worker2 = new BackgroundWorker();

            worker2.WorkerReportsProgress = true;
            worker2.ProgressChanged += GenerateData_ProgressChanged;
            worker2.DoWork += GenerateData_DoWork;
            worker2.RunWorkerCompleted += GenerateData_RunWorkerCompleted;
            // The argument list order, sample first and count second, must match the unpacking in
            // GenerateData_DoWork.
            worker2.RunWorkerAsync(new List<object> { customerData, counter });

            // Worker events are posted to the UI thread, which is still busy in this handler, so
            // generalProgress is assigned before the first ProgressChanged is handled; ShowDialog
            // then blocks until the completion handler ends the dialog.
            generalProgress = new frmGeneralProgress(counter, 0);
            generalProgress.ShowDialog();
        }

        /// <summary>
        /// Called once per record at the start of its iteration, so the bar advances even when that
        /// record fails.
        /// </summary>
        private void GenerateData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            generalProgress.PerformStep();
        }

        private void GenerateData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both forms are modal and this one is disabled while the progress shows: their dialog
            // results end them, where Close is refused for a disabled form or while another modal
            // form is the active one.
            generalProgress.DialogResult = DialogResult.OK;

            // Result is "" on success, or the exception message when connecting or loading failed;
            // in that case the message is shown, this form stays open and loadIDs stays false.
            string result = e.Result as string;

            if (!string.IsNullOrEmpty(result))
            {
                MessageBox.Show(result);
                return;
            }

            loadIDs = true;
            DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Works on its own connections and freshly loaded metadata. A failure inside one record
        /// skips that record, while a failure outside the loop ends the run with its message as
        /// Result.
        /// </summary>
        private void GenerateData_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var sampleCustomerData = (CCustomerData)((List<object>)e.Argument)[0];
            int counter = (int)((List<object>)e.Argument)[1];

            // Auto numbering is only considered for the ON_PRINT trigger. No card type keeps it
            // only with global numbering. A card with autoNum becomes cardtypeWithAutonum. A card
            // without autoNum keeps it only with global numbering, through the global path. A card
            // id missing from the list keeps it with no card, so PerformAutoNum decides.
            var getAutonum = (configuration.autoNumTrigger == AutoNumTrigger.ON_PRINT);
            var globalAutonum = configuration.globalAutoNum;
            IDO360_CardType cardtypeWithAutonum = null;

            // Set up front so the completion handler sees an empty string when nothing failed.
            e.Result = "";

            if (getAutonum)
            {
                if (sampleCustomerData.cardtype == 0)
                {
                    if (!globalAutonum)
                        getAutonum = false;
                }
                else
                    foreach (var card in cards)
                        if (card.cardTypeId == sampleCustomerData.cardtype)
                        {
                            if (!card.autoNum)
                            {
                                if (globalAutonum)
                                    break;

                                getAutonum = false;
                                break;

                            }

                            cardtypeWithAutonum = card;
                            break;
                        }
            }

            try
            {
                customerDB.Connect();
                systemDB.Connect();

                var systemFields = systemDB.GetSystemFields();
                var customerFields = customerDB.GetCustomerColumns(configuration.customerTable, false, "");
                var allcards = systemDB.GetLayouts(true, false, true);

                // One record per iteration; any exception inside the inner try is swallowed and
                // the loop continues with the next record.
                for (int i = 0; i < counter; i++)
                {
                    worker.ReportProgress(0);

                    try
                    {

                        // Each record is built fresh, and the sample values are copied into new
                        // CustomerDBData objects. CheckMakros overwrites values in place, so
                        // without the copies the sample's placeholder text would be replaced after
                        // the first record.
                        var generatedData = systemDB.InitCustomerDataObject(configuration, systemFields);
                        DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref generatedData);
                        DatabaseWrapper.SetCardtype(sampleCustomerData.cardtype, ref generatedData, "");

                        foreach (var data in sampleCustomerData.customerDataList)
                        {
                            var customerDBData = new CustomerDBData();
                            customerDBData.column = data.column;
                            customerDBData.value = data.value;
                            generatedData.customerDataList.Add(customerDBData);
                        }

                        // FindMissingFields first adds entries for customer columns that system
                        // fields map to, then the mapping runs, and placeholders are expanded
                        // last, using the system values.
                        FindMissingFields(ref generatedData, customerFields);
                        DatabaseWrapper.MapCustomerToSystemAtUpdate(ref generatedData);
                        CheckMakros(ref generatedData);

                        customerDB.CreateNewCustomerEntry(ref generatedData);

                        // System data, the auto number and the protocol entry are only handled
                        // when creating the customer entry produced a primary key.
                        if (DatabaseWrapper.HasPrimaryKey(generatedData.primaryKeyValue))
                        {
                            systemDB.InsertCustomerSystemData(generatedData, true, false, false);
                            // After a successful auto number, the mapping runs again and the
                            // customer row is updated so it reflects the changed data.
                            if (getAutonum && PerformAutoNum(ref generatedData, globalAutonum, cardtypeWithAutonum, allcards))
                            {
                                DatabaseWrapper.MapCustomerToSystemAtUpdate(ref generatedData);
                                customerDB.UpdateCustomerEntry(generatedData);
                            }

                            ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, generatedData.cardtype, generatedData);
                        }

                    }
                    catch (Exception)
                    {
                    }
                }

                customerDB.Disconnect();
                systemDB.Disconnect();

            }
            catch (Exception e2)
            {
                // Reached when connecting or loading metadata fails; the message becomes the
                // Result shown by the completion handler, and both connections are closed.
                e.Result = e2.Message;
                customerDB.Disconnect();
                systemDB.Disconnect();
            }
        }

        /// <summary>
        /// For each system entry with a mapToColumn, adds an empty-valued entry for that customer
        /// column unless one already exists. A second system field mapping to the same column finds
        /// the first one's entry, and a name not in allCustomerFields adds nothing.
        /// </summary>
        private void FindMissingFields(ref CCustomerData customerData, List<CustomerField> allCustomerFields)
        {
            //systemfield mapping
            foreach (var systemData in customerData.systemDataList)
                if (!string.IsNullOrEmpty(systemData.column.configuration.mapToColumn))
                {
                    bool exists = false;
                    //check objectList for mapColumn
                    foreach (var customerData2 in customerData.customerDataList)
                        if (customerData2.column.name.Equals(systemData.column.configuration.mapToColumn))
                        {
                            exists = true;
                            break;
                        }

                    //add customerfield if missing
                    if (!exists)
                        foreach (var field in allCustomerFields)
                            if (field.name.Equals(systemData.column.configuration.mapToColumn))
                            {
                                var customerDBData = new CustomerDBData();
                                customerDBData.column = field;
                                customerData.customerDataList.Add(customerDBData);
                                break;
                            }
                }
        }

        /// <summary>
        /// A card type with its own numbering uses that card's range, even when global numbering is
        /// on; the global range across all cards is used only without such a card. Otherwise
        /// nothing is assigned and the result is false.
        /// </summary>
        private bool PerformAutoNum(ref CCustomerData generatedData, bool globalAutonum, IDO360_CardType cardtypeAutonum, List<IDO360_CardType> allcards)
        {
            bool success = false;

            if (globalAutonum && cardtypeAutonum == null)
                success = systemDB.GetGlobalMaxNumber(allcards, ref generatedData, configuration.autoNumFrom, configuration.autoNumTo);
            else if (cardtypeAutonum != null)
                success = systemDB.GetMaxCardnumberCard(cardtypeAutonum.cardTypeId, ref generatedData, cardtypeAutonum.numFrom, cardtypeAutonum.numTo);

            return success;
        }

        /// <summary>
        /// Expands placeholders such as "[Field]" or "[Field,6 0]" in each value. Example:
        /// "ID-[Number,6 0]" with system field Number = 42 gives key Number, length 6 and filler
        /// "0", so "0000" + "42" yields "ID-000042".
        /// </summary>
        private void CheckMakros(ref CCustomerData generatedData)
        {
            foreach (var customerDBData in generatedData.customerDataList)
                if (customerDBData.value != null)
                {
                    // A non-string value gives null here, and GetColumns then returns no
                    // placeholders.
                    var text = customerDBData.value as string;
                    var columns = GetColumns(text);

                    if (columns.Count > 0)
                    {
                        foreach (var column in columns)
                        {
                            var value = "";
                            int length = 0;
                            var filler = "";
                            var parameter = column.Split(',');
                            // Brackets are stripped from the part before the comma, so "[Number,6
                            // 0]" yields key "Number".
                            var key = parameter[0].Replace("[", "").Replace("]", "");

                            try
                            {
                                // Without a comma the index throws and length stays 0, so there is
                                // no padding; "[Number,6]" sets length 6 but leaves filler "", so
                                // padding adds nothing.
                                length = Convert.ToInt32(parameter[1].Split(' ')[0]);
                                filler = parameter[1].Split(' ')[1].Replace("]", "");
                            }
                            catch (Exception)
                            { }

                            var filledString = "";

                            //get system field
                            bool found = false;
                            // The first system entry whose localeName equals the key supplies the
                            // value, with null treated as ""; an unknown key leaves the
                            // placeholder text unchanged.
                            foreach (var system in generatedData.systemDataList)
                                if (system.column.localeName.Equals(key))
                                {
                                    if (system.value != null)
                                        value = system.value.ToString();

                                    found = true;
                                    break;
                                }

                            if (found)
                            {
                                // Adds one filler per missing character; a value already at or
                                // over the length is left as is, not cut.
                                for (int i = value.Length; i < length; i++)
                                    filledString += filler;

                                value = filledString + value;
                                // Replace changes every occurrence of this exact placeholder in
                                // the value.
                                text = text.Replace(column, value);
                                customerDBData.value = text;
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// The lazy pattern matches the shortest bracketed span, so "[A]x[B]" yields "[A]" and
        /// "[B]"; null or empty input returns an empty list.
        /// </summary>
        private List<string> GetColumns(string regexS)
        {
            var result = new List<string>();

            if (!string.IsNullOrEmpty(regexS))
            {
                var rg = new Regex(@"\[.*?\]");

                foreach (Match m in rg.Matches(regexS))
                    result.Add(m.Value);

            }
            return result;
        }

        /// <summary>
        /// Shows the placeholder assistant only while the box is checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            pnAssistant.Visible = checkBox1.Checked;
        }

        /// <summary>
        /// Appends a placeholder for the chosen field to the template text. Example: field Number,
        /// length "6" and filler "0" give "[Number,6 0]"; a non-numeric or zero length, or a filler
        /// not exactly one character long, gives "[Number]".
        /// </summary>
        private void btnAddMatch_Click(object sender, EventArgs e)
        {
            var addString = "";
            var lengthText = tbLen.GetText();
            var fillerText = tbFiller.GetText();

            if (!string.IsNullOrEmpty(lengthText) && !string.IsNullOrEmpty(fillerText) && fillerText.Length == 1)
                try
                {
                    int length = Convert.ToInt32(lengthText);

                    if (length > 0)
                        addString = string.Format(",{0} {1}", length, fillerText);
                }
                catch (Exception)
                { }

            var final = tbRegex.GetText() + "[" + cbFields.GetText() + addString + "]";

            tbRegex.SetText(final);

            // Only length and filler are cleared; the chosen field stays selected for the next
            // placeholder.
            tbLen.SetText("");
            tbFiller.SetText("");
        }

        /// <summary>
        /// Undoes the highlight from MouseEnter and MouseHover.
        /// </summary>
        private void btnOnlinePicture_MouseLeave(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Black;
        }
    }
}
