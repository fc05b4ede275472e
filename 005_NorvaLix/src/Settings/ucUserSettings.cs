/*
 * Lists application users in a grid beside an editor panel and a read-only summary of the chosen
 * group's rights, card types and blocked fields. LoadConfiguration localizes the controls and
 * opens the system and customer database wrappers, then a background worker loads customer
 * columns, groups, users and, when Active Directory is configured and licensed, directory user
 * names. The UI-thread completion handler builds the grid and notifies the main app, so
 * SubscribeMainApp has to be called before that point. The shared selectedUser field drives
 * everything: DisplayUserSettings shows it, btnSave_Click writes the form into it (creating one
 * when null), and save and delete workers change the database, reload users and trigger InitDGV to
 * rebuild the grid.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class ucUserSettings : UserControl
    {
        /// <summary>
        /// Read once in LoadConfiguration; supplies the connection settings for both database
        /// wrappers.
        /// </summary>
        private IDO360_DBConfig config;

        /// <summary>
        /// Source of users and groups; it is also called from background workers to load, insert,
        /// update and delete users.
        /// </summary>
        private DatabaseWrapper systemDb;

        /// <summary>
        /// Used here only to read the customer table's column list for the prefilter column
        /// combobox.
        /// </summary>
        private DatabaseWrapper customerDB;

        /// <summary>
        /// Role names in the order GetUserGroups returned them; this is the item list for
        /// cbUserGroup.
        /// </summary>
        private List<string> availableGroupsStringList;

        /// <summary>
        /// Maps role names to groups when saving and in RoleSelectionChanged, and role ids to names
        /// in InitDGV; replaced on each InitGroupsList.
        /// </summary>
        private List<IDO360_UserGroup> groups;

        public bool withErrors = false;

        private int selectedUserId = 0;

        /// <summary>
        /// Names offered in cbADNames, filled by the init worker. DisplayUserSettings appends the
        /// shown user's name when it is missing, so the list can grow beyond the directory result.
        /// </summary>
        private List<string> ADNames = new List<string>();

        /// <summary>
        /// Set by SubscribeMainApp; used after loading (Notify_Dialog) and for logout when the
        /// logged-in user deletes their own account.
        /// </summary>
        private frmMainApp mainApp;

        /// <summary>
        /// User currently shown or edited. Null means the form describes a new user: btnSave_Click
        /// then creates the object, and DisplayUserSettings (when not in new-user mode) falls back
        /// to the first grid row.
        /// </summary>
        private IDO360_User selectedUser = null;

        /// <summary>
        /// Full user list from systemDb, inactive users included; InitDGV filters them. Replaced
        /// off the UI thread by the init, save and delete workers.
        /// </summary>
        private List<IDO360_User> users;

        /// <summary>
        /// Customer column names, with an empty entry first so that "no column" can be shown or
        /// chosen.
        /// </summary>
        private List<string> _CustomerFields = new List<string>();

        /// <summary>
        /// Hosting dialog; it is notified once loading completes and closed when the current user
        /// deletes themself.
        /// </summary>
        private frmUserConfig userConfig;

        public ucUserSettings()
        {
            InitializeComponent();
        }

        public void SubscribeMainApp(frmMainApp app)
        {
            mainApp = app;
        }

        /// <summary>
        /// Uses btnSave.Enabled as the edit-mode flag; the grid click handler tests the same
        /// property before offering to save.
        /// </summary>
        public bool IsInEdit()
        {
            return btnSave.Enabled;
        }

        /// <summary>
        /// Runs the same validation and background save as the button, so it returns before the
        /// save has finished.
        /// </summary>
        public void Save()
        {
            btnSave_Click(this, new EventArgs());
        }

        public void LoadConfiguration(frmUserConfig conf)
        {
            userConfig = conf;

            // Headers are set by index for the first three designer columns; the fourth, display
            // name, keeps its designer header.
            dgvUserList.Columns[0].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_UserName);
            dgvUserList.Columns[1].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroup);
            dgvUserList.Columns[2].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Status);

            // Combobox für Namen initialisieren
            cbADNames.SetStyle(ComboBoxStyle.DropDown);
            cbADNames.SetAutoComplete();

            // Hinweistext im Textfeld setzen
            cbADNames.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserName), false);



            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.SaveChanges);
            tbUserName.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserName), false);
            tbDisplayedName.SetHint(LocaleWrapper.GetMsg(localeComponent.Name), false);
            tbUserPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password), false);
            tbUserPassword.DeactiveMultiline();
            tbUserPassword.SetPwActive();

            chbApplyUserFilter.Text = LocaleWrapper.GetMsg(localeComponent.UserFilter_Active);
            cbCustomerField.SetHint(LocaleWrapper.GetMsg(localeComponent.UserFilter_Column), false);
            // Requests DropDownList style here, whereas cbADNames uses DropDown so that a name not
            // in the list can be typed.
            cbCustomerField.SetStyle(ComboBoxStyle.DropDownList);
            tbCustomerValue.SetHint(LocaleWrapper.GetMsg(localeComponent.UserFilter_Value), false);

            cbUserGroup.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserGroup), false);
            cbUserGroup.InitUserSettingsControl(this);

            tabUserDetails.Text = LocaleWrapper.GetMsg(localeComponent.Desc_Data);

            tabUserrole.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroup);
            tabControl1.TabPages[0].Text = LocaleWrapper.GetMsg(localeComponent.UserRights);
            tabControl1.TabPages[1].Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            cbBlockUser.Text = LocaleWrapper.GetMsg(localeComponent.Usr_Block);
            tabControl1.TabPages[2].Text = LocaleWrapper.GetMsg(localeComponent.BlockedFields);

            // The config and both wrappers must exist before the worker below starts, because its
            // DoWork uses systemDb and customerDB.
            config = ConfigWrapper.GetConfigData();

            systemDb = new DatabaseWrapper(config.systemDBConfig);
            customerDB = new DatabaseWrapper(config.customerDBConfig);

            // Directory mode needs both the config flag and the license. Password and displayed
            // name are enabled either way; only the visible name control differs.
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && LicenseWrapper.ActiveDirectoryActive())
            {
                cbADNames.Visible = true;
                tbUserName.Visible = false;

                tbUserPassword.Enabled = true;
                tbDisplayedName.Enabled = true;
            }else{
                cbADNames.Visible = false;
                tbUserName.Visible = true;
                tbUserPassword.Enabled = true;
                tbDisplayedName.Enabled = true;
            }

            // DoWork only fills fields. Controls are touched in RunWorkerCompleted, which
            // BackgroundWorker raises on the UI thread when the worker is started from it.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += InitWork_DoWork;
            bgw.RunWorkerCompleted += InitWork_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }

        private void InitWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // InitDGV needs users and groups from DoWork and ends by filling the editor for the
            // first row.
            InitDGV();
            // Tests only the config flag, not the license that DoWork also checked before reading
            // directory names.
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                cbADNames.InitCombobox(ADNames, "");
            }
            // mainApp has to be set by now, or this call fails.
            mainApp.Notify_Dialog(userConfig);
        }

        private void InitCustomerFields()
        {
            List<CustomerField> customerFields = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
            _CustomerFields = new List<string>();

            // The empty first entry is what new users and users without a prefilter are shown
            // with, since DisplayUserSettings passes "" or the stored column name.
            _CustomerFields.Add("");

            foreach (CustomerField field in customerFields)
            {
                _CustomerFields.Add(field.name);
            }
        }

        /// <summary>
        /// Runs on a worker thread and only assigns fields; the order among these loads does not
        /// matter because InitDGV reads them only after all have finished.
        /// </summary>
        private void InitWork_DoWork(object sender, DoWorkEventArgs e)
        {

            InitCustomerFields();

            InitGroupsList();

            InitUsers();

            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && LicenseWrapper.ActiveDirectoryActive())
            {
                ADNames = ActiveDirectoryWrapper.GetADUsers();
            }
        }

        /// <summary>
        /// Finds the first group whose roleName exactly equals the combobox text (a case-sensitive
        /// Equals). With no match, for example the empty text shown for a new user, the summary
        /// panels are just cleared.
        /// </summary>
        public void RoleSelectionChanged()
        {
            IDO360_UserGroup selGroup = null;

            foreach (IDO360_UserGroup item in groups)
            {
                if (item.roleName.Equals(cbUserGroup.GetText()))
                {
                    selGroup = item;
                    break;
                }
            }
            if (selGroup != null)
            {
                InitSettingsSummary(selGroup);
            }
            else
            {
                ResetSettingsSummary();
            }
        }

        /// <summary>
        /// Clears the panels first, so repeated calls do not pile up labels. Each granted right
        /// adds one Arial 8pt DimGray label prefixed with "- ", checked in a fixed order, and
        /// docked to the top of pnRights.
        /// </summary>
        private void InitSettingsSummary(IDO360_UserGroup group)
        {
            ResetSettingsSummary();

            if (group.editLayout)
            {
                Label label = new Label();
                label.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditLayouts);
                label.ForeColor = Color.DimGray;
                label.AutoSize = false;
                label.Dock = DockStyle.Top;
                pnRights.Controls.Add(label);
            }

            if (group.editCardtype)
            {
                Label label2 = new Label();
                label2.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label2.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditCardtypes);
                label2.ForeColor = Color.DimGray;
                label2.AutoSize = false;
                label2.Dock = DockStyle.Top;
                pnRights.Controls.Add(label2);
            }

            if (group.createCardtype)
            {
                Label label3 = new Label();
                label3.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label3.Text = "- " + LocaleWrapper.GetMsg(localeComponent.CreateCardtypes);
                label3.ForeColor = Color.DimGray;
                label3.AutoSize = false;
                label3.Dock = DockStyle.Top;
                pnRights.Controls.Add(label3);
            }

            if (group.editData)
            {
                Label label4 = new Label();
                label4.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label4.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditData);
                label4.ForeColor = Color.DimGray;
                label4.AutoSize = false;
                label4.Dock = DockStyle.Top;
                pnRights.Controls.Add(label4);
            }

            if (group.print)
            {
                Label label5 = new Label();
                label5.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label5.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
                label5.ForeColor = Color.DimGray;
                label5.AutoSize = false;
                label5.Dock = DockStyle.Top;
                pnRights.Controls.Add(label5);
            }

            if (group.multiprint)
            {
                Label label6 = new Label();
                label6.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label6.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Multiprint);
                label6.ForeColor = Color.DimGray;
                label6.AutoSize = false;
                label6.Dock = DockStyle.Top;
                pnRights.Controls.Add(label6);
            }

            if (group.changeSettings)
            {
                Label label7 = new Label();
                label7.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label7.Text = "- " + LocaleWrapper.GetMsg(localeComponent.SettingsChange);
                label7.ForeColor = Color.DimGray;
                label7.AutoSize = false;
                label7.Dock = DockStyle.Top;
                pnRights.Controls.Add(label7);
            }

            if (group.editUsers)
            {
                Label label8 = new Label();
                label8.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label8.Text = "- " + LocaleWrapper.GetMsg(localeComponent.UserEdit);
                label8.ForeColor = Color.DimGray;
                label8.AutoSize = false;
                label8.Dock = DockStyle.Top;
                pnRights.Controls.Add(label8);
            }

            if (group.fileImport)
            {
                Label label9 = new Label();
                label9.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label9.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Import);
                label9.ForeColor = Color.DimGray;
                label9.AutoSize = false;
                label9.Dock = DockStyle.Top;
                pnRights.Controls.Add(label9);
            }

            if (group.fileExport)
            {
                Label label10 = new Label();
                label10.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label10.Text = "- Export";
                label10.ForeColor = Color.DimGray;
                label10.AutoSize = false;
                label10.Dock = DockStyle.Top;
                pnRights.Controls.Add(label10);
            }

            if (group.fileExport)
            {
                Label label11 = new Label();
                label11.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label11.Text = "- Export";
                label11.ForeColor = Color.DimGray;
                label11.AutoSize = false;
                label11.Dock = DockStyle.Top;
                pnRights.Controls.Add(label11);
            }

            if (group.editPrinterConfig)
            {
                Label label12 = new Label();
                label12.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                // Builds the printer-settings label from two localized strings joined by a space.
                label12.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Txt_Printer) + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
                label12.ForeColor = Color.DimGray;
                label12.AutoSize = false;
                label12.Dock = DockStyle.Top;
                pnRights.Controls.Add(label12);
            }

            // Changes the z-order of the docked labels, and that order decides how DockStyle.Top
            // stacks them.
            foreach (Control control in pnRights.Controls)
            {
                control.BringToFront();
            }

            // One label per card type in the group's cardTypesList; an empty list leaves
            // pnCardtypes empty.
            foreach (IDO360_CardType cardType in group.cardTypesList)
            {
                Label label13 = new Label();
                label13.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label13.Text = "- " + cardType.name;
                label13.ForeColor = Color.DimGray;
                label13.AutoSize = false;
                label13.Dock = DockStyle.Top;
                pnCardtypes.Controls.Add(label13);
            }

            foreach (Control control2 in pnCardtypes.Controls)
            {
                control2.BringToFront();
            }

            // Blocked fields are listed only when the group overrides global settings. In that
            // case a bold header with the active-status text comes first, then one label per field
            // name; otherwise pnBlocked stays empty after the reset.
            if (group.overrideGlobalSettings)
            {

                Label label15 = new Label();
                label15.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
                label15.Text = LocaleWrapper.GetMsg(localeComponent.Status_Active);
                label15.ForeColor = Color.DimGray;
                label15.AutoSize = false;
                label15.Dock = DockStyle.Top;
                pnBlocked.Controls.Add(label15);

                foreach (string str in group.blockedFields)
                {
                    Label label14 = new Label();
                    label14.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    label14.Text = "- " + str;
                    label14.ForeColor = Color.DimGray;
                    label14.AutoSize = false;
                    label14.Dock = DockStyle.Top;
                    pnBlocked.Controls.Add(label14);
                }

                foreach (Control item in pnBlocked.Controls)
                {
                    item.BringToFront();
                }
            }
        }

        /// <summary>
        /// Each loop runs backwards because RemoveAt shifts later indices down, and a forward loop
        /// would skip the control after each removal. Only a control whose Name equals the exempt
        /// name is kept; labels made with new Label() have an empty Name and are always removed.
        /// </summary>
        private void ResetSettingsSummary()
        {
            for (int num = pnRights.Controls.Count - 1; num >= 0; num--)
            {
                if (!pnRights.Controls[num].Name.Equals("lbRights"))
                {
                    pnRights.Controls.RemoveAt(num);
                }
            }

            for (int num2 = pnCardtypes.Controls.Count - 1; num2 >= 0; num2--)
            {
                if (!pnCardtypes.Controls[num2].Name.Equals("lbCardtypes"))
                {
                    pnCardtypes.Controls.RemoveAt(num2);
                }
            }

            for (int num3 = pnBlocked.Controls.Count - 1; num3 >= 0; num3--)
            {
                if (!pnBlocked.Controls[num3].Name.Equals("lbBlocked"))
                {
                    pnBlocked.Controls.RemoveAt(num3);
                }
            }
        }

        /// <summary>
        /// Runs on the init worker thread. It rebuilds the name list from the same group list, so
        /// the names follow the group order.
        /// </summary>
        public void InitGroupsList()
        {
            groups = systemDb.GetUserGroups();

            availableGroupsStringList = new List<string>();
            foreach (IDO360_UserGroup group in groups)
            {
                availableGroupsStringList.Add(group.roleName);
            }
        }

        /// <summary>
        /// Called at the end of the init, save and delete workers, so the grid rebuilt afterwards
        /// reflects the database.
        /// </summary>
        public void InitUsers()
        {
            users = systemDb.GetUsers();
        }

        /// <summary>
        /// Rebuilds every row from users, skipping inactive ones. Each row's Tag holds its
        /// IDO360_User object, which the click, delete and post-save handlers read back.
        /// </summary>
        private void InitDGV()
        {
            dgvUserList.SuspendLayout();
            dgvUserList.Rows.Clear();
            foreach (IDO360_User user in users)
            {
                if (user.active)
                {
                    try
                    {
                        // Takes the first group with a matching roleId. First throws when none
                        // matches, and the catch below then drops that user's row; for example,
                        // roleId 3 with groups 1 and 2 gives no row.
                        string text = (from x in (from x in groups
                                                  where x.roleId == user.roleId
                                                  select x).ToList()
                                       select x).First().roleName;
                        // The cell order matches the designer columns: user name, group, status
                        // text (blocked or active), displayed name. A null display name becomes
                        // "".
                        dgvUserList.Rows.Add(user.userName, string.IsNullOrEmpty(text) ? "" : text, user.blocked ? LocaleWrapper.GetMsg(localeComponent.Status_Blocked) : LocaleWrapper.GetMsg(localeComponent.Status_Active), string.IsNullOrEmpty(user.displayedName) ? "" : user.displayedName);
                        dgvUserList.Rows[dgvUserList.Rows.Count - 1].Tag = user;
                        // New rows are left unselected so that DisplayUserSettings decides which
                        // row is selected.
                        dgvUserList.Rows[dgvUserList.Rows.Count - 1].Selected = false;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            dgvUserList.ResumeLayout(performLayout: false);
            dgvUserList.PerformLayout();

            DisplayUserSettings();
        }

        /// <summary>
        /// newUser true clears selectedUser and opens the panel with a blank prefilter. Otherwise
        /// the panel is read-only and shows selectedUser, falling back to the first grid row when
        /// it is null.
        /// </summary>
        private void DisplayUserSettings(bool newUser = false)
        {

            btnEdit.Enabled = true;

            cbADNames.Enabled = true;
            cbUserGroup.Enabled = true;
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                tbUserPassword.Enabled = true;
            }

            
            // With no rows at all the editor panel is hidden.
            if (dgvUserList.Rows.Count == 0)
            {
                pnUserSettings.Visible = false;
            }
            else
            {
                pnUserSettings.Visible = true;
            }

            if (newUser)
            {
                pnUserSettings.Enabled = true;
                selectedUser = null;
                cbADNames.InitCombobox(ADNames, "");

                cbCustomerField.InitCombobox(_CustomerFields, "");
                tbCustomerValue.SetText("");
                chbApplyUserFilter.Checked = false;

            }
            else
            {
                pnUserSettings.Enabled = false;
                if (selectedUser == null)
                {
                    dgvUserList.Rows[0].Selected = true;
                    selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
                }

                // The user with id 1 cannot be deleted; further down its block flag, name and
                // group are also locked.
                if (selectedUser.userId == 1)
                {
                    btnDelete.Enabled = false;
                }
                else
                {
                    btnDelete.Enabled = true;
                }

                // Fills the prefilter controls from the stored filter of the user being shown.
                cbCustomerField.InitCombobox(_CustomerFields, selectedUser.preFilter.CustomerColumnName);
                tbCustomerValue.SetText(selectedUser.preFilter.CustomerColumnValue);
                chbApplyUserFilter.Checked = selectedUser.preFilter.isSet;

            }

            if (selectedUser != null)
            {
                // Keeps the shown user's name selectable even when the directory list lacks it,
                // then re-sorts with the default string comparer.
                if (!ADNames.Contains(selectedUser.userName))
                {
                    ADNames.Add(selectedUser.userName);
                    ADNames = ADNames.OrderBy(x => x).ToList();
                }

                cbADNames.InitCombobox(ADNames, selectedUser.userName);



                if (selectedUser.userId == 1)
                {
                    cbBlockUser.Enabled = false;
                    cbADNames.Enabled = false;
                    cbUserGroup.Enabled = false;
                    if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
                    {
                        tbUserPassword.Enabled = true;
                    }
                }
                else
                {
                    cbBlockUser.Enabled = true;
                }
            }

            // Each field falls back to an empty value for a new user; the group combobox
            // preselects the user's userRole.roleName.
            tbUserName.SetText((selectedUser != null) ? selectedUser.userName : "");
            tbDisplayedName.SetText((selectedUser != null) ? selectedUser.displayedName : "");
            tbUserPassword.SetText((selectedUser != null) ? selectedUser.pw : "");
            cbBlockUser.Checked = selectedUser != null && selectedUser.blocked;
            cbUserGroup.InitCombobox(availableGroupsStringList, (selectedUser != null) ? selectedUser.userRole.roleName : "");
            // Setting Checked to its current value raises no CheckedChanged, so the filter panel's
            // enabled state is synced explicitly.
            chbApplyUserFilter_CheckedChanged(this, new EventArgs());
            // Refreshes the rights summary for whatever group the combobox now shows.
            RoleSelectionChanged();
        }

        private void CreateNewUser()
        {
            DisplayUserSettings(newUser: true);
        }

        /// <summary>
        /// Deletes only after confirmation and only when a user is selected. The worker receives a
        /// new object holding just the id and name, which is all DoWork reads.
        /// </summary>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += DeleteUser_DoWork;
            bgWorker.RunWorkerCompleted += DeleteUser_RunWorkerCompleted;
            if (selectedUser != null && MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_DeleteSure), LocaleWrapper.GetMsg(localeComponent.Btn_Delete), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                IDO360_User userToDelete = new IDO360_User();
                userToDelete.userId = selectedUser.userId;
                userToDelete.userName = selectedUser.userName;
                bgWorker.RunWorkerAsync(userToDelete);
            }
        }

        /// <summary>
        /// Clearing selectedUser makes InitDGV's DisplayUserSettings show the first remaining row.
        /// If the deleted id is the logged-in user's, the app logs out and the dialog closes.
        /// </summary>
        private void DeleteUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            selectedUser = null;
            InitDGV();

            IDO360_User deletedUser = (IDO360_User)e.Result;
            if (frmMainApp.GetCurrentUser().userId == deletedUser.userId)
            {
                mainApp.Navigate(NAVIGATION.LOGOUT);
                userConfig.CloseThis();
            }
        }

        /// <summary>
        /// Deletes, writes a protocol entry with the user's name, and reloads users; the argument
        /// goes back as the result for the completion handler.
        /// </summary>
        private void DeleteUser_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_User userToDelete = (IDO360_User)e.Argument;
            systemDb.DeleteUser(userToDelete.userId);
            ProtocolWrapper.CreateProtocolEntrySettings(UserAction.USER_DELETE, ProtocolDesc.User_Settings, userToDelete.userName);
            selectedUserId = 0;
            e.Result = userToDelete;
            InitUsers();
        }

        private void dgvUserList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Shared Paint handler for panel3 and pnUserInformation. It draws a light-gray outline
        /// with 10px corner arcs that GraphicsPath joins by straight edges. The -2 offsets keep the
        /// right and bottom arcs inside the client area: for a width of 414 the right arcs start at
        /// x=402 and end at 412. The final line closes the left edge.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int num = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, num, num, 180f, 90f);
            path.AddArc(control.Width - num - 2, 0, num, num, 270f, 90f);
            path.AddArc(control.Width - num - 2, control.Height - num - 2, num, num, 0f, 90f);
            path.AddArc(0, control.Height - num - 2, num, num, 90f, 90f);
            path.AddLine(0, control.Height - num, 0, num / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray), path);
        }

        private void ucUserSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            CreateNewUser();
        }

        /// <summary>
        /// Unlocks the editor; Edit stays disabled until a save completes or another row is clicked
        /// while in edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            IDO360_User user = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
            pnUserSettings.Enabled = true;
            btnEdit.Enabled = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            btnDeleteUser_Click(this, new EventArgs());
        }

        /// <summary>
        /// The name is required before anything is written. In directory mode it is the combobox's
        /// selected text, otherwise tbUserName.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                if (string.IsNullOrEmpty(cbADNames.GetSelectedText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(tbUserName.GetText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                    return;
                }
            }

            


            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += SaveUser_DoWork;
            bgWorker.RunWorkerCompleted += SaveUser_RunWorkerCompleted;
            // A null selectedUser means insert. userId 0 is what SaveUser_DoWork tests to choose
            // InsertNewUser over UpdateUser.
            if(selectedUser == null)
            {
                string userName = tbUserName.GetText();

                if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
                {
                    userName = cbADNames.GetSelectedText();
                }

                selectedUser = new IDO360_User();
                selectedUser.userName = userName;
                selectedUser.pw = tbUserPassword.GetText();
                selectedUser.uidLoginActive = false;
                selectedUser.uidLoginVal = "";
                selectedUser.displayedName = tbDisplayedName.GetText();
                selectedUser.userId = 0;
                selectedUser.blocked = cbBlockUser.Checked;
                string groupUName = cbUserGroup.GetText();
                // When no role name matches, roleId and userRole are not assigned here.
                foreach (IDO360_UserGroup group in groups)
                {
                    if (group.roleName.Equals(groupUName))
                    {
                        selectedUser.roleId = group.roleId;
                        selectedUser.userRole = group;
                        break;
                    }
                }
            }
            else
            {


                // Edits the existing object in place, so grid rows that hold the same object in
                // their Tag see the new values before the save runs.
                string userName = tbUserName.GetText();
                if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
                {
                    userName = cbADNames.GetSelectedText();
                }
                selectedUser.userName = userName;
                selectedUser.pw = tbUserPassword.GetText();
                selectedUser.uidLoginActive = false;
                selectedUser.uidLoginVal = "";
                selectedUser.displayedName = tbDisplayedName.GetText();
                selectedUser.blocked = cbBlockUser.Checked;
                string groupUName = cbUserGroup.GetText();
                foreach (IDO360_UserGroup group in groups)
                {
                    if (group.roleName.Equals(groupUName))
                    {
                        selectedUser.roleId = group.roleId;
                        selectedUser.userRole = group;
                        break;
                    }
                }
            }

            // The prefilter is written for both new and existing users, whether or not the filter
            // is enabled.
            selectedUser.preFilter.isSet = chbApplyUserFilter.Checked;
            selectedUser.preFilter.CustomerColumnName = cbCustomerField.GetText();
            selectedUser.preFilter.CustomerColumnValue = tbCustomerValue.GetText();
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// A false result means the name is taken. selectedUser then keeps its id, so for a new
        /// user the next save tries the insert again.
        /// </summary>
        private void SaveUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!(bool)e.Result)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                tbUserName.Focus();
                return;
            }
            // InitDGV redisplays selectedUser; the loop then selects its row by userId, which for
            // an insert relies on InsertNewUser (called with ref) leaving the stored id in
            // selectedUser.
            InitDGV();
            foreach (DataGridViewRow row in dgvUserList.Rows)
            {
                if (selectedUser.userId == ((IDO360_User)row.Tag).userId)
                {
                    row.Selected = true;
                    break;
                }
            }
            btnEdit.Enabled = true;
            pnUserSettings.Enabled = false;
        }

        /// <summary>
        /// Result starts true and is set false only on a name clash, which returns before
        /// InitUsers. Inserts check the name alone; updates also pass the user's own id to
        /// UserExists.
        /// </summary>
        private void SaveUser_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = true;
            if (selectedUser.userId == 0)
            {
                if (systemDb.UserExists(selectedUser.userName))
                {
                    e.Result = false;
                    return;
                }
                else
                {
                    systemDb.InsertNewUser(ref selectedUser);
                    ProtocolWrapper.CreateProtocolEntrySettings(UserAction.USER_CREATE, ProtocolDesc.User_Settings, selectedUser.userName);
                    frmMainApp.SettingsChanged(UserAction.USER_SETTINGS);
                }
            }
            else if (systemDb.UserExists(selectedUser.userName, selectedUser.userId))
            {
                e.Result = false;
                return;
            }
            else
            {
                systemDb.UpdateUser(selectedUser);
                ProtocolWrapper.CreateProtocolEntrySettings(UserAction.USER_UPDATE, ProtocolDesc.User_Settings, selectedUser.userName);
                frmMainApp.SettingsChanged(UserAction.USER_SETTINGS);
            }
            InitUsers();
        }

        private void cbBlockUser_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Reads the user from the row selected at click time. Delete is disabled for id 1.
        /// </summary>
        private void dgvUserList_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (((IDO360_User)dgvUserList.SelectedRows[0].Tag).userId == 1)
            {
                btnDelete.Enabled = false;
            }
            else
            {
                btnDelete.Enabled = true;
            }
            // In edit mode the user is asked first. Yes saves the pending edit and does not switch
            // to the clicked user; No discards it and shows the clicked user.
            if (btnSave.Enabled)
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnSave_Click(this, new EventArgs());
                    return;
                }
                btnEdit.Enabled = true;
                selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
                DisplayUserSettings(newUser: false);
            }
            else
            {
                selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
                DisplayUserSettings(newUser: false);
            }
        }

        /// <summary>
        /// Shows fixed German and English help text about directory login through FrmHelpDialog.
        /// </summary>
        private void btnHelpAutoNum_Click(object sender, EventArgs e)
        {
            string textDe = "AD-Anmeldung:\r\n" +
                        "Wenn der Benutzername aus der Liste der verfügbaren sAMAccountNames ausgewählt wird, ist keine Passworteingabe erforderlich.\r\n" +
                        "Ist der gewünschte sAMAccountName nicht in der Liste enthalten, kann er manuell eingegeben werden.";

            string textEn = "AD Login:\r\n" +
                            "If the username is selected from the list of available sAMAccountNames, no password is required.\r\n" +
                            "If the desired sAMAccountName is not listed, you can enter it manually.";

            FrmHelpDialog.ShowHelp(this, textDe, textEn, "Active Directory Login");
        }

        /// <summary>
        /// Shows fixed German and English help text about the per-user prefilter, titled with a
        /// localized heading.
        /// </summary>
        private void btnUserFilterHelp_Click(object sender, EventArgs e)
        {
            string textDe = "Vorfilter für Benutzer:\r\n" +
                            "Aktivieren Sie diese Option, um Datensätze eines Benutzers zusätzlich einzuschränken.\r\n\r\n" +
                            "Wählen Sie ein Kundenfeld und geben Sie einen Filterwert an.\r\n" +
                            "Bereichsangaben sind möglich (z.B. 1-100).\r\n" +
                            "Empfohlen für Zahlenspalten; bei Textspalten können die Ergebnisse variieren.\r\n\r\n" +
                            "Nur Datensätze, die diese Bedingung erfüllen, werden dem Benutzer angezeigt.";




            string textEn = "User Prefilter:\r\n" +
                            "Enable this option to further restrict the records visible to a user.\r\n\r\n" +
                            "Select a customer field and specify a filter value.\r\n" +
                            "Range inputs are supported (e.g., 1–100).\r\n" +
                            "Recommended for numeric fields; results may vary for text fields.\r\n\r\n" +
                            "Only records that match this condition will be shown to the user.\r\n" +
                            "This allows you to define individual data restrictions per user.";

            FrmHelpDialog.ShowHelp(this, textDe, textEn, LocaleWrapper.GetMsg(localeComponent.UserFilter_Main));

        }

        /// <summary>
        /// The column and value inputs are editable only while the prefilter checkbox is checked.
        /// </summary>
        private void chbApplyUserFilter_CheckedChanged(object sender, EventArgs e)
        {
            pnUserFilterContainer.Enabled = chbApplyUserFilter.Checked;
        }
    }
}
