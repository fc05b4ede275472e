namespace NorvaLix.src.Settings
{
    partial class ucHardwareSettings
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
            this.gbPrinter = new System.Windows.Forms.GroupBox();
            this.lbPrinterType = new System.Windows.Forms.Label();
            this.cbPrinterType = new System.Windows.Forms.ComboBox();
            this.lbPrinterName = new System.Windows.Forms.Label();
            this.cbPrinterName = new System.Windows.Forms.ComboBox();
            this.gbEncoder = new System.Windows.Forms.GroupBox();
            this.lbEncoderName = new System.Windows.Forms.Label();
            this.cbEncoderName = new System.Windows.Forms.ComboBox();
            this.lbComPort = new System.Windows.Forms.Label();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.gbEncodeOnly = new System.Windows.Forms.GroupBox();
            this.lbEncOnlyName = new System.Windows.Forms.Label();
            this.cbEncOnlyName = new System.Windows.Forms.ComboBox();
            this.lbEncOnlyPort = new System.Windows.Forms.Label();
            this.cbEncOnlyPort = new System.Windows.Forms.ComboBox();
            this.gbReport = new System.Windows.Forms.GroupBox();
            this.lbReportPrinter = new System.Windows.Forms.Label();
            this.cbReportPrinter = new System.Windows.Forms.ComboBox();
            this.btnFastReport = new System.Windows.Forms.Button();
            this.btnDascom = new System.Windows.Forms.Button();
            this.gbPrinter.SuspendLayout();
            this.gbEncoder.SuspendLayout();
            this.gbEncodeOnly.SuspendLayout();
            this.gbReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPrinter
            // 
            this.gbPrinter.Controls.Add(this.cbPrinterType);
            this.gbPrinter.Controls.Add(this.lbPrinterType);
            this.gbPrinter.Controls.Add(this.cbPrinterName);
            this.gbPrinter.Controls.Add(this.lbPrinterName);
            this.gbPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPrinter.Location = new System.Drawing.Point(15, 15);
            this.gbPrinter.Name = "gbPrinter";
            this.gbPrinter.Size = new System.Drawing.Size(360, 140);
            this.gbPrinter.TabIndex = 4;
            this.gbPrinter.TabStop = false;
            this.gbPrinter.Text = "Drucker";
            // 
            // lbPrinterType
            // 
            this.lbPrinterType.AutoSize = true;
            this.lbPrinterType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrinterType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPrinterType.Location = new System.Drawing.Point(12, 22);
            this.lbPrinterType.Name = "lbPrinterType";
            this.lbPrinterType.Size = new System.Drawing.Size(80, 16);
            this.lbPrinterType.TabIndex = 0;
            this.lbPrinterType.Text = "Druckertyp";
            // 
            // cbPrinterType
            // 
            this.cbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrinterType.FormattingEnabled = true;
            this.cbPrinterType.Location = new System.Drawing.Point(15, 41);
            this.cbPrinterType.Name = "cbPrinterType";
            this.cbPrinterType.Size = new System.Drawing.Size(330, 24);
            this.cbPrinterType.TabIndex = 1;
            this.cbPrinterType.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // lbPrinterName
            // 
            this.lbPrinterName.AutoSize = true;
            this.lbPrinterName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrinterName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPrinterName.Location = new System.Drawing.Point(12, 77);
            this.lbPrinterName.Name = "lbPrinterName";
            this.lbPrinterName.Size = new System.Drawing.Size(80, 16);
            this.lbPrinterName.TabIndex = 2;
            this.lbPrinterName.Text = "Druckername";
            // 
            // cbPrinterName
            // 
            this.cbPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrinterName.FormattingEnabled = true;
            this.cbPrinterName.Location = new System.Drawing.Point(15, 96);
            this.cbPrinterName.Name = "cbPrinterName";
            this.cbPrinterName.Size = new System.Drawing.Size(330, 24);
            this.cbPrinterName.TabIndex = 3;
            this.cbPrinterName.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // gbEncoder
            // 
            this.gbEncoder.Controls.Add(this.cbEncoderName);
            this.gbEncoder.Controls.Add(this.lbEncoderName);
            this.gbEncoder.Controls.Add(this.cbComPort);
            this.gbEncoder.Controls.Add(this.lbComPort);
            this.gbEncoder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEncoder.Location = new System.Drawing.Point(15, 165);
            this.gbEncoder.Name = "gbEncoder";
            this.gbEncoder.Size = new System.Drawing.Size(360, 140);
            this.gbEncoder.TabIndex = 9;
            this.gbEncoder.TabStop = false;
            this.gbEncoder.Text = "Kodierung";
            // 
            // lbEncoderName
            // 
            this.lbEncoderName.AutoSize = true;
            this.lbEncoderName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEncoderName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbEncoderName.Location = new System.Drawing.Point(12, 22);
            this.lbEncoderName.Name = "lbEncoderName";
            this.lbEncoderName.Size = new System.Drawing.Size(80, 16);
            this.lbEncoderName.TabIndex = 5;
            this.lbEncoderName.Text = "Kodierer";
            // 
            // cbEncoderName
            // 
            this.cbEncoderName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncoderName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEncoderName.FormattingEnabled = true;
            this.cbEncoderName.Location = new System.Drawing.Point(15, 41);
            this.cbEncoderName.Name = "cbEncoderName";
            this.cbEncoderName.Size = new System.Drawing.Size(330, 24);
            this.cbEncoderName.TabIndex = 6;
            this.cbEncoderName.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // lbComPort
            // 
            this.lbComPort.AutoSize = true;
            this.lbComPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComPort.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbComPort.Location = new System.Drawing.Point(12, 77);
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new System.Drawing.Size(80, 16);
            this.lbComPort.TabIndex = 7;
            this.lbComPort.Text = "COM Port";
            // 
            // cbComPort
            // 
            this.cbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.Location = new System.Drawing.Point(15, 96);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(330, 24);
            this.cbComPort.TabIndex = 8;
            this.cbComPort.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // gbEncodeOnly
            // 
            this.gbEncodeOnly.Controls.Add(this.cbEncOnlyName);
            this.gbEncodeOnly.Controls.Add(this.lbEncOnlyName);
            this.gbEncodeOnly.Controls.Add(this.cbEncOnlyPort);
            this.gbEncodeOnly.Controls.Add(this.lbEncOnlyPort);
            this.gbEncodeOnly.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEncodeOnly.Location = new System.Drawing.Point(390, 15);
            this.gbEncodeOnly.Name = "gbEncodeOnly";
            this.gbEncodeOnly.Size = new System.Drawing.Size(360, 140);
            this.gbEncodeOnly.TabIndex = 14;
            this.gbEncodeOnly.TabStop = false;
            this.gbEncodeOnly.Text = "Nur kodieren";
            // 
            // lbEncOnlyName
            // 
            this.lbEncOnlyName.AutoSize = true;
            this.lbEncOnlyName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEncOnlyName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbEncOnlyName.Location = new System.Drawing.Point(12, 22);
            this.lbEncOnlyName.Name = "lbEncOnlyName";
            this.lbEncOnlyName.Size = new System.Drawing.Size(80, 16);
            this.lbEncOnlyName.TabIndex = 10;
            this.lbEncOnlyName.Text = "Kodierer";
            // 
            // cbEncOnlyName
            // 
            this.cbEncOnlyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncOnlyName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEncOnlyName.FormattingEnabled = true;
            this.cbEncOnlyName.Location = new System.Drawing.Point(15, 41);
            this.cbEncOnlyName.Name = "cbEncOnlyName";
            this.cbEncOnlyName.Size = new System.Drawing.Size(330, 24);
            this.cbEncOnlyName.TabIndex = 11;
            this.cbEncOnlyName.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // lbEncOnlyPort
            // 
            this.lbEncOnlyPort.AutoSize = true;
            this.lbEncOnlyPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEncOnlyPort.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbEncOnlyPort.Location = new System.Drawing.Point(12, 77);
            this.lbEncOnlyPort.Name = "lbEncOnlyPort";
            this.lbEncOnlyPort.Size = new System.Drawing.Size(80, 16);
            this.lbEncOnlyPort.TabIndex = 12;
            this.lbEncOnlyPort.Text = "COM Port";
            // 
            // cbEncOnlyPort
            // 
            this.cbEncOnlyPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncOnlyPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEncOnlyPort.FormattingEnabled = true;
            this.cbEncOnlyPort.Location = new System.Drawing.Point(15, 96);
            this.cbEncOnlyPort.Name = "cbEncOnlyPort";
            this.cbEncOnlyPort.Size = new System.Drawing.Size(330, 24);
            this.cbEncOnlyPort.TabIndex = 13;
            this.cbEncOnlyPort.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // gbReport
            // 
            this.gbReport.Controls.Add(this.cbReportPrinter);
            this.gbReport.Controls.Add(this.lbReportPrinter);
            this.gbReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbReport.Location = new System.Drawing.Point(390, 165);
            this.gbReport.Name = "gbReport";
            this.gbReport.Size = new System.Drawing.Size(360, 85);
            this.gbReport.TabIndex = 17;
            this.gbReport.TabStop = false;
            this.gbReport.Text = "Beleg";
            // 
            // lbReportPrinter
            // 
            this.lbReportPrinter.AutoSize = true;
            this.lbReportPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReportPrinter.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbReportPrinter.Location = new System.Drawing.Point(12, 22);
            this.lbReportPrinter.Name = "lbReportPrinter";
            this.lbReportPrinter.Size = new System.Drawing.Size(80, 16);
            this.lbReportPrinter.TabIndex = 15;
            this.lbReportPrinter.Text = "Druckername";
            // 
            // cbReportPrinter
            // 
            this.cbReportPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPrinter.FormattingEnabled = true;
            this.cbReportPrinter.Location = new System.Drawing.Point(15, 41);
            this.cbReportPrinter.Name = "cbReportPrinter";
            this.cbReportPrinter.Size = new System.Drawing.Size(330, 24);
            this.cbReportPrinter.TabIndex = 16;
            this.cbReportPrinter.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // btnFastReport
            // 
            this.btnFastReport.Location = new System.Drawing.Point(390, 265);
            this.btnFastReport.Name = "btnFastReport";
            this.btnFastReport.Size = new System.Drawing.Size(200, 27);
            this.btnFastReport.TabIndex = 18;
            this.btnFastReport.Text = "Fast Report Layout";
            this.btnFastReport.UseVisualStyleBackColor = true;
            this.btnFastReport.Click += new System.EventHandler(this.btnFastReport_Click);
            // 
            // btnDascom
            // 
            this.btnDascom.Location = new System.Drawing.Point(390, 298);
            this.btnDascom.Name = "btnDascom";
            this.btnDascom.Size = new System.Drawing.Size(200, 27);
            this.btnDascom.TabIndex = 19;
            this.btnDascom.Text = "DASCOM FeedCardMode";
            this.btnDascom.UseVisualStyleBackColor = true;
            this.btnDascom.Click += new System.EventHandler(this.btnDascom_Click);
            // 
            // ucHardwareSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnDascom);
            this.Controls.Add(this.btnFastReport);
            this.Controls.Add(this.gbReport);
            this.Controls.Add(this.gbEncodeOnly);
            this.Controls.Add(this.gbEncoder);
            this.Controls.Add(this.gbPrinter);
            this.Name = "ucHardwareSettings";
            this.Size = new System.Drawing.Size(765, 443);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucHardwareSettings_Paint);
            this.gbPrinter.ResumeLayout(false);
            this.gbPrinter.PerformLayout();
            this.gbEncoder.ResumeLayout(false);
            this.gbEncoder.PerformLayout();
            this.gbEncodeOnly.ResumeLayout(false);
            this.gbEncodeOnly.PerformLayout();
            this.gbReport.ResumeLayout(false);
            this.gbReport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPrinter;
        private System.Windows.Forms.Label lbPrinterType;
        private System.Windows.Forms.ComboBox cbPrinterType;
        private System.Windows.Forms.Label lbPrinterName;
        private System.Windows.Forms.ComboBox cbPrinterName;
        private System.Windows.Forms.GroupBox gbEncoder;
        private System.Windows.Forms.Label lbEncoderName;
        private System.Windows.Forms.ComboBox cbEncoderName;
        private System.Windows.Forms.Label lbComPort;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.GroupBox gbEncodeOnly;
        private System.Windows.Forms.Label lbEncOnlyName;
        private System.Windows.Forms.ComboBox cbEncOnlyName;
        private System.Windows.Forms.Label lbEncOnlyPort;
        private System.Windows.Forms.ComboBox cbEncOnlyPort;
        private System.Windows.Forms.GroupBox gbReport;
        private System.Windows.Forms.Label lbReportPrinter;
        private System.Windows.Forms.ComboBox cbReportPrinter;
        private System.Windows.Forms.Button btnFastReport;
        private System.Windows.Forms.Button btnDascom;
    }
}
