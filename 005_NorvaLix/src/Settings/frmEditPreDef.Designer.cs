namespace NorvaLix.src.Settings
{
    partial class frmEditPreDef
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
            this.groupSuboptions = new System.Windows.Forms.GroupBox();
            this.chbUserInputAllowed = new System.Windows.Forms.CheckBox();
            this.rbAutoGenDB = new System.Windows.Forms.RadioButton();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.rbNoDropdown = new System.Windows.Forms.RadioButton();
            this.groupValues = new System.Windows.Forms.GroupBox();
            this.dgvValues = new System.Windows.Forms.DataGridView();
            this.colDBValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupSuboptions.SuspendLayout();
            this.groupValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSuboptions
            // 
            this.groupSuboptions.Controls.Add(this.chbUserInputAllowed);
            this.groupSuboptions.Controls.Add(this.rbAutoGenDB);
            this.groupSuboptions.Controls.Add(this.rbManual);
            this.groupSuboptions.Controls.Add(this.rbNoDropdown);
            this.groupSuboptions.Location = new System.Drawing.Point(12, 12);
            this.groupSuboptions.Name = "groupSuboptions";
            this.groupSuboptions.Size = new System.Drawing.Size(420, 122);
            this.groupSuboptions.TabIndex = 0;
            this.groupSuboptions.TabStop = false;
            this.groupSuboptions.Text = "Optionen";
            // 
            // chbUserInputAllowed
            // 
            this.chbUserInputAllowed.AutoSize = true;
            this.chbUserInputAllowed.Location = new System.Drawing.Point(15, 95);
            this.chbUserInputAllowed.Name = "chbUserInputAllowed";
            this.chbUserInputAllowed.Size = new System.Drawing.Size(133, 17);
            this.chbUserInputAllowed.TabIndex = 3;
            this.chbUserInputAllowed.Text = "Freie Eingabe erlaubt";
            this.chbUserInputAllowed.UseVisualStyleBackColor = true;
            // 
            // rbAutoGenDB
            // 
            this.rbAutoGenDB.AutoSize = true;
            this.rbAutoGenDB.Location = new System.Drawing.Point(15, 68);
            this.rbAutoGenDB.Name = "rbAutoGenDB";
            this.rbAutoGenDB.Size = new System.Drawing.Size(150, 17);
            this.rbAutoGenDB.TabIndex = 2;
            this.rbAutoGenDB.Text = "Werte aus der Datenbank";
            this.rbAutoGenDB.UseVisualStyleBackColor = true;
            this.rbAutoGenDB.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // rbManual
            // 
            this.rbManual.AutoSize = true;
            this.rbManual.Location = new System.Drawing.Point(15, 45);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(97, 17);
            this.rbManual.TabIndex = 1;
            this.rbManual.Text = "Manuelle Liste";
            this.rbManual.UseVisualStyleBackColor = true;
            this.rbManual.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // rbNoDropdown
            // 
            this.rbNoDropdown.AutoSize = true;
            this.rbNoDropdown.Location = new System.Drawing.Point(15, 22);
            this.rbNoDropdown.Name = "rbNoDropdown";
            this.rbNoDropdown.Size = new System.Drawing.Size(97, 17);
            this.rbNoDropdown.TabIndex = 0;
            this.rbNoDropdown.Text = "Keine Auswahl";
            this.rbNoDropdown.UseVisualStyleBackColor = true;
            this.rbNoDropdown.CheckedChanged += new System.EventHandler(this.rbMode_CheckedChanged);
            // 
            // groupValues
            // 
            this.groupValues.Controls.Add(this.dgvValues);
            this.groupValues.Location = new System.Drawing.Point(12, 140);
            this.groupValues.Name = "groupValues";
            this.groupValues.Padding = new System.Windows.Forms.Padding(8);
            this.groupValues.Size = new System.Drawing.Size(420, 260);
            this.groupValues.TabIndex = 1;
            this.groupValues.TabStop = false;
            this.groupValues.Text = "Werte";
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToResizeRows = false;
            this.dgvValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvValues.BackgroundColor = System.Drawing.Color.White;
            this.dgvValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDBValue,
            this.colDisplayValue});
            this.dgvValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvValues.Location = new System.Drawing.Point(8, 21);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.Size = new System.Drawing.Size(404, 231);
            this.dgvValues.TabIndex = 0;
            // 
            // colDBValue
            // 
            this.colDBValue.HeaderText = "Datenbankwert";
            this.colDBValue.Name = "colDBValue";
            // 
            // colDisplayValue
            // 
            this.colDisplayValue.HeaderText = "Anzeigewert";
            this.colDisplayValue.Name = "colDisplayValue";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(357, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEditPreDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 445);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupValues);
            this.Controls.Add(this.groupSuboptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPreDef";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vorgabewerte";
            this.groupSuboptions.ResumeLayout(false);
            this.groupSuboptions.PerformLayout();
            this.groupValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupSuboptions;
        private System.Windows.Forms.CheckBox chbUserInputAllowed;
        private System.Windows.Forms.RadioButton rbAutoGenDB;
        private System.Windows.Forms.RadioButton rbManual;
        private System.Windows.Forms.RadioButton rbNoDropdown;
        private System.Windows.Forms.GroupBox groupValues;
        private System.Windows.Forms.DataGridView dgvValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDBValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
