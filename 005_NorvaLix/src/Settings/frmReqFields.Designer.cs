namespace NorvaLix.src.Settings
{
    partial class frmReqFields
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReqFields));
            this.gbReqFields = new System.Windows.Forms.GroupBox();
            this.cbUid2 = new System.Windows.Forms.ComboBox();
            this.lbUid2 = new System.Windows.Forms.Label();
            this.cbPrinted = new System.Windows.Forms.ComboBox();
            this.lbPrinted = new System.Windows.Forms.Label();
            this.cbCreated = new System.Windows.Forms.ComboBox();
            this.lbCreated = new System.Windows.Forms.Label();
            this.cbPicture = new System.Windows.Forms.ComboBox();
            this.lbPicture = new System.Windows.Forms.Label();
            this.cbCardId = new System.Windows.Forms.ComboBox();
            this.lbCardId = new System.Windows.Forms.Label();
            this.cbUid1 = new System.Windows.Forms.ComboBox();
            this.lbUid1 = new System.Windows.Forms.Label();
            this.cbPrintedBy = new System.Windows.Forms.ComboBox();
            this.lbPrintedBy = new System.Windows.Forms.Label();
            this.cbCreatedBy = new System.Windows.Forms.ComboBox();
            this.lbCreatedBy = new System.Windows.Forms.Label();
            this.cbCardtype = new System.Windows.Forms.ComboBox();
            this.lbCardtype = new System.Windows.Forms.Label();
            this.cbPK = new System.Windows.Forms.ComboBox();
            this.lbPK = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.cbEmailAddr = new System.Windows.Forms.ComboBox();
            this.lbEmailAddr = new System.Windows.Forms.Label();
            this.gbReqFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReqFields
            // 
            this.gbReqFields.Controls.Add(this.cbEmailAddr);
            this.gbReqFields.Controls.Add(this.lbEmailAddr);
            this.gbReqFields.Controls.Add(this.cbUid2);
            this.gbReqFields.Controls.Add(this.lbUid2);
            this.gbReqFields.Controls.Add(this.cbPrinted);
            this.gbReqFields.Controls.Add(this.lbPrinted);
            this.gbReqFields.Controls.Add(this.cbCreated);
            this.gbReqFields.Controls.Add(this.lbCreated);
            this.gbReqFields.Controls.Add(this.cbPicture);
            this.gbReqFields.Controls.Add(this.lbPicture);
            this.gbReqFields.Controls.Add(this.cbCardId);
            this.gbReqFields.Controls.Add(this.lbCardId);
            this.gbReqFields.Controls.Add(this.cbUid1);
            this.gbReqFields.Controls.Add(this.lbUid1);
            this.gbReqFields.Controls.Add(this.cbPrintedBy);
            this.gbReqFields.Controls.Add(this.lbPrintedBy);
            this.gbReqFields.Controls.Add(this.cbCreatedBy);
            this.gbReqFields.Controls.Add(this.lbCreatedBy);
            this.gbReqFields.Controls.Add(this.cbCardtype);
            this.gbReqFields.Controls.Add(this.lbCardtype);
            this.gbReqFields.Controls.Add(this.cbPK);
            this.gbReqFields.Controls.Add(this.lbPK);
            this.gbReqFields.Location = new System.Drawing.Point(12, 12);
            this.gbReqFields.Name = "gbReqFields";
            this.gbReqFields.Size = new System.Drawing.Size(358, 305);
            this.gbReqFields.TabIndex = 7;
            this.gbReqFields.TabStop = false;
            this.gbReqFields.Text = "Pflichtfelder zuordnen";
            // 
            // cbUid2
            // 
            this.cbUid2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUid2.FormattingEnabled = true;
            this.cbUid2.Location = new System.Drawing.Point(188, 266);
            this.cbUid2.Name = "cbUid2";
            this.cbUid2.Size = new System.Drawing.Size(152, 21);
            this.cbUid2.TabIndex = 34;
            // 
            // lbUid2
            // 
            this.lbUid2.AutoSize = true;
            this.lbUid2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbUid2.Location = new System.Drawing.Point(189, 251);
            this.lbUid2.Name = "lbUid2";
            this.lbUid2.Size = new System.Drawing.Size(32, 13);
            this.lbUid2.TabIndex = 33;
            this.lbUid2.Text = "UID2";
            // 
            // cbPrinted
            // 
            this.cbPrinted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinted.FormattingEnabled = true;
            this.cbPrinted.Location = new System.Drawing.Point(188, 180);
            this.cbPrinted.Name = "cbPrinted";
            this.cbPrinted.Size = new System.Drawing.Size(152, 21);
            this.cbPrinted.TabIndex = 32;
            // 
            // lbPrinted
            // 
            this.lbPrinted.AutoSize = true;
            this.lbPrinted.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPrinted.Location = new System.Drawing.Point(189, 165);
            this.lbPrinted.Name = "lbPrinted";
            this.lbPrinted.Size = new System.Drawing.Size(70, 13);
            this.lbPrinted.TabIndex = 31;
            this.lbPrinted.Text = "Druck Datum";
            // 
            // cbCreated
            // 
            this.cbCreated.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreated.FormattingEnabled = true;
            this.cbCreated.Location = new System.Drawing.Point(188, 87);
            this.cbCreated.Name = "cbCreated";
            this.cbCreated.Size = new System.Drawing.Size(152, 21);
            this.cbCreated.TabIndex = 30;
            // 
            // lbCreated
            // 
            this.lbCreated.AutoSize = true;
            this.lbCreated.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbCreated.Location = new System.Drawing.Point(189, 72);
            this.lbCreated.Name = "lbCreated";
            this.lbCreated.Size = new System.Drawing.Size(72, 13);
            this.lbCreated.TabIndex = 29;
            this.lbCreated.Text = "Erstellt Datum";
            // 
            // cbPicture
            // 
            this.cbPicture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPicture.FormattingEnabled = true;
            this.cbPicture.Location = new System.Drawing.Point(17, 176);
            this.cbPicture.Name = "cbPicture";
            this.cbPicture.Size = new System.Drawing.Size(152, 21);
            this.cbPicture.TabIndex = 28;
            // 
            // lbPicture
            // 
            this.lbPicture.AutoSize = true;
            this.lbPicture.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPicture.Location = new System.Drawing.Point(18, 161);
            this.lbPicture.Name = "lbPicture";
            this.lbPicture.Size = new System.Drawing.Size(24, 13);
            this.lbPicture.TabIndex = 27;
            this.lbPicture.Text = "Bild";
            // 
            // cbCardId
            // 
            this.cbCardId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardId.FormattingEnabled = true;
            this.cbCardId.Location = new System.Drawing.Point(17, 132);
            this.cbCardId.Name = "cbCardId";
            this.cbCardId.Size = new System.Drawing.Size(152, 21);
            this.cbCardId.TabIndex = 26;
            // 
            // lbCardId
            // 
            this.lbCardId.AutoSize = true;
            this.lbCardId.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbCardId.Location = new System.Drawing.Point(18, 117);
            this.lbCardId.Name = "lbCardId";
            this.lbCardId.Size = new System.Drawing.Size(83, 13);
            this.lbCardId.TabIndex = 25;
            this.lbCardId.Text = "Ausweisnummer";
            // 
            // cbUid1
            // 
            this.cbUid1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUid1.FormattingEnabled = true;
            this.cbUid1.Location = new System.Drawing.Point(188, 222);
            this.cbUid1.Name = "cbUid1";
            this.cbUid1.Size = new System.Drawing.Size(152, 21);
            this.cbUid1.TabIndex = 24;
            // 
            // lbUid1
            // 
            this.lbUid1.AutoSize = true;
            this.lbUid1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbUid1.Location = new System.Drawing.Point(189, 207);
            this.lbUid1.Name = "lbUid1";
            this.lbUid1.Size = new System.Drawing.Size(35, 13);
            this.lbUid1.TabIndex = 23;
            this.lbUid1.Text = "UID 1";
            // 
            // cbPrintedBy
            // 
            this.cbPrintedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintedBy.FormattingEnabled = true;
            this.cbPrintedBy.Location = new System.Drawing.Point(188, 132);
            this.cbPrintedBy.Name = "cbPrintedBy";
            this.cbPrintedBy.Size = new System.Drawing.Size(152, 21);
            this.cbPrintedBy.TabIndex = 22;
            // 
            // lbPrintedBy
            // 
            this.lbPrintedBy.AutoSize = true;
            this.lbPrintedBy.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPrintedBy.Location = new System.Drawing.Point(189, 117);
            this.lbPrintedBy.Name = "lbPrintedBy";
            this.lbPrintedBy.Size = new System.Drawing.Size(81, 13);
            this.lbPrintedBy.TabIndex = 21;
            this.lbPrintedBy.Text = "Druck Benutzer";
            // 
            // cbCreatedBy
            // 
            this.cbCreatedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreatedBy.FormattingEnabled = true;
            this.cbCreatedBy.Location = new System.Drawing.Point(188, 42);
            this.cbCreatedBy.Name = "cbCreatedBy";
            this.cbCreatedBy.Size = new System.Drawing.Size(152, 21);
            this.cbCreatedBy.TabIndex = 20;
            // 
            // lbCreatedBy
            // 
            this.lbCreatedBy.AutoSize = true;
            this.lbCreatedBy.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbCreatedBy.Location = new System.Drawing.Point(189, 27);
            this.lbCreatedBy.Name = "lbCreatedBy";
            this.lbCreatedBy.Size = new System.Drawing.Size(83, 13);
            this.lbCreatedBy.TabIndex = 19;
            this.lbCreatedBy.Text = "Erstellt Benutzer";
            // 
            // cbCardtype
            // 
            this.cbCardtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardtype.FormattingEnabled = true;
            this.cbCardtype.Location = new System.Drawing.Point(17, 87);
            this.cbCardtype.Name = "cbCardtype";
            this.cbCardtype.Size = new System.Drawing.Size(152, 21);
            this.cbCardtype.TabIndex = 18;
            // 
            // lbCardtype
            // 
            this.lbCardtype.AutoSize = true;
            this.lbCardtype.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbCardtype.Location = new System.Drawing.Point(18, 72);
            this.lbCardtype.Name = "lbCardtype";
            this.lbCardtype.Size = new System.Drawing.Size(60, 13);
            this.lbCardtype.TabIndex = 17;
            this.lbCardtype.Text = "Ausweistyp";
            // 
            // cbPK
            // 
            this.cbPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPK.FormattingEnabled = true;
            this.cbPK.Location = new System.Drawing.Point(17, 42);
            this.cbPK.Name = "cbPK";
            this.cbPK.Size = new System.Drawing.Size(152, 21);
            this.cbPK.TabIndex = 16;
            // 
            // lbPK
            // 
            this.lbPK.AutoSize = true;
            this.lbPK.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPK.Location = new System.Drawing.Point(18, 27);
            this.lbPK.Name = "lbPK";
            this.lbPK.Size = new System.Drawing.Size(69, 13);
            this.lbPK.TabIndex = 15;
            this.lbPK.Text = "Schlüsselfeld";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(295, 323);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbEmailAddr
            // 
            this.cbEmailAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmailAddr.FormattingEnabled = true;
            this.cbEmailAddr.Location = new System.Drawing.Point(17, 222);
            this.cbEmailAddr.Name = "cbEmailAddr";
            this.cbEmailAddr.Size = new System.Drawing.Size(152, 21);
            this.cbEmailAddr.TabIndex = 36;
            // 
            // lbEmailAddr
            // 
            this.lbEmailAddr.AutoSize = true;
            this.lbEmailAddr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbEmailAddr.Location = new System.Drawing.Point(18, 207);
            this.lbEmailAddr.Name = "lbEmailAddr";
            this.lbEmailAddr.Size = new System.Drawing.Size(36, 13);
            this.lbEmailAddr.TabIndex = 35;
            this.lbEmailAddr.Text = "E-Mail";
            // 
            // frmReqFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(385, 355);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbReqFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReqFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feldzuordnung";
            this.Load += new System.EventHandler(this.frmReqFields_Load);
            this.gbReqFields.ResumeLayout(false);
            this.gbReqFields.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbReqFields;
        private System.Windows.Forms.ComboBox cbUid2;
        private System.Windows.Forms.Label lbUid2;
        private System.Windows.Forms.ComboBox cbPrinted;
        private System.Windows.Forms.Label lbPrinted;
        private System.Windows.Forms.ComboBox cbCreated;
        private System.Windows.Forms.Label lbCreated;
        private System.Windows.Forms.ComboBox cbPicture;
        private System.Windows.Forms.Label lbPicture;
        private System.Windows.Forms.ComboBox cbCardId;
        private System.Windows.Forms.Label lbCardId;
        private System.Windows.Forms.ComboBox cbUid1;
        private System.Windows.Forms.Label lbUid1;
        private System.Windows.Forms.ComboBox cbPrintedBy;
        private System.Windows.Forms.Label lbPrintedBy;
        private System.Windows.Forms.ComboBox cbCreatedBy;
        private System.Windows.Forms.Label lbCreatedBy;
        private System.Windows.Forms.ComboBox cbCardtype;
        private System.Windows.Forms.Label lbCardtype;
        private System.Windows.Forms.ComboBox cbPK;
        private System.Windows.Forms.Label lbPK;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cbEmailAddr;
        private System.Windows.Forms.Label lbEmailAddr;
    }
}
