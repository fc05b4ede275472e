namespace NorvaLix.src.CustomerData
{
    partial class frmImport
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
            this.components = new System.ComponentModel.Container();
            this.lbFile = new System.Windows.Forms.Label();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.tbSeparator = new System.Windows.Forms.TextBox();
            this.chbHeader = new System.Windows.Forms.CheckBox();
            this.lbDateFormat = new System.Windows.Forms.Label();
            this.tbDateFormat = new System.Windows.Forms.TextBox();
            this.lbKeyField = new System.Windows.Forms.Label();
            this.cbKeyField = new System.Windows.Forms.ComboBox();
            this.lbCardtype = new System.Windows.Forms.Label();
            this.cbCardtype = new System.Windows.Forms.ComboBox();
            this.lbPictureDir = new System.Windows.Forms.Label();
            this.tbPictureDir = new System.Windows.Forms.TextBox();
            this.btnBrowsePictures = new System.Windows.Forms.Button();
            this.lbExtension = new System.Windows.Forms.Label();
            this.tbExtension = new System.Windows.Forms.TextBox();
            this.lbMapping = new System.Windows.Forms.Label();
            this.flowMapping = new System.Windows.Forms.FlowLayoutPanel();
            this.lbErrors = new System.Windows.Forms.ListBox();
            this.lbCounter = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.stopTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbFile
            // 
            this.lbFile.AutoSize = true;
            this.lbFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFile.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFile.Location = new System.Drawing.Point(12, 12);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(120, 16);
            this.lbFile.TabIndex = 1;
            this.lbFile.Text = "Datei";
            // 
            // tbFile
            // 
            this.tbFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile.Location = new System.Drawing.Point(15, 31);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(330, 22);
            this.tbFile.TabIndex = 2;
            this.tbFile.ReadOnly = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(351, 30);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(35, 24);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lbSeparator
            // 
            this.lbSeparator.AutoSize = true;
            this.lbSeparator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeparator.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSeparator.Location = new System.Drawing.Point(12, 64);
            this.lbSeparator.Name = "lbSeparator";
            this.lbSeparator.Size = new System.Drawing.Size(120, 16);
            this.lbSeparator.TabIndex = 4;
            this.lbSeparator.Text = "Trennzeichen";
            // 
            // tbSeparator
            // 
            this.tbSeparator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSeparator.Location = new System.Drawing.Point(15, 83);
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Size = new System.Drawing.Size(40, 22);
            this.tbSeparator.TabIndex = 5;
            this.tbSeparator.Text = ";";
            this.tbSeparator.MaxLength = 1;
            this.tbSeparator.TextChanged += new System.EventHandler(this.Format_Changed);
            // 
            // chbHeader
            // 
            this.chbHeader.AutoSize = true;
            this.chbHeader.Checked = true;
            this.chbHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbHeader.Location = new System.Drawing.Point(70, 85);
            this.chbHeader.Name = "chbHeader";
            this.chbHeader.Size = new System.Drawing.Size(168, 20);
            this.chbHeader.TabIndex = 6;
            this.chbHeader.Text = "Erste Zeile Feldnamen";
            this.chbHeader.UseVisualStyleBackColor = true;
            this.chbHeader.CheckedChanged += new System.EventHandler(this.Format_Changed);
            // 
            // lbDateFormat
            // 
            this.lbDateFormat.AutoSize = true;
            this.lbDateFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDateFormat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbDateFormat.Location = new System.Drawing.Point(12, 116);
            this.lbDateFormat.Name = "lbDateFormat";
            this.lbDateFormat.Size = new System.Drawing.Size(120, 16);
            this.lbDateFormat.TabIndex = 7;
            this.lbDateFormat.Text = "Datumsformat";
            // 
            // tbDateFormat
            // 
            this.tbDateFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDateFormat.Location = new System.Drawing.Point(15, 135);
            this.tbDateFormat.Name = "tbDateFormat";
            this.tbDateFormat.Size = new System.Drawing.Size(150, 22);
            this.tbDateFormat.TabIndex = 8;
            this.tbDateFormat.Text = "dd.MM.yyyy";
            // 
            // lbKeyField
            // 
            this.lbKeyField.AutoSize = true;
            this.lbKeyField.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbKeyField.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbKeyField.Location = new System.Drawing.Point(12, 168);
            this.lbKeyField.Name = "lbKeyField";
            this.lbKeyField.Size = new System.Drawing.Size(120, 16);
            this.lbKeyField.TabIndex = 9;
            this.lbKeyField.Text = "Schlüsselfeld";
            // 
            // cbKeyField
            // 
            this.cbKeyField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyField.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbKeyField.FormattingEnabled = true;
            this.cbKeyField.Location = new System.Drawing.Point(15, 187);
            this.cbKeyField.Name = "cbKeyField";
            this.cbKeyField.Size = new System.Drawing.Size(371, 24);
            this.cbKeyField.TabIndex = 10;
            // 
            // lbCardtype
            // 
            this.lbCardtype.AutoSize = true;
            this.lbCardtype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCardtype.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbCardtype.Location = new System.Drawing.Point(12, 222);
            this.lbCardtype.Name = "lbCardtype";
            this.lbCardtype.Size = new System.Drawing.Size(120, 16);
            this.lbCardtype.TabIndex = 11;
            this.lbCardtype.Text = "Ausweistyp";
            // 
            // cbCardtype
            // 
            this.cbCardtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardtype.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCardtype.FormattingEnabled = true;
            this.cbCardtype.Location = new System.Drawing.Point(15, 241);
            this.cbCardtype.Name = "cbCardtype";
            this.cbCardtype.Size = new System.Drawing.Size(371, 24);
            this.cbCardtype.TabIndex = 12;
            // 
            // lbPictureDir
            // 
            this.lbPictureDir.AutoSize = true;
            this.lbPictureDir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPictureDir.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPictureDir.Location = new System.Drawing.Point(12, 276);
            this.lbPictureDir.Name = "lbPictureDir";
            this.lbPictureDir.Size = new System.Drawing.Size(120, 16);
            this.lbPictureDir.TabIndex = 13;
            this.lbPictureDir.Text = "Bilderverzeichnis";
            // 
            // tbPictureDir
            // 
            this.tbPictureDir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPictureDir.Location = new System.Drawing.Point(15, 295);
            this.tbPictureDir.Name = "tbPictureDir";
            this.tbPictureDir.Size = new System.Drawing.Size(330, 22);
            this.tbPictureDir.TabIndex = 14;
            // 
            // btnBrowsePictures
            // 
            this.btnBrowsePictures.Location = new System.Drawing.Point(351, 294);
            this.btnBrowsePictures.Name = "btnBrowsePictures";
            this.btnBrowsePictures.Size = new System.Drawing.Size(35, 24);
            this.btnBrowsePictures.TabIndex = 15;
            this.btnBrowsePictures.Text = "...";
            this.btnBrowsePictures.UseVisualStyleBackColor = true;
            this.btnBrowsePictures.Click += new System.EventHandler(this.btnBrowsePictures_Click);
            // 
            // lbExtension
            // 
            this.lbExtension.AutoSize = true;
            this.lbExtension.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExtension.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbExtension.Location = new System.Drawing.Point(12, 328);
            this.lbExtension.Name = "lbExtension";
            this.lbExtension.Size = new System.Drawing.Size(120, 16);
            this.lbExtension.TabIndex = 16;
            this.lbExtension.Text = "Bildendung";
            // 
            // tbExtension
            // 
            this.tbExtension.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbExtension.Location = new System.Drawing.Point(15, 347);
            this.tbExtension.Name = "tbExtension";
            this.tbExtension.Size = new System.Drawing.Size(80, 22);
            this.tbExtension.TabIndex = 17;
            this.tbExtension.Text = ".jpg";
            // 
            // lbMapping
            // 
            this.lbMapping.AutoSize = true;
            this.lbMapping.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMapping.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbMapping.Location = new System.Drawing.Point(400, 12);
            this.lbMapping.Name = "lbMapping";
            this.lbMapping.Size = new System.Drawing.Size(120, 16);
            this.lbMapping.TabIndex = 18;
            this.lbMapping.Text = "Zuordnung";
            // 
            // flowMapping
            // 
            this.flowMapping.AutoScroll = true;
            this.flowMapping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowMapping.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMapping.Location = new System.Drawing.Point(403, 31);
            this.flowMapping.Name = "flowMapping";
            this.flowMapping.Size = new System.Drawing.Size(200, 338);
            this.flowMapping.TabIndex = 19;
            this.flowMapping.WrapContents = false;
            // 
            // lbErrors
            // 
            this.lbErrors.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbErrors.FormattingEnabled = true;
            this.lbErrors.HorizontalScrollbar = true;
            this.lbErrors.IntegralHeight = false;
            this.lbErrors.ItemHeight = 15;
            this.lbErrors.Location = new System.Drawing.Point(15, 382);
            this.lbErrors.Name = "lbErrors";
            this.lbErrors.Size = new System.Drawing.Size(588, 110);
            this.lbErrors.TabIndex = 20;
            // 
            // lbCounter
            // 
            this.lbCounter.AutoSize = true;
            this.lbCounter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCounter.Location = new System.Drawing.Point(12, 504);
            this.lbCounter.Name = "lbCounter";
            this.lbCounter.Size = new System.Drawing.Size(40, 16);
            this.lbCounter.TabIndex = 21;
            this.lbCounter.Text = "OK: 0";
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(200, 505);
            this.pbProgress.MarqueeAnimationSpeed = 30;
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(120, 14);
            this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbProgress.TabIndex = 22;
            this.pbProgress.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(333, 500);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(85, 25);
            this.btnTest.TabIndex = 23;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(424, 500);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(85, 25);
            this.btnImport.TabIndex = 24;
            this.btnImport.Text = "Start";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(515, 500);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 25);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Abbrechen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // stopTimer
            // 
            this.stopTimer.Interval = 200;
            this.stopTimer.Tick += new System.EventHandler(this.stopTimer_Tick);
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(618, 537);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lbCounter);
            this.Controls.Add(this.lbErrors);
            this.Controls.Add(this.flowMapping);
            this.Controls.Add(this.lbMapping);
            this.Controls.Add(this.tbExtension);
            this.Controls.Add(this.lbExtension);
            this.Controls.Add(this.btnBrowsePictures);
            this.Controls.Add(this.tbPictureDir);
            this.Controls.Add(this.lbPictureDir);
            this.Controls.Add(this.cbCardtype);
            this.Controls.Add(this.lbCardtype);
            this.Controls.Add(this.cbKeyField);
            this.Controls.Add(this.lbKeyField);
            this.Controls.Add(this.tbDateFormat);
            this.Controls.Add(this.lbDateFormat);
            this.Controls.Add(this.chbHeader);
            this.Controls.Add(this.tbSeparator);
            this.Controls.Add(this.lbSeparator);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.lbFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbFile;
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lbSeparator;
        private System.Windows.Forms.TextBox tbSeparator;
        private System.Windows.Forms.CheckBox chbHeader;
        private System.Windows.Forms.Label lbDateFormat;
        private System.Windows.Forms.TextBox tbDateFormat;
        private System.Windows.Forms.Label lbKeyField;
        private System.Windows.Forms.ComboBox cbKeyField;
        private System.Windows.Forms.Label lbCardtype;
        private System.Windows.Forms.ComboBox cbCardtype;
        private System.Windows.Forms.Label lbPictureDir;
        private System.Windows.Forms.TextBox tbPictureDir;
        private System.Windows.Forms.Button btnBrowsePictures;
        private System.Windows.Forms.Label lbExtension;
        private System.Windows.Forms.TextBox tbExtension;
        private System.Windows.Forms.Label lbMapping;
        private System.Windows.Forms.FlowLayoutPanel flowMapping;
        private System.Windows.Forms.ListBox lbErrors;
        private System.Windows.Forms.Label lbCounter;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer stopTimer;
    }
}
