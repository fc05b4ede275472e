/*
 * Three settings dialogs and a plain field holder. frmFRSizeSettings reads the layout size from
 * HardwareConfig when it is constructed, shows it on Load, and on OK parses the edits and saves
 * them back into freshly loaded hardware settings. frmHardwareSettings hosts ucHardwareSettings,
 * which loads on Load and saves from the button or from a confirmed close. frmOnlineServicesConfig
 * builds a DatabaseConnector from the system database config, collects users and field names from
 * both databases to initialise the online services control, and on save writes through the
 * control's async save and then through the connector, with wasSaved stopping a second prompt on
 * close.
 */
using NorvaLix.src.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Field holder with no behaviour of its own; the forms below neither create nor read it.
    /// </summary>
    public class UpdateColumnSTRUCT
    {
        public string newName;
        public string type;
        public bool insert;
        public src.Database.CustomerField col;
        public src.Database.SystemField sysCol;
        public bool isSystem;
    }

    public class frmFRSizeSettings : Form
    {
        /// <summary>
        /// Obtained once in the constructor; Load copies its four values into the text boxes and
        /// button1_Click overwrites them before saving.
        /// </summary>
        private FastReportLayoutSize fastReportLayoutSize;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox tbPaperHeight;
        private TextBox tbPaperWidth;
        private Label label3;
        /// <summary>
        /// textBox2 and textBox3 are disabled and only displayed; button1_Click does not read them,
        /// so the card sizes are never saved.
        /// </summary>
        private TextBox textBox2;
        private Label label4;
        private TextBox textBox3;
        private Label label5;
        private TextBox tbOffsetLeft;
        private Label label6;
        private TextBox tbOffsetTop;
        private Label label7;
        private Button button1;

        public frmFRSizeSettings()
        {
            InitializeComponent();

            // Has to run here, before the Load event, because frmFRSizeSettings_Load reads this
            // object.
            fastReportLayoutSize = new HardwareConfig().GetHardwareSettings().FastReportLayoutSize;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing uses the invariant culture, so "5.5" gives 5.5 under any locale; empty
                // or non-numeric text throws, the catch shows the message and the form stays open.
                // If a later parse throws, the values already assigned stay changed in this
                // object, but nothing is saved.
                fastReportLayoutSize.PaperHeight = float.Parse(tbPaperHeight.Text, CultureInfo.InvariantCulture.NumberFormat);
                fastReportLayoutSize.PaperWidth = float.Parse(tbPaperWidth.Text, CultureInfo.InvariantCulture.NumberFormat);
                fastReportLayoutSize.OffsetTOP = float.Parse(tbOffsetTop.Text, CultureInfo.InvariantCulture.NumberFormat);
                fastReportLayoutSize.OffsetLEFT = float.Parse(tbOffsetLeft.Text, CultureInfo.InvariantCulture.NumberFormat);

                // The settings are read again instead of reusing a copy, so only
                // FastReportLayoutSize is replaced and every other hardware setting is saved
                // exactly as currently stored.
                var hardwareSettings = new HardwareConfig().GetHardwareSettings();
                hardwareSettings.FastReportLayoutSize = fastReportLayoutSize;
                new HardwareConfig().SaveHardwareSettings(hardwareSettings);

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmFRSizeSettings_Load(object sender, EventArgs e)
        {
            // ToString follows the current culture; replacing a decimal comma with a dot keeps the
            // text parseable by the invariant parse in button1_Click, e.g. 5,5 under a comma
            // locale is shown as 5.5.
            tbPaperHeight.Text = fastReportLayoutSize.PaperHeight.ToString().Replace(",", ".");
            tbPaperWidth.Text = fastReportLayoutSize.PaperWidth.ToString().Replace(",", ".");
            tbOffsetTop.Text = fastReportLayoutSize.OffsetTOP.ToString().Replace(",", ".");
            tbOffsetLeft.Text = fastReportLayoutSize.OffsetLEFT.ToString().Replace(",", ".");
        }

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
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbPaperHeight = new TextBox();
            this.tbPaperWidth = new TextBox();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.label4 = new Label();
            this.textBox3 = new TextBox();
            this.label5 = new Label();
            this.tbOffsetLeft = new TextBox();
            this.label6 = new Label();
            this.tbOffsetTop = new TextBox();
            this.label7 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(99, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Retransfer Only!";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Paper Height (in cm):";
            // 
            // tbPaperHeight
            // 
            this.tbPaperHeight.Location = new Point(119, 28);
            this.tbPaperHeight.Name = "tbPaperHeight";
            this.tbPaperHeight.Size = new Size(80, 20);
            this.tbPaperHeight.TabIndex = 2;
            this.tbPaperHeight.Text = "5.5";
            // 
            // tbPaperWidth
            // 
            this.tbPaperWidth.Location = new Point(119, 56);
            this.tbPaperWidth.Name = "tbPaperWidth";
            this.tbPaperWidth.Size = new Size(80, 20);
            this.tbPaperWidth.TabIndex = 4;
            this.tbPaperWidth.Text = "8.66";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(103, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Paper Width (in cm):";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(119, 92);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(80, 20);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = "5.4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 95);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Card Height (in cm):";
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new Point(119, 119);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(80, 20);
            this.textBox3.TabIndex = 8;
            this.textBox3.Text = "8.56";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 122);
            this.label5.Name = "label5";
            this.label5.Size = new Size(97, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Card Width (in cm):";
            // 
            // tbOffsetLeft
            // 
            this.tbOffsetLeft.Location = new Point(119, 187);
            this.tbOffsetLeft.Name = "tbOffsetLeft";
            this.tbOffsetLeft.Size = new Size(80, 20);
            this.tbOffsetLeft.TabIndex = 12;
            this.tbOffsetLeft.Text = "0.1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(5, 190);
            this.label6.Name = "label6";
            this.label6.Size = new Size(101, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Offset LEFT (in cm):";
            // 
            // tbOffsetTop
            // 
            this.tbOffsetTop.Location = new Point(119, 160);
            this.tbOffsetTop.Name = "tbOffsetTop";
            this.tbOffsetTop.Size = new Size(80, 20);
            this.tbOffsetTop.TabIndex = 10;
            this.tbOffsetTop.Text = "0.03";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(5, 163);
            this.label7.Name = "label7";
            this.label7.Size = new Size(97, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Offset TOP (in cm):";
            // 
            // button1
            // 
            this.button1.Location = new Point(119, 232);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // frmFRSizeSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(217, 270);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbOffsetLeft);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbOffsetTop);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPaperWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPaperHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFRSizeSettings";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Fast Report Layout";
            this.Load += new EventHandler(this.frmFRSizeSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class frmHardwareSettings : Form
    {
        private IContainer components = null;
        private ucHardwareSettings ucHardwareSettings1;
        private Button btnSave;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // This extended style makes Windows paint the form and its children together in
                // one buffered pass, which cuts flicker while the large hosted control redraws.
                handleParam.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return handleParam;
            }
        }

        public frmHardwareSettings()
        {
            InitializeComponent();
        }

        private void frmHardwareSettings_Load(object sender, EventArgs e)
        {
            btnSave.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Btn_Save);
            ucHardwareSettings1.LoadConfiguration(null);
        }

        private void frmHardwareSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no pending edits the close goes ahead silently. Any answer other than Yes
            // closes without saving; Yes saves through btnSave_Click, which calls Close again
            // while this close is still running.
            if (ucHardwareSettings1.isInEdit())
            {
                if (MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                btnSave_Click(this, new EventArgs());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks isInEdit again after the save.
            ucHardwareSettings1.SaveSettings();
            this.Close();
        }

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
            this.btnSave = new Button();
            this.ucHardwareSettings1 = new ucHardwareSettings();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(683, 471);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 33);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ucHardwareSettings1
            // 
            this.ucHardwareSettings1.BackColor = Color.White;
            this.ucHardwareSettings1.Location = new Point(12, 12);
            this.ucHardwareSettings1.Name = "ucHardwareSettings1";
            this.ucHardwareSettings1.Size = new Size(765, 443);
            this.ucHardwareSettings1.TabIndex = 0;
            // 
            // frmHardwareSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(789, 519);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ucHardwareSettings1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHardwareSettings";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hardware";
            this.FormClosing += new FormClosingEventHandler(this.frmHardwareSettings_FormClosing);
            this.Load += new EventHandler(this.frmHardwareSettings_Load);
            this.ResumeLayout(false);
        }
    }

    public class frmOnlineServicesConfig : Form
    {
        /// <summary>
        /// Set only by Save; once true, FormClosing no longer checks for changes or prompts.
        /// </summary>
        private bool wasSaved = false;

        private IContainer components = null;
        private OnlineServicesLib.OnlineServicesConfig onlineServicesConfig1;
        private Button btnSave;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return handleParam;
            }
        }

        public frmOnlineServicesConfig()
        {
            InitializeComponent();
        }

        private void frmOnlineServicesConfig_Load(object sender, EventArgs e)
        {
            // Translate
            btnSave.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Btn_Save);

            // Everything runs in one try, so a failure in licensing, config or database access
            // shows a message, and InitSettings is skipped for the hosted control.
            try
            {
                string commissioneNr = src.Licensing.LicenseWrapper.GetCommissionName();
                IDO360_DBConfig config = src.Configuration.ConfigWrapper.GetConfigData();
                OnlineServicesLib.DatabaseConnector dbConnector;
                // dbType 0 maps to connector kind 1 with only server, database name and schema;
                // any other type maps to kind 0 with port, user, decrypted password, and the two
                // integer flags turned into booleans (non-zero means true).
                if (config.systemDBConfig.dbType == 0)
                    dbConnector = new OnlineServicesLib.DatabaseConnector(1, config.systemDBConfig.server, "", config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);
                else
                    dbConnector = new OnlineServicesLib.DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port, config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user, OnlineServicesLib.EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);

                OnlineServicesLib.OnlinePictureConfiguration pictureConfiguration = dbConnector.GetOnlinePictureConfiguration();
                OnlineServicesLib.WalletConfiguration walletConfiguration = dbConnector.GetWalletConfiguration();

                Database.DatabaseWrapper dbWrapper = new Database.DatabaseWrapper(config.systemDBConfig);
                Database.DatabaseWrapper dbCustomerWrapper = new Database.DatabaseWrapper(config.customerDBConfig);

                List<DRAROTIA.Core.Models.IDO360_User> users = dbWrapper.GetUsers();
                Dictionary<int, string> dictUsers = new Dictionary<int, string>();
                // Dictionary.Add throws on a repeated userId; the catch below reports that like
                // any other load failure.
                foreach (var user in users)
                    dictUsers.Add(user.userId, user.userName);

                List<src.Database.SystemField> sysColumns = dbWrapper.GetSystemFields();

                List<src.Database.CustomerField> custColumns = dbCustomerWrapper.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
                List<string> fields = new List<string>();
                foreach (var sColumn in custColumns)
                    fields.Add(sColumn.name);

                // Customer column names come first in the list, followed by the system field
                // names.
                foreach (var sColumn in sysColumns)
                    fields.Add(sColumn.systemField.ToString());

                OnlineServicesLib.Lang l;
                // A stored language name that matches no Lang member falls back to the enum's zero
                // value.
                if (!Enum.TryParse(NorvaLix.Properties.Settings.Default.ApplicationLanguage, out l))
                    l = default(OnlineServicesLib.Lang);
                
                onlineServicesConfig1.InitSettings(commissioneNr, fields, pictureConfiguration, l, walletConfiguration, dictUsers, frmMainApp.GetSysConfig().advancedSettings);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void frmOnlineServicesConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!wasSaved)
                if (onlineServicesConfig1.ConfigChanged())
                {
                    // Answering No sets saveToOld to true and Yes sets it to false; either answer
                    // goes on to save.
                    bool saveToOld = MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) == DialogResult.No;

                    // The close is cancelled here, so the form stays open until this await
                    // returns; it is closed again after the save, and also after a failed one.
                    e.Cancel = true;
                    var response = await onlineServicesConfig1.SaveConfigAsync(saveToOld);

                    if (response)
                    {
                        Save(false);
                        // Save has already set wasSaved, so this Close passes back through the
                        // handler without prompting again.
                        Close();
                    }
                    else
                    {
                        MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Error_Saving));
                        // Unhooking the handler stops the next Close from prompting and cancelling
                        // again, so the form closes without Save running.
                        FormClosing -= frmOnlineServicesConfig_FormClosing;
                        Close();
                    }
                }
        }

        /// <summary>
        /// Rebuilds the same connector as the Load handler, reads the picture and wallet
        /// configurations back from the hosted control and stores both. wasSaved is set only after
        /// both stores return.
        /// </summary>
        private void Save(bool toOld = false)
        {
            IDO360_DBConfig config = src.Configuration.ConfigWrapper.GetConfigData();
            OnlineServicesLib.DatabaseConnector dbConnector;
            if (config.systemDBConfig.dbType == 0)
                dbConnector = new OnlineServicesLib.DatabaseConnector(1, config.systemDBConfig.server, "", config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);
            else
                dbConnector = new OnlineServicesLib.DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port, config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user, OnlineServicesLib.EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);

            OnlineServicesLib.OnlinePictureConfiguration op = onlineServicesConfig1.GetPictureConfig();
            OnlineServicesLib.WalletConfiguration wc = onlineServicesConfig1.GetWalletConfig();

            dbConnector.SaveOnlinePictureConfig(op);
            dbConnector.SaveWalletConfig(wc);

            wasSaved = true;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Passes false, the same value the closing prompt produces for Yes; on success Save
            // sets wasSaved, so the Close that follows skips the prompt. On failure the form stays
            // open.
            var response = await onlineServicesConfig1.SaveConfigAsync(false);

            if (response)
            {
                Save(false);
                Close();
            }
            else
            {
                MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Error_Saving));
            }
        }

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
            this.btnSave = new Button();
            this.onlineServicesConfig1 = new OnlineServicesLib.OnlineServicesConfig();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(991, 590);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(115, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // onlineServicesConfig1
            // 
            this.onlineServicesConfig1.BackColor = Color.White;
            this.onlineServicesConfig1.Dock = DockStyle.Fill;
            this.onlineServicesConfig1.Location = new Point(0, 0);
            this.onlineServicesConfig1.Name = "onlineServicesConfig1";
            this.onlineServicesConfig1.Padding = new Padding(10);
            this.onlineServicesConfig1.Size = new Size(1116, 624);
            this.onlineServicesConfig1.TabIndex = 0;
            // 
            // frmOnlineServicesConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1116, 624);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.onlineServicesConfig1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOnlineServicesConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Online Services";
            this.FormClosing += new FormClosingEventHandler(this.frmOnlineServicesConfig_FormClosing);
            this.Load += new EventHandler(this.frmOnlineServicesConfig_Load);
            this.ResumeLayout(false);
        }
    }
}
