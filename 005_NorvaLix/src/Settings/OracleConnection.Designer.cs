namespace NorvaLix.src.Settings
{
    partial class OracleConnection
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
            this.gbCustomerDatabase = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnTableSelection = new System.Windows.Forms.Panel();
            this.chbCustomerTableRO = new System.Windows.Forms.CheckBox();
            this.cbTableCust = new System.Windows.Forms.ComboBox();
            this.lbTableMsSql = new System.Windows.Forms.Label();
            this.lbPKMSSQL = new System.Windows.Forms.Label();
            this.cbPKMSSQL = new System.Windows.Forms.ComboBox();
            this.tbUserCust = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbPassCust = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbServerCust = new System.Windows.Forms.TextBox();
            this.gbCustomerDatabase.SuspendLayout();
            this.pnTableSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCustomerDatabase
            // 
            this.gbCustomerDatabase.Controls.Add(this.label2);
            this.gbCustomerDatabase.Controls.Add(this.btnTestConnection);
            this.gbCustomerDatabase.Controls.Add(this.panel4);
            this.gbCustomerDatabase.Controls.Add(this.pnTableSelection);
            this.gbCustomerDatabase.Controls.Add(this.tbUserCust);
            this.gbCustomerDatabase.Controls.Add(this.lbUser);
            this.gbCustomerDatabase.Controls.Add(this.tbPassCust);
            this.gbCustomerDatabase.Controls.Add(this.lbPassword);
            this.gbCustomerDatabase.Controls.Add(this.label1);
            this.gbCustomerDatabase.Controls.Add(this.tbServerCust);
            this.gbCustomerDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCustomerDatabase.Location = new System.Drawing.Point(7, 5);
            this.gbCustomerDatabase.Name = "gbCustomerDatabase";
            this.gbCustomerDatabase.Padding = new System.Windows.Forms.Padding(10);
            this.gbCustomerDatabase.Size = new System.Drawing.Size(339, 449);
            this.gbCustomerDatabase.TabIndex = 0;
            this.gbCustomerDatabase.TabStop = false;
            this.gbCustomerDatabase.Text = "Kundendatenbank (Oracle)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(249, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "(Hostname:Port/Servicename | Hostname:Port:SID)";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(179, 176);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(116, 23);
            this.btnTestConnection.TabIndex = 3;
            this.btnTestConnection.Text = "Connect";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightGray;
            this.panel4.Location = new System.Drawing.Point(7, 209);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(320, 1);
            this.panel4.TabIndex = 28;
            // 
            // pnTableSelection
            // 
            this.pnTableSelection.Controls.Add(this.chbCustomerTableRO);
            this.pnTableSelection.Controls.Add(this.cbTableCust);
            this.pnTableSelection.Controls.Add(this.lbTableMsSql);
            this.pnTableSelection.Controls.Add(this.lbPKMSSQL);
            this.pnTableSelection.Controls.Add(this.cbPKMSSQL);
            this.pnTableSelection.Enabled = false;
            this.pnTableSelection.Location = new System.Drawing.Point(7, 214);
            this.pnTableSelection.Name = "pnTableSelection";
            this.pnTableSelection.Size = new System.Drawing.Size(297, 114);
            this.pnTableSelection.TabIndex = 27;
            // 
            // chbCustomerTableRO
            // 
            this.chbCustomerTableRO.AutoSize = true;
            this.chbCustomerTableRO.Location = new System.Drawing.Point(6, 90);
            this.chbCustomerTableRO.Name = "chbCustomerTableRO";
            this.chbCustomerTableRO.Size = new System.Drawing.Size(144, 17);
            this.chbCustomerTableRO.TabIndex = 6;
            this.chbCustomerTableRO.Text = "Tabelle schreibgeschützt";
            this.chbCustomerTableRO.UseVisualStyleBackColor = true;
            // 
            // cbTableCust
            // 
            this.cbTableCust.FormattingEnabled = true;
            this.cbTableCust.Location = new System.Drawing.Point(6, 22);
            this.cbTableCust.Name = "cbTableCust";
            this.cbTableCust.Size = new System.Drawing.Size(282, 21);
            this.cbTableCust.TabIndex = 4;
            this.cbTableCust.SelectedIndexChanged += new System.EventHandler(this.cbTableCust_SelectedIndexChanged);
            // 
            // lbTableMsSql
            // 
            this.lbTableMsSql.AutoSize = true;
            this.lbTableMsSql.Location = new System.Drawing.Point(3, 7);
            this.lbTableMsSql.Name = "lbTableMsSql";
            this.lbTableMsSql.Size = new System.Drawing.Size(42, 13);
            this.lbTableMsSql.TabIndex = 25;
            this.lbTableMsSql.Text = "Tabelle";
            // 
            // lbPKMSSQL
            // 
            this.lbPKMSSQL.AutoSize = true;
            this.lbPKMSSQL.Location = new System.Drawing.Point(3, 45);
            this.lbPKMSSQL.Name = "lbPKMSSQL";
            this.lbPKMSSQL.Size = new System.Drawing.Size(72, 13);
            this.lbPKMSSQL.TabIndex = 26;
            this.lbPKMSSQL.Text = "Schlüsselwert";
            // 
            // cbPKMSSQL
            // 
            this.cbPKMSSQL.FormattingEnabled = true;
            this.cbPKMSSQL.Location = new System.Drawing.Point(6, 60);
            this.cbPKMSSQL.Name = "cbPKMSSQL";
            this.cbPKMSSQL.Size = new System.Drawing.Size(282, 21);
            this.cbPKMSSQL.TabIndex = 5;
            // 
            // tbUserCust
            // 
            this.tbUserCust.Location = new System.Drawing.Point(13, 38);
            this.tbUserCust.Name = "tbUserCust";
            this.tbUserCust.Size = new System.Drawing.Size(282, 20);
            this.tbUserCust.TabIndex = 0;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(11, 22);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(49, 13);
            this.lbUser.TabIndex = 21;
            this.lbUser.Text = "Benutzer";
            // 
            // tbPassCust
            // 
            this.tbPassCust.Location = new System.Drawing.Point(14, 82);
            this.tbPassCust.Name = "tbPassCust";
            this.tbPassCust.Size = new System.Drawing.Size(281, 20);
            this.tbPassCust.TabIndex = 1;
            this.tbPassCust.UseSystemPasswordChar = true;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(12, 66);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(50, 13);
            this.lbPassword.TabIndex = 22;
            this.lbPassword.Text = "Passwort";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Data Source";
            // 
            // tbServerCust
            // 
            this.tbServerCust.Location = new System.Drawing.Point(13, 127);
            this.tbServerCust.Name = "tbServerCust";
            this.tbServerCust.Size = new System.Drawing.Size(282, 20);
            this.tbServerCust.TabIndex = 2;
            // 
            // OracleConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbCustomerDatabase);
            this.Name = "OracleConnection";
            this.Padding = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.Size = new System.Drawing.Size(353, 459);
            this.Enter += new System.EventHandler(this.OracleConnection_Enter);
            this.gbCustomerDatabase.ResumeLayout(false);
            this.gbCustomerDatabase.PerformLayout();
            this.pnTableSelection.ResumeLayout(false);
            this.pnTableSelection.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbCustomerDatabase;
        private System.Windows.Forms.TextBox tbUserCust;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.TextBox tbPassCust;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.ComboBox cbPKMSSQL;
        private System.Windows.Forms.Label lbPKMSSQL;
        private System.Windows.Forms.ComboBox cbTableCust;
        private System.Windows.Forms.Label lbTableMsSql;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbServerCust;
        private System.Windows.Forms.Panel pnTableSelection;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.CheckBox chbCustomerTableRO;
        private System.Windows.Forms.Label label2;
    }
}
