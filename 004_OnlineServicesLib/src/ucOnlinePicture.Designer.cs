namespace OnlineServicesLib
{
    partial class ucOnlinePicture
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbOptions = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbUser = new System.Windows.Forms.ComboBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.chbUseOnlinePictureService = new System.Windows.Forms.CheckBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.tbTestMailAddr = new System.Windows.Forms.TextBox();
            this.lbTestMailAddr = new System.Windows.Forms.Label();
            this.cbMailField = new System.Windows.Forms.ComboBox();
            this.lbMailField = new System.Windows.Forms.Label();
            this.numLinkValid = new System.Windows.Forms.NumericUpDown();
            this.lbValid = new System.Windows.Forms.Label();
            this.lbMail = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbDoubleClick = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tbMailBody = new System.Windows.Forms.TextBox();
            this.lbBody = new System.Windows.Forms.Label();
            this.tbMailFrom = new System.Windows.Forms.TextBox();
            this.lbFrom = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lbSubject = new System.Windows.Forms.Label();
            this.dgvCardtypes = new System.Windows.Forms.DataGridView();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLinkValid)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardtypes)).BeginInit();
            this.SuspendLayout();
            // 
            // lbOptions
            // 
            this.lbOptions.AutoSize = true;
            this.lbOptions.Location = new System.Drawing.Point(15, 6);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(50, 13);
            this.lbOptions.TabIndex = 7;
            this.lbOptions.Text = "Optionen";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbUser);
            this.panel5.Controls.Add(this.lbUser);
            this.panel5.Controls.Add(this.chbUseOnlinePictureService);
            this.panel5.Controls.Add(this.btnTestMail);
            this.panel5.Controls.Add(this.tbTestMailAddr);
            this.panel5.Controls.Add(this.lbTestMailAddr);
            this.panel5.Controls.Add(this.cbMailField);
            this.panel5.Controls.Add(this.lbMailField);
            this.panel5.Controls.Add(this.numLinkValid);
            this.panel5.Controls.Add(this.lbValid);
            this.panel5.Location = new System.Drawing.Point(3, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(295, 530);
            this.panel5.TabIndex = 6;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // cbUser
            // 
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Location = new System.Drawing.Point(14, 162);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(261, 21);
            this.cbUser.TabIndex = 25;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(11, 147);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(89, 13);
            this.lbUser.TabIndex = 24;
            this.lbUser.Text = "Feld Mailadresse:";
            // 
            // chbUseOnlinePictureService
            // 
            this.chbUseOnlinePictureService.AutoSize = true;
            this.chbUseOnlinePictureService.Location = new System.Drawing.Point(15, 23);
            this.chbUseOnlinePictureService.Name = "chbUseOnlinePictureService";
            this.chbUseOnlinePictureService.Size = new System.Drawing.Size(88, 17);
            this.chbUseOnlinePictureService.TabIndex = 23;
            this.chbUseOnlinePictureService.Text = "Feature aktiv";
            this.chbUseOnlinePictureService.UseVisualStyleBackColor = true;
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(14, 236);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(141, 23);
            this.btnTestMail.TabIndex = 22;
            this.btnTestMail.Text = "Test Mail senden";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // tbTestMailAddr
            // 
            this.tbTestMailAddr.Location = new System.Drawing.Point(15, 210);
            this.tbTestMailAddr.Name = "tbTestMailAddr";
            this.tbTestMailAddr.Size = new System.Drawing.Size(261, 20);
            this.tbTestMailAddr.TabIndex = 21;
            // 
            // lbTestMailAddr
            // 
            this.lbTestMailAddr.AutoSize = true;
            this.lbTestMailAddr.Location = new System.Drawing.Point(12, 194);
            this.lbTestMailAddr.Name = "lbTestMailAddr";
            this.lbTestMailAddr.Size = new System.Drawing.Size(90, 13);
            this.lbTestMailAddr.TabIndex = 20;
            this.lbTestMailAddr.Text = "Test-Mailadresse:";
            // 
            // cbMailField
            // 
            this.cbMailField.FormattingEnabled = true;
            this.cbMailField.Location = new System.Drawing.Point(15, 115);
            this.cbMailField.Name = "cbMailField";
            this.cbMailField.Size = new System.Drawing.Size(261, 21);
            this.cbMailField.TabIndex = 19;
            // 
            // lbMailField
            // 
            this.lbMailField.AutoSize = true;
            this.lbMailField.Location = new System.Drawing.Point(12, 100);
            this.lbMailField.Name = "lbMailField";
            this.lbMailField.Size = new System.Drawing.Size(89, 13);
            this.lbMailField.TabIndex = 18;
            this.lbMailField.Text = "Feld Mailadresse:";
            // 
            // numLinkValid
            // 
            this.numLinkValid.Location = new System.Drawing.Point(15, 68);
            this.numLinkValid.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numLinkValid.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLinkValid.Name = "numLinkValid";
            this.numLinkValid.Size = new System.Drawing.Size(141, 20);
            this.numLinkValid.TabIndex = 17;
            this.numLinkValid.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbValid
            // 
            this.lbValid.AutoSize = true;
            this.lbValid.Location = new System.Drawing.Point(12, 52);
            this.lbValid.Name = "lbValid";
            this.lbValid.Size = new System.Drawing.Size(109, 13);
            this.lbValid.TabIndex = 16;
            this.lbValid.Text = "Link gültig (in Tagen):";
            // 
            // lbMail
            // 
            this.lbMail.AutoSize = true;
            this.lbMail.Location = new System.Drawing.Point(316, 6);
            this.lbMail.Name = "lbMail";
            this.lbMail.Size = new System.Drawing.Size(26, 13);
            this.lbMail.TabIndex = 5;
            this.lbMail.Text = "Mail";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.tbMailBody);
            this.panel4.Controls.Add(this.lbBody);
            this.panel4.Controls.Add(this.tbMailFrom);
            this.panel4.Controls.Add(this.lbFrom);
            this.panel4.Controls.Add(this.tbSubject);
            this.panel4.Controls.Add(this.lbSubject);
            this.panel4.Location = new System.Drawing.Point(304, 12);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(553, 530);
            this.panel4.TabIndex = 4;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvCardtypes);
            this.panel6.Controls.Add(this.lbDoubleClick);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(295, 5);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(10, 2, 10, 10);
            this.panel6.Size = new System.Drawing.Size(253, 520);
            this.panel6.TabIndex = 24;
            // 
            // lbDoubleClick
            // 
            this.lbDoubleClick.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDoubleClick.Location = new System.Drawing.Point(10, 2);
            this.lbDoubleClick.Name = "lbDoubleClick";
            this.lbDoubleClick.Size = new System.Drawing.Size(233, 33);
            this.lbDoubleClick.TabIndex = 10;
            this.lbDoubleClick.Text = "Doppelklick fügt Platzhalter ein";
            this.lbDoubleClick.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(158, 33);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(118, 20);
            this.textBox1.TabIndex = 23;
            this.textBox1.Text = "@pictures.example";
            // 
            // tbMailBody
            // 
            this.tbMailBody.Location = new System.Drawing.Point(15, 157);
            this.tbMailBody.Multiline = true;
            this.tbMailBody.Name = "tbMailBody";
            this.tbMailBody.Size = new System.Drawing.Size(261, 150);
            this.tbMailBody.TabIndex = 22;
            this.tbMailBody.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbBody
            // 
            this.lbBody.AutoSize = true;
            this.lbBody.Location = new System.Drawing.Point(17, 142);
            this.lbBody.Name = "lbBody";
            this.lbBody.Size = new System.Drawing.Size(36, 13);
            this.lbBody.TabIndex = 21;
            this.lbBody.Text = "Inhalt:";
            // 
            // tbMailFrom
            // 
            this.tbMailFrom.Location = new System.Drawing.Point(15, 33);
            this.tbMailFrom.Name = "tbMailFrom";
            this.tbMailFrom.Size = new System.Drawing.Size(145, 20);
            this.tbMailFrom.TabIndex = 20;
            this.tbMailFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMailFrom.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbFrom
            // 
            this.lbFrom.AutoSize = true;
            this.lbFrom.Location = new System.Drawing.Point(17, 18);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(55, 13);
            this.lbFrom.TabIndex = 19;
            this.lbFrom.Text = "Absender:";
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new System.Drawing.Point(15, 80);
            this.tbSubject.Multiline = true;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(261, 49);
            this.tbSubject.TabIndex = 18;
            this.tbSubject.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbSubject
            // 
            this.lbSubject.AutoSize = true;
            this.lbSubject.Location = new System.Drawing.Point(17, 65);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(41, 13);
            this.lbSubject.TabIndex = 17;
            this.lbSubject.Text = "Betreff:";
            // 
            // dgvCardtypes
            // 
            this.dgvCardtypes.AllowUserToAddRows = false;
            this.dgvCardtypes.AllowUserToDeleteRows = false;
            this.dgvCardtypes.AllowUserToResizeRows = false;
            this.dgvCardtypes.BackgroundColor = System.Drawing.Color.White;
            this.dgvCardtypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCardtypes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCardtypes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.DimGray;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.Color.White;
            headerCellStyle.SelectionBackColor = System.Drawing.Color.DimGray;
            headerCellStyle.SelectionForeColor = System.Drawing.Color.White;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCardtypes.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvCardtypes.ColumnHeadersHeight = 15;
            this.dgvCardtypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCardtypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldName});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCardtypes.DefaultCellStyle = defaultCellStyle;
            this.dgvCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCardtypes.EnableHeadersVisualStyles = false;
            this.dgvCardtypes.Location = new System.Drawing.Point(10, 35);
            this.dgvCardtypes.MultiSelect = false;
            this.dgvCardtypes.Name = "dgvCardtypes";
            this.dgvCardtypes.RowHeadersVisible = false;
            this.dgvCardtypes.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvCardtypes.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCardtypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCardtypes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCardtypes.Size = new System.Drawing.Size(233, 475);
            this.dgvCardtypes.TabIndex = 48;
            this.dgvCardtypes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCardtypes_CellDoubleClick);
            // 
            // FieldName
            // 
            this.FieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FieldName.HeaderText = "Datenfelder";
            this.FieldName.Name = "FieldName";
            this.FieldName.ReadOnly = true;
            this.FieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ucOnlinePicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbOptions);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.lbMail);
            this.Controls.Add(this.panel4);
            this.Name = "ucOnlinePicture";
            this.Size = new System.Drawing.Size(1110, 555);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLinkValid)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardtypes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbOptions;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox chbUseOnlinePictureService;
        private System.Windows.Forms.Button btnTestMail;
        private System.Windows.Forms.TextBox tbTestMailAddr;
        private System.Windows.Forms.Label lbTestMailAddr;
        private System.Windows.Forms.ComboBox cbMailField;
        private System.Windows.Forms.Label lbMailField;
        private System.Windows.Forms.NumericUpDown numLinkValid;
        private System.Windows.Forms.Label lbValid;
        private System.Windows.Forms.Label lbMail;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lbDoubleClick;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox tbMailBody;
        private System.Windows.Forms.Label lbBody;
        private System.Windows.Forms.TextBox tbMailFrom;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.Label lbSubject;
        private System.Windows.Forms.ComboBox cbUser;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.DataGridView dgvCardtypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
    }
}
