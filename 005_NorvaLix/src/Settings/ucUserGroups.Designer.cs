namespace NorvaLix.src.Settings
{
    partial class ucUserGroups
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvUserGroup = new System.Windows.Forms.DataGridView();
            this.CheckEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.pnSeparator = new System.Windows.Forms.Panel();
            this.pnGroupSettings = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnUserInformation = new System.Windows.Forms.Panel();
            this.chbManageReports = new System.Windows.Forms.CheckBox();
            this.lbManageReports = new System.Windows.Forms.Label();
            this.cbChangePrinterSettings = new System.Windows.Forms.CheckBox();
            this.lbChangePrinterSettings = new System.Windows.Forms.Label();
            this.cbFileExport = new System.Windows.Forms.CheckBox();
            this.lbEditLayouts = new System.Windows.Forms.Label();
            this.lbExport = new System.Windows.Forms.Label();
            this.cbEditLayouts = new System.Windows.Forms.CheckBox();
            this.chbFileImport = new System.Windows.Forms.CheckBox();
            this.lbCreateCard = new System.Windows.Forms.Label();
            this.lbImport = new System.Windows.Forms.Label();
            this.cbCreateCardtypes = new System.Windows.Forms.CheckBox();
            this.cbEditUser = new System.Windows.Forms.CheckBox();
            this.lbEditCard = new System.Windows.Forms.Label();
            this.lbEditUser = new System.Windows.Forms.Label();
            this.cbEditCardtypes = new System.Windows.Forms.CheckBox();
            this.lbEditData = new System.Windows.Forms.Label();
            this.cbChangeSettings = new System.Windows.Forms.CheckBox();
            this.cbEditData = new System.Windows.Forms.CheckBox();
            this.lbPrint = new System.Windows.Forms.Label();
            this.lbChangeSettings = new System.Windows.Forms.Label();
            this.cbPrint = new System.Windows.Forms.CheckBox();
            this.cbMultiprint = new System.Windows.Forms.CheckBox();
            this.lbMultiPrint = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnCardtypesContainer = new System.Windows.Forms.Panel();
            this.pnCardtypes = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.chbMarkAll = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnBlockedFieldsContainer = new System.Windows.Forms.Panel();
            this.pnBlockedFields = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chbOverrideGlobal = new System.Windows.Forms.CheckBox();
            this.pageVisibleFields = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnVisibleFields = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chbUseVisibleFields = new System.Windows.Forms.CheckBox();
            this.pageReadonlyUIFields = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnReadonlyUI = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.chbReadonlyUIFields = new System.Windows.Forms.CheckBox();
            this.tbName = new NorvaLix.src.CustomElements.ucTextbox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbSelectAll = new System.Windows.Forms.Label();
            this.lbBlockedFieldsActive = new System.Windows.Forms.Label();
            this.lbBlockedFields = new System.Windows.Forms.Label();
            this.lbRights = new System.Windows.Forms.Label();
            this.lbUserRights = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).BeginInit();
            this.pnGroupSettings.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnUserInformation.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnCardtypesContainer.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnBlockedFieldsContainer.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pageVisibleFields.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pageReadonlyUIFields.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.pnSeparator);
            this.panel1.Controls.Add(this.pnGroupSettings);
            this.panel1.Location = new System.Drawing.Point(13, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 634);
            this.panel1.TabIndex = 45;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.btnEdit);
            this.panel5.Controls.Add(this.btnDelete);
            this.panel5.Controls.Add(this.btnAddNew);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(212, 634);
            this.panel5.TabIndex = 63;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dgvUserGroup);
            this.panel2.Location = new System.Drawing.Point(2, 51);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(198, 568);
            this.panel2.TabIndex = 46;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // dgvUserGroup
            // 
            this.dgvUserGroup.AllowDrop = true;
            this.dgvUserGroup.AllowUserToAddRows = false;
            this.dgvUserGroup.AllowUserToDeleteRows = false;
            this.dgvUserGroup.AllowUserToOrderColumns = true;
            this.dgvUserGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUserGroup.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvUserGroup.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserGroup.ColumnHeadersHeight = 40;
            this.dgvUserGroup.ColumnHeadersVisible = false;
            this.dgvUserGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckEntry});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserGroup.EnableHeadersVisualStyles = false;
            this.dgvUserGroup.GridColor = System.Drawing.Color.LightGray;
            this.dgvUserGroup.Location = new System.Drawing.Point(10, 10);
            this.dgvUserGroup.MultiSelect = false;
            this.dgvUserGroup.Name = "dgvUserGroup";
            this.dgvUserGroup.ReadOnly = true;
            this.dgvUserGroup.RowHeadersVisible = false;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgvUserGroup.RowTemplate.Height = 30;
            this.dgvUserGroup.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserGroup.Size = new System.Drawing.Size(178, 548);
            this.dgvUserGroup.TabIndex = 28;
            this.dgvUserGroup.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserGroup_CellMouseClick);
            // 
            // CheckEntry
            // 
            this.CheckEntry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CheckEntry.FillWeight = 101.7259F;
            this.CheckEntry.HeaderText = "Filename";
            this.CheckEntry.Name = "CheckEntry";
            this.CheckEntry.ReadOnly = true;
            this.CheckEntry.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CheckEntry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::NorvaLix.Properties.Resources._017_edit_1;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(135, 7);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 60;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::NorvaLix.Properties.Resources._169_delete_1;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 61;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(99, 7);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(30, 30);
            this.btnAddNew.TabIndex = 59;
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNewUser_Click);
            // 
            // pnSeparator
            // 
            this.pnSeparator.BackColor = System.Drawing.Color.DarkGray;
            this.pnSeparator.Location = new System.Drawing.Point(214, 0);
            this.pnSeparator.Name = "pnSeparator";
            this.pnSeparator.Size = new System.Drawing.Size(1, 620);
            this.pnSeparator.TabIndex = 62;
            // 
            // pnGroupSettings
            // 
            this.pnGroupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnGroupSettings.Controls.Add(this.tabControl1);
            this.pnGroupSettings.Controls.Add(this.tbName);
            this.pnGroupSettings.Controls.Add(this.panel4);
            this.pnGroupSettings.Controls.Add(this.btnSave);
            this.pnGroupSettings.Location = new System.Drawing.Point(230, 1);
            this.pnGroupSettings.Name = "pnGroupSettings";
            this.pnGroupSettings.Size = new System.Drawing.Size(482, 618);
            this.pnGroupSettings.TabIndex = 41;
            this.pnGroupSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.pageVisibleFields);
            this.tabControl1.Controls.Add(this.pageReadonlyUIFields);
            this.tabControl1.Location = new System.Drawing.Point(13, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(459, 542);
            this.tabControl1.TabIndex = 46;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.pnUserInformation);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(451, 516);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Benutzerrechte";
            // 
            // pnUserInformation
            // 
            this.pnUserInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnUserInformation.Controls.Add(this.chbManageReports);
            this.pnUserInformation.Controls.Add(this.lbManageReports);
            this.pnUserInformation.Controls.Add(this.cbChangePrinterSettings);
            this.pnUserInformation.Controls.Add(this.lbChangePrinterSettings);
            this.pnUserInformation.Controls.Add(this.cbFileExport);
            this.pnUserInformation.Controls.Add(this.lbEditLayouts);
            this.pnUserInformation.Controls.Add(this.lbExport);
            this.pnUserInformation.Controls.Add(this.cbEditLayouts);
            this.pnUserInformation.Controls.Add(this.chbFileImport);
            this.pnUserInformation.Controls.Add(this.lbCreateCard);
            this.pnUserInformation.Controls.Add(this.lbImport);
            this.pnUserInformation.Controls.Add(this.cbCreateCardtypes);
            this.pnUserInformation.Controls.Add(this.cbEditUser);
            this.pnUserInformation.Controls.Add(this.lbEditCard);
            this.pnUserInformation.Controls.Add(this.lbEditUser);
            this.pnUserInformation.Controls.Add(this.cbEditCardtypes);
            this.pnUserInformation.Controls.Add(this.lbEditData);
            this.pnUserInformation.Controls.Add(this.cbChangeSettings);
            this.pnUserInformation.Controls.Add(this.cbEditData);
            this.pnUserInformation.Controls.Add(this.lbPrint);
            this.pnUserInformation.Controls.Add(this.lbChangeSettings);
            this.pnUserInformation.Controls.Add(this.cbPrint);
            this.pnUserInformation.Controls.Add(this.cbMultiprint);
            this.pnUserInformation.Controls.Add(this.lbMultiPrint);
            this.pnUserInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnUserInformation.Location = new System.Drawing.Point(0, 0);
            this.pnUserInformation.Name = "pnUserInformation";
            this.pnUserInformation.Size = new System.Drawing.Size(325, 516);
            this.pnUserInformation.TabIndex = 0;
            this.pnUserInformation.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // chbManageReports
            // 
            this.chbManageReports.AutoSize = true;
            this.chbManageReports.FlatAppearance.BorderSize = 0;
            this.chbManageReports.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbManageReports.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbManageReports.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbManageReports.Location = new System.Drawing.Point(25, 346);
            this.chbManageReports.Name = "chbManageReports";
            this.chbManageReports.Size = new System.Drawing.Size(15, 14);
            this.chbManageReports.TabIndex = 88;
            this.chbManageReports.UseVisualStyleBackColor = true;
            // 
            // lbManageReports
            // 
            this.lbManageReports.AutoSize = true;
            this.lbManageReports.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbManageReports.Location = new System.Drawing.Point(165, 480);
            this.lbManageReports.Name = "lbManageReports";
            this.lbManageReports.Size = new System.Drawing.Size(45, 16);
            this.lbManageReports.TabIndex = 89;
            this.lbManageReports.Text = "Export";
            this.lbManageReports.Visible = false;
            // 
            // cbChangePrinterSettings
            // 
            this.cbChangePrinterSettings.AutoSize = true;
            this.cbChangePrinterSettings.FlatAppearance.BorderSize = 0;
            this.cbChangePrinterSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.Location = new System.Drawing.Point(25, 198);
            this.cbChangePrinterSettings.Name = "cbChangePrinterSettings";
            this.cbChangePrinterSettings.Size = new System.Drawing.Size(15, 14);
            this.cbChangePrinterSettings.TabIndex = 86;
            this.cbChangePrinterSettings.UseVisualStyleBackColor = true;
            // 
            // lbChangePrinterSettings
            // 
            this.lbChangePrinterSettings.AutoSize = true;
            this.lbChangePrinterSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChangePrinterSettings.Location = new System.Drawing.Point(165, 332);
            this.lbChangePrinterSettings.Name = "lbChangePrinterSettings";
            this.lbChangePrinterSettings.Size = new System.Drawing.Size(111, 16);
            this.lbChangePrinterSettings.TabIndex = 87;
            this.lbChangePrinterSettings.Text = "Drucker einstellen";
            this.lbChangePrinterSettings.Visible = false;
            // 
            // cbFileExport
            // 
            this.cbFileExport.AutoSize = true;
            this.cbFileExport.FlatAppearance.BorderSize = 0;
            this.cbFileExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.Location = new System.Drawing.Point(25, 318);
            this.cbFileExport.Name = "cbFileExport";
            this.cbFileExport.Size = new System.Drawing.Size(56, 17);
            this.cbFileExport.TabIndex = 84;
            this.cbFileExport.Text = "Export";
            this.cbFileExport.UseVisualStyleBackColor = true;
            // 
            // lbEditLayouts
            // 
            this.lbEditLayouts.AutoSize = true;
            this.lbEditLayouts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditLayouts.Location = new System.Drawing.Point(165, 154);
            this.lbEditLayouts.Name = "lbEditLayouts";
            this.lbEditLayouts.Size = new System.Drawing.Size(117, 16);
            this.lbEditLayouts.TabIndex = 67;
            this.lbEditLayouts.Text = "Layouts bearbeiten";
            this.lbEditLayouts.Visible = false;
            // 
            // lbExport
            // 
            this.lbExport.AutoSize = true;
            this.lbExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExport.Location = new System.Drawing.Point(165, 452);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(45, 16);
            this.lbExport.TabIndex = 85;
            this.lbExport.Text = "Export";
            this.lbExport.Visible = false;
            // 
            // cbEditLayouts
            // 
            this.cbEditLayouts.AutoSize = true;
            this.cbEditLayouts.FlatAppearance.BorderSize = 0;
            this.cbEditLayouts.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.Location = new System.Drawing.Point(25, 21);
            this.cbEditLayouts.Name = "cbEditLayouts";
            this.cbEditLayouts.Size = new System.Drawing.Size(116, 17);
            this.cbEditLayouts.TabIndex = 66;
            this.cbEditLayouts.Text = "Layouts bearbeiten";
            this.cbEditLayouts.UseVisualStyleBackColor = true;
            // 
            // chbFileImport
            // 
            this.chbFileImport.AutoSize = true;
            this.chbFileImport.FlatAppearance.BorderSize = 0;
            this.chbFileImport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.Location = new System.Drawing.Point(25, 289);
            this.chbFileImport.Name = "chbFileImport";
            this.chbFileImport.Size = new System.Drawing.Size(15, 14);
            this.chbFileImport.TabIndex = 82;
            this.chbFileImport.UseVisualStyleBackColor = true;
            // 
            // lbCreateCard
            // 
            this.lbCreateCard.AutoSize = true;
            this.lbCreateCard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCreateCard.Location = new System.Drawing.Point(165, 183);
            this.lbCreateCard.Name = "lbCreateCard";
            this.lbCreateCard.Size = new System.Drawing.Size(137, 16);
            this.lbCreateCard.TabIndex = 69;
            this.lbCreateCard.Text = "Ausweistypen anlegen";
            this.lbCreateCard.Visible = false;
            // 
            // lbImport
            // 
            this.lbImport.AutoSize = true;
            this.lbImport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImport.Location = new System.Drawing.Point(165, 423);
            this.lbImport.Name = "lbImport";
            this.lbImport.Size = new System.Drawing.Size(43, 16);
            this.lbImport.TabIndex = 83;
            this.lbImport.Text = "Import";
            this.lbImport.Visible = false;
            // 
            // cbCreateCardtypes
            // 
            this.cbCreateCardtypes.AutoSize = true;
            this.cbCreateCardtypes.FlatAppearance.BorderSize = 0;
            this.cbCreateCardtypes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.Location = new System.Drawing.Point(25, 49);
            this.cbCreateCardtypes.Name = "cbCreateCardtypes";
            this.cbCreateCardtypes.Size = new System.Drawing.Size(15, 14);
            this.cbCreateCardtypes.TabIndex = 68;
            this.cbCreateCardtypes.UseVisualStyleBackColor = true;
            // 
            // cbEditUser
            // 
            this.cbEditUser.AutoSize = true;
            this.cbEditUser.FlatAppearance.BorderSize = 0;
            this.cbEditUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.Location = new System.Drawing.Point(25, 260);
            this.cbEditUser.Name = "cbEditUser";
            this.cbEditUser.Size = new System.Drawing.Size(15, 14);
            this.cbEditUser.TabIndex = 80;
            this.cbEditUser.UseVisualStyleBackColor = true;
            // 
            // lbEditCard
            // 
            this.lbEditCard.AutoSize = true;
            this.lbEditCard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditCard.Location = new System.Drawing.Point(165, 214);
            this.lbEditCard.Name = "lbEditCard";
            this.lbEditCard.Size = new System.Drawing.Size(152, 16);
            this.lbEditCard.TabIndex = 71;
            this.lbEditCard.Text = "Ausweistypen bearbeiten";
            this.lbEditCard.Visible = false;
            // 
            // lbEditUser
            // 
            this.lbEditUser.AutoSize = true;
            this.lbEditUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditUser.Location = new System.Drawing.Point(165, 394);
            this.lbEditUser.Name = "lbEditUser";
            this.lbEditUser.Size = new System.Drawing.Size(116, 16);
            this.lbEditUser.TabIndex = 81;
            this.lbEditUser.Text = "Benutzer verwalten";
            this.lbEditUser.Visible = false;
            // 
            // cbEditCardtypes
            // 
            this.cbEditCardtypes.AutoSize = true;
            this.cbEditCardtypes.FlatAppearance.BorderSize = 0;
            this.cbEditCardtypes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.Location = new System.Drawing.Point(25, 79);
            this.cbEditCardtypes.Name = "cbEditCardtypes";
            this.cbEditCardtypes.Size = new System.Drawing.Size(15, 14);
            this.cbEditCardtypes.TabIndex = 70;
            this.cbEditCardtypes.UseVisualStyleBackColor = true;
            // 
            // lbEditData
            // 
            this.lbEditData.AutoSize = true;
            this.lbEditData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditData.Location = new System.Drawing.Point(165, 243);
            this.lbEditData.Name = "lbEditData";
            this.lbEditData.Size = new System.Drawing.Size(94, 16);
            this.lbEditData.TabIndex = 73;
            this.lbEditData.Text = "Daten editieren";
            this.lbEditData.Visible = false;
            // 
            // cbChangeSettings
            // 
            this.cbChangeSettings.AutoSize = true;
            this.cbChangeSettings.FlatAppearance.BorderSize = 0;
            this.cbChangeSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.Location = new System.Drawing.Point(25, 229);
            this.cbChangeSettings.Name = "cbChangeSettings";
            this.cbChangeSettings.Size = new System.Drawing.Size(15, 14);
            this.cbChangeSettings.TabIndex = 78;
            this.cbChangeSettings.UseVisualStyleBackColor = true;
            // 
            // cbEditData
            // 
            this.cbEditData.AutoSize = true;
            this.cbEditData.FlatAppearance.BorderSize = 0;
            this.cbEditData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.Location = new System.Drawing.Point(25, 109);
            this.cbEditData.Name = "cbEditData";
            this.cbEditData.Size = new System.Drawing.Size(15, 14);
            this.cbEditData.TabIndex = 72;
            this.cbEditData.UseVisualStyleBackColor = true;
            // 
            // lbPrint
            // 
            this.lbPrint.AutoSize = true;
            this.lbPrint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrint.Location = new System.Drawing.Point(165, 272);
            this.lbPrint.Name = "lbPrint";
            this.lbPrint.Size = new System.Drawing.Size(55, 16);
            this.lbPrint.TabIndex = 75;
            this.lbPrint.Text = "Drucken";
            this.lbPrint.Visible = false;
            // 
            // lbChangeSettings
            // 
            this.lbChangeSettings.AutoSize = true;
            this.lbChangeSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChangeSettings.Location = new System.Drawing.Point(165, 363);
            this.lbChangeSettings.Name = "lbChangeSettings";
            this.lbChangeSettings.Size = new System.Drawing.Size(128, 16);
            this.lbChangeSettings.TabIndex = 79;
            this.lbChangeSettings.Text = "Einstellungen ändern";
            this.lbChangeSettings.Visible = false;
            // 
            // cbPrint
            // 
            this.cbPrint.AutoSize = true;
            this.cbPrint.FlatAppearance.BorderSize = 0;
            this.cbPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.Location = new System.Drawing.Point(25, 138);
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.Size = new System.Drawing.Size(15, 14);
            this.cbPrint.TabIndex = 74;
            this.cbPrint.UseVisualStyleBackColor = true;
            // 
            // cbMultiprint
            // 
            this.cbMultiprint.AutoSize = true;
            this.cbMultiprint.FlatAppearance.BorderSize = 0;
            this.cbMultiprint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.Location = new System.Drawing.Point(25, 168);
            this.cbMultiprint.Name = "cbMultiprint";
            this.cbMultiprint.Size = new System.Drawing.Size(15, 14);
            this.cbMultiprint.TabIndex = 76;
            this.cbMultiprint.UseVisualStyleBackColor = true;
            // 
            // lbMultiPrint
            // 
            this.lbMultiPrint.AutoSize = true;
            this.lbMultiPrint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMultiPrint.Location = new System.Drawing.Point(165, 302);
            this.lbMultiPrint.Name = "lbMultiPrint";
            this.lbMultiPrint.Size = new System.Drawing.Size(92, 16);
            this.lbMultiPrint.TabIndex = 77;
            this.lbMultiPrint.Text = "Mehrfachdruck";
            this.lbMultiPrint.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.pnCardtypesContainer);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel11);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(15);
            this.tabPage2.Size = new System.Drawing.Size(451, 516);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ausweistypen";
            // 
            // pnCardtypesContainer
            // 
            this.pnCardtypesContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypesContainer.Controls.Add(this.pnCardtypes);
            this.pnCardtypesContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardtypesContainer.Location = new System.Drawing.Point(15, 44);
            this.pnCardtypesContainer.Name = "pnCardtypesContainer";
            this.pnCardtypesContainer.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnCardtypesContainer.Size = new System.Drawing.Size(421, 457);
            this.pnCardtypesContainer.TabIndex = 31;
            // 
            // pnCardtypes
            // 
            this.pnCardtypes.AutoScroll = true;
            this.pnCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardtypes.Location = new System.Drawing.Point(10, 0);
            this.pnCardtypes.Name = "pnCardtypes";
            this.pnCardtypes.Size = new System.Drawing.Size(411, 457);
            this.pnCardtypes.TabIndex = 0;
            this.pnCardtypes.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(15, 43);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(421, 1);
            this.panel3.TabIndex = 69;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.chbMarkAll);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(15, 15);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel11.Size = new System.Drawing.Size(421, 28);
            this.panel11.TabIndex = 70;
            // 
            // chbMarkAll
            // 
            this.chbMarkAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbMarkAll.FlatAppearance.BorderSize = 0;
            this.chbMarkAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbMarkAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbMarkAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbMarkAll.Location = new System.Drawing.Point(10, 0);
            this.chbMarkAll.Name = "chbMarkAll";
            this.chbMarkAll.Size = new System.Drawing.Size(411, 28);
            this.chbMarkAll.TabIndex = 67;
            this.chbMarkAll.UseVisualStyleBackColor = true;
            this.chbMarkAll.CheckedChanged += new System.EventHandler(this.chbMarkAll_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.pnBlockedFieldsContainer);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(15);
            this.tabPage3.Size = new System.Drawing.Size(451, 516);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Read-only (DB & UI)";
            // 
            // pnBlockedFieldsContainer
            // 
            this.pnBlockedFieldsContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnBlockedFieldsContainer.Controls.Add(this.pnBlockedFields);
            this.pnBlockedFieldsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBlockedFieldsContainer.Location = new System.Drawing.Point(15, 44);
            this.pnBlockedFieldsContainer.Name = "pnBlockedFieldsContainer";
            this.pnBlockedFieldsContainer.Size = new System.Drawing.Size(421, 457);
            this.pnBlockedFieldsContainer.TabIndex = 33;
            // 
            // pnBlockedFields
            // 
            this.pnBlockedFields.AutoScroll = true;
            this.pnBlockedFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBlockedFields.Location = new System.Drawing.Point(0, 0);
            this.pnBlockedFields.Name = "pnBlockedFields";
            this.pnBlockedFields.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnBlockedFields.Size = new System.Drawing.Size(421, 457);
            this.pnBlockedFields.TabIndex = 1;
            this.pnBlockedFields.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(15, 43);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(421, 1);
            this.panel6.TabIndex = 71;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.chbOverrideGlobal);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(15, 15);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel9.Size = new System.Drawing.Size(421, 28);
            this.panel9.TabIndex = 72;
            // 
            // chbOverrideGlobal
            // 
            this.chbOverrideGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbOverrideGlobal.FlatAppearance.BorderSize = 0;
            this.chbOverrideGlobal.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbOverrideGlobal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbOverrideGlobal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbOverrideGlobal.Location = new System.Drawing.Point(10, 0);
            this.chbOverrideGlobal.Name = "chbOverrideGlobal";
            this.chbOverrideGlobal.Size = new System.Drawing.Size(411, 28);
            this.chbOverrideGlobal.TabIndex = 69;
            this.chbOverrideGlobal.UseVisualStyleBackColor = true;
            this.chbOverrideGlobal.CheckedChanged += new System.EventHandler(this.chbOverrideGlobal_CheckedChanged);
            // 
            // pageVisibleFields
            // 
            this.pageVisibleFields.BackColor = System.Drawing.Color.White;
            this.pageVisibleFields.Controls.Add(this.panel8);
            this.pageVisibleFields.Controls.Add(this.panel7);
            this.pageVisibleFields.Controls.Add(this.panel10);
            this.pageVisibleFields.Location = new System.Drawing.Point(4, 22);
            this.pageVisibleFields.Name = "pageVisibleFields";
            this.pageVisibleFields.Padding = new System.Windows.Forms.Padding(15);
            this.pageVisibleFields.Size = new System.Drawing.Size(451, 516);
            this.pageVisibleFields.TabIndex = 3;
            this.pageVisibleFields.Text = "Sichtbare Felder";
            // 
            // panel8
            // 
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.pnVisibleFields);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(15, 44);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(421, 457);
            this.panel8.TabIndex = 72;
            // 
            // pnVisibleFields
            // 
            this.pnVisibleFields.AutoScroll = true;
            this.pnVisibleFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVisibleFields.Location = new System.Drawing.Point(0, 0);
            this.pnVisibleFields.Name = "pnVisibleFields";
            this.pnVisibleFields.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnVisibleFields.Size = new System.Drawing.Size(421, 457);
            this.pnVisibleFields.TabIndex = 1;
            this.pnVisibleFields.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DarkGray;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(15, 43);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(421, 1);
            this.panel7.TabIndex = 75;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.chbUseVisibleFields);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(15, 15);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel10.Size = new System.Drawing.Size(421, 28);
            this.panel10.TabIndex = 77;
            // 
            // chbUseVisibleFields
            // 
            this.chbUseVisibleFields.AutoSize = true;
            this.chbUseVisibleFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbUseVisibleFields.Location = new System.Drawing.Point(10, 0);
            this.chbUseVisibleFields.Name = "chbUseVisibleFields";
            this.chbUseVisibleFields.Size = new System.Drawing.Size(411, 28);
            this.chbUseVisibleFields.TabIndex = 76;
            this.chbUseVisibleFields.Text = "Eigene sichtbare Datenfelder festlegen";
            this.chbUseVisibleFields.UseVisualStyleBackColor = true;
            this.chbUseVisibleFields.CheckedChanged += new System.EventHandler(this.chbUseVisibleFields_CheckedChanged);
            // 
            // pageReadonlyUIFields
            // 
            this.pageReadonlyUIFields.BackColor = System.Drawing.Color.White;
            this.pageReadonlyUIFields.Controls.Add(this.panel12);
            this.pageReadonlyUIFields.Controls.Add(this.panel14);
            this.pageReadonlyUIFields.Controls.Add(this.panel13);
            this.pageReadonlyUIFields.Location = new System.Drawing.Point(4, 22);
            this.pageReadonlyUIFields.Name = "pageReadonlyUIFields";
            this.pageReadonlyUIFields.Padding = new System.Windows.Forms.Padding(15);
            this.pageReadonlyUIFields.Size = new System.Drawing.Size(451, 516);
            this.pageReadonlyUIFields.TabIndex = 4;
            this.pageReadonlyUIFields.Text = "Read-only (UI)";
            // 
            // panel12
            // 
            this.panel12.AutoScroll = true;
            this.panel12.Controls.Add(this.pnReadonlyUI);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(15, 44);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(421, 457);
            this.panel12.TabIndex = 78;
            // 
            // pnReadonlyUI
            // 
            this.pnReadonlyUI.AutoScroll = true;
            this.pnReadonlyUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReadonlyUI.Location = new System.Drawing.Point(0, 0);
            this.pnReadonlyUI.Name = "pnReadonlyUI";
            this.pnReadonlyUI.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnReadonlyUI.Size = new System.Drawing.Size(421, 457);
            this.pnReadonlyUI.TabIndex = 2;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.DarkGray;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(15, 43);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(421, 1);
            this.panel14.TabIndex = 80;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.chbReadonlyUIFields);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(15, 15);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(421, 28);
            this.panel13.TabIndex = 79;
            // 
            // chbReadonlyUIFields
            // 
            this.chbReadonlyUIFields.AutoSize = true;
            this.chbReadonlyUIFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbReadonlyUIFields.Location = new System.Drawing.Point(0, 0);
            this.chbReadonlyUIFields.Name = "chbReadonlyUIFields";
            this.chbReadonlyUIFields.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.chbReadonlyUIFields.Size = new System.Drawing.Size(421, 28);
            this.chbReadonlyUIFields.TabIndex = 76;
            this.chbReadonlyUIFields.Text = "Eigene sichtbare Datenfelder festlegen";
            this.chbReadonlyUIFields.UseVisualStyleBackColor = true;
            this.chbReadonlyUIFields.CheckedChanged += new System.EventHandler(this.chbReadonlyUIFields_CheckedChanged);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.White;
            this.tbName.Location = new System.Drawing.Point(13, 5);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(276, 42);
            this.tbName.TabIndex = 35;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(13, 52);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(420, 1);
            this.panel4.TabIndex = 63;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(311, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(157, 30);
            this.btnSave.TabIndex = 62;
            this.btnSave.Text = "Änderungen übernehmen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbSelectAll
            // 
            this.lbSelectAll.AutoSize = true;
            this.lbSelectAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectAll.Location = new System.Drawing.Point(1131, 145);
            this.lbSelectAll.Name = "lbSelectAll";
            this.lbSelectAll.Size = new System.Drawing.Size(30, 16);
            this.lbSelectAll.TabIndex = 68;
            this.lbSelectAll.Text = "ALL";
            // 
            // lbBlockedFieldsActive
            // 
            this.lbBlockedFieldsActive.AutoSize = true;
            this.lbBlockedFieldsActive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlockedFieldsActive.Location = new System.Drawing.Point(1131, 121);
            this.lbBlockedFieldsActive.Name = "lbBlockedFieldsActive";
            this.lbBlockedFieldsActive.Size = new System.Drawing.Size(30, 16);
            this.lbBlockedFieldsActive.TabIndex = 70;
            this.lbBlockedFieldsActive.Text = "ALL";
            // 
            // lbBlockedFields
            // 
            this.lbBlockedFields.AutoSize = true;
            this.lbBlockedFields.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlockedFields.ForeColor = System.Drawing.Color.DimGray;
            this.lbBlockedFields.Location = new System.Drawing.Point(1131, 96);
            this.lbBlockedFields.Name = "lbBlockedFields";
            this.lbBlockedFields.Size = new System.Drawing.Size(104, 16);
            this.lbBlockedFields.TabIndex = 34;
            this.lbBlockedFields.Text = "Gesperrte Felder";
            // 
            // lbRights
            // 
            this.lbRights.AutoSize = true;
            this.lbRights.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRights.ForeColor = System.Drawing.Color.DimGray;
            this.lbRights.Location = new System.Drawing.Point(1131, 26);
            this.lbRights.Name = "lbRights";
            this.lbRights.Size = new System.Drawing.Size(97, 16);
            this.lbRights.TabIndex = 30;
            this.lbRights.Text = "Berechtigungen";
            // 
            // lbUserRights
            // 
            this.lbUserRights.AutoSize = true;
            this.lbUserRights.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserRights.ForeColor = System.Drawing.Color.DimGray;
            this.lbUserRights.Location = new System.Drawing.Point(1131, 60);
            this.lbUserRights.Name = "lbUserRights";
            this.lbUserRights.Size = new System.Drawing.Size(88, 16);
            this.lbUserRights.TabIndex = 32;
            this.lbUserRights.Text = "Ausweistypen";
            // 
            // ucUserGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbSelectAll);
            this.Controls.Add(this.lbBlockedFieldsActive);
            this.Controls.Add(this.lbRights);
            this.Controls.Add(this.lbBlockedFields);
            this.Controls.Add(this.lbUserRights);
            this.Name = "ucUserGroups";
            this.Size = new System.Drawing.Size(1285, 644);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).EndInit();
            this.pnGroupSettings.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnUserInformation.ResumeLayout(false);
            this.pnUserInformation.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnCardtypesContainer.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pnBlockedFieldsContainer.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.pageVisibleFields.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pageReadonlyUIFields.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnGroupSettings;
        private System.Windows.Forms.Label lbBlockedFields;
        private System.Windows.Forms.Panel pnBlockedFieldsContainer;
        private System.Windows.Forms.Label lbUserRights;
        private System.Windows.Forms.Panel pnCardtypesContainer;
        private System.Windows.Forms.Label lbRights;
        private System.Windows.Forms.Panel pnUserInformation;
        private System.Windows.Forms.DataGridView dgvUserGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckEntry;
        private System.Windows.Forms.Panel pnCardtypes;
        private System.Windows.Forms.Panel pnBlockedFields;
        private NorvaLix.src.CustomElements.ucTextbox tbName;
        private System.Windows.Forms.CheckBox cbEditLayouts;
        private System.Windows.Forms.Label lbEditLayouts;
        private System.Windows.Forms.CheckBox cbCreateCardtypes;
        private System.Windows.Forms.Label lbCreateCard;
        private System.Windows.Forms.CheckBox cbEditCardtypes;
        private System.Windows.Forms.Label lbEditCard;
        private System.Windows.Forms.CheckBox cbEditData;
        private System.Windows.Forms.Label lbEditData;
        private System.Windows.Forms.CheckBox cbPrint;
        private System.Windows.Forms.Label lbPrint;
        private System.Windows.Forms.CheckBox cbFileExport;
        private System.Windows.Forms.Label lbExport;
        private System.Windows.Forms.CheckBox chbFileImport;
        private System.Windows.Forms.Label lbImport;
        private System.Windows.Forms.CheckBox cbEditUser;
        private System.Windows.Forms.Label lbEditUser;
        private System.Windows.Forms.CheckBox cbChangeSettings;
        private System.Windows.Forms.Label lbChangeSettings;
        private System.Windows.Forms.CheckBox cbMultiprint;
        private System.Windows.Forms.Label lbMultiPrint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.CheckBox cbChangePrinterSettings;
        private System.Windows.Forms.Label lbChangePrinterSettings;
        private System.Windows.Forms.CheckBox chbManageReports;
        private System.Windows.Forms.Label lbManageReports;
        private System.Windows.Forms.CheckBox chbMarkAll;
        private System.Windows.Forms.Label lbSelectAll;
        private System.Windows.Forms.Panel pnSeparator;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbBlockedFieldsActive;
        private System.Windows.Forms.CheckBox chbOverrideGlobal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TabPage pageVisibleFields;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnVisibleFields;
        private System.Windows.Forms.CheckBox chbUseVisibleFields;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TabPage pageReadonlyUIFields;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.CheckBox chbReadonlyUIFields;
        private System.Windows.Forms.Panel pnReadonlyUI;
        private System.Windows.Forms.Panel panel14;
    }
}
