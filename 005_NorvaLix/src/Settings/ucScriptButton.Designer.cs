namespace NorvaLix.src.Settings
{
    partial class ucScriptButton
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
            this.btnPickColor = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnButtonColor = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.chbActive = new System.Windows.Forms.CheckBox();
            this.lbButtonColor = new System.Windows.Forms.Label();
            this.tbButtontext = new System.Windows.Forms.TextBox();
            this.lbButtonText = new System.Windows.Forms.Label();
            this.tbScript = new System.Windows.Forms.TextBox();
            this.btnImportScript = new System.Windows.Forms.Button();
            this.chbOnSelectedRecords = new System.Windows.Forms.CheckBox();
            this.lbGeneral = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbAdvanced = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.helpHauptpfad = new System.Windows.Forms.Button();
            this.chbUpdateDB = new System.Windows.Forms.CheckBox();
            this.lbScript = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddField = new System.Windows.Forms.Button();
            this.btnHelpField = new System.Windows.Forms.Button();
            this.cbFields = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbOutputFields = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPickColor
            // 
            this.btnPickColor.BackgroundImage = global::NorvaLix.Properties.Resources._017_edit_1;
            this.btnPickColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPickColor.Location = new System.Drawing.Point(352, 38);
            this.btnPickColor.Name = "btnPickColor";
            this.btnPickColor.Size = new System.Drawing.Size(22, 22);
            this.btnPickColor.TabIndex = 79;
            this.btnPickColor.UseVisualStyleBackColor = true;
            this.btnPickColor.Click += new System.EventHandler(this.btnPickColor_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pnButtonColor);
            this.panel3.Location = new System.Drawing.Point(306, 39);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(39, 20);
            this.panel3.TabIndex = 78;
            // 
            // pnButtonColor
            // 
            this.pnButtonColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtonColor.Location = new System.Drawing.Point(2, 2);
            this.pnButtonColor.Name = "pnButtonColor";
            this.pnButtonColor.Size = new System.Drawing.Size(33, 14);
            this.pnButtonColor.TabIndex = 0;
            // 
            // chbActive
            // 
            this.chbActive.AutoSize = true;
            this.chbActive.Location = new System.Drawing.Point(10, 14);
            this.chbActive.Name = "chbActive";
            this.chbActive.Size = new System.Drawing.Size(113, 17);
            this.chbActive.TabIndex = 80;
            this.chbActive.Text = "Button verwenden";
            this.chbActive.UseVisualStyleBackColor = true;
            // 
            // lbButtonColor
            // 
            this.lbButtonColor.AutoSize = true;
            this.lbButtonColor.Location = new System.Drawing.Point(237, 43);
            this.lbButtonColor.Name = "lbButtonColor";
            this.lbButtonColor.Size = new System.Drawing.Size(65, 13);
            this.lbButtonColor.TabIndex = 2;
            this.lbButtonColor.Text = "Buttonfarbe:";
            // 
            // tbButtontext
            // 
            this.tbButtontext.Location = new System.Drawing.Point(66, 40);
            this.tbButtontext.Name = "tbButtontext";
            this.tbButtontext.Size = new System.Drawing.Size(165, 20);
            this.tbButtontext.TabIndex = 1;
            // 
            // lbButtonText
            // 
            this.lbButtonText.AutoSize = true;
            this.lbButtonText.Location = new System.Drawing.Point(8, 43);
            this.lbButtonText.Name = "lbButtonText";
            this.lbButtonText.Size = new System.Drawing.Size(58, 13);
            this.lbButtonText.TabIndex = 0;
            this.lbButtonText.Text = "Buttontext:";
            // 
            // tbScript
            // 
            this.tbScript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbScript.Location = new System.Drawing.Point(10, 43);
            this.tbScript.Multiline = true;
            this.tbScript.Name = "tbScript";
            this.tbScript.ReadOnly = true;
            this.tbScript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbScript.Size = new System.Drawing.Size(364, 119);
            this.tbScript.TabIndex = 1;
            // 
            // btnImportScript
            // 
            this.btnImportScript.Location = new System.Drawing.Point(278, 14);
            this.btnImportScript.Name = "btnImportScript";
            this.btnImportScript.Size = new System.Drawing.Size(96, 23);
            this.btnImportScript.TabIndex = 0;
            this.btnImportScript.Text = "Import";
            this.btnImportScript.UseVisualStyleBackColor = true;
            this.btnImportScript.Click += new System.EventHandler(this.btnImportScript_Click);
            // 
            // chbOnSelectedRecords
            // 
            this.chbOnSelectedRecords.AutoSize = true;
            this.chbOnSelectedRecords.Location = new System.Drawing.Point(10, 11);
            this.chbOnSelectedRecords.Name = "chbOnSelectedRecords";
            this.chbOnSelectedRecords.Size = new System.Drawing.Size(145, 17);
            this.chbOnSelectedRecords.TabIndex = 83;
            this.chbOnSelectedRecords.Text = "On selected data records";
            this.chbOnSelectedRecords.UseVisualStyleBackColor = true;
            // 
            // lbGeneral
            // 
            this.lbGeneral.BackColor = System.Drawing.Color.FromArgb(64, 72, 85);
            this.lbGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGeneral.ForeColor = System.Drawing.Color.FromArgb(208, 212, 218);
            this.lbGeneral.Location = new System.Drawing.Point(0, 0);
            this.lbGeneral.Name = "lbGeneral";
            this.lbGeneral.Size = new System.Drawing.Size(386, 24);
            this.lbGeneral.TabIndex = 84;
            this.lbGeneral.Text = "Allgemein";
            this.lbGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lbButtonColor);
            this.panel1.Controls.Add(this.chbActive);
            this.panel1.Controls.Add(this.btnPickColor);
            this.panel1.Controls.Add(this.lbButtonText);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.tbButtontext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 77);
            this.panel1.TabIndex = 85;
            // 
            // lbAdvanced
            // 
            this.lbAdvanced.BackColor = System.Drawing.Color.FromArgb(64, 72, 85);
            this.lbAdvanced.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdvanced.ForeColor = System.Drawing.Color.FromArgb(208, 212, 218);
            this.lbAdvanced.Location = new System.Drawing.Point(0, 101);
            this.lbAdvanced.Name = "lbAdvanced";
            this.lbAdvanced.Size = new System.Drawing.Size(386, 24);
            this.lbAdvanced.TabIndex = 86;
            this.lbAdvanced.Text = "Erweitert";
            this.lbAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.helpHauptpfad);
            this.panel2.Controls.Add(this.chbUpdateDB);
            this.panel2.Controls.Add(this.chbOnSelectedRecords);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 67);
            this.panel2.TabIndex = 87;
            // 
            // helpHauptpfad
            // 
            this.helpHauptpfad.BackColor = System.Drawing.Color.White;
            this.helpHauptpfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpHauptpfad.ForeColor = System.Drawing.Color.Red;
            this.helpHauptpfad.Location = new System.Drawing.Point(352, 8);
            this.helpHauptpfad.Name = "helpHauptpfad";
            this.helpHauptpfad.Size = new System.Drawing.Size(22, 22);
            this.helpHauptpfad.TabIndex = 91;
            this.helpHauptpfad.Text = "?";
            this.helpHauptpfad.UseVisualStyleBackColor = false;
            this.helpHauptpfad.Click += new System.EventHandler(this.helpHauptpfad_Click);
            // 
            // chbUpdateDB
            // 
            this.chbUpdateDB.AutoSize = true;
            this.chbUpdateDB.Location = new System.Drawing.Point(10, 34);
            this.chbUpdateDB.Name = "chbUpdateDB";
            this.chbUpdateDB.Size = new System.Drawing.Size(134, 17);
            this.chbUpdateDB.TabIndex = 84;
            this.chbUpdateDB.Text = "Update record on click";
            this.chbUpdateDB.UseVisualStyleBackColor = true;
            // 
            // lbScript
            // 
            this.lbScript.BackColor = System.Drawing.Color.FromArgb(64, 72, 85);
            this.lbScript.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbScript.ForeColor = System.Drawing.Color.FromArgb(208, 212, 218);
            this.lbScript.Location = new System.Drawing.Point(0, 192);
            this.lbScript.Name = "lbScript";
            this.lbScript.Size = new System.Drawing.Size(386, 24);
            this.lbScript.TabIndex = 88;
            this.lbScript.Text = "SQL Skript";
            this.lbScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.btnAddField);
            this.panel4.Controls.Add(this.btnHelpField);
            this.panel4.Controls.Add(this.cbFields);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.tbOutputFields);
            this.panel4.Controls.Add(this.btnImportScript);
            this.panel4.Controls.Add(this.tbScript);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 216);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(386, 227);
            this.panel4.TabIndex = 89;
            // 
            // btnAddField
            // 
            this.btnAddField.BackColor = System.Drawing.Color.White;
            this.btnAddField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddField.ForeColor = System.Drawing.Color.Black;
            this.btnAddField.Location = new System.Drawing.Point(324, 194);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(22, 22);
            this.btnAddField.TabIndex = 93;
            this.btnAddField.Text = "+";
            this.btnAddField.UseVisualStyleBackColor = false;
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // btnHelpField
            // 
            this.btnHelpField.BackColor = System.Drawing.Color.White;
            this.btnHelpField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpField.ForeColor = System.Drawing.Color.Red;
            this.btnHelpField.Location = new System.Drawing.Point(352, 194);
            this.btnHelpField.Name = "btnHelpField";
            this.btnHelpField.Size = new System.Drawing.Size(22, 22);
            this.btnHelpField.TabIndex = 92;
            this.btnHelpField.Text = "?";
            this.btnHelpField.UseVisualStyleBackColor = false;
            this.btnHelpField.Click += new System.EventHandler(this.btnHelpField_Click);
            // 
            // cbFields
            // 
            this.cbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFields.FormattingEnabled = true;
            this.cbFields.Location = new System.Drawing.Point(50, 194);
            this.cbFields.Name = "cbFields";
            this.cbFields.Size = new System.Drawing.Size(268, 21);
            this.cbFields.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Output:";
            // 
            // tbOutputFields
            // 
            this.tbOutputFields.Location = new System.Drawing.Point(50, 168);
            this.tbOutputFields.Name = "tbOutputFields";
            this.tbOutputFields.Size = new System.Drawing.Size(324, 20);
            this.tbOutputFields.TabIndex = 3;
            // 
            // ucScriptButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lbScript);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbAdvanced);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbGeneral);
            this.Name = "ucScriptButton";
            this.Size = new System.Drawing.Size(386, 449);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnPickColor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnButtonColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lbButtonText;
        private System.Windows.Forms.TextBox tbButtontext;
        private System.Windows.Forms.Label lbButtonColor;
        private System.Windows.Forms.CheckBox chbActive;
        private System.Windows.Forms.Button btnImportScript;
        private System.Windows.Forms.TextBox tbScript;
        private System.Windows.Forms.CheckBox chbOnSelectedRecords;
        private System.Windows.Forms.Label lbGeneral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbAdvanced;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbScript;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chbUpdateDB;
        private System.Windows.Forms.Button helpHauptpfad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbOutputFields;
        private System.Windows.Forms.Button btnAddField;
        private System.Windows.Forms.Button btnHelpField;
        private System.Windows.Forms.ComboBox cbFields;
    }
}
