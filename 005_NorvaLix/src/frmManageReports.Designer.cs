namespace NorvaLix
{
    partial class frmManageReports
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnPreviewContainer;
        private System.Windows.Forms.Panel pnReportOptions;
        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.Label lbPreview;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnEditReport;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.GroupBox groupSignature;
        private System.Windows.Forms.CheckBox chbShowReportOnAlpha;
        private System.Windows.Forms.CheckBox chbSignatureActive;
        private System.Windows.Forms.Panel pnTopInfo;
        private System.Windows.Forms.ComboBox cbReportFields;
        private System.Windows.Forms.Label lbPictureObject;
        private System.Windows.Forms.Button btnTestPrint;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupGeneral;
        private System.Windows.Forms.Label lbReportName;
        private System.Windows.Forms.TextBox tbReportName;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbReportNames;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnHelpReAutoNum;
        private System.Windows.Forms.CheckBox chbAutoPrint;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnPreviewContainer = new System.Windows.Forms.Panel();
            this.btnEditReport = new System.Windows.Forms.Button();
            this.lbPreview = new System.Windows.Forms.Label();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.pnReportOptions = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupSignature = new System.Windows.Forms.GroupBox();
            this.btnHelpReAutoNum = new System.Windows.Forms.Button();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.lbPictureObject = new System.Windows.Forms.Label();
            this.cbReportFields = new System.Windows.Forms.ComboBox();
            this.chbSignatureActive = new System.Windows.Forms.CheckBox();
            this.chbShowReportOnAlpha = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.groupGeneral = new System.Windows.Forms.GroupBox();
            this.chbAutoPrint = new System.Windows.Forms.CheckBox();
            this.tbReportName = new System.Windows.Forms.TextBox();
            this.lbReportName = new System.Windows.Forms.Label();
            this.pnTopInfo = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.cbReportNames = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.pnReportOptions.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupSignature.SuspendLayout();
            this.groupGeneral.SuspendLayout();
            this.pnTopInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnPreviewContainer);
            this.panel1.Controls.Add(this.pnReportOptions);
            this.panel1.Controls.Add(this.pnTopInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(695, 654);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.Controls.Add(this.btnEditReport);
            this.pnPreviewContainer.Controls.Add(this.lbPreview);
            this.pnPreviewContainer.Controls.Add(this.pnPreview);
            this.pnPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContainer.Location = new System.Drawing.Point(278, 41);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new System.Windows.Forms.Padding(20);
            this.pnPreviewContainer.Size = new System.Drawing.Size(417, 613);
            this.pnPreviewContainer.TabIndex = 1;
            // 
            // btnEditReport
            // 
            this.btnEditReport.BackgroundImage = global::NorvaLix.Properties.Resources._017_edit_1;
            this.btnEditReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditReport.Location = new System.Drawing.Point(355, 6);
            this.btnEditReport.Name = "btnEditReport";
            this.btnEditReport.Size = new System.Drawing.Size(30, 30);
            this.btnEditReport.TabIndex = 67;
            this.btnEditReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditReport.UseVisualStyleBackColor = true;
            this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
            // 
            // lbPreview
            // 
            this.lbPreview.AutoSize = true;
            this.lbPreview.Location = new System.Drawing.Point(37, 14);
            this.lbPreview.Name = "lbPreview";
            this.lbPreview.Size = new System.Drawing.Size(52, 13);
            this.lbPreview.TabIndex = 1;
            this.lbPreview.Text = "Vorschau";
            // 
            // pnPreview
            // 
            this.pnPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreview.Location = new System.Drawing.Point(20, 20);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Size = new System.Drawing.Size(377, 573);
            this.pnPreview.TabIndex = 0;
            this.pnPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.pnPreview.DoubleClick += new System.EventHandler(this.btnEditReport_Click);
            // 
            // pnReportOptions
            // 
            this.pnReportOptions.Controls.Add(this.panel13);
            this.pnReportOptions.Controls.Add(this.panel12);
            this.pnReportOptions.Controls.Add(this.groupSignature);
            this.pnReportOptions.Controls.Add(this.panel11);
            this.pnReportOptions.Controls.Add(this.groupGeneral);
            this.pnReportOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnReportOptions.Location = new System.Drawing.Point(0, 41);
            this.pnReportOptions.Name = "pnReportOptions";
            this.pnReportOptions.Padding = new System.Windows.Forms.Padding(0, 14, 0, 0);
            this.pnReportOptions.Size = new System.Drawing.Size(278, 613);
            this.pnReportOptions.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnSave);
            this.panel13.Controls.Add(this.btnCancel);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 305);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(278, 35);
            this.panel13.TabIndex = 77;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(78, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(177, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Verwerfen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 289);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(278, 16);
            this.panel12.TabIndex = 76;
            // 
            // groupSignature
            // 
            this.groupSignature.Controls.Add(this.btnHelpReAutoNum);
            this.groupSignature.Controls.Add(this.btnTestPrint);
            this.groupSignature.Controls.Add(this.lbPictureObject);
            this.groupSignature.Controls.Add(this.cbReportFields);
            this.groupSignature.Controls.Add(this.chbSignatureActive);
            this.groupSignature.Controls.Add(this.chbShowReportOnAlpha);
            this.groupSignature.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSignature.Location = new System.Drawing.Point(0, 130);
            this.groupSignature.Name = "groupSignature";
            this.groupSignature.Size = new System.Drawing.Size(278, 159);
            this.groupSignature.TabIndex = 71;
            this.groupSignature.TabStop = false;
            this.groupSignature.Text = "Unterschrift erfassen";
            // 
            // btnHelpReAutoNum
            // 
            this.btnHelpReAutoNum.Location = new System.Drawing.Point(244, 13);
            this.btnHelpReAutoNum.Name = "btnHelpReAutoNum";
            this.btnHelpReAutoNum.Size = new System.Drawing.Size(24, 23);
            this.btnHelpReAutoNum.TabIndex = 73;
            this.btnHelpReAutoNum.Text = "?";
            this.btnHelpReAutoNum.UseVisualStyleBackColor = true;
            this.btnHelpReAutoNum.Click += new System.EventHandler(this.btnHelpReAutoNum_Click);
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.Image = global::NorvaLix.Properties.Resources.print_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.btnTestPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestPrint.Location = new System.Drawing.Point(181, 120);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(87, 30);
            this.btnTestPrint.TabIndex = 5;
            this.btnTestPrint.Text = "   Test";
            this.btnTestPrint.UseVisualStyleBackColor = true;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // lbPictureObject
            // 
            this.lbPictureObject.AutoSize = true;
            this.lbPictureObject.Location = new System.Drawing.Point(8, 77);
            this.lbPictureObject.Name = "lbPictureObject";
            this.lbPictureObject.Size = new System.Drawing.Size(171, 13);
            this.lbPictureObject.TabIndex = 4;
            this.lbPictureObject.Text = "Bezeichner (Unterschrift) im Report";
            // 
            // cbReportFields
            // 
            this.cbReportFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportFields.FormattingEnabled = true;
            this.cbReportFields.Location = new System.Drawing.Point(10, 93);
            this.cbReportFields.Name = "cbReportFields";
            this.cbReportFields.Size = new System.Drawing.Size(258, 21);
            this.cbReportFields.TabIndex = 3;
            // 
            // chbSignatureActive
            // 
            this.chbSignatureActive.AutoSize = true;
            this.chbSignatureActive.Location = new System.Drawing.Point(10, 24);
            this.chbSignatureActive.Name = "chbSignatureActive";
            this.chbSignatureActive.Size = new System.Drawing.Size(129, 17);
            this.chbSignatureActive.TabIndex = 1;
            this.chbSignatureActive.Text = "Unterschrift aktivieren";
            this.chbSignatureActive.UseVisualStyleBackColor = true;
            // 
            // chbShowReportOnAlpha
            // 
            this.chbShowReportOnAlpha.AutoSize = true;
            this.chbShowReportOnAlpha.Location = new System.Drawing.Point(10, 47);
            this.chbShowReportOnAlpha.Name = "chbShowReportOnAlpha";
            this.chbShowReportOnAlpha.Size = new System.Drawing.Size(203, 17);
            this.chbShowReportOnAlpha.TabIndex = 0;
            this.chbShowReportOnAlpha.Text = "Report auf SignPad (Alpha) darstellen";
            this.chbShowReportOnAlpha.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 114);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(278, 16);
            this.panel11.TabIndex = 75;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.chbAutoPrint);
            this.groupGeneral.Controls.Add(this.tbReportName);
            this.groupGeneral.Controls.Add(this.lbReportName);
            this.groupGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupGeneral.Location = new System.Drawing.Point(0, 14);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(278, 100);
            this.groupGeneral.TabIndex = 74;
            this.groupGeneral.TabStop = false;
            this.groupGeneral.Text = "Allgemein";
            // 
            // chbAutoPrint
            // 
            this.chbAutoPrint.AutoSize = true;
            this.chbAutoPrint.Location = new System.Drawing.Point(10, 72);
            this.chbAutoPrint.Name = "chbAutoPrint";
            this.chbAutoPrint.Size = new System.Drawing.Size(217, 17);
            this.chbAutoPrint.TabIndex = 2;
            this.chbAutoPrint.Text = "Automatisch bei Druckvorgang auslösen";
            this.chbAutoPrint.UseVisualStyleBackColor = true;
            // 
            // tbReportName
            // 
            this.tbReportName.Location = new System.Drawing.Point(8, 43);
            this.tbReportName.Name = "tbReportName";
            this.tbReportName.Size = new System.Drawing.Size(260, 20);
            this.tbReportName.TabIndex = 1;
            // 
            // lbReportName
            // 
            this.lbReportName.AutoSize = true;
            this.lbReportName.Location = new System.Drawing.Point(7, 24);
            this.lbReportName.Name = "lbReportName";
            this.lbReportName.Size = new System.Drawing.Size(35, 13);
            this.lbReportName.TabIndex = 0;
            this.lbReportName.Text = "Name";
            // 
            // pnTopInfo
            // 
            this.pnTopInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(72)))), ((int)(((byte)(85)))));
            this.pnTopInfo.Controls.Add(this.btnDelete);
            this.pnTopInfo.Controls.Add(this.panel6);
            this.pnTopInfo.Controls.Add(this.btnEdit);
            this.pnTopInfo.Controls.Add(this.panel7);
            this.pnTopInfo.Controls.Add(this.btnLoad);
            this.pnTopInfo.Controls.Add(this.panel5);
            this.pnTopInfo.Controls.Add(this.btnAddNew);
            this.pnTopInfo.Controls.Add(this.panel14);
            this.pnTopInfo.Controls.Add(this.cbReportNames);
            this.pnTopInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopInfo.Location = new System.Drawing.Point(0, 0);
            this.pnTopInfo.Name = "pnTopInfo";
            this.pnTopInfo.Padding = new System.Windows.Forms.Padding(8);
            this.pnTopInfo.Size = new System.Drawing.Size(695, 41);
            this.pnTopInfo.TabIndex = 72;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(54)))), ((int)(((byte)(63)))));
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(90)))), ((int)(((byte)(105)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(584, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(574, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 25);
            this.panel6.TabIndex = 71;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(54)))), ((int)(((byte)(63)))));
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(90)))), ((int)(((byte)(105)))));
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(482, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(92, 25);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Bearbeiten";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(472, 8);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 25);
            this.panel7.TabIndex = 71;
            // 
            // btnLoad
            // 
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoad.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLoad.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnLoad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(54)))), ((int)(((byte)(63)))));
            this.btnLoad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(90)))), ((int)(((byte)(105)))));
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoad.Location = new System.Drawing.Point(380, 8);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(92, 25);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Öffnen";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(370, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 25);
            this.panel5.TabIndex = 70;
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddNew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnAddNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(54)))), ((int)(((byte)(63)))));
            this.btnAddNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(90)))), ((int)(((byte)(105)))));
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(278, 8);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(92, 25);
            this.btnAddNew.TabIndex = 1;
            this.btnAddNew.Text = "+ Neu";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(268, 8);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(10, 25);
            this.panel14.TabIndex = 73;
            // 
            // cbReportNames
            // 
            this.cbReportNames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(72)))), ((int)(((byte)(85)))));
            this.cbReportNames.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbReportNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportNames.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(218)))));
            this.cbReportNames.FormattingEnabled = true;
            this.cbReportNames.Items.AddRange(new object[] {
            "sdsdsd",
            "sdsdsd",
            "sdsdsd",
            "sdsd"});
            this.cbReportNames.Location = new System.Drawing.Point(8, 8);
            this.cbReportNames.Name = "cbReportNames";
            this.cbReportNames.Size = new System.Drawing.Size(260, 24);
            this.cbReportNames.TabIndex = 0;
            this.cbReportNames.SelectedIndexChanged += new System.EventHandler(this.cbReportNames_SelectedIndexChanged);
            // 
            // frmManageReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(715, 674);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManageReports";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berichte verwalten";
            this.Load += new System.EventHandler(this.frmManageReports_Load);
            this.panel1.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.pnPreviewContainer.PerformLayout();
            this.pnReportOptions.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.groupSignature.ResumeLayout(false);
            this.groupSignature.PerformLayout();
            this.groupGeneral.ResumeLayout(false);
            this.groupGeneral.PerformLayout();
            this.pnTopInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
