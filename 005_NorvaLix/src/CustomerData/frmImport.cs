/*
 * Runs a delimited-file import form. The constructor loads customer columns, system fields and
 * card layouts and builds one mapping row per field in flowMapping. Choosing a file fills
 * fileLines, and any change of file, separator or header box rebuilds mappingColumns and pushes
 * them into every row. Test and Start both go through StartWorker, which turns the rows into
 * ImportData and hands them to an ImportWorker thread that reports back through ProcessMessage
 * while stopTimer polls for its end. The worker, closeRequested and imported fields are shared by
 * the timer and FormClosing to decide when the form may close and with which result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Imports records from a delimited text file through ImportWorker. Every customer column and
    /// system field gets a mapping row that picks the file column it is filled from. A test run
    /// only checks the lines; the import writes them, updating existing records when a key field
    /// is chosen. Closes with OK after an import has run.
    /// </summary>
    public partial class frmImport : Form
    {
        private IDO360_DBConfig config;
        private SystemConfiguration sysConfig;
        private List<CustomerField> customerColumns = new List<CustomerField>();
        private List<SystemField> systemFields = new List<SystemField>();
        /// <summary>
        /// Kept in the same order as cbCardtype after its empty first entry, so combo index i maps
        /// to cards[i - 1].
        /// </summary>
        private List<IDO360_CardType> cards = new List<IDO360_CardType>();

        /// <summary>
        /// All lines of the chosen file, header included; empty until a file is read or after a
        /// read fails, which makes StartWorker refuse to run.
        /// </summary>
        private List<string> fileLines = new List<string>();
        /// <summary>
        /// The choices of every mapping row: an empty entry for "not imported", then the file
        /// columns.
        /// </summary>
        private List<string> mappingColumns = new List<string>() { "" };

        /// <summary>
        /// Set in StartWorker and cleared only in stopTimer_Tick, so it is non-null while a run is
        /// active or still stopping; FormClosing relies on this.
        /// </summary>
        private ImportWorker worker;
        /// <summary>
        /// True for Start and false for Test; the timer reads it to decide whether to report the
        /// finish and set imported.
        /// </summary>
        private bool isImportRun;
        /// <summary>
        /// Set after any write run ends, whatever its failures; it makes the closing form return
        /// DialogResult.OK.
        /// </summary>
        private bool imported;
        /// <summary>
        /// Set when the user closes during a run; the timer then closes the form instead of showing
        /// the finish message.
        /// </summary>
        private bool closeRequested;
        private int okCount;
        private int failCount;

        public frmImport()
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Import);
            lbFile.Text = LocaleWrapper.GetMsg(localeComponent.Import_File);
            lbSeparator.Text = LocaleWrapper.GetMsg(localeComponent.Import_Separator);
            chbHeader.Text = LocaleWrapper.GetMsg(localeComponent.Import_FirstRowFieldNames);
            lbKeyField.Text = LocaleWrapper.GetMsg(localeComponent.Import_KeyField);
            lbCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Import_Cardtype);
            lbPictureDir.Text = LocaleWrapper.GetMsg(localeComponent.Import_PictureDir);
            lbExtension.Text = LocaleWrapper.GetMsg(localeComponent.Picture_Extension);
            lbMapping.Text = LocaleWrapper.GetMsg(localeComponent.Import_Mapping);
            btnTest.Text = LocaleWrapper.GetMsg(localeComponent.Test);
            btnImport.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Start);
            btnClose.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            config = ConfigWrapper.GetConfigData(false);
            sysConfig = frmMainApp.GetSysConfig();

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            customerColumns = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
            systemFields = systemDB.GetSystemFields();
            // Both lists are passed by ref, so this must run before the combo boxes and mapping
            // rows are built from them.
            DatabaseWrapper.MatchColumnConfigs(systemDB.GetColumnConfigurations(), ref customerColumns, ref systemFields);
            cards = systemDB.GetLayouts(true, false, true);

            // The empty first entry means no key field; no row is then marked as key and
            // StartWorker skips the key check.
            cbKeyField.Items.Add("");
            foreach (CustomerField column in customerColumns)
            {
                cbKeyField.Items.Add(column.name);
            }
            cbKeyField.SelectedIndex = 0;

            // The empty first entry means no default card type, which StartWorker passes on as 0.
            cbCardtype.Items.Add("");
            foreach (IDO360_CardType card in cards)
            {
                cbCardtype.Items.Add(card.name);
            }
            cbCardtype.SelectedIndex = 0;

            // System fields carry " (sys)" after their name, which the mapping row uses to tell
            // them from customer columns.
            flowMapping.SuspendLayout();
            foreach (CustomerField column in customerColumns)
            {
                flowMapping.Controls.Add(new ucMappingElement(column.name, column.configuration.nameAlias));
            }
            foreach (SystemField field in systemFields)
            {
                flowMapping.Controls.Add(new ucMappingElement(field.systemFieldName + " (sys)", field.localeName));
            }
            flowMapping.ResumeLayout();
            // No file is loaded yet, so every row gets only the empty choice here.
            InitMappingColumns();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Filter entries come in description|pattern pairs, so this offers three choices.
            dialog.Filter = "CSV|*.csv|Text|*.txt|*.*|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            tbFile.Text = dialog.FileName;
            try
            {
                fileLines = File.ReadAllLines(dialog.FileName, System.Text.Encoding.UTF8).ToList();
            }
            catch (Exception ex)
            {
                // The lines are emptied on failure so content of an earlier file does not stay
                // mapped.
                fileLines = new List<string>();
                MessageBox.Show(ex.Message, LocaleWrapper.GetMsg(localeComponent.Import), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            InitMappingColumns();
        }

        private void btnBrowsePictures_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbPictureDir.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Wired to both the separator text and the header check box, since each changes the column
        /// choices.
        /// </summary>
        private void Format_Changed(object sender, EventArgs e)
        {
            InitMappingColumns();
        }

        /// <summary>
        /// The file columns are the names in the first line, or "1", "2", ... without a header
        /// line. Every mapping row preselects the column with its field name or alias.
        /// </summary>
        private void InitMappingColumns()
        {
            mappingColumns = new List<string>() { "" };
            if (fileLines.Count > 0 && !string.IsNullOrEmpty(tbSeparator.Text))
            {
                // Only the first separator character and the first line count; "Name;\"City\""
                // with ";" gives choices "", "Name", "City" with a header, or "", "1", "2"
                // without.
                string[] first = fileLines[0].Split(tbSeparator.Text[0]);
                for (int i = 0; i < first.Length; i++)
                {
                    mappingColumns.Add(chbHeader.Checked ? first[i].Trim().Replace("\"", "") : (i + 1).ToString());
                }
            }
            foreach (Control c in flowMapping.Controls)
            {
                ((ucMappingElement)c).InitCombobox(mappingColumns);
            }
        }

        /// <summary>
        /// One entry per mapping row. Rows without a file column are skipped; the key field is
        /// marked on its row.
        /// </summary>
        private List<ImportData> GetImportList()
        {
            List<ImportData> importList = new List<ImportData>();
            // Convert.ToString turns a missing selection into an empty string, which matches no
            // column name.
            string keyField = Convert.ToString(cbKeyField.SelectedItem);
            foreach (Control c in flowMapping.Controls)
            {
                ucMappingElement element = (ucMappingElement)c;
                ImportData data = new ImportData();
                data.mappingVal = element.GetMappingValue();
                // With choices "", "Name", "City", a row mapped to "City" gets colIndex 1, while
                // an unmapped row gets skip true and colIndex -1.
                data.skip = string.IsNullOrEmpty(data.mappingVal);
                // The row's value sits at this index of a split line; the first choice is the
                // empty entry.
                data.colIndex = mappingColumns.IndexOf(data.mappingVal) - 1;
                if (element.IsSystem())
                {
                    // FirstOrDefault leaves the value null when no field name matches; system rows
                    // can never become the key row.
                    data.systemValue = systemFields.FirstOrDefault(x => x.systemFieldName.Equals(element.GetMappingFieldName()));
                }
                else
                {
                    data.customerValue = customerColumns.FirstOrDefault(x => x.name.Equals(element.GetMappingFieldName()));
                    // The key row must itself be mapped, so an unmapped key column yields no key
                    // row at all.
                    data.useAsKeyVal = !data.skip && data.customerValue != null && data.customerValue.name.Equals(keyField);
                }
                importList.Add(data);
            }
            return importList;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            StartWorker(false);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            StartWorker(true);
        }

        private void StartWorker(bool import)
        {
            List<ImportData> importList = GetImportList();
            // A run needs lines, a separator and at least one mapped row.
            if (fileLines.Count == 0 || string.IsNullOrEmpty(tbSeparator.Text) || importList.All(x => x.skip))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_NoMappingFound));
                return;
            }
            // A chosen key field whose row is unmapped stops the run here, because no entry
            // carries useAsKeyVal.
            if (!string.IsNullOrEmpty(Convert.ToString(cbKeyField.SelectedItem)) && !importList.Any(x => x.useAsKeyVal))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_KeyValNotMapped));
                return;
            }

            int defaultCardtype = 0;
            if (cbCardtype.SelectedIndex > 0)
            {
                defaultCardtype = cards[cbCardtype.SelectedIndex - 1].cardTypeId;
            }

            // Counters and the error list are reset before the buttons are locked, so each run
            // starts from zero.
            isImportRun = import;
            okCount = failCount = 0;
            lbErrors.Items.Clear();
            UpdateCounter();
            SetRunning(true);

            // The header flag sets both the first data line (1 skips the header) and whether
            // column names are in use.
            worker = new ImportWorker(SynchronizationContext.Current, ProcessMessage, fileLines, chbHeader.Checked ? 1 : 0,
                                      tbSeparator.Text[0], mappingColumns, chbHeader.Checked, importList, tbPictureDir.Text,
                                      tbExtension.Text, config, defaultCardtype, sysConfig, tbDateFormat.Text);
            // The argument is true for a test run and false for Start.
            worker.StartThread(!import);
            // The timer checks every 200 ms whether the worker has ended.
            stopTimer.Start();
        }

        /// <summary>
        /// Callback of ImportWorker: "OK" or {"OK", "", line} for a good line, a string array
        /// starting with FAIL@ or INFO@ for a problem, and true when the run is done.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            if (sender is bool)
            {
                // The end message is not used here; the timer detects the end through IsStopped.
                return;
            }
            if (sender is string)
            {
                okCount++;
            }
            else if (sender is string[])
            {
                string[] message = (string[])sender;
                // A message such as {"OK", "", line} counts as good and is not listed.
                if (message.Length > 0 && message[0].Equals("OK"))
                {
                    okCount++;
                }
                else
                {
                    // FAIL and INFO messages are both listed, joined with " | ", but only FAIL
                    // raises the error count.
                    if (message.Length > 0 && message[0].StartsWith("FAIL"))
                    {
                        failCount++;
                    }
                    lbErrors.Items.Add(string.Join(" | ", message));
                }
            }
            UpdateCounter();
        }

        private void UpdateCounter()
        {
            // For example, 12 good and 3 failed lines read "OK: 12   " followed by the localized
            // error word and ": 3".
            lbCounter.Text = "OK: " + okCount + "   " + LocaleWrapper.GetMsg(localeComponent.Txt_Error) + ": " + failCount;
        }

        private void SetRunning(bool running)
        {
            pbProgress.Visible = running;
            // No new run or file choice can start while a worker is active.
            btnTest.Enabled = btnImport.Enabled = btnBrowse.Enabled = !running;
        }

        /// <summary>
        /// Polls until the worker thread has ended, without blocking its messages.
        /// </summary>
        private void stopTimer_Tick(object sender, EventArgs e)
        {
            if (!worker.IsStopped())
            {
                return;
            }
            stopTimer.Stop();
            SetRunning(false);
            // Clearing the worker lets the next FormClosing go through instead of cancelling
            // again.
            worker = null;
            if (closeRequested)
            {
                // Close raises FormClosing again, now with no worker, so it sets DialogResult and
                // the finish message is skipped.
                Close();
                return;
            }
            if (isImportRun)
            {
                imported = true;
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_ImportFinished) + Environment.NewLine + lbCounter.Text, LocaleWrapper.GetMsg(localeComponent.Import));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing always goes through FormClosing, which may hold the form open until a
            // running worker stops.
            Close();
        }

        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (worker != null)
            {
                // The form stays until the worker has stopped; the timer closes it then.
                e.Cancel = true;
                closeRequested = true;
                // StopThread only requests the stop; stopTimer_Tick finishes the close once
                // IsStopped is true.
                worker.StopThread();
                return;
            }
            // OK only when a write run has ended; a test run or no run returns Cancel.
            this.DialogResult = imported ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
