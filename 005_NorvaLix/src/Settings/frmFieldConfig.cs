/*
 * Shows the columns of the customer table and the system fields in one grid, where their display,
 * read-only, alias, mapping and required settings are edited, customer columns are added or
 * deleted, and the result is stored. Sub starts a background load of fields, column configurations
 * and card layouts; when it completes, InitGDV builds one row per field and keeps the
 * CustomerField or SystemField object in the row's Tag. InitGDV also takes a JSON snapshot of the
 * configurations, and on closing a fresh snapshot is compared with it to offer a save.
 * GetCurrentColumns copies grid values back into the Tag objects, and a second background worker
 * creates new columns, writes all configurations and updates the snapshot before the form closes.
 * Deleting a column changes the database at once, while profile menu items and view radio buttons
 * only change cell values and visible columns.
 */
using NorvaLix.Properties;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class frmFieldConfig : Form
    {
        /// <summary>
        /// Type choices offered for new columns, and the base list of each existing row's type
        /// combo, to which that field's own type string is appended if it is not already in the
        /// list.
        /// </summary>
        List<string> availableTypes = new List<string> { "INT", "VARCHAR(50)", "VARCHAR(250)", "NVARCHAR(250)", "DATETIME", "VARBINARY(MAX)" };
        List<string> availableTypesINIT = new List<string> { "INT", "VARCHAR(50)", "VARCHAR(250)", "NVARCHAR(250)" };
        /// <summary>
        /// Filled by the load worker. The same objects become row Tags, so edits in the grid end up
        /// in these objects through GetCurrentColumns.
        /// </summary>
        List<CustomerField> customerFields = new List<CustomerField>();
        List<SystemField> systemFields = new List<SystemField>();
        List<ColumnConfiguration> ColumnConfigurations = new List<ColumnConfiguration>();
        /// <summary>
        /// Customer column names offered in the FMapping combo of system rows. Index 0 is always an
        /// empty string, meaning "no mapping", and is the fallback whenever a stored mapping name
        /// is not found.
        /// </summary>
        List<string> mappingColumns = new List<string>();
        /// <summary>
        /// Card layouts loaded with the fields and handed to the required-card-type dialog of each
        /// row.
        /// </summary>
        List<IDO360_CardType> cards = new();
        IDO360_DBConfig config;
        frmMainApp main;
        /// <summary>
        /// Set to true once a column deletion has been attempted, even if the deletion fails, so
        /// the opener can learn that the database may have changed without a save.
        /// </summary>
        public bool update = false;
        /// <summary>
        /// JSON of the configurations as last loaded or saved. ConfigsChanged compares the current
        /// grid against it to decide whether unsaved edits exist.
        /// </summary>
        private string loadedConfig = "";
        private string currentConfig = "";
        /// <summary>
        /// Set when the closing prompt starts a save, so that a later close with no pending changes
        /// still returns DialogResult.OK.
        /// </summary>
        private bool SaveCalled = false;
        bool react = true;
        /// <summary>
        /// Reads the connection and table settings once into config, which both workers later use,
        /// and localizes the form texts. The column lookups by name throw if the designer lacks any
        /// of these columns.
        /// </summary>
        public frmFieldConfig()
        {
            InitializeComponent();
            config = ConfigWrapper.GetConfigData();
            Text = LocaleWrapper.GetMsg(localeComponent.CustomerFields);
            radioButton1.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_General);
            radioButton2.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_Advanced);
            radioButton4.Text = LocaleWrapper.GetMsg(localeComponent.Display_List);
            radioButton3.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField);
            chbGeneral.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_General);
            chbAdvanced.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_Advanced);
            chbList.Text = LocaleWrapper.GetMsg(localeComponent.Display_List);
            chbRequired.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField);
            groupBox2.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_Action);
            btnAddNew.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_AddNew);
            btnDelete.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_Delete);

            dgvFields.Columns["FName"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Name);
            dgvFields.Columns["FType"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Type);
            dgvFields.Columns["FVisible"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Show);
            dgvFields.Columns["FReadOnly"].HeaderText = "Read-only (DB & UI)";
            dgvFields.Columns["FList"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Display_List) + " " + LocaleWrapper.GetMsg(localeComponent.Status_Active);
            dgvFields.Columns["FListButton"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Display_List);
            dgvFields.Columns["FRequired"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField) + " " + LocaleWrapper.GetMsg(localeComponent.Status_Active);
            dgvFields.Columns["FRequiredCardtype"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField) + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);
            dgvFields.Columns["FRequiredCardtypeList"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Display_List);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
        }

        /// <summary>
        /// Adds the composited style to the form window, so Windows paints the form and all its
        /// children double-buffered from bottom to top, which reduces flicker while the grid and
        /// panels redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Appends an empty row for a new customer column. Every check box cell gets an explicit
        /// bool, because GetCurrentColumns unboxes these values and a row whose value cannot be
        /// read is skipped when saving.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            dgvFields.Rows.Add();
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FVisible"].Value = true;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadOnly"].Value = false;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadonlyUI"].Value = false;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FList"].Value = false;
            // A false Tag on the list and card-type button cells means the icon is drawn and a
            // click opens the editor. True would turn the button into a plain, inactive cell.
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].Tag = false;
            ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items.AddRange(availableTypes.ToArray());
            // Preselects the fourth entry of availableTypes, "NVARCHAR(250)", so the row is never
            // saved without a type.
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items[3];
            // Mapping applies to system rows only, so the mapping cell of a customer row stays
            // read-only.
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"].ReadOnly = true;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FAlias"].Value = "";
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequired"].Value = false;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtype"].Value = false;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtypeList"].Tag = false;
            CustomerField field = new CustomerField();
            // This marker name is how GetCurrentColumns, GetCurrentConfigs and btnDelete_Click
            // recognise a row that has no database column yet. The name typed in the grid is used
            // only when the column is created.
            field.name = "||NEW||";
            field.configuration.isVisible = true;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = field;
            // Puts the cursor into the name cell and opens it for editing, so the user can type
            // the new column name at once.
            dgvFields.CurrentCell = (dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FName"]);
            dgvFields.BeginEdit(false);
            chbGeneral.Checked = true;
        }

        /// <summary>
        /// Draws a light gray outline with rounded corners around the panel. Each corner is a 10
        /// pixel arc, added clockwise from the top left.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control panelsender = sender as Control;
            int curveSize = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gP = new GraphicsPath();
            gP.AddArc(0, 0, curveSize, curveSize, 180, 90);
            // The right and bottom arcs are shifted by 2 extra pixels so the 1 pixel pen stays
            // inside the client area. On a 200 by 100 panel, the top right arc starts at x = 188.
            gP.AddArc(panelsender.Width - curveSize - 2, 0, curveSize, curveSize, 270, 90);
            gP.AddArc(panelsender.Width - curveSize - 2, panelsender.Height - curveSize - 2, curveSize, curveSize, 0, 90);
            gP.AddArc(0, panelsender.Height - curveSize - 2, curveSize, curveSize, 90, 90);
            // Closes the left edge from the bottom left arc back up toward the top left arc.
            gP.AddLine(0, panelsender.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gP);
        }

        private void frmFieldConfig_Load(object sender, EventArgs e)
        {
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        /// <summary>
        /// Must be called after construction: it stores the main form and loads the data in the
        /// background. The grid stays empty until the worker's completion handler runs on the UI
        /// thread.
        /// </summary>
        public void Sub(frmMainApp main)
        {
            this.main = main;
            BackgroundWorker initWorker = new BackgroundWorker();
            initWorker.DoWork += new DoWorkEventHandler(InitWorker_DoWork);
            initWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InitWorker_RunWorkerCompleted);
            initWorker.RunWorkerAsync();
        }

        /// <summary>
        /// If loading fails, only the message is shown. The grid stays empty and the main form is
        /// not notified.
        /// </summary>
        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            InitGDV();

            // The main form is notified only after the grid and the snapshot exist.
            main.Notify_Dialog(this);
        }

        /// <summary>
        /// Runs on a worker thread and touches only fields, not controls. It reads the customer
        /// columns through the customer database connection and reads system fields, stored column
        /// configurations and card layouts through the system database connection.
        /// </summary>
        private void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper dbw = new DatabaseWrapper(config.customerDBConfig);
            customerFields = dbw.GetCustomerColumns(config.customerTable);
            mappingColumns = new List<string>();
            // The leading empty entry gives system rows an "unmapped" choice at index 0, ahead of
            // the customer column names.
            mappingColumns.Add("");
            foreach (CustomerField c in customerFields)
            {
                mappingColumns.Add(c.name);
            }
            DatabaseWrapper dbw2 = new DatabaseWrapper(config.systemDBConfig);
            systemFields = dbw2.GetSystemFields();
            ColumnConfigurations = dbw2.GetColumnConfigurations();
            cards = dbw2.GetLayouts(true, false, true);
            // Reconciles the stored ColumnConfigurations with both field lists. The lists are
            // passed by ref, so the call may replace them, and InitGDV reads each field's
            // configuration afterward.
            DatabaseWrapper.MatchColumnConfigs(ColumnConfigurations, ref customerFields, ref systemFields);
        }

        /// <summary>
        /// Builds one row for each customer field and then one for each system field, and locks
        /// cells according to the field kind. It then takes the snapshot that later decides whether
        /// unsaved changes exist.
        /// </summary>
        private void InitGDV()
        {
            // Adding and deleting columns is switched off when the customer table is read-only,
            // when the extra-table flag in the system configuration is set, or when the customer
            // database is SQLite.
            if(frmMainApp.GetSysConfig().customerTableReadOnly || frmMainApp.GetSysConfig().extraTableConfig.isDexicon || ConfigWrapper.GetConfigData().customerDBConfig.dbType == DB_TYPE.SqLite)
            {
                btnAddNew.Enabled = btnDelete.Enabled = false;
            }
            // Layout is suspended while many rows are added and resumed at the end of the method.
            dgvFields.SuspendLayout();
            dgvFields.Rows.Clear();
            foreach (CustomerField c in customerFields)
            {
                List<string> types = new List<string>();
                foreach (string s in availableTypes)
                {
                    types.Add(s);
                }
                string typeString = "";
                // The type text is the type name (or unknownType when that is set) plus a length
                // suffix: maxLen "250" adds "(250)", "-1" adds "(MAX)", and an empty maxLen adds
                // nothing.
                if (string.IsNullOrEmpty(c.unknownType))
                {
                    typeString = c.type.ToString() + (string.IsNullOrEmpty(c.maxLen) ? "" : c.maxLen.Equals("-1") ? "(MAX)" : "(" + c.maxLen + ")");
                }
                else
                {
                    typeString = c.unknownType + (string.IsNullOrEmpty(c.maxLen) ? "" : c.maxLen.Equals("-1") ? "(MAX)" : "(" + c.maxLen + ")");
                }

                // A type string missing from availableTypes is appended to this row's own list, so
                // its combo can still show it. For example, an "NVARCHAR(MAX)" column gets index
                // 6.
                if (!types.Contains(typeString))
                {
                    types.Add(typeString);
                }
                int typeIndex = types.IndexOf(typeString);

                // The list check box is ticked when the field has any advanced dropdown mode other
                // than DISABLED.
                var listIconHasDropdownConfig = (c.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DISABLED);

                var alias = string.IsNullOrEmpty(c.configuration.nameAlias) ? "" : c.configuration.nameAlias;
                // Positional values fill the columns in their collection order, so this list must
                // follow the designer's column order. The type and mapping cells are set properly
                // further down.
                dgvFields.Rows.Add(c.name, "", c.configuration.isVisible, c.configuration.isBlocked, c.configuration.UIReadonly, listIconHasDropdownConfig, null, "", alias, c.configuration.isRequired, c.configuration.isRequiredCardtype);
                dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = c;
                var typeCell = (DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"];
                // Each row gets its own item list, because the type and mapping combo cells have
                // to contain exactly the value assigned to them.
                typeCell.Items.Clear();
                typeCell.Items.AddRange(types.ToArray());
                typeCell.FlatStyle = FlatStyle.Flat;
                typeCell.Style.BackColor = Color.LightGray;
                // Assigns the item object at typeIndex itself, which is always present in this
                // row's list because of the append above.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items[typeIndex];
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FName"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].Tag = false;
                // Date-time and binary columns get no list editor, so their list button is made
                // inactive.
                if (c.type == DB_DataType.DATETIME || c.type == DB_DataType.VARBINARY_MAX)
                {
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].Tag = true;
                }
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtypeList"].Tag = false;
                // The primary key row is shaded and forced to read-only in both the database and
                // the UI. Its list, required and card-type controls are locked so it cannot be
                // configured.
                if (c.name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                {
                    dgvFields.Rows[dgvFields.Rows.Count - 1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.WhiteSmoke;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadOnly"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadOnly"].Value = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadonlyUI"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadonlyUI"].Value = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FList"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequired"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].Tag = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtype"].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtypeList"].Tag = true;
                }
                ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"]).FlatStyle = FlatStyle.Flat;
                // Customer rows never carry a mapping, so their mapping cell is locked whatever
                // the current settings are.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"].ReadOnly = true;
                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                {
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FName"].ReadOnly = true;
                }
            }

            // A system row shows the field's localized name with a " (System)" suffix. Its name,
            // type, read-only flags, list check box, list button and alias are all locked.
            foreach (SystemField s in systemFields)
            {
                List<string> types = new List<string>();
                foreach (string st in availableTypes)
                {
                    types.Add(st);
                }
                string typeString = s.type.ToString();
                if (!types.Contains(typeString))
                {
                    types.Add(typeString);
                }
                int typeIndex = types.IndexOf(typeString);
                int mappingIndex = 0;
                // A stored mapping is looked up by name among the customer columns. A name that is
                // empty or no longer present falls back to index 0, the empty "no mapping" entry.
                if (!string.IsNullOrEmpty(s.configuration.mapToColumn))
                {
                    mappingIndex = mappingColumns.IndexOf(s.configuration.mapToColumn);
                    if (mappingIndex < 0)
                        mappingIndex = 0;
                }
                dgvFields.Rows.Add(s.localeName + " (System)", "", s.configuration.isVisible, s.configuration.isBlocked, s.configuration.UIReadonly, false, null, "", "", s.configuration.isRequired, s.configuration.isRequiredCardtype);
                dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = s;
                var typeCell = (DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"];
                typeCell.Items.Clear();
                typeCell.Items.AddRange(types.ToArray());
                typeCell.FlatStyle = FlatStyle.Flat;
                typeCell.Style.BackColor = Color.LightGray;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items[typeIndex];
                var mapCell = (DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"];
                mapCell.Items.Clear();
                mapCell.Items.AddRange(mappingColumns.ToArray());
                mapCell.FlatStyle = FlatStyle.Flat;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FMapping"]).Items[mappingIndex];
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FName"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadOnly"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FReadonlyUI"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FList"].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FListButton"].Tag = true;
                // The card-type list of system rows is inactive by default. The switch below makes
                // it active again only for the picture and signature fields.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtypeList"].Tag = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FAlias"].ReadOnly = true;
                switch (s.systemField)
                {
                    case ESystemField.BILDDATEI:
                    case ESystemField.sys_pictureData:
                    case ESystemField.sys_signature:
                        dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtypeList"].Tag = false;
                        break;
                    case ESystemField.ID:
                    case ESystemField.sys_updateDate:
                    case ESystemField.BENUTZERNAME_DES_LETZTEN_AUFTRAGSSCHRITTES:
                    case ESystemField.UHRZEIT_DES_LETZTEN_AUFTRAGSSCHRITTES:
                    case ESystemField.ARBEITSSCHRITTCODE_DES_LETZTEN_AUFTRAGSSCHRITTES:
                    case ESystemField.ARBEITSSCHRITTNAME_DES_LETZTEN_AUFTRAGSSCHRITTES:
                    case ESystemField.BATCHNUMMER:
                    case ESystemField.NOTIZ_FUER_NAECHSTE_GUELTIGKEITSVERLAENGERUNG:
                    case ESystemField.sys_printDateTime:
                    case ESystemField.ZULETZT_DRUCKJOB_ABGESENDET_AN_DRUCKERNAME:
                    case ESystemField.sys_cardId:
                    case ESystemField.DRUCKER_STATUS:
                    case ESystemField.SIGNATURSTATUS:
                    case ESystemField.sys_printCount:
                        // For these fields the required flags are locked. GetCurrentColumns also
                        // forces most of them to be blocked and UI read-only when saving.
                        dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequired"].ReadOnly = true;
                        dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FRequiredCardtype"].ReadOnly = true;
                        break;
                }
            }
            // Runs after all rows exist, so the snapshot covers every field. A change detected
            // later is then a real user edit and not the initial fill.
            SaveLoadedConfig();
            chbGeneral.Checked = true;

            dgvFields.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);
            dgvFields.ResumeLayout();
            dgvFields.PerformLayout();
        }

        /// <summary>
        /// Reads every grid row and writes the values straight into the CustomerField or
        /// SystemField objects held in the row Tags, so even a change check changes those objects.
        /// For each row it returns an entry that describes either a customer column (new or
        /// existing) or a system field.
        /// </summary>
        private List<UpdateColumnSTRUCT> GetCurrentColumns(ref bool EmptyValError)
        {
            List<UpdateColumnSTRUCT> newCols = new List<UpdateColumnSTRUCT>();
            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                try
                {
                    var argName = row.Cells["FName"].Value?.ToString();
                    var argType = row.Cells["FType"].Value?.ToString();
                    // Unboxing a null or non-bool value throws. The empty catch at the end of the
                    // loop then skips that row, and the row does not appear in the result.
                    bool argVisible = (bool)row.Cells["FVisible"].Value;
                    bool argReadOnly = (bool)row.Cells["FReadOnly"].Value;
                    bool argReadOnlyGUI = (bool)row.Cells["FReadonlyUI"].Value;
                    bool argList = (bool)row.Cells["FList"].Value;
                    string argMapping = (string)row.Cells["FMapping"].Value;
                    string argAlias = string.IsNullOrEmpty((string)row.Cells["FAlias"].Value) ? "" : (string)row.Cells["FAlias"].Value;
                    bool argReq = (bool)row.Cells["FRequired"].Value;
                    bool argReqCT = (bool)row.Cells["FRequiredCardtype"].Value;

                    // An empty name stops the scan at once with the error flag set, and the caller
                    // gets only the rows read so far.
                    if (string.IsNullOrEmpty(argName))
                    {
                        EmptyValError = true;
                        return newCols;
                    }

                    // newName carries the edited grid name. For existing columns it has no effect,
                    // because their name cell is read-only and GetCurrentConfigs and Save_DoWork
                    // keep c.name.
                    if (row.Tag is CustomerField)
                    {
                        CustomerField c = (CustomerField)row.Tag;
                        c.configuration.isVisible = argVisible;
                        c.configuration.isBlocked = argReadOnly;
                        c.configuration.UIReadonly = argReadOnlyGUI;
                        c.configuration.nameAlias = argAlias;
                        c.configuration.isRequired = argReq;
                        c.configuration.isRequiredCardtype = argReqCT;
                        UpdateColumnSTRUCT upd = new()
                        {
                            col = c,
                            type = argType,
                            newName = argName
                        };
                        // Only a row marked as new becomes an insert, and it must also have a
                        // type. Otherwise the scan aborts the same way as for an empty name.
                        if (c.name.Equals("||NEW||"))
                        {
                            if (string.IsNullOrEmpty(argType))
                            {
                                EmptyValError = true;
                                return newCols;
                            }
                                
                            upd.insert = true;
                        }
                        else
                        {
                            upd.insert = false;
                        }
                        newCols.Add(upd);
                    }
                    else
                    {
                        SystemField s = (SystemField)row.Tag;
                        s.configuration.isVisible = argVisible;
                        // The configuration of a system field is keyed by the enum name. SetDGV
                        // matches profile entries against the same key.
                        s.configuration.name = s.systemField.ToString();
                        s.configuration.isBlocked = argReadOnly;
                        s.configuration.UIReadonly = argReadOnlyGUI;
                        s.configuration.mapToColumn = argMapping;
                        s.configuration.isRequired = argReq;
                        s.configuration.isRequiredCardtype = argReqCT;
                        // Fields filled by the system itself are stored as blocked and UI
                        // read-only whatever the grid shows. The list here is the one in InitGDV's
                        // locking switch, minus ID and the validity note field.
                        switch (s.systemField)
                        {
                            case ESystemField.sys_updateDate:
                            case ESystemField.BENUTZERNAME_DES_LETZTEN_AUFTRAGSSCHRITTES:
                            case ESystemField.UHRZEIT_DES_LETZTEN_AUFTRAGSSCHRITTES:
                            case ESystemField.ARBEITSSCHRITTCODE_DES_LETZTEN_AUFTRAGSSCHRITTES:
                            case ESystemField.ARBEITSSCHRITTNAME_DES_LETZTEN_AUFTRAGSSCHRITTES:
                            case ESystemField.BATCHNUMMER:
                            case ESystemField.sys_printDateTime:
                            case ESystemField.ZULETZT_DRUCKJOB_ABGESENDET_AN_DRUCKERNAME:
                            case ESystemField.sys_cardId:
                            case ESystemField.DRUCKER_STATUS:
                            case ESystemField.SIGNATURSTATUS:
                            case ESystemField.sys_printCount:
                                s.configuration.isBlocked = true;
                                s.configuration.UIReadonly = true;
                                break;
                        }
                        UpdateColumnSTRUCT upd = new()
                        {
                            sysCol = s,
                            isSystem = true
                        };
                        newCols.Add(upd);
                    }
                }
                catch (Exception)
                {

                }
            }
            return newCols;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Disabled to prevent a second save while the worker runs. It is re-enabled only when
            // validation or the save fails, because a successful save closes the form.
            btnSave.Enabled = false;
            // Repaints the form so the disabled button shows before the synchronous scan of the
            // grid.
            this.Update();
            var err = false;
            // The grid is read here on the UI thread, and the worker only receives the prepared
            // list, wrapped as the first element of a List<object>.
            List<UpdateColumnSTRUCT> newCols = GetCurrentColumns(ref err);
            if (err)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                btnSave.Enabled = true;
                return;
            }
            BackgroundWorker backgroundWorkerRebuild = new();
            backgroundWorkerRebuild.DoWork += new DoWorkEventHandler(Save_DoWork);
            backgroundWorkerRebuild.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Save_RunWorkerCompleted);
            backgroundWorkerRebuild.RunWorkerAsync(new List<object> { newCols });
        }

        /// <summary>
        /// On failure the message is shown and the form stays open with Save enabled again. On
        /// success the form closes with OK, and the closing handler finds no changes because
        /// Save_DoWork has already refreshed the snapshot.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                btnSave.Enabled = true;
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Serializes the current grid state exactly as SaveLoadedConfig does and compares the
        /// string with the stored snapshot. Any difference, including in field order or in a
        /// configuration changed by a dialog, counts as a change.
        /// </summary>
        private bool ConfigsChanged()
        {
            var err = false;
            List<UpdateColumnSTRUCT> newCols = GetCurrentColumns(ref err);
            List<ColumnConfiguration> configs = GetCurrentConfigs(newCols);
            currentConfig = JsonConvert.SerializeObject(configs);
            return !loadedConfig.Equals(currentConfig);
        }

        /// <summary>
        /// Collects the configuration objects in grid order and sets their name the same way
        /// Save_DoWork does (the typed name for new columns, the database name otherwise). This
        /// keeps snapshots taken here comparable with the one Save_DoWork stores.
        /// </summary>
        private List<ColumnConfiguration> GetCurrentConfigs(List<UpdateColumnSTRUCT> newCols)
        {
            List<ColumnConfiguration> newConfigs = new();
            foreach (UpdateColumnSTRUCT u in newCols)
            {
                if (u.isSystem)
                {
                    newConfigs.Add(u.sysCol.configuration);
                    continue;
                }
                else
                {
                    if (u.insert)
                    {
                        u.col.configuration.name = u.newName;
                    }
                    else
                    {
                        u.col.configuration.name = u.col.name;
                    }
                    newConfigs.Add(u.col.configuration);
                }
            }
            return newConfigs;
        }

        /// <summary>
        /// Runs on the worker thread with its own connections to both databases. New customer
        /// columns are created first, then all collected configurations are written to the system
        /// database in one call.
        /// </summary>
        private void Save_DoWork(Object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper dbw = new DatabaseWrapper(config.customerDBConfig);
            dbw.Connect();
            DatabaseWrapper dbw2 = new DatabaseWrapper(config.systemDBConfig);
            dbw2.Connect();
            var args = (List<UpdateColumnSTRUCT>)((List<object>)e.Argument)[0];
            List<ColumnConfiguration> configs = new List<ColumnConfiguration>();
            Exception createError = null;
            foreach (UpdateColumnSTRUCT u in args)
            {
                if (u.isSystem)
                {
                    configs.Add(u.sysCol.configuration);
                    continue;
                }
                // Only new rows change the customer table. Existing columns and system fields
                // contribute their configuration only.
                if (u.insert)
                {
                    try
                    {
                        dbw.CreateNewColumn(u.newName, u.type, config.customerTable);
                        u.col.configuration.name = u.newName;
                        configs.Add(u.col.configuration);
                    }
                    catch (Exception ex)
                    {
                        // A failed creation leaves that column's configuration out of the saved
                        // list and lets the loop continue. When several creations fail, only the
                        // last error is kept.
                        createError = ex;
                    }
                }
                else
                {
                    u.col.configuration.name = u.col.name;
                    configs.Add(u.col.configuration);
                }
            }
            // The configurations are written even if a creation failed, so every other change is
            // stored.
            dbw2.SaveColumnConfigurations(configs);
            // Because the snapshot omits a column whose creation failed, the grid still differs
            // from it, and closing will offer to save again.
            loadedConfig = JsonConvert.SerializeObject(configs);
            dbw.Disconnect();
            dbw2.Disconnect();
            // Rethrown after both disconnects, so the completed handler receives it as e.Error.
            if (createError != null)
                throw createError;
        }

        /// <summary>
        /// Delete is allowed only for a selected customer column that is not the primary key, and
        /// only when the table may be altered at all. With no selected row, the button keeps its
        /// current state.
        /// </summary>
        private void dgvFields_SelectionChanged(object sender, EventArgs e)
        {
            if (frmMainApp.GetSysConfig().customerTableReadOnly || frmMainApp.GetSysConfig().extraTableConfig.isDexicon || ConfigWrapper.GetConfigData().customerDBConfig.dbType == DB_TYPE.SqLite)
            {
                btnDelete.Enabled = false;
                this.Update();
                return;
            }
            if (dgvFields.SelectedRows.Count > 0)
            {
                if (dgvFields.SelectedRows[0].Tag is CustomerField)
                {
                    if ((dgvFields.SelectedRows[0].Tag as CustomerField).name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                    {
                        btnDelete.Enabled = false;
                        this.Update();
                        return;
                    }
                    else
                    {
                        btnDelete.Enabled = true;
                        this.Update();
                        return;
                    }
                }
                else
                {
                    btnDelete.Enabled = false;
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Opens the list editor for the selected row and then syncs the list check box with the
        /// resulting dropdown mode, in the same way as the list button in dgvFields_CellClick.
        /// </summary>
        private void btnPreDef_Click(object sender, EventArgs e)
        {
            if (dgvFields.SelectedRows.Count > 0)
            {
                CustomerField c = (CustomerField)dgvFields.SelectedRows[0].Tag;
                frmEditPreDef frm = new frmEditPreDef(c);
                frm.ShowDialog();
                var listIconHasDropdownConfig = (c.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DISABLED);
                react = listIconHasDropdownConfig ? false : true;
                dgvFields.SelectedRows[0].Cells["FList"].Value = listIconHasDropdownConfig;
            }
        }

        /// <summary>
        /// Stores the current grid state as the baseline for ConfigsChanged.
        /// </summary>
        private void SaveLoadedConfig()
        {
            var err = false;
            List<UpdateColumnSTRUCT> newCols = GetCurrentColumns(ref err);
            List<ColumnConfiguration> configs = GetCurrentConfigs(newCols);
            loadedConfig = JsonConvert.SerializeObject(configs);
        }
        /// <summary>
        /// Relies on SelectionChanged enabling Delete only for customer rows, since the Tag is cast
        /// to CustomerField without a check.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvFields.Rows.Count > 0 && dgvFields.SelectedRows.Count > 0)
            {
                CustomerField c = (CustomerField)dgvFields.SelectedRows[0].Tag;
                // A new row has no database column yet, so removing it from the grid is all that
                // is needed and no confirmation is asked.
                if (c.name.Equals("||NEW||"))
                {
                    int index = dgvFields.SelectedRows[0].Index;
                    dgvFields.Rows.RemoveAt(index);
                    return;
                }
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        update = true;
                        DatabaseWrapper dbw = new DatabaseWrapper(config.customerDBConfig);
                        // The column is dropped from the customer table and removed from the
                        // system configuration right away, without waiting for Save. If either
                        // call throws, the row stays in the grid.
                        dbw.DeleteColumn(c.name, config.customerTable);
                        DatabaseWrapper dbw2 = new DatabaseWrapper(config.systemDBConfig);
                        dbw2.DeleteCustomerColFromSys(c.name);
                        int index = dgvFields.SelectedRows[0].Index;
                        // Measured before the row is removed, because the snapshot still contains
                        // the deleted column. After the removal the comparison would always report
                        // a change.
                        bool hadChanges = ConfigsChanged();
                        dgvFields.Rows.RemoveAt(index);
                        // Re-takes the snapshot, unless other edits are pending, so the deletion,
                        // which has already been applied in the database, does not count as an
                        // unsaved change.
                        if (!hadChanges)
                            SaveLoadedConfig();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Commits the edit on every content click, so a check box value reaches the cell's Value
        /// at once. Otherwise it would stay pending until the cell loses focus and would be missed
        /// by GetCurrentColumns.
        /// </summary>
        private void dgvFields_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvFields.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Both button columns are drawn by hand. A true Tag gives default painting with no icon,
        /// while a false Tag paints the background and the cell, then a 20 by 20 icon 15 pixels
        /// from the left edge, then the border.
        /// </summary>
        private void dgvFields_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == dgvFields.Columns["FListButton"].Index && e.RowIndex >= 0)
            {
                e.Handled = true;
                if ((bool)((DataGridViewButtonCell)dgvFields.Rows[e.RowIndex].Cells["FListButton"]).Tag)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                }
                else
                {
                    e.PaintBackground(e.ClipBounds, true);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(Resources.edit_note_FILL0_wght400_GRAD0_opsz48, e.CellBounds.Left + 15, e.CellBounds.Top, 20, 20);
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                }
            }
            if (e.ColumnIndex == dgvFields.Columns["FRequiredCardtypeList"].Index && e.RowIndex >= 0)
            {
                e.Handled = true;
                if ((bool)((DataGridViewButtonCell)dgvFields.Rows[e.RowIndex].Cells["FRequiredCardtypeList"]).Tag)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    return;
                }
                else
                {
                    e.PaintBackground(e.ClipBounds, true);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(Resources.outline_credit_card_black_24dp, e.CellBounds.Left + 15, e.CellBounds.Top, 20, 20);
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                }
            }
        }

        /// <summary>
        /// Opens the list editor or the required-card-type dialog for the clicked row unless that
        /// button's Tag marks it inactive. Afterward the matching check box is set from what the
        /// dialog left in the field's configuration.
        /// </summary>
        private void dgvFields_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvFields.Columns["FListButton"].Index && e.RowIndex >= 0)
            {
                if ((bool)((DataGridViewButtonCell)dgvFields.Rows[e.RowIndex].Cells["FListButton"]).Tag)
                    return;
                // The clicked row (here and for the card-type list below), not SelectedRows[0]: under
                // Mono CellClick comes before the click has selected its row.
                CustomerField c = (CustomerField)dgvFields.Rows[e.RowIndex].Tag;
                frmEditPreDef frm = new frmEditPreDef(c);
                frm.ShowDialog();
                // The list check box ends up ticked exactly when the dialog left a dropdown mode
                // other than DISABLED.
                var listIconHasDropdownConfig = (c.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DISABLED);
                react = listIconHasDropdownConfig ? false : true;
                dgvFields.Rows[e.RowIndex].Cells["FList"].Value = listIconHasDropdownConfig;
            }
            if (e.ColumnIndex == dgvFields.Columns["FRequiredCardtypeList"].Index && e.RowIndex >= 0)
            {
                if ((bool)((DataGridViewButtonCell)dgvFields.Rows[e.RowIndex].Cells["FRequiredCardtypeList"]).Tag)
                    return;
                // The dialog receives either a CustomerField or a SystemField together with the
                // loaded card layouts, and edits that object's configuration.
                frmCardtypesList frm = new frmCardtypesList(dgvFields.Rows[e.RowIndex].Tag, cards);
                frm.ShowDialog();
                var l = false;
                if (dgvFields.Rows[e.RowIndex].Tag is CustomerField)
                {
                    // The required-card-type check box is ticked when at least one card type
                    // remains selected, so clearing all of them in the dialog clears the box.
                    l = ((CustomerField)dgvFields.Rows[e.RowIndex].Tag).configuration.requiredCardtypes.Count > 0;
                }
                else
                {
                    l = ((SystemField)dgvFields.Rows[e.RowIndex].Tag).configuration.requiredCardtypes.Count > 0;
                }
                dgvFields.Rows[e.RowIndex].Cells["FRequiredCardtype"].Value = l;
            }
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each profile menu item feeds a predefined list of configurations into SetDGV.
            // Nothing is stored until Save, and the closing check reports the change as unsaved.
            SetDGV(ConfigurationProfile.GetConfigurationProfile(EConfigurationProfile.DEFAULT));
        }

        private void dEXICONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDGV(ConfigurationProfile.GetConfigurationProfile(EConfigurationProfile.DEXICON));
        }

        /// <summary>
        /// Copies profile values into matching rows. Customer rows take visible, read-only and UI
        /// read-only values, and system rows take visibility and mapping. Rows without a matching
        /// profile entry are left unchanged, because First throws and the row is skipped.
        /// </summary>
        private void SetDGV(List<ColumnConfiguration> columns)
        {
            dgvFields.SuspendLayout();
            try
            {
                foreach (DataGridViewRow row in dgvFields.Rows)
                {
                    if (row.Tag is CustomerField)
                    {
                        try
                        {
                            // Customer rows are matched by their database column name.
                            ColumnConfiguration config = columns.Where(x => x.name.Equals(((CustomerField)row.Tag).name)).ToList().First();
                            row.Cells["FVisible"].Value = config.isVisible;
                            row.Cells["FReadOnly"].Value = config.isBlocked;
                            row.Cells["FReadonlyUI"].Value = config.UIReadonly;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        try
                        {
                            // System rows are matched by the enum name, the same key
                            // GetCurrentColumns writes into configuration.name.
                            ColumnConfiguration config = columns.Where(x => x.name.Equals(((SystemField)row.Tag).systemField.ToString())).ToList().First();
                            row.Cells["FVisible"].Value = config.isVisible;

                            int mappingIndex = 0;
                            if (!string.IsNullOrEmpty(config.mapToColumn))
                            {
                                mappingIndex = mappingColumns.IndexOf(config.mapToColumn);
                                if (mappingIndex < 0)
                                    mappingIndex = 0;
                            }
                            // A profile mapping to a customer column that does not exist falls
                            // back to the empty entry at index 0.
                            row.Cells["FMapping"].Value = ((DataGridViewComboBoxCell)row.Cells["FMapping"]).Items[mappingIndex];
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            dgvFields.ResumeLayout();
            dgvFields.PerformLayout();
        }

        /// <summary>
        /// Shows a fixed help text, in German and in English, about how mapping system fields to
        /// customer fields works.
        /// </summary>
        private void mappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Systemfelder können auf Kundenfelder gemappt werden:" + Environment.NewLine
                + "- Datensatz abfragen = zur Laufzeit Wert aus Kundenfeld ins Systemfeld übertragen" + Environment.NewLine + "- Datensatz speichern = Systemwerte ins Kundenfeld schreiben" + Environment.NewLine + "Gilt für: Detailansicht, Auftragsverarbeitung. Stammdatenansicht zeigt immer Rohdaten. Daher gemappte Kundenfelder als sichtbar einstellen." + Environment.NewLine
                + Environment.NewLine
                + "System fields can be mapped to customer fields:" + Environment.NewLine
                + "- When quiering a record = customer field value mapped to system field at runtime" + Environment.NewLine + "- When saving a record = system field value inserted into customer field" + Environment.NewLine + "Applies to: record edit view, when producing cards. Main data view shows raw records. Thus, choose mapped customer fields as visible.");
        }

        /// <summary>
        /// With pending changes, the user chooses between saving and discarding. Yes starts the
        /// normal save and cancels this close, and the save's completion closes the form again. No
        /// lets the close go ahead without saving.
        /// </summary>
        private void frmFieldConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ConfigsChanged())
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveCalled = true;
                    btnSave_Click(sender, e);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    return;
                }
            }
            // Reached when nothing is pending, for example on the second close after a save
            // started from the prompt, so the caller still sees OK.
            if (SaveCalled)
                DialogResult = DialogResult.OK;
        }

        private void ApplyFilter()
        {
        }

        /// <summary>
        /// Each view button first shows every column and then hides some, partly by position. The
        /// indices depend on the designer's column order, so reordering columns changes which ones
        /// each view shows.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn c in dgvFields.Columns)
            {
                c.Visible = true;
            }
            // Hides every column from the fifth position on, then shows FReadonlyUI again.
            for (var i = 4; i < dgvFields.Columns.Count; i++)
            {
                dgvFields.Columns[i].Visible = false;
            }
            dgvFields.Columns["FReadonlyUI"].Visible = true;
        }

        /// <summary>
        /// Hides every named settings column except FName, FMapping and FAlias. Any column not
        /// named here stays visible.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn c in dgvFields.Columns)
            {
                c.Visible = true;
            }
            dgvFields.Columns["FType"].Visible = false;
            dgvFields.Columns["FVisible"].Visible = false;
            dgvFields.Columns["FReadOnly"].Visible = false;
            dgvFields.Columns["FList"].Visible = false;
            dgvFields.Columns["FListButton"].Visible = false;
            dgvFields.Columns["FRequired"].Visible = false;
            dgvFields.Columns["FRequiredCardtype"].Visible = false;
            dgvFields.Columns["FRequiredCardtypeList"].Visible = false;
            dgvFields.Columns["FReadonlyUI"].Visible = false;
        }

        /// <summary>
        /// Hides the columns at positions 1 to 7 and FReadonlyUI, and keeps the first column and
        /// those from position 8 on.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn c in dgvFields.Columns)
            {
                c.Visible = true;
            }
            for (var i = 1; i < 8; i++)
            {
                dgvFields.Columns[i].Visible = false;
            }
            dgvFields.Columns["FReadonlyUI"].Visible = false;
        }

        /// <summary>
        /// Keeps the first column and the columns at positions 4 and 5, and hides all the others.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn c in dgvFields.Columns)
            {
                c.Visible = true;
            }
            for (var i = 1; i < 4; i++)
            {
                dgvFields.Columns[i].Visible = false;
            }
            for (var i = 6; i < dgvFields.Columns.Count; i++)
            {
                
                dgvFields.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// Shows a fixed help text, in German and in English, about the difference between
        /// read-only in the database and read-only in the UI.
        /// </summary>
        private void readonlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Read-only (DB): Schreibschutz Kundenfeld auf Datenbank UND Anwendungsebene." + Environment.NewLine + "Read-only (UI): Schreibschutz Kundenfeld nur auf Anwendungsebene (read-only DB dann nicht aktivieren)" + Environment.NewLine + "Systemfelder sind von der Verwaltung ausgenommen" + Environment.NewLine + Environment.NewLine
                + "Read-only (DB): Disables input on customer fields (database and application)" + Environment.NewLine + "Read-only (UI): Disables input on customer fields (application only)" + Environment.NewLine + "System fields cannot be configured");
        }

        private void chbGeneral_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void chbAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void chbList_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void chbRequired_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void simpleProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDGV(ConfigurationProfile.GetConfigurationProfile(EConfigurationProfile.IBIXFLEX_SIMPLE));
        }

        private void advancedProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetDGV(ConfigurationProfile.GetConfigurationProfile(EConfigurationProfile.IBIXFLEX_ADVANCED));
        }
    }
}
