namespace NorvaLix.src.Settings
{
    partial class frmSettings
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnSettingsContainer = new System.Windows.Forms.Panel();
            this.ucPictureFromFile1 = new NorvaLix.src.Settings.ucPictureFromFile();
            this.ucPrivacySettings1 = new NorvaLix.src.Settings.ucPrivacySettings();
            this.ucSystemSettings1 = new NorvaLix.src.Settings.ucSystemSettings();
            this.ucCodingSourceSettings1 = new NorvaLix.src.Settings.ucCodingSourceSettings();
            this.ucHardwareSettings1 = new NorvaLix.src.Settings.ucHardwareSettings();
            this.ucCardtypesSettings1 = new NorvaLix.src.Settings.ucCardtypesSettings();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrivacy = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSystemSettings = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCoding = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnHardwareSettings = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnPictureSettings = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCardtypeSettings = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.pnSettingsContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnSettingsContainer);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1027, 678);
            this.panel1.TabIndex = 0;
            // 
            // pnSettingsContainer
            // 
            this.pnSettingsContainer.BackColor = System.Drawing.Color.White;
            this.pnSettingsContainer.Controls.Add(this.ucPictureFromFile1);
            this.pnSettingsContainer.Controls.Add(this.ucPrivacySettings1);
            this.pnSettingsContainer.Controls.Add(this.ucSystemSettings1);
            this.pnSettingsContainer.Controls.Add(this.ucCodingSourceSettings1);
            this.pnSettingsContainer.Controls.Add(this.ucHardwareSettings1);
            this.pnSettingsContainer.Controls.Add(this.ucCardtypesSettings1);
            this.pnSettingsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSettingsContainer.Location = new System.Drawing.Point(162, 0);
            this.pnSettingsContainer.Name = "pnSettingsContainer";
            this.pnSettingsContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnSettingsContainer.Size = new System.Drawing.Size(865, 628);
            this.pnSettingsContainer.TabIndex = 2;
            // 
            // ucPictureFromFile1
            // 
            this.ucPictureFromFile1.BackColor = System.Drawing.Color.White;
            this.ucPictureFromFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPictureFromFile1.Location = new System.Drawing.Point(10, 10);
            this.ucPictureFromFile1.Name = "ucPictureFromFile1";
            this.ucPictureFromFile1.Size = new System.Drawing.Size(845, 608);
            this.ucPictureFromFile1.TabIndex = 5;
            // 
            // ucPrivacySettings1
            // 
            this.ucPrivacySettings1.BackColor = System.Drawing.Color.White;
            this.ucPrivacySettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPrivacySettings1.Location = new System.Drawing.Point(10, 10);
            this.ucPrivacySettings1.Name = "ucPrivacySettings1";
            this.ucPrivacySettings1.Size = new System.Drawing.Size(845, 608);
            this.ucPrivacySettings1.TabIndex = 4;
            // 
            // ucSystemSettings1
            // 
            this.ucSystemSettings1.BackColor = System.Drawing.Color.White;
            this.ucSystemSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSystemSettings1.Location = new System.Drawing.Point(10, 10);
            this.ucSystemSettings1.Name = "ucSystemSettings1";
            this.ucSystemSettings1.Size = new System.Drawing.Size(845, 608);
            this.ucSystemSettings1.TabIndex = 2;
            // 
            // ucCodingSourceSettings1
            // 
            this.ucCodingSourceSettings1.BackColor = System.Drawing.Color.White;
            this.ucCodingSourceSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCodingSourceSettings1.Location = new System.Drawing.Point(10, 10);
            this.ucCodingSourceSettings1.Name = "ucCodingSourceSettings1";
            this.ucCodingSourceSettings1.Size = new System.Drawing.Size(845, 608);
            this.ucCodingSourceSettings1.TabIndex = 3;
            // 
            // ucHardwareSettings1
            // 
            this.ucHardwareSettings1.BackColor = System.Drawing.Color.White;
            this.ucHardwareSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHardwareSettings1.Location = new System.Drawing.Point(10, 10);
            this.ucHardwareSettings1.Name = "ucHardwareSettings1";
            this.ucHardwareSettings1.Size = new System.Drawing.Size(845, 608);
            this.ucHardwareSettings1.TabIndex = 1;
            // 
            // ucCardtypesSettings1
            // 
            this.ucCardtypesSettings1.BackColor = System.Drawing.Color.White;
            this.ucCardtypesSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCardtypesSettings1.Location = new System.Drawing.Point(10, 10);
            this.ucCardtypesSettings1.Name = "ucCardtypesSettings1";
            this.ucCardtypesSettings1.Size = new System.Drawing.Size(845, 608);
            this.ucCardtypesSettings1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(162, 628);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(865, 50);
            this.panel3.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(723, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 33);
            this.button1.TabIndex = 0;
            this.button1.Text = "Speichern";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnPrivacy);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.btnSystemSettings);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnCoding);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnHardwareSettings);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.btnPictureSettings);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnCardtypeSettings);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(162, 678);
            this.panel2.TabIndex = 0;
            // 
            // btnPrivacy
            // 
            this.btnPrivacy.BackColor = System.Drawing.Color.White;
            this.btnPrivacy.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPrivacy.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnPrivacy.FlatAppearance.BorderSize = 0;
            this.btnPrivacy.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrivacy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnPrivacy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnPrivacy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrivacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrivacy.Image = global::NorvaLix.Properties.Resources.shield_FILL0_wght400_GRAD0_opsz24;
            this.btnPrivacy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrivacy.Location = new System.Drawing.Point(1, 232);
            this.btnPrivacy.Name = "btnPrivacy";
            this.btnPrivacy.Size = new System.Drawing.Size(160, 30);
            this.btnPrivacy.TabIndex = 72;
            this.btnPrivacy.Text = "Datenschutz";
            this.btnPrivacy.UseVisualStyleBackColor = false;
            this.btnPrivacy.Visible = false;
            this.btnPrivacy.Click += new System.EventHandler(this.btnPrivacy_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(1, 220);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(160, 12);
            this.panel7.TabIndex = 73;
            this.panel7.Visible = false;
            // 
            // btnSystemSettings
            // 
            this.btnSystemSettings.BackColor = System.Drawing.Color.White;
            this.btnSystemSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSystemSettings.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSystemSettings.FlatAppearance.BorderSize = 0;
            this.btnSystemSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSystemSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnSystemSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnSystemSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSystemSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSystemSettings.Image = global::NorvaLix.Properties.Resources.outline_computer_black_24dp;
            this.btnSystemSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSystemSettings.Location = new System.Drawing.Point(1, 190);
            this.btnSystemSettings.Name = "btnSystemSettings";
            this.btnSystemSettings.Size = new System.Drawing.Size(160, 30);
            this.btnSystemSettings.TabIndex = 63;
            this.btnSystemSettings.Text = "System";
            this.btnSystemSettings.UseVisualStyleBackColor = false;
            this.btnSystemSettings.Click += new System.EventHandler(this.btnSystemSettings_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(1, 178);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 12);
            this.panel4.TabIndex = 66;
            // 
            // btnCoding
            // 
            this.btnCoding.BackColor = System.Drawing.Color.White;
            this.btnCoding.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCoding.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCoding.FlatAppearance.BorderSize = 0;
            this.btnCoding.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCoding.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnCoding.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnCoding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCoding.Image = global::NorvaLix.Properties.Resources.outline_code_black_24dp;
            this.btnCoding.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCoding.Location = new System.Drawing.Point(1, 148);
            this.btnCoding.Name = "btnCoding";
            this.btnCoding.Size = new System.Drawing.Size(160, 30);
            this.btnCoding.TabIndex = 67;
            this.btnCoding.Text = "Codierung";
            this.btnCoding.UseVisualStyleBackColor = false;
            this.btnCoding.Click += new System.EventHandler(this.btnCoding_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(1, 136);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 12);
            this.panel5.TabIndex = 68;
            // 
            // btnHardwareSettings
            // 
            this.btnHardwareSettings.BackColor = System.Drawing.Color.White;
            this.btnHardwareSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHardwareSettings.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnHardwareSettings.FlatAppearance.BorderSize = 0;
            this.btnHardwareSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnHardwareSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnHardwareSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnHardwareSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHardwareSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHardwareSettings.Image = global::NorvaLix.Properties.Resources.outline_memory_black_24dp1;
            this.btnHardwareSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHardwareSettings.Location = new System.Drawing.Point(1, 106);
            this.btnHardwareSettings.Name = "btnHardwareSettings";
            this.btnHardwareSettings.Size = new System.Drawing.Size(160, 30);
            this.btnHardwareSettings.TabIndex = 62;
            this.btnHardwareSettings.Text = "Hardware";
            this.btnHardwareSettings.UseVisualStyleBackColor = false;
            this.btnHardwareSettings.Click += new System.EventHandler(this.btnHardwareSettings_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(1, 94);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(160, 12);
            this.panel9.TabIndex = 75;
            // 
            // btnPictureSettings
            // 
            this.btnPictureSettings.BackColor = System.Drawing.Color.White;
            this.btnPictureSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPictureSettings.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnPictureSettings.FlatAppearance.BorderSize = 0;
            this.btnPictureSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPictureSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnPictureSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnPictureSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPictureSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPictureSettings.Image = global::NorvaLix.Properties.Resources.image_FILL0_wght400_GRAD0_opsz24;
            this.btnPictureSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPictureSettings.Location = new System.Drawing.Point(1, 64);
            this.btnPictureSettings.Name = "btnPictureSettings";
            this.btnPictureSettings.Size = new System.Drawing.Size(160, 30);
            this.btnPictureSettings.TabIndex = 74;
            this.btnPictureSettings.Text = "Bilder";
            this.btnPictureSettings.UseVisualStyleBackColor = false;
            this.btnPictureSettings.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(1, 52);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(160, 12);
            this.panel6.TabIndex = 70;
            // 
            // btnCardtypeSettings
            // 
            this.btnCardtypeSettings.BackColor = System.Drawing.Color.White;
            this.btnCardtypeSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCardtypeSettings.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCardtypeSettings.FlatAppearance.BorderSize = 0;
            this.btnCardtypeSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCardtypeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnCardtypeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(130)))), ((int)(((byte)(150)))));
            this.btnCardtypeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCardtypeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCardtypeSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnCardtypeSettings.Image")));
            this.btnCardtypeSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCardtypeSettings.Location = new System.Drawing.Point(1, 22);
            this.btnCardtypeSettings.Name = "btnCardtypeSettings";
            this.btnCardtypeSettings.Size = new System.Drawing.Size(160, 30);
            this.btnCardtypeSettings.TabIndex = 69;
            this.btnCardtypeSettings.Text = "Ausweistypen";
            this.btnCardtypeSettings.UseVisualStyleBackColor = false;
            this.btnCardtypeSettings.Click += new System.EventHandler(this.btnCardtypeSettings_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(1, 1);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(160, 21);
            this.panel8.TabIndex = 71;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1027, 678);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optionen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.panel1.ResumeLayout(false);
            this.pnSettingsContainer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSystemSettings;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnCoding;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnHardwareSettings;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnCardtypeSettings;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnSettingsContainer;
        private ucCardtypesSettings ucCardtypesSettings1;
        private ucHardwareSettings ucHardwareSettings1;
        private ucSystemSettings ucSystemSettings1;
        private ucCodingSourceSettings ucCodingSourceSettings1;
        private System.Windows.Forms.Button btnPrivacy;
        private System.Windows.Forms.Panel panel7;
        private ucPrivacySettings ucPrivacySettings1;
        private System.Windows.Forms.Button btnPictureSettings;
        private System.Windows.Forms.Panel panel9;
        private ucPictureFromFile ucPictureFromFile1;
    }
}
