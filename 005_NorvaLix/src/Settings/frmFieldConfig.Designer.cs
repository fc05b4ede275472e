namespace NorvaLix.src.Settings
{
    partial class frmFieldConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFieldConfig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dgvFields = new System.Windows.Forms.DataGridView();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FReadOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FReadonlyUI = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FList = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FListButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.FMapping = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FRequired = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FRequiredCardtype = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FRequiredCardtypeList = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbRequired = new System.Windows.Forms.CheckBox();
            this.chbList = new System.Windows.Forms.CheckBox();
            this.chbAdvanced = new System.Windows.Forms.CheckBox();
            this.chbGeneral = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konfigurationsprofilLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEXICONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readonlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iBIXflexsimpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1179, 632);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(1179, 622);
            this.panel2.TabIndex = 3;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dgvFields);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(10, 82);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel5.Size = new System.Drawing.Size(1159, 530);
            this.panel5.TabIndex = 16;
            // 
            // dgvFields
            // 
            this.dgvFields.AllowUserToAddRows = false;
            this.dgvFields.AllowUserToDeleteRows = false;
            this.dgvFields.AllowUserToResizeRows = false;
            this.dgvFields.BackgroundColor = System.Drawing.Color.White;
            this.dgvFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFields.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvFields.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(63)))), ((int)(((byte)(73)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(63)))), ((int)(((byte)(73)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFields.ColumnHeadersHeight = 30;
            this.dgvFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FName,
            this.FType,
            this.FVisible,
            this.FReadOnly,
            this.FReadonlyUI,
            this.FList,
            this.FListButton,
            this.FMapping,
            this.FAlias,
            this.FRequired,
            this.FRequiredCardtype,
            this.FRequiredCardtypeList});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFields.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFields.EnableHeadersVisualStyles = false;
            this.dgvFields.Location = new System.Drawing.Point(0, 5);
            this.dgvFields.MultiSelect = false;
            this.dgvFields.Name = "dgvFields";
            this.dgvFields.RowHeadersVisible = false;
            this.dgvFields.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvFields.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFields.Size = new System.Drawing.Size(1159, 525);
            this.dgvFields.TabIndex = 1;
            this.dgvFields.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellClick);
            this.dgvFields.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellContentClick);
            this.dgvFields.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvFields_CellPainting);
            this.dgvFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellValueChanged);
            this.dgvFields.SelectionChanged += new System.EventHandler(this.dgvFields_SelectionChanged);
            // 
            // FName
            // 
            this.FName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FName.HeaderText = "Name";
            this.FName.Name = "FName";
            this.FName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FType
            // 
            this.FType.HeaderText = "Typ";
            this.FType.Name = "FType";
            this.FType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FType.Width = 120;
            // 
            // FVisible
            // 
            this.FVisible.HeaderText = "Anzeigen";
            this.FVisible.Name = "FVisible";
            this.FVisible.Width = 60;
            // 
            // FReadOnly
            // 
            this.FReadOnly.HeaderText = "Gesperrt";
            this.FReadOnly.Name = "FReadOnly";
            this.FReadOnly.Width = 60;
            // 
            // FReadonlyUI
            // 
            this.FReadonlyUI.HeaderText = "Read-only (UI)";
            this.FReadonlyUI.Name = "FReadonlyUI";
            this.FReadonlyUI.Width = 60;
            // 
            // FList
            // 
            this.FList.HeaderText = "Liste Aktiv";
            this.FList.Name = "FList";
            this.FList.Width = 60;
            // 
            // FListButton
            // 
            this.FListButton.HeaderText = "Liste";
            this.FListButton.Name = "FListButton";
            this.FListButton.Width = 50;
            // 
            // FMapping
            // 
            this.FMapping.HeaderText = "Mapping";
            this.FMapping.Name = "FMapping";
            this.FMapping.Width = 150;
            // 
            // FAlias
            // 
            this.FAlias.HeaderText = "Alias";
            this.FAlias.Name = "FAlias";
            this.FAlias.Width = 150;
            // 
            // FRequired
            // 
            this.FRequired.HeaderText = "NPflichtfeld";
            this.FRequired.Name = "FRequired";
            this.FRequired.Width = 70;
            // 
            // FRequiredCardtype
            // 
            this.FRequiredCardtype.HeaderText = "Column2";
            this.FRequiredCardtype.Name = "FRequiredCardtype";
            this.FRequiredCardtype.Width = 60;
            // 
            // FRequiredCardtypeList
            // 
            this.FRequiredCardtypeList.HeaderText = "Column2";
            this.FRequiredCardtypeList.Name = "FRequiredCardtypeList";
            this.FRequiredCardtypeList.Width = 50;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.radioButton1);
            this.panel4.Controls.Add(this.radioButton4);
            this.panel4.Controls.Add(this.radioButton2);
            this.panel4.Controls.Add(this.radioButton3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 10);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(15, 0, 0, 10);
            this.panel4.Size = new System.Drawing.Size(1159, 72);
            this.panel4.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbRequired);
            this.groupBox1.Controls.Add(this.chbList);
            this.groupBox1.Controls.Add(this.chbAdvanced);
            this.groupBox1.Controls.Add(this.chbGeneral);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(38, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(503, 62);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            this.groupBox1.Visible = false;
            // 
            // chbRequired
            // 
            this.chbRequired.AutoSize = true;
            this.chbRequired.Location = new System.Drawing.Point(13, 88);
            this.chbRequired.Name = "chbRequired";
            this.chbRequired.Size = new System.Drawing.Size(80, 17);
            this.chbRequired.TabIndex = 19;
            this.chbRequired.Text = "checkBox4";
            this.chbRequired.UseVisualStyleBackColor = true;
            this.chbRequired.CheckedChanged += new System.EventHandler(this.chbRequired_CheckedChanged);
            // 
            // chbList
            // 
            this.chbList.AutoSize = true;
            this.chbList.Location = new System.Drawing.Point(13, 65);
            this.chbList.Name = "chbList";
            this.chbList.Size = new System.Drawing.Size(80, 17);
            this.chbList.TabIndex = 18;
            this.chbList.Text = "checkBox3";
            this.chbList.UseVisualStyleBackColor = true;
            this.chbList.CheckedChanged += new System.EventHandler(this.chbList_CheckedChanged);
            // 
            // chbAdvanced
            // 
            this.chbAdvanced.AutoSize = true;
            this.chbAdvanced.Location = new System.Drawing.Point(13, 42);
            this.chbAdvanced.Name = "chbAdvanced";
            this.chbAdvanced.Size = new System.Drawing.Size(80, 17);
            this.chbAdvanced.TabIndex = 17;
            this.chbAdvanced.Text = "checkBox2";
            this.chbAdvanced.UseVisualStyleBackColor = true;
            this.chbAdvanced.CheckedChanged += new System.EventHandler(this.chbAdvanced_CheckedChanged);
            // 
            // chbGeneral
            // 
            this.chbGeneral.AutoSize = true;
            this.chbGeneral.Location = new System.Drawing.Point(13, 19);
            this.chbGeneral.Name = "chbGeneral";
            this.chbGeneral.Size = new System.Drawing.Size(80, 17);
            this.chbGeneral.TabIndex = 16;
            this.chbGeneral.Text = "checkBox1";
            this.chbGeneral.UseVisualStyleBackColor = true;
            this.chbGeneral.CheckedChanged += new System.EventHandler(this.chbGeneral_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddNew);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(541, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(403, 62);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Aktionen";
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNew.Image")));
            this.btnAddNew.Location = new System.Drawing.Point(11, 19);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(186, 30);
            this.btnAddNew.TabIndex = 7;
            this.btnAddNew.Text = "Kundenfeld anlegen";
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(203, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(186, 30);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Kundenfeld löschen";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(944, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(12, 62);
            this.panel6.TabIndex = 18;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(956, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(203, 62);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(10, 19);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(186, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 439);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(70, 17);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Allgemein";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(15, 485);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(47, 17);
            this.radioButton4.TabIndex = 15;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Liste";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(15, 462);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(66, 17);
            this.radioButton2.TabIndex = 13;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Erweitert";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(14, 509);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 17);
            this.radioButton3.TabIndex = 14;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Pflichtfeld";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 622);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1179, 10);
            this.panel3.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extrasToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(10, 5);
            this.menuStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1179, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konfigurationsprofilLadenToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.extrasToolStripMenuItem.Text = "Extras";
            // 
            // konfigurationsprofilLadenToolStripMenuItem
            // 
            this.konfigurationsprofilLadenToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.konfigurationsprofilLadenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.dEXICONToolStripMenuItem,
            this.iBIXflexsimpleToolStripMenuItem});
            this.konfigurationsprofilLadenToolStripMenuItem.Name = "konfigurationsprofilLadenToolStripMenuItem";
            this.konfigurationsprofilLadenToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.konfigurationsprofilLadenToolStripMenuItem.Text = "Load Configuration Profile";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // dEXICONToolStripMenuItem
            // 
            this.dEXICONToolStripMenuItem.Name = "dEXICONToolStripMenuItem";
            this.dEXICONToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dEXICONToolStripMenuItem.Text = "DEXICON";
            this.dEXICONToolStripMenuItem.Click += new System.EventHandler(this.dEXICONToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mappingToolStripMenuItem,
            this.readonlyToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.infoToolStripMenuItem.Text = "Info";
            // 
            // mappingToolStripMenuItem
            // 
            this.mappingToolStripMenuItem.Name = "mappingToolStripMenuItem";
            this.mappingToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.mappingToolStripMenuItem.Text = "Mapping";
            this.mappingToolStripMenuItem.Click += new System.EventHandler(this.mappingToolStripMenuItem_Click);
            // 
            // readonlyToolStripMenuItem
            // 
            this.readonlyToolStripMenuItem.Name = "readonlyToolStripMenuItem";
            this.readonlyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.readonlyToolStripMenuItem.Text = "Read-only";
            this.readonlyToolStripMenuItem.Click += new System.EventHandler(this.readonlyToolStripMenuItem_Click);
            // 
            // iBIXflexsimpleToolStripMenuItem
            // 
            this.iBIXflexsimpleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleProfileToolStripMenuItem,
            this.advancedProfileToolStripMenuItem});
            this.iBIXflexsimpleToolStripMenuItem.Name = "iBIXflexsimpleToolStripMenuItem";
            this.iBIXflexsimpleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.iBIXflexsimpleToolStripMenuItem.Text = "IBIX@flex";
            // 
            // simpleProfileToolStripMenuItem
            // 
            this.simpleProfileToolStripMenuItem.Name = "simpleProfileToolStripMenuItem";
            this.simpleProfileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.simpleProfileToolStripMenuItem.Text = "Simple Profile";
            this.simpleProfileToolStripMenuItem.Click += new System.EventHandler(this.simpleProfileToolStripMenuItem_Click);
            // 
            // advancedProfileToolStripMenuItem
            // 
            this.advancedProfileToolStripMenuItem.Name = "advancedProfileToolStripMenuItem";
            this.advancedProfileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.advancedProfileToolStripMenuItem.Text = "Advanced Profile";
            this.advancedProfileToolStripMenuItem.Click += new System.EventHandler(this.advancedProfileToolStripMenuItem_Click);
            // 
            // frmFieldConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1199, 671);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFieldConfig";
            this.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Felder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFieldConfig_FormClosing);
            this.Load += new System.EventHandler(this.frmFieldConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvFields;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem konfigurationsprofilLadenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEXICONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mappingToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripMenuItem readonlyToolStripMenuItem;
        private System.Windows.Forms.CheckBox chbRequired;
        private System.Windows.Forms.CheckBox chbList;
        private System.Windows.Forms.CheckBox chbAdvanced;
        private System.Windows.Forms.CheckBox chbGeneral;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewComboBoxColumn FType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FVisible;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FReadOnly;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FReadonlyUI;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FList;
        private System.Windows.Forms.DataGridViewButtonColumn FListButton;
        private System.Windows.Forms.DataGridViewComboBoxColumn FMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAlias;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FRequired;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FRequiredCardtype;
        private System.Windows.Forms.DataGridViewButtonColumn FRequiredCardtypeList;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolStripMenuItem iBIXflexsimpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedProfileToolStripMenuItem;
    }
}
