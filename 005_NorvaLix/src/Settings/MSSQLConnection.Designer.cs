namespace NorvaLix.src.Settings
{
    partial class MSSQLConnection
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
            this.gbCustomerConnection = new System.Windows.Forms.GroupBox();
            this.chbSystemDBSeparate = new System.Windows.Forms.CheckBox();
            this.cbDexicon = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbSchema = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chbBCom = new System.Windows.Forms.CheckBox();
            this.chbCustomerTableRO = new System.Windows.Forms.CheckBox();
            this.cbPKMSSQL = new System.Windows.Forms.ComboBox();
            this.lbPKMSSQL = new System.Windows.Forms.Label();
            this.btnCreateNewTable = new System.Windows.Forms.Button();
            this.chbEncCust = new System.Windows.Forms.CheckBox();
            this.btnCreateNewDB = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.chbWinAuthCust = new System.Windows.Forms.CheckBox();
            this.cbTableCust = new System.Windows.Forms.ComboBox();
            this.pnUserLogin = new System.Windows.Forms.Panel();
            this.tbUserCust = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbPassCust = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.cbDbCust = new System.Windows.Forms.ComboBox();
            this.lbTableMsSql = new System.Windows.Forms.Label();
            this.lbDb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPortCust = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbServerCust = new System.Windows.Forms.TextBox();
            this.gbCustomerConnection.SuspendLayout();
            this.pnUserLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCustomerConnection
            // 
            this.gbCustomerConnection.Controls.Add(this.chbSystemDBSeparate);
            this.gbCustomerConnection.Controls.Add(this.cbDexicon);
            this.gbCustomerConnection.Controls.Add(this.panel4);
            this.gbCustomerConnection.Controls.Add(this.tbSchema);
            this.gbCustomerConnection.Controls.Add(this.label3);
            this.gbCustomerConnection.Controls.Add(this.chbBCom);
            this.gbCustomerConnection.Controls.Add(this.chbCustomerTableRO);
            this.gbCustomerConnection.Controls.Add(this.cbPKMSSQL);
            this.gbCustomerConnection.Controls.Add(this.lbPKMSSQL);
            this.gbCustomerConnection.Controls.Add(this.btnCreateNewTable);
            this.gbCustomerConnection.Controls.Add(this.chbEncCust);
            this.gbCustomerConnection.Controls.Add(this.btnCreateNewDB);
            this.gbCustomerConnection.Controls.Add(this.btnTest);
            this.gbCustomerConnection.Controls.Add(this.chbWinAuthCust);
            this.gbCustomerConnection.Controls.Add(this.cbTableCust);
            this.gbCustomerConnection.Controls.Add(this.pnUserLogin);
            this.gbCustomerConnection.Controls.Add(this.cbDbCust);
            this.gbCustomerConnection.Controls.Add(this.lbTableMsSql);
            this.gbCustomerConnection.Controls.Add(this.lbDb);
            this.gbCustomerConnection.Controls.Add(this.label2);
            this.gbCustomerConnection.Controls.Add(this.tbPortCust);
            this.gbCustomerConnection.Controls.Add(this.label1);
            this.gbCustomerConnection.Controls.Add(this.tbServerCust);
            this.gbCustomerConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCustomerConnection.Location = new System.Drawing.Point(7, 5);
            this.gbCustomerConnection.Name = "gbCustomerConnection";
            this.gbCustomerConnection.Size = new System.Drawing.Size(339, 449);
            this.gbCustomerConnection.TabIndex = 4;
            this.gbCustomerConnection.TabStop = false;
            this.gbCustomerConnection.Text = "Kundendatenbank";
            // 
            // chbSystemDBSeparate
            // 
            this.chbSystemDBSeparate.AutoSize = true;
            this.chbSystemDBSeparate.Location = new System.Drawing.Point(13, 402);
            this.chbSystemDBSeparate.Name = "chbSystemDBSeparate";
            this.chbSystemDBSeparate.Size = new System.Drawing.Size(232, 17);
            this.chbSystemDBSeparate.TabIndex = 24;
            this.chbSystemDBSeparate.Text = "Systemdaten auf anderem Server speichern";
            this.chbSystemDBSeparate.UseVisualStyleBackColor = true;
            this.chbSystemDBSeparate.CheckedChanged += new System.EventHandler(this.chbSystemDBSeparate_CheckedChanged);
            // 
            // cbDexicon
            // 
            this.cbDexicon.AutoSize = true;
            this.cbDexicon.Location = new System.Drawing.Point(13, 379);
            this.cbDexicon.Name = "cbDexicon";
            this.cbDexicon.Size = new System.Drawing.Size(182, 17);
            this.cbDexicon.TabIndex = 22;
            this.cbDexicon.Text = "Datensätze anlegen deaktivieren";
            this.cbDexicon.UseVisualStyleBackColor = true;
            this.cbDexicon.CheckedChanged += new System.EventHandler(this.cbDexicon_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightGray;
            this.panel4.Location = new System.Drawing.Point(8, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(320, 1);
            this.panel4.TabIndex = 21;
            // 
            // tbSchema
            // 
            this.tbSchema.Location = new System.Drawing.Point(16, 219);
            this.tbSchema.Name = "tbSchema";
            this.tbSchema.Size = new System.Drawing.Size(280, 20);
            this.tbSchema.TabIndex = 9;
            this.tbSchema.Text = "dbo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Schema";
            // 
            // chbBCom
            // 
            this.chbBCom.AutoSize = true;
            this.chbBCom.Location = new System.Drawing.Point(13, 356);
            this.chbBCom.Name = "chbBCom";
            this.chbBCom.Size = new System.Drawing.Size(98, 17);
            this.chbBCom.TabIndex = 14;
            this.chbBCom.Text = "Bcom Interface";
            this.chbBCom.UseVisualStyleBackColor = true;
            this.chbBCom.CheckedChanged += new System.EventHandler(this.chbBCom_CheckedChanged);
            // 
            // chbCustomerTableRO
            // 
            this.chbCustomerTableRO.AutoSize = true;
            this.chbCustomerTableRO.Location = new System.Drawing.Point(13, 333);
            this.chbCustomerTableRO.Name = "chbCustomerTableRO";
            this.chbCustomerTableRO.Size = new System.Drawing.Size(144, 17);
            this.chbCustomerTableRO.TabIndex = 13;
            this.chbCustomerTableRO.Text = "Tabelle schreibgeschützt";
            this.chbCustomerTableRO.UseVisualStyleBackColor = true;
            // 
            // cbPKMSSQL
            // 
            this.cbPKMSSQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPKMSSQL.FormattingEnabled = true;
            this.cbPKMSSQL.Location = new System.Drawing.Point(14, 298);
            this.cbPKMSSQL.Name = "cbPKMSSQL";
            this.cbPKMSSQL.Size = new System.Drawing.Size(282, 21);
            this.cbPKMSSQL.TabIndex = 12;
            // 
            // lbPKMSSQL
            // 
            this.lbPKMSSQL.AutoSize = true;
            this.lbPKMSSQL.Location = new System.Drawing.Point(11, 283);
            this.lbPKMSSQL.Name = "lbPKMSSQL";
            this.lbPKMSSQL.Size = new System.Drawing.Size(72, 13);
            this.lbPKMSSQL.TabIndex = 16;
            this.lbPKMSSQL.Text = "Schlüsselwert";
            // 
            // btnCreateNewTable
            // 
            this.btnCreateNewTable.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnCreateNewTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewTable.Location = new System.Drawing.Point(303, 258);
            this.btnCreateNewTable.Name = "btnCreateNewTable";
            this.btnCreateNewTable.Size = new System.Drawing.Size(26, 25);
            this.btnCreateNewTable.TabIndex = 11;
            this.btnCreateNewTable.UseVisualStyleBackColor = true;
            this.btnCreateNewTable.Click += new System.EventHandler(this.btnCreateNewTable_Click);
            // 
            // chbEncCust
            // 
            this.chbEncCust.AutoSize = true;
            this.chbEncCust.Location = new System.Drawing.Point(118, 67);
            this.chbEncCust.Name = "chbEncCust";
            this.chbEncCust.Size = new System.Drawing.Size(91, 17);
            this.chbEncCust.TabIndex = 3;
            this.chbEncCust.Text = "Verschlüsseln";
            this.chbEncCust.UseVisualStyleBackColor = true;
            // 
            // btnCreateNewDB
            // 
            this.btnCreateNewDB.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnCreateNewDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewDB.Location = new System.Drawing.Point(303, 178);
            this.btnCreateNewDB.Name = "btnCreateNewDB";
            this.btnCreateNewDB.Size = new System.Drawing.Size(26, 25);
            this.btnCreateNewDB.TabIndex = 8;
            this.btnCreateNewDB.UseVisualStyleBackColor = true;
            this.btnCreateNewDB.Click += new System.EventHandler(this.btnCreateNewDB_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(241, 64);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(56, 23);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // chbWinAuthCust
            // 
            this.chbWinAuthCust.AutoSize = true;
            this.chbWinAuthCust.Location = new System.Drawing.Point(14, 67);
            this.chbWinAuthCust.Name = "chbWinAuthCust";
            this.chbWinAuthCust.Size = new System.Drawing.Size(95, 17);
            this.chbWinAuthCust.TabIndex = 2;
            this.chbWinAuthCust.Text = "Windows Auth";
            this.chbWinAuthCust.UseVisualStyleBackColor = true;
            this.chbWinAuthCust.CheckedChanged += new System.EventHandler(this.chbWinAuthCust_CheckedChanged);
            // 
            // cbTableCust
            // 
            this.cbTableCust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableCust.FormattingEnabled = true;
            this.cbTableCust.Location = new System.Drawing.Point(14, 260);
            this.cbTableCust.Name = "cbTableCust";
            this.cbTableCust.Size = new System.Drawing.Size(282, 21);
            this.cbTableCust.TabIndex = 10;
            this.cbTableCust.SelectedIndexChanged += new System.EventHandler(this.cbTableCust_SelectedIndexChanged);
            // 
            // pnUserLogin
            // 
            this.pnUserLogin.Controls.Add(this.tbUserCust);
            this.pnUserLogin.Controls.Add(this.lbUser);
            this.pnUserLogin.Controls.Add(this.tbPassCust);
            this.pnUserLogin.Controls.Add(this.lbPassword);
            this.pnUserLogin.Location = new System.Drawing.Point(10, 93);
            this.pnUserLogin.Name = "pnUserLogin";
            this.pnUserLogin.Size = new System.Drawing.Size(300, 48);
            this.pnUserLogin.TabIndex = 4;
            // 
            // tbUserCust
            // 
            this.tbUserCust.Location = new System.Drawing.Point(6, 19);
            this.tbUserCust.Name = "tbUserCust";
            this.tbUserCust.Size = new System.Drawing.Size(131, 20);
            this.tbUserCust.TabIndex = 5;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(4, 3);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(49, 13);
            this.lbUser.TabIndex = 7;
            this.lbUser.Text = "Benutzer";
            // 
            // tbPassCust
            // 
            this.tbPassCust.Location = new System.Drawing.Point(153, 19);
            this.tbPassCust.Name = "tbPassCust";
            this.tbPassCust.Size = new System.Drawing.Size(131, 20);
            this.tbPassCust.TabIndex = 6;
            this.tbPassCust.UseSystemPasswordChar = true;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(151, 3);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(50, 13);
            this.lbPassword.TabIndex = 9;
            this.lbPassword.Text = "Passwort";
            // 
            // cbDbCust
            // 
            this.cbDbCust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbCust.FormattingEnabled = true;
            this.cbDbCust.Location = new System.Drawing.Point(14, 180);
            this.cbDbCust.Name = "cbDbCust";
            this.cbDbCust.Size = new System.Drawing.Size(282, 21);
            this.cbDbCust.TabIndex = 7;
            // 
            // lbTableMsSql
            // 
            this.lbTableMsSql.AutoSize = true;
            this.lbTableMsSql.Location = new System.Drawing.Point(11, 245);
            this.lbTableMsSql.Name = "lbTableMsSql";
            this.lbTableMsSql.Size = new System.Drawing.Size(42, 13);
            this.lbTableMsSql.TabIndex = 13;
            this.lbTableMsSql.Text = "Tabelle";
            // 
            // lbDb
            // 
            this.lbDb.AutoSize = true;
            this.lbDb.Location = new System.Drawing.Point(11, 165);
            this.lbDb.Name = "lbDb";
            this.lbDb.Size = new System.Drawing.Size(60, 13);
            this.lbDb.TabIndex = 5;
            this.lbDb.Text = "Datenbank";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Port";
            // 
            // tbPortCust
            // 
            this.tbPortCust.Location = new System.Drawing.Point(243, 38);
            this.tbPortCust.Name = "tbPortCust";
            this.tbPortCust.Size = new System.Drawing.Size(53, 20);
            this.tbPortCust.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Server";
            // 
            // tbServerCust
            // 
            this.tbServerCust.Location = new System.Drawing.Point(13, 38);
            this.tbServerCust.Name = "tbServerCust";
            this.tbServerCust.Size = new System.Drawing.Size(224, 20);
            this.tbServerCust.TabIndex = 0;
            // 
            // MSSQLConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbCustomerConnection);
            this.Name = "MSSQLConnection";
            this.Padding = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.Size = new System.Drawing.Size(353, 459);
            this.gbCustomerConnection.ResumeLayout(false);
            this.gbCustomerConnection.PerformLayout();
            this.pnUserLogin.ResumeLayout(false);
            this.pnUserLogin.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbCustomerConnection;
        private System.Windows.Forms.CheckBox cbDexicon;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox tbSchema;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbBCom;
        private System.Windows.Forms.CheckBox chbCustomerTableRO;
        private System.Windows.Forms.ComboBox cbPKMSSQL;
        private System.Windows.Forms.Label lbPKMSSQL;
        private System.Windows.Forms.Button btnCreateNewTable;
        private System.Windows.Forms.CheckBox chbEncCust;
        private System.Windows.Forms.Button btnCreateNewDB;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.CheckBox chbWinAuthCust;
        private System.Windows.Forms.ComboBox cbTableCust;
        private System.Windows.Forms.Panel pnUserLogin;
        private System.Windows.Forms.TextBox tbUserCust;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.TextBox tbPassCust;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.ComboBox cbDbCust;
        private System.Windows.Forms.Label lbTableMsSql;
        private System.Windows.Forms.Label lbDb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPortCust;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbServerCust;
        private System.Windows.Forms.CheckBox chbSystemDBSeparate;
    }
}
