namespace NorvaLix.src.Settings
{
    partial class frmDatabaseSettings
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
            this.pnTop = new System.Windows.Forms.Panel();
            this.cbDBType = new System.Windows.Forms.ComboBox();
            this.lbDBType = new System.Windows.Forms.Label();
            this.pnPages = new System.Windows.Forms.Panel();
            this.pnMSSQL = new System.Windows.Forms.Panel();
            this.mssqlSystemConnection1 = new NorvaLix.src.Settings.MSSQLSystemConnection();
            this.mssqlConnection1 = new NorvaLix.src.Settings.MSSQLConnection();
            this.pnOracle = new System.Windows.Forms.Panel();
            this.mssqlSystemConnection2 = new NorvaLix.src.Settings.MSSQLSystemConnection();
            this.oracleConnection1 = new NorvaLix.src.Settings.OracleConnection();
            this.pnAccess = new System.Windows.Forms.Panel();
            this.accessConnection1 = new NorvaLix.src.Settings.AccessConnection();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnReqFields = new System.Windows.Forms.Button();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnTop.SuspendLayout();
            this.pnPages.SuspendLayout();
            this.pnMSSQL.SuspendLayout();
            this.pnOracle.SuspendLayout();
            this.pnAccess.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.cbDBType);
            this.pnTop.Controls.Add(this.lbDBType);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(734, 45);
            this.pnTop.TabIndex = 0;
            // 
            // cbDBType
            // 
            this.cbDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDBType.FormattingEnabled = true;
            this.cbDBType.Items.AddRange(new object[] {
            "MS SQL Server",
            "Oracle",
            "MS Access"});
            this.cbDBType.Location = new System.Drawing.Point(120, 12);
            this.cbDBType.Name = "cbDBType";
            this.cbDBType.Size = new System.Drawing.Size(230, 24);
            this.cbDBType.TabIndex = 1;
            this.cbDBType.SelectedIndexChanged += new System.EventHandler(this.cbDBType_SelectedIndexChanged);
            // 
            // lbDBType
            // 
            this.lbDBType.AutoSize = true;
            this.lbDBType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDBType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbDBType.Location = new System.Drawing.Point(12, 15);
            this.lbDBType.Name = "lbDBType";
            this.lbDBType.Size = new System.Drawing.Size(95, 16);
            this.lbDBType.TabIndex = 0;
            this.lbDBType.Text = "Datenbanktyp";
            // 
            // pnPages
            // 
            this.pnPages.Controls.Add(this.pnMSSQL);
            this.pnPages.Controls.Add(this.pnOracle);
            this.pnPages.Controls.Add(this.pnAccess);
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPages.Location = new System.Drawing.Point(0, 45);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new System.Drawing.Size(734, 475);
            this.pnPages.TabIndex = 1;
            // 
            // pnMSSQL
            // 
            this.pnMSSQL.Controls.Add(this.mssqlSystemConnection1);
            this.pnMSSQL.Controls.Add(this.mssqlConnection1);
            this.pnMSSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMSSQL.Location = new System.Drawing.Point(0, 0);
            this.pnMSSQL.Name = "pnMSSQL";
            this.pnMSSQL.Size = new System.Drawing.Size(734, 475);
            this.pnMSSQL.TabIndex = 0;
            // 
            // mssqlSystemConnection1
            // 
            this.mssqlSystemConnection1.BackColor = System.Drawing.Color.White;
            this.mssqlSystemConnection1.Location = new System.Drawing.Point(375, 6);
            this.mssqlSystemConnection1.Name = "mssqlSystemConnection1";
            this.mssqlSystemConnection1.Size = new System.Drawing.Size(343, 258);
            this.mssqlSystemConnection1.TabIndex = 1;
            // 
            // mssqlConnection1
            // 
            this.mssqlConnection1.BackColor = System.Drawing.Color.White;
            this.mssqlConnection1.Location = new System.Drawing.Point(12, 6);
            this.mssqlConnection1.Name = "mssqlConnection1";
            this.mssqlConnection1.Size = new System.Drawing.Size(353, 459);
            this.mssqlConnection1.TabIndex = 0;
            // 
            // pnOracle
            // 
            this.pnOracle.Controls.Add(this.mssqlSystemConnection2);
            this.pnOracle.Controls.Add(this.oracleConnection1);
            this.pnOracle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOracle.Location = new System.Drawing.Point(0, 0);
            this.pnOracle.Name = "pnOracle";
            this.pnOracle.Size = new System.Drawing.Size(734, 475);
            this.pnOracle.TabIndex = 1;
            this.pnOracle.Visible = false;
            // 
            // mssqlSystemConnection2
            // 
            this.mssqlSystemConnection2.BackColor = System.Drawing.Color.White;
            this.mssqlSystemConnection2.Location = new System.Drawing.Point(375, 6);
            this.mssqlSystemConnection2.Name = "mssqlSystemConnection2";
            this.mssqlSystemConnection2.Size = new System.Drawing.Size(343, 258);
            this.mssqlSystemConnection2.TabIndex = 1;
            // 
            // oracleConnection1
            // 
            this.oracleConnection1.BackColor = System.Drawing.Color.White;
            this.oracleConnection1.Location = new System.Drawing.Point(12, 6);
            this.oracleConnection1.Name = "oracleConnection1";
            this.oracleConnection1.Size = new System.Drawing.Size(353, 459);
            this.oracleConnection1.TabIndex = 0;
            // 
            // pnAccess
            // 
            this.pnAccess.Controls.Add(this.accessConnection1);
            this.pnAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAccess.Location = new System.Drawing.Point(0, 0);
            this.pnAccess.Name = "pnAccess";
            this.pnAccess.Size = new System.Drawing.Size(734, 475);
            this.pnAccess.TabIndex = 2;
            this.pnAccess.Visible = false;
            // 
            // accessConnection1
            // 
            this.accessConnection1.BackColor = System.Drawing.Color.White;
            this.accessConnection1.Location = new System.Drawing.Point(12, 6);
            this.accessConnection1.Name = "accessConnection1";
            this.accessConnection1.Size = new System.Drawing.Size(428, 192);
            this.accessConnection1.TabIndex = 0;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnReqFields);
            this.pnButtons.Controls.Add(this.btnSaveToFile);
            this.pnButtons.Controls.Add(this.btnSave);
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 520);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(734, 45);
            this.pnButtons.TabIndex = 2;
            // 
            // btnReqFields
            // 
            this.btnReqFields.Location = new System.Drawing.Point(12, 9);
            this.btnReqFields.Name = "btnReqFields";
            this.btnReqFields.Size = new System.Drawing.Size(150, 27);
            this.btnReqFields.TabIndex = 0;
            this.btnReqFields.Text = "Pflichtfelder";
            this.btnReqFields.UseVisualStyleBackColor = true;
            this.btnReqFields.Click += new System.EventHandler(this.btnReqFields_Click);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Location = new System.Drawing.Point(168, 9);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(150, 27);
            this.btnSaveToFile.TabIndex = 1;
            this.btnSaveToFile.Text = "Config File";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(524, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(624, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDatabaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 565);
            this.Controls.Add(this.pnPages);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabaseSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verbindung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabaseSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmDatabaseSettings_Load);
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.pnPages.ResumeLayout(false);
            this.pnMSSQL.ResumeLayout(false);
            this.pnOracle.ResumeLayout(false);
            this.pnAccess.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.ComboBox cbDBType;
        private System.Windows.Forms.Label lbDBType;
        private System.Windows.Forms.Panel pnPages;
        private System.Windows.Forms.Panel pnMSSQL;
        private NorvaLix.src.Settings.MSSQLSystemConnection mssqlSystemConnection1;
        private NorvaLix.src.Settings.MSSQLConnection mssqlConnection1;
        private System.Windows.Forms.Panel pnOracle;
        private NorvaLix.src.Settings.MSSQLSystemConnection mssqlSystemConnection2;
        private NorvaLix.src.Settings.OracleConnection oracleConnection1;
        private System.Windows.Forms.Panel pnAccess;
        private NorvaLix.src.Settings.AccessConnection accessConnection1;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btnReqFields;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
