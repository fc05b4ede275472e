namespace NorvaLix.src.Settings
{
    partial class ucUserSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvUserList = new System.Windows.Forms.DataGridView();
            this.CheckEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnUserSettings = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbUserData = new System.Windows.Forms.Label();
            this.pnUserInformation = new System.Windows.Forms.Panel();
            this.btnUserFilterHelp = new System.Windows.Forms.Button();
            this.chbApplyUserFilter = new System.Windows.Forms.CheckBox();
            this.pnUserFilterContainer = new System.Windows.Forms.Panel();
            this.btnHelpAutoNum = new System.Windows.Forms.Button();
            this.cbADNames = new NorvaLix.src.CustomElements.ucCombobox();
            this.tbDisplayedName = new NorvaLix.src.CustomElements.ucTextbox();
            this.cbBlockUser = new System.Windows.Forms.CheckBox();
            this.cbUserGroup = new NorvaLix.src.CustomElements.ucCombobox();
            this.tbUserPassword = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUserName = new NorvaLix.src.CustomElements.ucTextbox();
            this.pnInfoRole = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnRights = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnCardtypes = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnBlocked = new System.Windows.Forms.Panel();
            this.pnSeparator = new System.Windows.Forms.Panel();
            this.tabDetails = new System.Windows.Forms.TabControl();
            this.tabUserDetails = new System.Windows.Forms.TabPage();
            this.tabUserrole = new System.Windows.Forms.TabPage();
            this.cbCustomerField = new NorvaLix.src.CustomElements.ucCombobox();
            this.tbCustomerValue = new NorvaLix.src.CustomElements.ucTextbox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).BeginInit();
            this.pnUserSettings.SuspendLayout();
            this.pnUserInformation.SuspendLayout();
            this.pnUserFilterContainer.SuspendLayout();
            this.pnInfoRole.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.tabUserDetails.SuspendLayout();
            this.tabUserrole.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnAddNew);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(13, 9);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.panel1.Size = new System.Drawing.Size(426, 550);
            this.panel1.TabIndex = 44;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::NorvaLix.Properties.Resources._169_delete_1;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(385, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::NorvaLix.Properties.Resources._017_edit_1;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(349, 10);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 63;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(313, 10);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(30, 30);
            this.btnAddNew.TabIndex = 62;
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvUserList);
            this.panel3.Location = new System.Drawing.Point(3, 52);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(414, 493);
            this.panel3.TabIndex = 53;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // dgvUserList
            // 
            this.dgvUserList.AllowDrop = true;
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.AllowUserToDeleteRows = false;
            this.dgvUserList.AllowUserToOrderColumns = true;
            this.dgvUserList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserList.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUserList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvUserList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserList.ColumnHeadersHeight = 30;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckEntry,
            this.Column1,
            this.Column2,
            this.colDisplayName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserList.EnableHeadersVisualStyles = false;
            this.dgvUserList.GridColor = System.Drawing.Color.LightGray;
            this.dgvUserList.Location = new System.Drawing.Point(5, 5);
            this.dgvUserList.MultiSelect = false;
            this.dgvUserList.Name = "dgvUserList";
            this.dgvUserList.ReadOnly = true;
            this.dgvUserList.RowHeadersVisible = false;
            this.dgvUserList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvUserList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvUserList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvUserList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgvUserList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvUserList.RowTemplate.Height = 30;
            this.dgvUserList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserList.Size = new System.Drawing.Size(404, 483);
            this.dgvUserList.TabIndex = 28;
            this.dgvUserList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserList_CellMouseClick_1);
            // 
            // CheckEntry
            // 
            this.CheckEntry.FillWeight = 101.7259F;
            this.CheckEntry.HeaderText = "Name";
            this.CheckEntry.Name = "CheckEntry";
            this.CheckEntry.ReadOnly = true;
            this.CheckEntry.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CheckEntry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Benutzergruppe";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Status";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.HeaderText = "Name";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.ReadOnly = true;
            // 
            // pnUserSettings
            // 
            this.pnUserSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnUserSettings.Controls.Add(this.panel4);
            this.pnUserSettings.Controls.Add(this.btnSave);
            this.pnUserSettings.Controls.Add(this.lbUserData);
            this.pnUserSettings.Controls.Add(this.pnUserInformation);
            this.pnUserSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnUserSettings.Enabled = false;
            this.pnUserSettings.Location = new System.Drawing.Point(3, 3);
            this.pnUserSettings.Name = "pnUserSettings";
            this.pnUserSettings.Size = new System.Drawing.Size(349, 513);
            this.pnUserSettings.TabIndex = 45;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(12, 46);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(327, 1);
            this.panel4.TabIndex = 70;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(184, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(157, 30);
            this.btnSave.TabIndex = 63;
            this.btnSave.Text = "Änderungen übernehmen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbUserData
            // 
            this.lbUserData.AutoSize = true;
            this.lbUserData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserData.ForeColor = System.Drawing.Color.DimGray;
            this.lbUserData.Location = new System.Drawing.Point(23, 51);
            this.lbUserData.Name = "lbUserData";
            this.lbUserData.Size = new System.Drawing.Size(0, 16);
            this.lbUserData.TabIndex = 30;
            // 
            // pnUserInformation
            // 
            this.pnUserInformation.Controls.Add(this.btnUserFilterHelp);
            this.pnUserInformation.Controls.Add(this.chbApplyUserFilter);
            this.pnUserInformation.Controls.Add(this.pnUserFilterContainer);
            this.pnUserInformation.Controls.Add(this.btnHelpAutoNum);
            this.pnUserInformation.Controls.Add(this.cbADNames);
            this.pnUserInformation.Controls.Add(this.tbDisplayedName);
            this.pnUserInformation.Controls.Add(this.cbBlockUser);
            this.pnUserInformation.Controls.Add(this.cbUserGroup);
            this.pnUserInformation.Controls.Add(this.tbUserPassword);
            this.pnUserInformation.Controls.Add(this.tbUserName);
            this.pnUserInformation.Location = new System.Drawing.Point(11, 60);
            this.pnUserInformation.Name = "pnUserInformation";
            this.pnUserInformation.Size = new System.Drawing.Size(329, 444);
            this.pnUserInformation.TabIndex = 64;
            this.pnUserInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // btnUserFilterHelp
            // 
            this.btnUserFilterHelp.Location = new System.Drawing.Point(291, 245);
            this.btnUserFilterHelp.Name = "btnUserFilterHelp";
            this.btnUserFilterHelp.Size = new System.Drawing.Size(24, 23);
            this.btnUserFilterHelp.TabIndex = 76;
            this.btnUserFilterHelp.Text = "?";
            this.btnUserFilterHelp.UseVisualStyleBackColor = true;
            this.btnUserFilterHelp.Click += new System.EventHandler(this.btnUserFilterHelp_Click);
            // 
            // chbApplyUserFilter
            // 
            this.chbApplyUserFilter.FlatAppearance.BorderSize = 0;
            this.chbApplyUserFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbApplyUserFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbApplyUserFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbApplyUserFilter.Location = new System.Drawing.Point(14, 248);
            this.chbApplyUserFilter.Name = "chbApplyUserFilter";
            this.chbApplyUserFilter.Size = new System.Drawing.Size(271, 22);
            this.chbApplyUserFilter.TabIndex = 75;
            this.chbApplyUserFilter.Text = "Benutzerdefinierten Vorfilter verwenden";
            this.chbApplyUserFilter.UseVisualStyleBackColor = true;
            this.chbApplyUserFilter.CheckedChanged += new System.EventHandler(this.chbApplyUserFilter_CheckedChanged);
            // 
            // pnUserFilterContainer
            // 
            this.pnUserFilterContainer.Controls.Add(this.tbCustomerValue);
            this.pnUserFilterContainer.Controls.Add(this.cbCustomerField);
            this.pnUserFilterContainer.Location = new System.Drawing.Point(7, 272);
            this.pnUserFilterContainer.Name = "pnUserFilterContainer";
            this.pnUserFilterContainer.Size = new System.Drawing.Size(317, 88);
            this.pnUserFilterContainer.TabIndex = 74;
            // 
            // btnHelpAutoNum
            // 
            this.btnHelpAutoNum.Location = new System.Drawing.Point(291, 6);
            this.btnHelpAutoNum.Name = "btnHelpAutoNum";
            this.btnHelpAutoNum.Size = new System.Drawing.Size(24, 23);
            this.btnHelpAutoNum.TabIndex = 73;
            this.btnHelpAutoNum.Text = "?";
            this.btnHelpAutoNum.UseVisualStyleBackColor = true;
            this.btnHelpAutoNum.Click += new System.EventHandler(this.btnHelpAutoNum_Click);
            // 
            // cbADNames
            // 
            this.cbADNames.BackColor = System.Drawing.Color.White;
            this.cbADNames.Location = new System.Drawing.Point(9, 32);
            this.cbADNames.Name = "cbADNames";
            this.cbADNames.Size = new System.Drawing.Size(311, 42);
            this.cbADNames.TabIndex = 46;
            // 
            // tbDisplayedName
            // 
            this.tbDisplayedName.BackColor = System.Drawing.Color.White;
            this.tbDisplayedName.Location = new System.Drawing.Point(9, 176);
            this.tbDisplayedName.Name = "tbDisplayedName";
            this.tbDisplayedName.Size = new System.Drawing.Size(311, 42);
            this.tbDisplayedName.TabIndex = 1;
            // 
            // cbBlockUser
            // 
            this.cbBlockUser.FlatAppearance.BorderSize = 0;
            this.cbBlockUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.Location = new System.Drawing.Point(14, 221);
            this.cbBlockUser.Name = "cbBlockUser";
            this.cbBlockUser.Size = new System.Drawing.Size(235, 22);
            this.cbBlockUser.TabIndex = 68;
            this.cbBlockUser.UseVisualStyleBackColor = true;
            // 
            // cbUserGroup
            // 
            this.cbUserGroup.BackColor = System.Drawing.Color.White;
            this.cbUserGroup.Location = new System.Drawing.Point(9, 80);
            this.cbUserGroup.Name = "cbUserGroup";
            this.cbUserGroup.Size = new System.Drawing.Size(311, 42);
            this.cbUserGroup.TabIndex = 3;
            // 
            // tbUserPassword
            // 
            this.tbUserPassword.BackColor = System.Drawing.Color.White;
            this.tbUserPassword.Location = new System.Drawing.Point(9, 128);
            this.tbUserPassword.Name = "tbUserPassword";
            this.tbUserPassword.Size = new System.Drawing.Size(311, 42);
            this.tbUserPassword.TabIndex = 2;
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.White;
            this.tbUserName.Location = new System.Drawing.Point(13, 29);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(311, 42);
            this.tbUserName.TabIndex = 0;
            // 
            // pnInfoRole
            // 
            this.pnInfoRole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnInfoRole.Controls.Add(this.tabControl1);
            this.pnInfoRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnInfoRole.Location = new System.Drawing.Point(3, 3);
            this.pnInfoRole.Name = "pnInfoRole";
            this.pnInfoRole.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.pnInfoRole.Size = new System.Drawing.Size(349, 513);
            this.pnInfoRole.TabIndex = 33;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(335, 499);
            this.tabControl1.TabIndex = 64;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.pnRights);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(327, 473);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // pnRights
            // 
            this.pnRights.AutoScroll = true;
            this.pnRights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRights.Location = new System.Drawing.Point(3, 3);
            this.pnRights.Name = "pnRights";
            this.pnRights.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnRights.Size = new System.Drawing.Size(321, 467);
            this.pnRights.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.pnCardtypes);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(327, 473);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // pnCardtypes
            // 
            this.pnCardtypes.AutoScroll = true;
            this.pnCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardtypes.Location = new System.Drawing.Point(3, 3);
            this.pnCardtypes.Name = "pnCardtypes";
            this.pnCardtypes.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnCardtypes.Size = new System.Drawing.Size(321, 467);
            this.pnCardtypes.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.pnBlocked);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(327, 473);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // pnBlocked
            // 
            this.pnBlocked.AutoScroll = true;
            this.pnBlocked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBlocked.Location = new System.Drawing.Point(3, 3);
            this.pnBlocked.Name = "pnBlocked";
            this.pnBlocked.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnBlocked.Size = new System.Drawing.Size(321, 467);
            this.pnBlocked.TabIndex = 34;
            // 
            // pnSeparator
            // 
            this.pnSeparator.BackColor = System.Drawing.Color.DarkGray;
            this.pnSeparator.Location = new System.Drawing.Point(440, 9);
            this.pnSeparator.Name = "pnSeparator";
            this.pnSeparator.Size = new System.Drawing.Size(1, 545);
            this.pnSeparator.TabIndex = 63;
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.tabUserDetails);
            this.tabDetails.Controls.Add(this.tabUserrole);
            this.tabDetails.Location = new System.Drawing.Point(452, 9);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.SelectedIndex = 0;
            this.tabDetails.Size = new System.Drawing.Size(363, 545);
            this.tabDetails.TabIndex = 64;
            // 
            // tabUserDetails
            // 
            this.tabUserDetails.BackColor = System.Drawing.Color.White;
            this.tabUserDetails.Controls.Add(this.pnUserSettings);
            this.tabUserDetails.Location = new System.Drawing.Point(4, 22);
            this.tabUserDetails.Name = "tabUserDetails";
            this.tabUserDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabUserDetails.Size = new System.Drawing.Size(355, 519);
            this.tabUserDetails.TabIndex = 0;
            this.tabUserDetails.Text = "tabPage4";
            // 
            // tabUserrole
            // 
            this.tabUserrole.BackColor = System.Drawing.Color.White;
            this.tabUserrole.Controls.Add(this.pnInfoRole);
            this.tabUserrole.ForeColor = System.Drawing.Color.White;
            this.tabUserrole.Location = new System.Drawing.Point(4, 22);
            this.tabUserrole.Name = "tabUserrole";
            this.tabUserrole.Padding = new System.Windows.Forms.Padding(3);
            this.tabUserrole.Size = new System.Drawing.Size(355, 519);
            this.tabUserrole.TabIndex = 1;
            this.tabUserrole.Text = "tabPage5";
            // 
            // cbCustomerField
            // 
            this.cbCustomerField.BackColor = System.Drawing.Color.White;
            this.cbCustomerField.Location = new System.Drawing.Point(2, 3);
            this.cbCustomerField.Name = "cbCustomerField";
            this.cbCustomerField.Size = new System.Drawing.Size(311, 42);
            this.cbCustomerField.TabIndex = 4;
            // 
            // tbCustomerValue
            // 
            this.tbCustomerValue.BackColor = System.Drawing.Color.White;
            this.tbCustomerValue.Location = new System.Drawing.Point(2, 47);
            this.tbCustomerValue.Name = "tbCustomerValue";
            this.tbCustomerValue.Size = new System.Drawing.Size(311, 42);
            this.tbCustomerValue.TabIndex = 5;
            // 
            // ucUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabDetails);
            this.Controls.Add(this.pnSeparator);
            this.Controls.Add(this.panel1);
            this.Name = "ucUserSettings";
            this.Size = new System.Drawing.Size(903, 559);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucUserSettings_Paint);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).EndInit();
            this.pnUserSettings.ResumeLayout(false);
            this.pnUserSettings.PerformLayout();
            this.pnUserInformation.ResumeLayout(false);
            this.pnUserFilterContainer.ResumeLayout(false);
            this.pnInfoRole.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.tabUserDetails.ResumeLayout(false);
            this.tabUserrole.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvUserList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnUserSettings;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnInfoRole;
        private System.Windows.Forms.Panel pnCardtypes;
        private System.Windows.Forms.Panel pnRights;
        private System.Windows.Forms.Label lbUserData;
        private System.Windows.Forms.Panel pnUserInformation;
        private System.Windows.Forms.CheckBox cbBlockUser;
        private NorvaLix.src.CustomElements.ucCombobox cbUserGroup;
        private NorvaLix.src.CustomElements.ucTextbox tbUserPassword;
        private NorvaLix.src.CustomElements.ucTextbox tbDisplayedName;
        private NorvaLix.src.CustomElements.ucTextbox tbUserName;
        private NorvaLix.src.CustomElements.ucCombobox cbADNames;
        private System.Windows.Forms.Panel pnSeparator;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnBlocked;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnHelpAutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.TabControl tabDetails;
        private System.Windows.Forms.TabPage tabUserDetails;
        private System.Windows.Forms.TabPage tabUserrole;
        private System.Windows.Forms.Panel pnUserFilterContainer;
        private System.Windows.Forms.CheckBox chbApplyUserFilter;
        private System.Windows.Forms.Button btnUserFilterHelp;
        private NorvaLix.src.CustomElements.ucCombobox cbCustomerField;
        private NorvaLix.src.CustomElements.ucTextbox tbCustomerValue;
    }
}
