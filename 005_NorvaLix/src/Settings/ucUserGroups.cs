/*
 * Edits user groups (roles) held in the system database. A background worker first loads card
 * types, customer columns, system fields and the groups; its completion handler then builds
 * checkbox rows into four panels and fills the grid with one row per group. Selecting a row copies
 * that group's flags and lists onto the checkboxes, and saving reads them back into a new group
 * object that a second worker inserts or updates before the grid is rebuilt. The shared field
 * selectedId links these steps: 0 means a new or unselected group, and role id 1 always has its
 * delete button disabled after selection, save or delete. LoadConfiguration must run first,
 * because config stays unset until its worker has finished.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvaLix.src.DataStructures;
using System.Data.SqlClient;
using System.Data.Sql;
using Oracle.ManagedDataAccess.Client;
using System.Data.OleDb;
using NorvaLix.src.Colors;
using System.Runtime.CompilerServices;

namespace NorvaLix.src.Settings
{
    public partial class ucUserGroups : UserControl
    {
        /// <summary>
        /// Adding the composited extended style makes the window paint itself and all its children
        /// double-buffered, which keeps the many dynamically created checkbox rows from flickering
        /// while they are rebuilt.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Set by InitWork_DoWork; every later database call builds a DatabaseWrapper from its
        /// systemDBConfig, so saving or deleting depends on the initial load having finished.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Card types shown in pnCardtypes; each checkbox there carries its IDO360_CardType object
        /// in Tag.
        /// </summary>
        private List<IDO360_CardType> cardtypes;
        /// <summary>
        /// Replaced as a whole by InitGroups, which also runs on worker threads after an insert,
        /// update or delete; InitDGV must run afterwards on the UI thread to show the new list.
        /// </summary>
        private List<IDO360_UserGroup> uGroups = new List<IDO360_UserGroup>();

        /// <summary>
        /// Set to true when the name is empty or already taken; nothing in this class resets it to
        /// false.
        /// </summary>
        public bool withErrors;
        /// <summary>
        /// Role id of the group on display, or 0 when no row is selected or a new group is being
        /// entered; btnSave_Click uses 0 to choose insert over update.
        /// </summary>
        private int selectedId;
        /// <summary>
        /// Owner window, told through Notify_Dialog when the initial load is done.
        /// </summary>
        private frmMainApp main;
        private frmUserGroupConfig frmUserGroup;
        /// <summary>
        /// Customer table columns; their names are what the blocked, read-only and visible field
        /// lists store.
        /// </summary>
        private List<CustomerField> customerFields;
        private List<SystemField> systemFields;

        public ucUserGroups()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Checks if the Settings are still in edit mode
        /// </summary>
        /// <returns>#true(bool)# => in edit / #false(bool)# => not in edit</returns>
        public bool isInEdit() {
            // Edit mode is taken from whether the save button is enabled, so whatever enables or
            // disables that button defines the edit state.
            return this.btnSave.Enabled;
        }

        /// <summary>
        /// Does nothing outside edit mode. Inside it, the save only starts a background worker, so
        /// this returns before the database write has finished.
        /// </summary>
        public void Save() {
            if (this.isInEdit()) {
                this.btnSave_Click(this, new EventArgs());
            }
        }


        /// <summary>
        /// Stores the owner windows, writes localized texts onto labels, tabs and checkboxes,
        /// reorders the tabs and starts the background load. The tab texts are set by the original
        /// page indexes, before the reordering below changes them.
        /// </summary>
        public void LoadConfiguration(frmMainApp main, frmUserGroupConfig master)
        {
            this.main = main;
            this.frmUserGroup = master;
            selectedId = 0;

            this.tbName.SetHint(LocaleWrapper.GetMsg(localeComponent.Name),false);
            this.lbRights.Text = LocaleWrapper.GetMsg(localeComponent.UserRights);
            this.lbUserRights.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            this.lbBlockedFields.Text = LocaleWrapper.GetMsg(localeComponent.BlockedFields);
            this.lbSelectAll.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SelectAll);
            this.tabControl1.TabPages[0].Text = LocaleWrapper.GetMsg(localeComponent.UserRights);
            this.tabControl1.TabPages[1].Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            this.tabControl1.TabPages[2].Text = "Read-only (DB && UI)";
            this.tabControl1.TabPages[3].Text = LocaleWrapper.GetMsg(localeComponent.VisibleFields);
            this.tabControl1.TabPages[4].Text = "Read-only (UI)";
            this.chbMarkAll.Text = LocaleWrapper.GetMsg(localeComponent.chbMarkAll);
            this.chbUseVisibleFields.Text = LocaleWrapper.GetMsg(localeComponent.chbUseVisibleFields);

            this.cbEditLayouts.Text = LocaleWrapper.GetMsg(localeComponent.EditLayouts);
            this.cbCreateCardtypes.Text = LocaleWrapper.GetMsg(localeComponent.CreateCardtypes);
            this.cbEditCardtypes.Text = LocaleWrapper.GetMsg(localeComponent.EditCardtypes);
            this.cbPrint.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            this.cbMultiprint.Text = LocaleWrapper.GetMsg(localeComponent.Multiprint);
            this.cbChangeSettings.Text = LocaleWrapper.GetMsg(localeComponent.SettingsChange);
            this.cbEditUser.Text = LocaleWrapper.GetMsg(localeComponent.UserEdit);
            this.cbEditData.Text = LocaleWrapper.GetMsg(localeComponent.EditData);
            this.btnSave.Text = LocaleWrapper.GetMsg(localeComponent.SaveChanges);
            this.cbChangePrinterSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Printer) + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
            this.chbFileImport.Text = LocaleWrapper.GetMsg(localeComponent.Import);
            this.chbManageReports.Text = LocaleWrapper.GetMsg(localeComponent.Txt_ManageReports);
            this.chbOverrideGlobal.Text = LocaleWrapper.GetMsg(localeComponent.chbOverrideGlobal) + " (DB && UI)";
            this.chbReadonlyUIFields.Text = LocaleWrapper.GetMsg(localeComponent.chbOverrideGlobal) + " (UI)";
            this.chbMarkAll.Text = LocaleWrapper.GetMsg(localeComponent.chbMarkAll);
            // Makes panel4 as wide as the tab control.
            panel4.Width = tabControl1.Width;

            // Removing pages 3, 2 and 4 and adding them back in that order moves the visible
            // fields page ahead of the two read-only pages. Example: original indexes [0,1,2,3,4]
            // end up as [0,1,3,2,4].
            var page4 = tabControl1.TabPages[3];
            var page4_1 = tabControl1.TabPages[2];
            var page4_2 = tabControl1.TabPages[4];
            tabControl1.TabPages.Remove(page4);
            tabControl1.TabPages.Remove(page4_1);
            tabControl1.TabPages.Remove(page4_2);
            tabControl1.TabPages.Add(page4);
            tabControl1.TabPages.Add(page4_1);
            tabControl1.TabPages.Add(page4_2);

            // DoWork does the database reads off the UI thread; the completion handler runs back
            // on the UI thread when the worker was started from it, which is where the controls
            // are built.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += InitWork_DoWork;
            bgWorker.RunWorkerCompleted += InitWork_RunWorkerCompleted;
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Builds all panels and the grid from the freshly loaded lists, then notifies the main
        /// window with the dialog that hosts this control.
        /// </summary>
        private void InitWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitData();
            main.Notify_Dialog(this.frmUserGroup);
        }

        /// <summary>
        /// Runs on the worker thread and only fills fields; it must not touch controls, which
        /// InitWork_RunWorkerCompleted builds afterwards.
        /// </summary>
        private void InitWork_DoWork(object sender, DoWorkEventArgs e)
        {
            config = ConfigWrapper.GetConfigData(false);
            cardtypes = new List<IDO360_CardType>();
            customerFields = new List<CustomerField>();
            systemFields = new List<SystemField>();

            DatabaseWrapper database = new DatabaseWrapper(config.systemDBConfig);
            cardtypes = database.GetLayouts(true, false, true);
            // The customer columns are read through the system database connection, using the
            // table name from the configuration.
            customerFields = database.GetCustomerColumns(config.customerTable, false, "");
            systemFields = database.GetSystemFields();
            // Groups are loaded here too, so uGroups is ready before InitDGV runs in the
            // completion handler.
            InitGroups();

            DatabaseWrapper database2 = new DatabaseWrapper(config.customerDBConfig);
            var customerFields2 = database2.GetCustomerColumns(config.customerTable, false, "");
        }

        /// <summary>
        /// Queries the system database again each time, so the grid always shows what is stored
        /// rather than edited copies.
        /// </summary>
        private void InitGroups()
        {
            DatabaseWrapper database = new DatabaseWrapper(config.systemDBConfig);
            uGroups = database.GetUserGroups();
        }

        /// <summary>
        /// Builds one checkbox per customer column for the UI-only read-only tab, each preceded by
        /// a white spacer 7 pixels high. Tag holds the CustomerField object, which
        /// DisplayGroupSettings and btnSave_Click cast back to read its name.
        /// </summary>
        private void InitUIBlockedFields()
        {
            pnReadonlyUI.SuspendLayout();
            pnReadonlyUI.Controls.Clear();

            foreach (CustomerField cField in customerFields)
            {
                // The customer primary key column gets no checkbox, so it can never be marked
                // read-only through this tab.
                if (!cField.name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                {
                    Panel p = new Panel();
                    p.BackColor = Color.White;
                    p.Dock = DockStyle.Top;
                    p.Height = 7;

                    CheckBox chb = new CheckBox();
                    chb.Appearance = Appearance.Normal;
                    chb.AutoSize = true;
                    chb.Dock = DockStyle.Top;
                    chb.Text = cField.name;
                    chb.Tag = cField;

                    pnReadonlyUI.Controls.Add(p);
                    pnReadonlyUI.Controls.Add(chb);
                }
            }


            // DockStyle.Top lays controls out starting from the back of the z-order, so this pass
            // reorders the z-order to fix the top-to-bottom order of the rows.
            foreach (Control con in pnReadonlyUI.Controls)
            {
                con.BringToFront();
            }
            // Layout is suspended while rows are added and then performed once, instead of once
            // for each added control.
            pnReadonlyUI.ResumeLayout(false);
            pnReadonlyUI.PerformLayout();
        }

        /// <summary>
        /// Same construction as InitUIBlockedFields, but for the tab that makes fields read-only in
        /// both database and UI; the primary key is again left out.
        /// </summary>
        private void InitBlockedFields()
        {
            pnBlockedFields.SuspendLayout();
            pnBlockedFields.Controls.Clear();

            foreach (CustomerField cField in customerFields)
            {
                if (!cField.name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                {
                    Panel p = new Panel();
                    p.BackColor = Color.White;
                    p.Dock = DockStyle.Top;
                    p.Height = 7;

                    CheckBox chb = new CheckBox();
                    chb.Appearance = Appearance.Normal;
                    chb.AutoSize = true;
                    chb.Dock = DockStyle.Top;
                    chb.Text = cField.name;
                    chb.Tag = cField;

                    pnBlockedFields.Controls.Add(p);
                    pnBlockedFields.Controls.Add(chb);
                }
            }

            foreach (Control con in pnBlockedFields.Controls)
            {
                con.BringToFront();
            }
            pnBlockedFields.ResumeLayout(false);
            pnBlockedFields.PerformLayout();
        }

        /// <summary>
        /// Unlike the other panels, Tag holds a string here, so one list can hold both kinds of
        /// field: customer columns by name and system fields by their enum text. The primary key is
        /// not excluded on this tab.
        /// </summary>
        private void InitVisibleFields()
        {
            this.pnVisibleFields.SuspendLayout();
            this.pnVisibleFields.Controls.Clear();

            // Custom fields
            foreach (CustomerField cField in customerFields)
            {
                Panel p = new Panel();
                p.BackColor = Color.White;
                p.Dock = DockStyle.Top;
                p.Height = 7;

                CheckBox chb = new CheckBox();
                chb.Appearance = Appearance.Normal;
                chb.AutoSize = true;
                chb.Dock = DockStyle.Top;
                chb.Text = cField.name;
                chb.Tag = cField.name;

                this.pnVisibleFields.Controls.Add(p);
                this.pnVisibleFields.Controls.Add(chb);
            }

            // System fields
            foreach (SystemField sField in systemFields)
            {
                Panel p = new Panel();
                p.BackColor = Color.White;
                p.Dock = DockStyle.Top;
                p.Height = 7;

                CheckBox chb = new CheckBox();
                chb.Appearance = Appearance.Normal;
                chb.AutoSize = true;
                chb.Dock = DockStyle.Top;
                // The " (System)" suffix appears only on the label; Tag keeps the plain
                // systemField text, which is what visibleFields is matched against and saved as.
                chb.Text = sField.localeName + " (System)";
                chb.Tag = sField.systemField.ToString();

                this.pnVisibleFields.Controls.Add(p);
                this.pnVisibleFields.Controls.Add(chb);
            }

            // (re)-position every control
            foreach (Control ctrl in this.pnVisibleFields.Controls)
            {
                ctrl.BringToFront();
            }
            this.pnVisibleFields.ResumeLayout(false);
            this.pnVisibleFields.PerformLayout();
        }

        /// <summary>
        /// One checkbox per loaded card type, with the IDO360_CardType object in Tag;
        /// DisplayGroupSettings matches these by cardTypeId, not by object identity.
        /// </summary>
        private void InitCardtypes()
        {
            pnCardtypes.SuspendLayout();
            pnCardtypes.Controls.Clear();

            foreach (IDO360_CardType cardtype in cardtypes)
            {
            Panel p = new Panel();
            p.BackColor = Color.White;
            p.Dock = DockStyle.Top;
            p.Height = 7;

            CheckBox chb = new CheckBox();
            chb.Appearance = Appearance.Normal;
            chb.AutoSize = true;
            chb.Dock = DockStyle.Top;
            chb.Text = cardtype.name;
            chb.Tag = cardtype;
            
            pnCardtypes.Controls.Add(p);
            pnCardtypes.Controls.Add(chb);
            }

            foreach (Control con in pnCardtypes.Controls)
            {
                con.BringToFront();
            }
            pnCardtypes.ResumeLayout(false);
            pnCardtypes.PerformLayout();
        }

        /// <summary>
        /// Rebuilds every panel and the grid, then selects the first group if there is one. With no
        /// groups, selectedId is 0 and DisplayGroupSettings hides the settings panel.
        /// </summary>
        public void InitData() {
            InitCardtypes();
            InitBlockedFields();
            InitVisibleFields();
            InitUIBlockedFields();
            InitDGV();
            if (this.dgvUserGroup.Rows.Count > 0)
            {
                this.dgvUserGroup.Rows[0].Selected = true;
                selectedId = ((IDO360_UserGroup)this.dgvUserGroup.SelectedRows[0].Tag).roleId;
            }
            else {
                selectedId = 0;
            }
            // Role id 1 cannot be deleted from this control, so its delete button is disabled
            // whenever it is selected.
            if (selectedId == 1)
            {
                this.btnDelete.Enabled = false;
                this.Update();
            }
            else {
                this.btnDelete.Enabled = true;
                this.Update();
            }
            DisplayGroupSettings();
        }

        /// <summary>
        /// Adds one grid row per group showing only roleName; the row Tag keeps the group object,
        /// and every later row lookup reads roleId from it.
        /// </summary>
        private void InitDGV() {
            dgvUserGroup.SuspendLayout();
            dgvUserGroup.Rows.Clear();
            for (int i = 0; i < uGroups.Count; i++)
            {
                IDO360_UserGroup ug = (IDO360_UserGroup)uGroups[i];
                dgvUserGroup.Rows.Add(ug.roleName);
                dgvUserGroup.Rows[dgvUserGroup.Rows.Count-1].Tag = ug;
            }
            dgvUserGroup.ResumeLayout(false);
            dgvUserGroup.PerformLayout();
        }
        /// <summary>
        /// Shows the selected group read-only: the settings panel stays disabled until Edit or Add
        /// New enables it.
        /// </summary>
        private void DisplayGroupSettings()
        {
            this.pnGroupSettings.Enabled = false;
            // The handler is detached while the box is cleared, because otherwise clearing it
            // would uncheck every card type before the group's own card types are applied.
            chbMarkAll.CheckedChanged -= chbMarkAll_CheckedChanged;
            chbMarkAll.Checked = false;
            chbMarkAll.CheckedChanged += chbMarkAll_CheckedChanged;
            // With no row selected there is nothing to show, so the panel is hidden and selectedId
            // reset to 0.
            if (dgvUserGroup.SelectedRows.Count == 0)
            {
                selectedId = 0;
                this.pnGroupSettings.Visible = false;
                return;
            }
            else
            {
                this.pnGroupSettings.Visible = true;
            }

            IDO360_UserGroup ug = (IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag;
            selectedId = ug.roleId;

            tbName.SetText(ug.roleName);
            // User settings
            cbEditLayouts.Checked = ug.editLayout;
            cbEditCardtypes.Checked = ug.editCardtype;
            cbEditData.Checked = ug.editData;
            cbEditUser.Checked = ug.editUsers;
            cbCreateCardtypes.Checked = ug.createCardtype;
            cbPrint.Checked = ug.print;
            cbMultiprint.Checked = ug.multiprint;
            cbChangeSettings.Checked = ug.changeSettings;
            chbFileImport.Checked = ug.fileImport;
            cbFileExport.Checked = ug.fileExport;
            cbChangePrinterSettings.Checked = ug.editPrinterConfig;
            chbManageReports.Checked = ug.editPrintReports;

            // The group's card type list holds separate objects from the checkbox tags, so they
            // are matched by cardTypeId. Example: a group listing card type ids 3 and 7 checks
            // exactly the two checkboxes whose tag ids are 3 and 7 and clears all others.
            foreach (Control control in this.pnCardtypes.Controls)
            {
                if (control is CheckBox) {
                    IDO360_CardType ct = control.Tag as IDO360_CardType;
                    bool found = false;
                    foreach(IDO360_CardType ct2 in ug.cardTypesList)
                    {
                        if (ct.cardTypeId == ct2.cardTypeId)
                        {
                            (control as CheckBox).Checked = true;
                            found = true;
                            break;
                        }
                    }
                    if (!found) {
                        (control as CheckBox).Checked = false;
                    }
                }
            }


            this.chbOverrideGlobal.Checked = ug.overrideGlobalSettings;
            // Blocked fields are stored as column names and matched with a case-sensitive string
            // comparison against each checkbox's CustomerField name.
            foreach (Control control in this.pnBlockedFields.Controls)
            {
                if (control is CheckBox)
                {
                    CustomerField field = control.Tag as CustomerField;
                    bool found = false;
                    foreach (string field2 in ug.blockedFields)
                    {
                        if (field2.Equals(field.name))
                        {
                            (control as CheckBox).Checked = true;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        (control as CheckBox).Checked = false;
                    }
                }
            }

            this.chbReadonlyUIFields.Checked = ug.overrideGlobalUISettings;
            foreach (Control control in this.pnReadonlyUI.Controls)
            {
                if (control is CheckBox)
                {
                    CustomerField field = control.Tag as CustomerField;
                    bool found = false;
                    foreach (string field2 in ug.blockedUIFields)
                    {
                        if (field2.Equals(field.name))
                        {
                            (control as CheckBox).Checked = true;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        (control as CheckBox).Checked = false;
                    }
                }
            }

            this.chbUseVisibleFields.Checked = ug.overrideGlobalVisibleSettings;
            // Tag is a string here, so a single comparison covers both customer column names and
            // system field texts.
            foreach (Control control in this.pnVisibleFields.Controls)
            {
                if (control is CheckBox)
                {
                    string field = control.Tag as string;
                    bool found = false;
                    foreach (string field2 in ug.visibleFields)
                    {
                        if (field2.Equals(field))
                        {
                            (control as CheckBox).Checked = true;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        (control as CheckBox).Checked = false;
                    }
                }
            }

            // Assigning Checked the value it already has raises no CheckedChanged, so the handlers
            // are called directly to keep each field panel's Enabled state in step with its
            // override box.
            this.chbOverrideGlobal_CheckedChanged(this, new EventArgs());
            this.chbUseVisibleFields_CheckedChanged(this, new EventArgs());
            this.chbReadonlyUIFields_CheckedChanged(this, new EventArgs());
        }

        private void pnMainInfoContainer_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks that the name is not empty, copies every checkbox into a new group object and
        /// hands it to a background worker. The object is always built fresh, so its lists replace
        /// the stored memberships completely.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbName.GetText()))
            {
                withErrors = true;
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                tbName.Focus();
                return;
            }
            IDO360_UserGroup ug = new IDO360_UserGroup();
            // For a new group roleId is left unassigned here; Save_DoWork treats a roleId of 0 as
            // an insert.
            if (selectedId == 0)
            {
                ug.roleName = tbName.GetText();
                // User settings
                ug.editLayout = cbEditLayouts.Checked;
                ug.editCardtype = cbEditCardtypes.Checked;
                ug.editData = cbEditData.Checked;
                ug.editUsers = cbEditUser.Checked;
                ug.createCardtype = cbCreateCardtypes.Checked;
                ug.print = cbPrint.Checked;
                ug.multiprint = cbMultiprint.Checked;
                ug.changeSettings = cbChangeSettings.Checked;
                ug.fileImport = chbFileImport.Checked;
                ug.fileExport = cbFileExport.Checked;
                ug.editPrinterConfig = cbChangePrinterSettings.Checked;
                ug.editPrintReports = chbManageReports.Checked;
            }
            else {
                // Copies the role id from the grid row whose stored group matches selectedId; if
                // no row matches, roleId stays unassigned and the save goes down the insert path.
                for (int i = 0; i < this.dgvUserGroup.Rows.Count; i++)
                {
                    IDO360_UserGroup temp = (IDO360_UserGroup)this.dgvUserGroup.Rows[i].Tag;
                    if (selectedId == temp.roleId)
                    {
                        ug.roleId = temp.roleId;
                        break;
                    }
                }
                ug.roleName = tbName.GetText();
                // User settings
                ug.editLayout = cbEditLayouts.Checked;
                ug.editCardtype = cbEditCardtypes.Checked;
                ug.editData = cbEditData.Checked;
                ug.editUsers = cbEditUser.Checked;
                ug.createCardtype = cbCreateCardtypes.Checked;
                ug.print = cbPrint.Checked;
                ug.multiprint = cbMultiprint.Checked;
                ug.changeSettings = cbChangeSettings.Checked;
                ug.fileImport = chbFileImport.Checked;
                ug.fileExport = cbFileExport.Checked;
                ug.editPrinterConfig = cbChangePrinterSettings.Checked;
                ug.editPrintReports = chbManageReports.Checked;
            }

            // Only checked boxes are collected. Boxes on a disabled panel still count, so entries
            // in a turned-off override list are saved as well.
            ug.cardTypesList = new List<IDO360_CardType>();
            foreach (Control ctrl in this.pnCardtypes.Controls)
            {
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    ug.cardTypesList.Add((IDO360_CardType)ctrl.Tag);
                }
            }

            ug.overrideGlobalSettings = this.chbOverrideGlobal.Checked;
            ug.blockedFields = new List<string>();
            foreach (Control ctrl in this.pnBlockedFields.Controls)
            {
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    ug.blockedFields.Add(((CustomerField)ctrl.Tag).name);
                }
            }

            ug.overrideGlobalUISettings = this.chbReadonlyUIFields.Checked;
            ug.blockedUIFields = new List<string>();
            foreach (Control ctrl in this.pnReadonlyUI.Controls)
            {
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    ug.blockedUIFields.Add(((CustomerField)ctrl.Tag).name);
                }
            }

            ug.overrideGlobalVisibleSettings = this.chbUseVisibleFields.Checked;
            ug.visibleFields = new List<string>();
            foreach (Control ctrl in this.pnVisibleFields.Controls)
            {
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    ug.visibleFields.Add(ctrl.Tag as string);
                }
            }

            // The group object is passed as the worker argument, so the DoWork handler needs no
            // access to controls in order to read it.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += Save_DoWork;
            bgWorker.RunWorkerCompleted += Save_RunWorkerCompleted;
            bgWorker.RunWorkerAsync(ug);
        }

        /// <summary>
        /// A cancelled run means Save_DoWork already reported a duplicate name, so only real errors
        /// are shown here. On success the grid is rebuilt from the list that Save_DoWork reloaded.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.InitDGV();
            this.dgvUserGroup.SuspendLayout();
            // The saved group is selected again by selectedId, which Save_DoWork set to the new id
            // after an insert.
            for (int i = 0; i < this.dgvUserGroup.Rows.Count; i++)
            {
                if (((IDO360_UserGroup)this.dgvUserGroup.Rows[i].Tag).roleId == selectedId)
                {
                    this.dgvUserGroup.Rows[i].Selected = true;
                    break;
                }
            }
            this.dgvUserGroup.ResumeLayout(true);
            DisplayGroupSettings();
            // Re-enabling the buttons ends editing; DisplayGroupSettings above has already
            // disabled the settings panel.
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnAddNew.Enabled = true;

            if (selectedId == 1)
            {
                this.btnDelete.Enabled = false;
                this.Update();
            }
        }

        /// <summary>
        /// Runs on the worker thread. UsergroupExists receives 0 for a new group and the group's
        /// own id for an update; a match cancels the save with withErrors set.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_UserGroup ug = (IDO360_UserGroup)e.Argument;

            DatabaseWrapper databaseWrapper = new DatabaseWrapper(config.systemDBConfig);
            if (ug.roleId == 0)
            {
                if (databaseWrapper.UsergroupExists(ug.roleName, 0))
                {
                    withErrors = true;
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // The group is passed by ref so the insert can hand back the group with its
                    // new roleId, which then becomes selectedId for reselection in the completion
                    // handler.
                    databaseWrapper.InsertUserGroup(ref ug);
                    this.InitGroups();
                    selectedId = ug.roleId;
                }
            }
            else
            {
                if (databaseWrapper.UsergroupExists(ug.roleName, ug.roleId))
                {
                    withErrors = true;
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                    e.Cancel = true;
                    return;
                }
                else
                {
                    databaseWrapper.UpdateUserGroup(ug);
                    this.InitGroups();
                }
            }
            // Tells the main application that user settings changed once either the insert or the
            // update has succeeded.
            frmMainApp.SettingsChanged(UserAction.USER_SETTINGS, false);
        }

        /// <summary>
        /// ug is the group of the row just clicked, so oldSelectedId holds the id that should stay
        /// selected.
        /// </summary>
        private void dgvUserGroup_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvUserGroup.SelectedRows.Count == 0)
            {
                return;
            }
            IDO360_UserGroup ug = (IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag;
            int oldSelectedId = ug.roleId;
            if (oldSelectedId == 1)
            {
                this.btnDelete.Enabled = false;
                this.Update();
            }
            else
            {
                this.btnDelete.Enabled = true;
                this.Update();
            }
            // An enabled save button means unsaved edits. On Yes the save only starts its worker,
            // so the reselection loop below works on the grid as it stands, and
            // Save_RunWorkerCompleted later rebuilds it and selects selectedId again.
            if (this.btnSave.Enabled)
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnSave_Click(this, new EventArgs());
                    for (int i = 0; i < this.dgvUserGroup.Rows.Count; i++)
                    {
                        if (oldSelectedId == ((IDO360_UserGroup)this.dgvUserGroup.Rows[i].Tag).roleId)
                        {
                            this.dgvUserGroup.Rows[i].Selected = true;
                            break;
                        }
                    }
                    selectedId = oldSelectedId;
                    DisplayGroupSettings();
                    return;
                }
                else
                {
                    // On No the edits are dropped: the buttons come back and DisplayGroupSettings
                    // reloads the clicked group's stored values into the disabled panel.
                    this.btnEdit.Enabled = true;
                    this.btnAddNew.Enabled = true;
                    DisplayGroupSettings();
                    return;
                }
            }
            DisplayGroupSettings();
        }

        /// <summary>
        /// Clearing the selection sets selectedId to 0, so the next save inserts a new group; the
        /// grid buttons stay off until that save completes or a row is clicked.
        /// </summary>
        private void btnAddNewUser_Click(object sender, EventArgs e)
        {
            ResetInput();
            this.pnGroupSettings.Enabled = true;
            this.btnAddNew.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnEdit.Enabled = false;
        }

        /// <summary>
        /// Resets every input to the values a new group starts with.
        /// </summary>
        private void ResetInput()
        {
            this.dgvUserGroup.SuspendLayout();
            foreach (DataGridViewRow selectRow in dgvUserGroup.SelectedRows)
            {
                selectRow.Selected = false;
            }
            this.dgvUserGroup.ResumeLayout();
            selectedId = 0;
            tbName.SetText("");
            // User settings
            cbEditLayouts.Checked = false;
            cbEditCardtypes.Checked = false;
            cbEditData.Checked = false;
            cbEditUser.Checked = false;
            cbCreateCardtypes.Checked = false;
            cbPrint.Checked = false;
            cbMultiprint.Checked = false;
            cbChangeSettings.Checked = false;
            chbFileImport.Checked = false;
            cbFileExport.Checked = false;
            // New groups start with the printer settings permission checked, unlike every other
            // permission.
            cbChangePrinterSettings.Checked = true;
            chbManageReports.Checked = false;
            // The CheckedChanged handler stays attached here, so this also unchecks all card type
            // boxes, matching the loop below.
            chbMarkAll.Checked = false;

            foreach (Control control in this.pnCardtypes.Controls)
            {
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = false;
                }
            }

            this.chbOverrideGlobal.Checked = false;
            foreach (Control control in this.pnBlockedFields.Controls)
            {
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = false;
                }
            }
            // Called directly for the same reason as in DisplayGroupSettings: a Checked value that
            // does not change raises no event.
            this.chbOverrideGlobal_CheckedChanged(this, new EventArgs());

            this.chbReadonlyUIFields.Checked = false;
            foreach (Control control in this.pnReadonlyUI.Controls)
            {
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = false;
                }
            }
            this.chbReadonlyUIFields_CheckedChanged(this, new EventArgs());            

            this.chbUseVisibleFields.Checked = false;
            foreach (Control control in this.pnVisibleFields.Controls)
            {
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = false;
                }
            }
            this.chbUseVisibleFields_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Takes the group from the first selected row and passes it to the delete worker.
        /// </summary>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            IDO360_UserGroup ug = (IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag;
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += DeleteWorker_DoWork;
            bgWorker.RunWorkerCompleted += DeleteWorker_RunWorkerCompleted;
            bgWorker.RunWorkerAsync(ug);

        }

        /// <summary>
        /// The worker result is a string when the group still has users (a list of their names) and
        /// an int otherwise: 0 after a delete, 1 when the user declined.
        /// </summary>
        private void DeleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.Result is string) {
                string s = e.Result as string;
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.UserGroupConnectedToUsers) + ":\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int code = (int)e.Result;
            switch (code)
            {
                // Rebuilds the grid from the list reloaded in DeleteWorker_DoWork;
                // DisplayGroupSettings then derives selectedId from whatever row is selected
                // afterwards.
                case 0:
                    this.InitDGV();
                    DisplayGroupSettings();
                    if (selectedId == 1)
                    {
                        this.btnDelete.Enabled = false;
                        this.Update();
                    }
                    break;
                case 1:
                    break;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The result starts at 0 and becomes 1 if deletion is declined,
        /// or a text list of names if the group is still assigned to users.
        /// </summary>
        private void DeleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_UserGroup ug = (IDO360_UserGroup)e.Argument;

            DatabaseWrapper databaseWrapper = new DatabaseWrapper(config.systemDBConfig);

            List<string> users = new List<string>();
            e.Result = 0;
            // GroupConnectedToUsers fills users through ref; the confirmation and delete happen
            // only when it returns false.
            if (!databaseWrapper.GroupConnectedToUsers(ug.roleId, ref users))
            {
                var res = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", "", MessageBoxButtons.YesNo);
                if (res != DialogResult.Yes)
                {
                e.Result = 1;
                return;
                }
                databaseWrapper.DeleteUserGroup(ug.roleId);
                selectedId = 0;
                this.InitGroups();
                return;
            }
            
            // Builds one line per user. Example: users "a" and "b" give "- a\r\n- b\r\n", shown
            // under the localized heading in the completion handler.
            string tmp = "";
            foreach (string u in users)
            {
                tmp += "- " + u + "\r\n";
            }
            e.Result = tmp;
        }

        private void dgvUserGroup_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws a checkbox as a toggle switch: a pill made of two half-circle arcs with height
        /// minus 1 as diameter, and a white knob 5 pixels smaller than the height. Example: Height
        /// 21 gives arcs of 20 pixels, the right one at x = Width - 22, and a 16-pixel knob at x =
        /// Width - 20 when checked or at x = 2 when unchecked.
        /// </summary>
        private void cbEditLayouts_Paint(object sender, PaintEventArgs e)
        {
            CheckBox cb = (sender as CheckBox);
            int h = cb.Height - 1;
            Rectangle r = new Rectangle(0, 0, h, h);
            Rectangle r2 = new Rectangle(cb.Width - h - 2, 0, h, h);

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            p.AddArc(r, 90, 180);
            p.AddArc(r2, 270, 180);
            p.CloseFigure();

            int eH = (cb.Height) - 5;


            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's back color paints over the standard checkbox rendering
            // before the switch is drawn.
            e.Graphics.Clear(cb.Parent.BackColor);

            if (cb.Checked && cb.Enabled)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), p);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, eH, eH));
                return;
            }
            // Checked but disabled keeps the knob on the right and shows the pill in light gray;
            // an unchecked box is drawn the same way whether enabled or not.
            if (cb.Checked && !cb.Enabled)
            {
                e.Graphics.FillPath(new SolidBrush(Color.LightGray), p);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, eH, eH));
                return;
            }

            e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), p);
            e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, eH, eH));
        }

        /// <summary>
        /// Draws a light gray rounded border. The arcs are 10 pixels across and drawn clockwise
        /// from the top-left corner; the 2-pixel inset keeps the right and bottom edges inside the
        /// client area. Example: a 200x100 panel gets its right arcs at x = 188 and its bottom arcs
        /// at y = 88.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control p = (sender as Control);
            int borderRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            gp.AddArc(p.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            gp.AddArc(p.Width - borderRadius - 2, p.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            gp.AddArc(0, p.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // The last segment draws the left edge back up toward the first arc, since the path is
            // drawn without being closed.
            gp.AddLine(0, p.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        private void ucUserGroups_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Enables editing of the selected group; the buttons stay disabled until a save completes
        /// or a row click ends editing.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            pnGroupSettings.Enabled = true;
            this.btnEdit.Enabled = false;
            this.btnAddNew.Enabled = false;
            this.btnDelete.Enabled = false;
        }

        #region checkboxes
        /// <summary>
        /// Applies the mark-all state to the card type boxes only; the field panels are not
        /// affected.
        /// </summary>
        private void chbMarkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in this.pnCardtypes.Controls)
            {
                if (control is CheckBox)
                {
                    (control as CheckBox).Checked = chbMarkAll.Checked;
                }
            }
        }
        #endregion

        /// <summary>
        /// The override box only enables or disables its field panel; the checkbox states inside
        /// are kept and saved either way.
        /// </summary>
        private void chbUseVisibleFields_CheckedChanged(object sender, EventArgs e)
        {
            this.pnVisibleFields.Enabled = this.chbUseVisibleFields.Checked;
        }

        private void chbOverrideGlobal_CheckedChanged(object sender, EventArgs e)
        {
            this.pnBlockedFields.Enabled = this.chbOverrideGlobal.Checked;
        }

        private void chbReadonlyUIFields_CheckedChanged(object sender, EventArgs e)
        {
            this.pnReadonlyUI.Enabled = this.chbReadonlyUIFields.Checked;
        }
    }
}
