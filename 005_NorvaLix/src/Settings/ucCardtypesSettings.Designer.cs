namespace NorvaLix.src.Settings
{
    partial class ucCardtypesSettings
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbNewData = new System.Windows.Forms.Label();
            this.pnCardtypeInfo = new System.Windows.Forms.Panel();
            this.cbCardtypes = new NorvaLix.src.CustomElements.ucCombobox();
            this.lbUseDefault = new System.Windows.Forms.Label();
            this.cbUseStandardCardtype = new System.Windows.Forms.CheckBox();
            this.pnInfo = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lbCat = new System.Windows.Forms.Label();
            this.chbUseCat = new System.Windows.Forms.CheckBox();
            this.lbAutoNum = new System.Windows.Forms.Label();
            this.pnAutoNum = new System.Windows.Forms.Panel();
            this.ucFrom = new NorvaLix.src.CustomElements.ucTextbox();
            this.ucDbField = new NorvaLix.src.CustomElements.ucCombobox();
            this.ucTo = new NorvaLix.src.CustomElements.ucTextbox();
            this.lbAction = new System.Windows.Forms.Label();
            this.rbCode = new System.Windows.Forms.RadioButton();
            this.rbPrint = new System.Windows.Forms.RadioButton();
            this.rbInsert = new System.Windows.Forms.RadioButton();
            this.swAutoNum = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelpAutoNum = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnHelpAction = new System.Windows.Forms.Button();
            this.rbOnProduction = new System.Windows.Forms.RadioButton();
            this.chbReAutoNum = new System.Windows.Forms.CheckBox();
            this.lbAutoNumMenu = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chbDuplicate = new System.Windows.Forms.CheckBox();
            this.chbCodingRetry = new System.Windows.Forms.CheckBox();
            this.chbDisableAutoNumInKiosk = new System.Windows.Forms.CheckBox();
            this.pnReAutoNum = new System.Windows.Forms.Panel();
            this.btnHelpReAutoNum = new System.Windows.Forms.Button();
            this.lbReAutoNum = new System.Windows.Forms.Label();
            this.pnCardtypeInfo.SuspendLayout();
            this.pnInfo.SuspendLayout();
            this.pnAutoNum.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnReAutoNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lbInfo.Location = new System.Drawing.Point(568, 478);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(77, 16);
            this.lbInfo.TabIndex = 59;
            this.lbInfo.Text = "Gruppierung";
            this.lbInfo.Visible = false;
            // 
            // lbNewData
            // 
            this.lbNewData.AutoSize = true;
            this.lbNewData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNewData.ForeColor = System.Drawing.Color.DimGray;
            this.lbNewData.Location = new System.Drawing.Point(612, 423);
            this.lbNewData.Name = "lbNewData";
            this.lbNewData.Size = new System.Drawing.Size(142, 16);
            this.lbNewData.TabIndex = 62;
            this.lbNewData.Text = "Bei neuen Datensätzen";
            this.lbNewData.Visible = false;
            // 
            // pnCardtypeInfo
            // 
            this.pnCardtypeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeInfo.Controls.Add(this.cbCardtypes);
            this.pnCardtypeInfo.Location = new System.Drawing.Point(19, 345);
            this.pnCardtypeInfo.Name = "pnCardtypeInfo";
            this.pnCardtypeInfo.Size = new System.Drawing.Size(417, 80);
            this.pnCardtypeInfo.TabIndex = 61;
            this.pnCardtypeInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // cbCardtypes
            // 
            this.cbCardtypes.BackColor = System.Drawing.Color.White;
            this.cbCardtypes.Location = new System.Drawing.Point(11, 22);
            this.cbCardtypes.Name = "cbCardtypes";
            this.cbCardtypes.Size = new System.Drawing.Size(337, 42);
            this.cbCardtypes.TabIndex = 4;
            this.cbCardtypes.Enter += new System.EventHandler(this.cbCardtypes_Enter);
            // 
            // lbUseDefault
            // 
            this.lbUseDefault.AutoSize = true;
            this.lbUseDefault.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUseDefault.Location = new System.Drawing.Point(84, 337);
            this.lbUseDefault.Name = "lbUseDefault";
            this.lbUseDefault.Size = new System.Drawing.Size(47, 16);
            this.lbUseDefault.TabIndex = 67;
            this.lbUseDefault.Text = "Default";
            // 
            // cbUseStandardCardtype
            // 
            this.cbUseStandardCardtype.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbUseStandardCardtype.FlatAppearance.BorderSize = 0;
            this.cbUseStandardCardtype.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbUseStandardCardtype.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbUseStandardCardtype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbUseStandardCardtype.Location = new System.Drawing.Point(34, 335);
            this.cbUseStandardCardtype.Name = "cbUseStandardCardtype";
            this.cbUseStandardCardtype.Size = new System.Drawing.Size(40, 20);
            this.cbUseStandardCardtype.TabIndex = 66;
            this.cbUseStandardCardtype.UseVisualStyleBackColor = true;
            this.cbUseStandardCardtype.CheckedChanged += new System.EventHandler(this.cbUseStandardCardtype_CheckedChanged);
            this.cbUseStandardCardtype.Paint += new System.Windows.Forms.PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // pnInfo
            // 
            this.pnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnInfo.Controls.Add(this.button1);
            this.pnInfo.Controls.Add(this.lbCat);
            this.pnInfo.Controls.Add(this.chbUseCat);
            this.pnInfo.Location = new System.Drawing.Point(547, 484);
            this.pnInfo.Name = "pnInfo";
            this.pnInfo.Padding = new System.Windows.Forms.Padding(10, 25, 0, 20);
            this.pnInfo.Size = new System.Drawing.Size(222, 110);
            this.pnInfo.TabIndex = 60;
            this.pnInfo.Visible = false;
            this.pnInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(13, 57);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 30);
            this.button1.TabIndex = 68;
            this.button1.Text = "Gruppen verwalten";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // lbCat
            // 
            this.lbCat.AutoSize = true;
            this.lbCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCat.Location = new System.Drawing.Point(65, 25);
            this.lbCat.Name = "lbCat";
            this.lbCat.Size = new System.Drawing.Size(70, 16);
            this.lbCat.TabIndex = 67;
            this.lbCat.Text = "Gruppieren";
            // 
            // chbUseCat
            // 
            this.chbUseCat.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbUseCat.FlatAppearance.BorderSize = 0;
            this.chbUseCat.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbUseCat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbUseCat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbUseCat.Location = new System.Drawing.Point(13, 22);
            this.chbUseCat.Name = "chbUseCat";
            this.chbUseCat.Size = new System.Drawing.Size(46, 22);
            this.chbUseCat.TabIndex = 66;
            this.chbUseCat.UseVisualStyleBackColor = true;
            this.chbUseCat.CheckedChanged += new System.EventHandler(this.chbUseCat_CheckedChanged);
            this.chbUseCat.Paint += new System.Windows.Forms.PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // lbAutoNum
            // 
            this.lbAutoNum.AutoSize = true;
            this.lbAutoNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutoNum.Location = new System.Drawing.Point(86, 10);
            this.lbAutoNum.Name = "lbAutoNum";
            this.lbAutoNum.Size = new System.Drawing.Size(122, 16);
            this.lbAutoNum.TabIndex = 65;
            this.lbAutoNum.Text = "Auto Nummerierung";
            // 
            // pnAutoNum
            // 
            this.pnAutoNum.Controls.Add(this.ucFrom);
            this.pnAutoNum.Controls.Add(this.ucDbField);
            this.pnAutoNum.Controls.Add(this.ucTo);
            this.pnAutoNum.Location = new System.Drawing.Point(7, 21);
            this.pnAutoNum.Name = "pnAutoNum";
            this.pnAutoNum.Size = new System.Drawing.Size(349, 45);
            this.pnAutoNum.TabIndex = 63;
            // 
            // ucFrom
            // 
            this.ucFrom.BackColor = System.Drawing.Color.White;
            this.ucFrom.Location = new System.Drawing.Point(2, 3);
            this.ucFrom.Name = "ucFrom";
            this.ucFrom.Size = new System.Drawing.Size(162, 42);
            this.ucFrom.TabIndex = 0;
            this.ucFrom.Enter += new System.EventHandler(this.ucFrom_Enter);
            // 
            // ucDbField
            // 
            this.ucDbField.BackColor = System.Drawing.Color.White;
            this.ucDbField.Location = new System.Drawing.Point(2, 55);
            this.ucDbField.Name = "ucDbField";
            this.ucDbField.Size = new System.Drawing.Size(190, 42);
            this.ucDbField.TabIndex = 2;
            this.ucDbField.Visible = false;
            this.ucDbField.Enter += new System.EventHandler(this.ucDbField_Enter);
            // 
            // ucTo
            // 
            this.ucTo.BackColor = System.Drawing.Color.White;
            this.ucTo.Location = new System.Drawing.Point(178, 3);
            this.ucTo.Name = "ucTo";
            this.ucTo.Size = new System.Drawing.Size(162, 42);
            this.ucTo.TabIndex = 1;
            this.ucTo.MouseEnter += new System.EventHandler(this.ucTo_MouseEnter);
            // 
            // lbAction
            // 
            this.lbAction.AutoSize = true;
            this.lbAction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAction.ForeColor = System.Drawing.Color.DimGray;
            this.lbAction.Location = new System.Drawing.Point(40, 103);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new System.Drawing.Size(48, 16);
            this.lbAction.TabIndex = 66;
            this.lbAction.Text = "Aktion:";
            // 
            // rbCode
            // 
            this.rbCode.AutoSize = true;
            this.rbCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCode.Location = new System.Drawing.Point(13, 92);
            this.rbCode.Name = "rbCode";
            this.rbCode.Size = new System.Drawing.Size(55, 19);
            this.rbCode.TabIndex = 5;
            this.rbCode.TabStop = true;
            this.rbCode.Text = "Code";
            this.rbCode.UseVisualStyleBackColor = true;
            this.rbCode.CheckedChanged += new System.EventHandler(this.rbCode_CheckedChanged);
            // 
            // rbPrint
            // 
            this.rbPrint.AutoSize = true;
            this.rbPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrint.Location = new System.Drawing.Point(13, 66);
            this.rbPrint.Name = "rbPrint";
            this.rbPrint.Size = new System.Drawing.Size(50, 19);
            this.rbPrint.TabIndex = 4;
            this.rbPrint.TabStop = true;
            this.rbPrint.Text = "Print";
            this.rbPrint.UseVisualStyleBackColor = true;
            this.rbPrint.CheckedChanged += new System.EventHandler(this.rbPrint_CheckedChanged);
            // 
            // rbInsert
            // 
            this.rbInsert.AutoSize = true;
            this.rbInsert.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbInsert.Location = new System.Drawing.Point(13, 14);
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.Size = new System.Drawing.Size(56, 19);
            this.rbInsert.TabIndex = 3;
            this.rbInsert.TabStop = true;
            this.rbInsert.Text = "Insert";
            this.rbInsert.UseVisualStyleBackColor = true;
            this.rbInsert.CheckedChanged += new System.EventHandler(this.rbInsert_CheckedChanged);
            // 
            // swAutoNum
            // 
            this.swAutoNum.Appearance = System.Windows.Forms.Appearance.Button;
            this.swAutoNum.FlatAppearance.BorderSize = 0;
            this.swAutoNum.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.Location = new System.Drawing.Point(35, 9);
            this.swAutoNum.Name = "swAutoNum";
            this.swAutoNum.Size = new System.Drawing.Size(40, 20);
            this.swAutoNum.TabIndex = 64;
            this.swAutoNum.UseVisualStyleBackColor = true;
            this.swAutoNum.CheckStateChanged += new System.EventHandler(this.swAutoNum_CheckStateChanged);
            this.swAutoNum.Paint += new System.Windows.Forms.PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelpAutoNum);
            this.panel1.Controls.Add(this.pnAutoNum);
            this.panel1.Location = new System.Drawing.Point(19, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 79);
            this.panel1.TabIndex = 66;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // btnHelpAutoNum
            // 
            this.btnHelpAutoNum.Location = new System.Drawing.Point(385, 6);
            this.btnHelpAutoNum.Name = "btnHelpAutoNum";
            this.btnHelpAutoNum.Size = new System.Drawing.Size(24, 23);
            this.btnHelpAutoNum.TabIndex = 72;
            this.btnHelpAutoNum.Text = "?";
            this.btnHelpAutoNum.UseVisualStyleBackColor = true;
            this.btnHelpAutoNum.Click += new System.EventHandler(this.btnHelpAutoNum_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnHelpAction);
            this.panel2.Controls.Add(this.rbOnProduction);
            this.panel2.Controls.Add(this.rbPrint);
            this.panel2.Controls.Add(this.rbInsert);
            this.panel2.Controls.Add(this.rbCode);
            this.panel2.Location = new System.Drawing.Point(19, 110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(417, 119);
            this.panel2.TabIndex = 69;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // btnHelpAction
            // 
            this.btnHelpAction.Location = new System.Drawing.Point(385, 6);
            this.btnHelpAction.Name = "btnHelpAction";
            this.btnHelpAction.Size = new System.Drawing.Size(24, 23);
            this.btnHelpAction.TabIndex = 71;
            this.btnHelpAction.Text = "?";
            this.btnHelpAction.UseVisualStyleBackColor = true;
            this.btnHelpAction.Click += new System.EventHandler(this.btnHelpAction_Click);
            // 
            // rbOnProduction
            // 
            this.rbOnProduction.AutoSize = true;
            this.rbOnProduction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOnProduction.Location = new System.Drawing.Point(13, 40);
            this.rbOnProduction.Name = "rbOnProduction";
            this.rbOnProduction.Size = new System.Drawing.Size(140, 19);
            this.rbOnProduction.TabIndex = 67;
            this.rbOnProduction.TabStop = true;
            this.rbOnProduction.Text = "Ausweis produzieren";
            this.rbOnProduction.UseVisualStyleBackColor = true;
            this.rbOnProduction.CheckedChanged += new System.EventHandler(this.rbOnProduction_CheckedChanged);
            // 
            // chbReAutoNum
            // 
            this.chbReAutoNum.AutoSize = true;
            this.chbReAutoNum.Location = new System.Drawing.Point(13, 22);
            this.chbReAutoNum.Name = "chbReAutoNum";
            this.chbReAutoNum.Size = new System.Drawing.Size(188, 17);
            this.chbReAutoNum.TabIndex = 68;
            this.chbReAutoNum.Text = "Bei Aktion immer neu nummerieren";
            this.chbReAutoNum.UseVisualStyleBackColor = true;
            this.chbReAutoNum.CheckedChanged += new System.EventHandler(this.chbReAutoNum_CheckedChanged);
            // 
            // lbAutoNumMenu
            // 
            this.lbAutoNumMenu.AutoSize = true;
            this.lbAutoNumMenu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutoNumMenu.ForeColor = System.Drawing.Color.DimGray;
            this.lbAutoNumMenu.Location = new System.Drawing.Point(668, 379);
            this.lbAutoNumMenu.Name = "lbAutoNumMenu";
            this.lbAutoNumMenu.Size = new System.Drawing.Size(77, 16);
            this.lbAutoNumMenu.TabIndex = 67;
            this.lbAutoNumMenu.Text = "Gruppierung";
            this.lbAutoNumMenu.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chbDuplicate);
            this.panel3.Controls.Add(this.chbCodingRetry);
            this.panel3.Location = new System.Drawing.Point(19, 437);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(417, 62);
            this.panel3.TabIndex = 70;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // chbDuplicate
            // 
            this.chbDuplicate.AutoSize = true;
            this.chbDuplicate.Location = new System.Drawing.Point(13, 11);
            this.chbDuplicate.Name = "chbDuplicate";
            this.chbDuplicate.Size = new System.Drawing.Size(188, 17);
            this.chbDuplicate.TabIndex = 73;
            this.chbDuplicate.Text = "Bei Aktion immer neu nummerieren";
            this.chbDuplicate.UseVisualStyleBackColor = true;
            this.chbDuplicate.CheckedChanged += new System.EventHandler(this.chbAllowDuplicates_CheckedChanged);
            // 
            // chbCodingRetry
            // 
            this.chbCodingRetry.AutoSize = true;
            this.chbCodingRetry.Location = new System.Drawing.Point(13, 34);
            this.chbCodingRetry.Name = "chbCodingRetry";
            this.chbCodingRetry.Size = new System.Drawing.Size(309, 17);
            this.chbCodingRetry.TabIndex = 74;
            this.chbCodingRetry.Text = "Keine Neu-Nummerierung, wenn Codierung über Tischleser“";
            this.chbCodingRetry.UseVisualStyleBackColor = true;
            this.chbCodingRetry.CheckedChanged += new System.EventHandler(this.chbRetry_CheckedChanged);
            // 
            // chbDisableAutoNumInKiosk
            // 
            this.chbDisableAutoNumInKiosk.AutoSize = true;
            this.chbDisableAutoNumInKiosk.Location = new System.Drawing.Point(13, 45);
            this.chbDisableAutoNumInKiosk.Name = "chbDisableAutoNumInKiosk";
            this.chbDisableAutoNumInKiosk.Size = new System.Drawing.Size(309, 17);
            this.chbDisableAutoNumInKiosk.TabIndex = 69;
            this.chbDisableAutoNumInKiosk.Text = "Keine Neu-Nummerierung, wenn Codierung über Tischleser“";
            this.chbDisableAutoNumInKiosk.UseVisualStyleBackColor = true;
            this.chbDisableAutoNumInKiosk.CheckedChanged += new System.EventHandler(this.chbDisableAutoNumInKiosk_CheckedChanged);
            // 
            // pnReAutoNum
            // 
            this.pnReAutoNum.Controls.Add(this.btnHelpReAutoNum);
            this.pnReAutoNum.Controls.Add(this.chbReAutoNum);
            this.pnReAutoNum.Controls.Add(this.chbDisableAutoNumInKiosk);
            this.pnReAutoNum.Location = new System.Drawing.Point(19, 247);
            this.pnReAutoNum.Name = "pnReAutoNum";
            this.pnReAutoNum.Size = new System.Drawing.Size(417, 76);
            this.pnReAutoNum.TabIndex = 71;
            this.pnReAutoNum.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // btnHelpReAutoNum
            // 
            this.btnHelpReAutoNum.Location = new System.Drawing.Point(385, 6);
            this.btnHelpReAutoNum.Name = "btnHelpReAutoNum";
            this.btnHelpReAutoNum.Size = new System.Drawing.Size(24, 23);
            this.btnHelpReAutoNum.TabIndex = 72;
            this.btnHelpReAutoNum.Text = "?";
            this.btnHelpReAutoNum.UseVisualStyleBackColor = true;
            this.btnHelpReAutoNum.Click += new System.EventHandler(this.btnHelpReAutoNum_Click);
            // 
            // lbReAutoNum
            // 
            this.lbReAutoNum.AutoSize = true;
            this.lbReAutoNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReAutoNum.ForeColor = System.Drawing.Color.DimGray;
            this.lbReAutoNum.Location = new System.Drawing.Point(27, 240);
            this.lbReAutoNum.Name = "lbReAutoNum";
            this.lbReAutoNum.Size = new System.Drawing.Size(111, 16);
            this.lbReAutoNum.TabIndex = 72;
            this.lbReAutoNum.Text = "Neu-Nummerieren";
            // 
            // ucCardtypesSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbAction);
            this.Controls.Add(this.swAutoNum);
            this.Controls.Add(this.lbUseDefault);
            this.Controls.Add(this.lbAutoNum);
            this.Controls.Add(this.cbUseStandardCardtype);
            this.Controls.Add(this.lbReAutoNum);
            this.Controls.Add(this.pnReAutoNum);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbAutoNumMenu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbNewData);
            this.Controls.Add(this.pnCardtypeInfo);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.pnInfo);
            this.Name = "ucCardtypesSettings";
            this.Size = new System.Drawing.Size(772, 512);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardtypeInfo_Paint);
            this.pnCardtypeInfo.ResumeLayout(false);
            this.pnInfo.ResumeLayout(false);
            this.pnInfo.PerformLayout();
            this.pnAutoNum.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnReAutoNum.ResumeLayout(false);
            this.pnReAutoNum.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Panel pnInfo;
        private System.Windows.Forms.Label lbNewData;
        private System.Windows.Forms.Panel pnCardtypeInfo;
        private NorvaLix.src.CustomElements.ucCombobox cbCardtypes;
        private System.Windows.Forms.Label lbAutoNum;
        private System.Windows.Forms.Panel pnAutoNum;
        private NorvaLix.src.CustomElements.ucTextbox ucFrom;
        private NorvaLix.src.CustomElements.ucCombobox ucDbField;
        private NorvaLix.src.CustomElements.ucTextbox ucTo;
        private System.Windows.Forms.CheckBox swAutoNum;
        private System.Windows.Forms.Label lbUseDefault;
        private System.Windows.Forms.CheckBox cbUseStandardCardtype;
        private System.Windows.Forms.Label lbCat;
        private System.Windows.Forms.CheckBox chbUseCat;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbAutoNumMenu;
        private System.Windows.Forms.RadioButton rbPrint;
        private System.Windows.Forms.RadioButton rbInsert;
        private System.Windows.Forms.RadioButton rbCode;
        private System.Windows.Forms.Label lbAction;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbOnProduction;
        private System.Windows.Forms.CheckBox chbReAutoNum;
        private System.Windows.Forms.CheckBox chbDisableAutoNumInKiosk;
        private System.Windows.Forms.Button btnHelpAction;
        private System.Windows.Forms.Button btnHelpAutoNum;
        private System.Windows.Forms.Panel pnReAutoNum;
        private System.Windows.Forms.Label lbReAutoNum;
        private System.Windows.Forms.CheckBox chbDuplicate;
        private System.Windows.Forms.CheckBox chbCodingRetry;
        private System.Windows.Forms.Button btnHelpReAutoNum;
    }
}
