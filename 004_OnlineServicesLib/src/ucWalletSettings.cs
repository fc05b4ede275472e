/*
 * A WinForms control that edits a wallet configuration: mail settings, colours, a logo, back text
 * and four info fields. InitUserControl stores its inputs, takes a JSON snapshot of the
 * configuration and fills the controls through InitControl. SetCurrentConfig copies the control
 * values back into walletConfig, and both ConfigChanged and SaveConfigAsync rely on it. Saving
 * fetches a client token first, then sends the mail settings through IDCloudServices.
 * Double-clicking a column inserts a %column% placeholder into the text box recorded when one of
 * the editable boxes was entered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using MessageBox = System.Windows.Forms.MessageBox;
using Image = System.Drawing.Image;
using Newtonsoft.Json;
using System.IO;
using DRAROTIA.Core.Models;
using System.Threading.Tasks;

namespace OnlineServicesLib
{
    public partial class ucWalletSettings : UserControl
    {
        /// <summary>
        /// Replaced by InitUserControl, after which the field refers to the caller's list itself.
        /// </summary>
        private List<string> columnNames = new List<string>();

        public WalletConfiguration walletConfig;
        /// <summary>
        /// Set by tbMailFrom_Enter and used by listColumns_DoubleClick as the place to insert
        /// placeholders.
        /// </summary>
        private TextBox focusedTextbox;
        private string commissionName = "";
        /// <summary>
        /// JSON snapshot of walletConfig taken in InitUserControl; ConfigChanged compares against
        /// it and SetOldConfig restores from it.
        /// </summary>
        private string loadedConfig = "";
        private string editedConfig = "";
        private AdvancedSettings advancedSettings;
        private Lang lang;

        public ucWalletSettings()
        {
            InitializeComponent();
        }

        public void InitUserControl(string commissionName, List<string> columnNames, WalletConfiguration pictureConfiguration, Lang language, AdvancedSettings advanced)
        {
            lang = language;

            this.commissionName = commissionName;
            this.columnNames = columnNames;

            walletConfig=pictureConfiguration;

            advancedSettings = advanced;

            // The snapshot is taken before any control is filled. With a null configuration,
            // Newtonsoft writes "null", so ConfigChanged later reports a change once
            // SetCurrentConfig has created an object.
            loadedConfig = JsonConvert.SerializeObject(walletConfig);

            InitControl();            
        }

        private void InitControl()
        {            
            // Items are appended, not replaced, so each call adds the columns again.
            foreach (string str in columnNames)
            {
                listColumns.Items.Add(str);
            }

            // The empty first entry stands for "no mail column" and is the fallback index used
            // when the stored column is not found.
            this.cbMailField.Items.Add("");
            if(columnNames.Count>0)
                this.cbMailField.Items.AddRange(columnNames.ToArray());

            if (walletConfig!=null)
            {
                tbMailFrom.Text = walletConfig.mailFrom;
                tbSubject.Text = walletConfig.mailSubject;
                tbMailBody.Text = walletConfig.mailBody;
                
                // FindStringExact returns -1 for a missing name. For example, a stored mailColumn
                // "Email" that is absent from the columns selects index 0, the empty entry, which
                // SetCurrentConfig then saves as "".
                this.cbMailField.SelectedIndex = this.cbMailField.FindStringExact(walletConfig.mailColumn) == -1 ? 0 : this.cbMailField.FindStringExact(walletConfig.mailColumn);

                tbTestMailAddr.Text = walletConfig.testMailAddr;

                this.pnLabelColor.BackColor = walletConfig.labelColor;
                this.pnTextColor.BackColor = walletConfig.textColor;
                this.pnBackgroundColor.BackColor = walletConfig.backgroundColor;

                // The Base64 conversion sits outside the try, so only failures to decode the image
                // itself are swallowed. An empty string gives an empty array, Image.FromStream
                // throws, and the logo stays unset.
                byte[] imagebytes = Convert.FromBase64String(walletConfig.logoBase64);
                if (imagebytes != null)
                {
                    try
                    {
                        using(MemoryStream ms = new MemoryStream(imagebytes, 0, imagebytes.Length))
                        {
                            Image im = Image.FromStream(ms, true);
                            // A clone is stored because a GDI+ image read from a stream needs that
                            // stream, and the stream is disposed when the using block ends.
                            this.pnLogo.BackgroundImage = (Image)im.Clone();
                        }
                        
                    }
                    catch(Exception)
                    { }
                }

                this.tbBackText.Text = walletConfig.backText;
                this.tbWalletName.Text = walletConfig.walletName;

                this.cbInfo1.Checked = walletConfig.infoField1.isVisible;
                this.tbAlias1.Text = walletConfig.infoField1.Alias;
                this.tbInfo1.Text = walletConfig.infoField1.valueText;

                this.cbInfo2.Checked = walletConfig.infoField2.isVisible;
                this.tbAlias2.Text = walletConfig.infoField2.Alias;
                this.tbInfo2.Text = walletConfig.infoField2.valueText;

                this.cbInfo3.Checked = walletConfig.infoField3.isVisible;
                this.tbAlias3.Text = walletConfig.infoField3.Alias;
                this.tbInfo3.Text = walletConfig.infoField3.valueText;

                this.cbInfo4.Checked = walletConfig.infoField4.isVisible;
                this.tbAlias4.Text = walletConfig.infoField4.Alias;
                this.tbInfo4.Text = walletConfig.infoField4.valueText;

                // The handler is called directly for each box so the group enablement matches the
                // loaded isVisible values. It switches on the sender's Name, so passing cbInfo2 to
                // cbInfo4 works.
                this.cbInfo1_CheckedChanged(this.cbInfo1, new EventArgs());
                this.cbInfo1_CheckedChanged(this.cbInfo2, new EventArgs());
                this.cbInfo1_CheckedChanged(this.cbInfo3, new EventArgs());
                this.cbInfo1_CheckedChanged(this.cbInfo4, new EventArgs());

                this.chbUseOnlinePictureService.Checked=walletConfig.useFeature;

                // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored number lies
                // outside the control's Minimum and Maximum.
                this.nValidYears.Value = walletConfig.defaultValidInYears;
            }
            else
            {
                // Without a config only the default colours are set. walletConfig stays null until
                // a value is first written to it.
                this.pnLabelColor.BackColor = Color.Blue;
                this.pnTextColor.BackColor = Color.Black;
                this.pnBackgroundColor.BackColor = Color.LightGray;
            }

            // The localized captions are set in both branches.
            this.lbOptions.Text = Locale.GetString(Command.Options, lang);

            this.lbMail.Text = Locale.GetString(Command.Mail, lang);
            this.chbUseOnlinePictureService.Text = Locale.GetString(Command.FeatureActive, lang);
            this.lbMailField.Text = Locale.GetString(Command.FieldMail, lang);
            this.lbTestMailAddr.Text = Locale.GetString(Command.TestMail, lang);
            this.btnTestMail.Text = Locale.GetString(Command.SendTestMail, lang);
            this.lbFrom.Text = Locale.GetString(Command.MailFrom, lang);
            this.lbSubject.Text = Locale.GetString(Command.MailSubject, lang);
            this.lbBody.Text = Locale.GetString(Command.MailBody, lang);
            this.lbDoubleClick.Text = Locale.GetString(Command.DoubleClickPlaceholder, lang);

            this.lbWalletHeadline.Text = Locale.GetString(Command.walletHeader, lang);
        }

        /// <summary>
        /// SetCurrentConfig writes the control values into walletConfig, so this check also changes
        /// the configuration. The comparison is on JSON text, so a fetched token or a newly chosen
        /// logo also counts as a change.
        /// </summary>
        public bool ConfigChanged()
        {
            SetCurrentConfig();
            editedConfig=JsonConvert.SerializeObject(walletConfig);
            return !loadedConfig.Equals(editedConfig);
        }

        /// <summary>
        /// Creates the configuration when it is missing. The logo and token are not read from
        /// controls here: button1_Click sets logoBase64 and GetClientToken sets token.
        /// </summary>
        private void SetCurrentConfig()
        {
            if (walletConfig == null)
            {
                walletConfig = new WalletConfiguration();
            }
            walletConfig.mailFrom = this.tbMailFrom.Text;
            walletConfig.mailSubject = this.tbSubject.Text;
            walletConfig.mailBody = this.tbMailBody.Text;
            // A null or empty combo box text is stored as "".
            walletConfig.mailColumn = String.IsNullOrEmpty(this.cbMailField.Text) ? "" : this.cbMailField.Text;

            walletConfig.testMailAddr = this.tbTestMailAddr.Text;
            walletConfig.useFeature = this.chbUseOnlinePictureService.Checked;
            // The cast from decimal truncates any fraction.
            walletConfig.defaultValidInYears = (int) this.nValidYears.Value;

            walletConfig.walletName = tbWalletName.Text;
            walletConfig.backText = tbBackText.Text;
            walletConfig.labelColor = this.pnLabelColor.BackColor;
            walletConfig.textColor = this.pnTextColor.BackColor;
            walletConfig.backgroundColor = this.pnBackgroundColor.BackColor;

            walletConfig.infoField1.isVisible = this.cbInfo1.Checked;
            walletConfig.infoField1.Alias = this.tbAlias1.Text;
            walletConfig.infoField1.valueText = this.tbInfo1.Text;

            walletConfig.infoField2.isVisible = this.cbInfo2.Checked;
            walletConfig.infoField2.Alias = this.tbAlias2.Text;
            walletConfig.infoField2.valueText = this.tbInfo2.Text;

            walletConfig.infoField3.isVisible = this.cbInfo3.Checked;
            walletConfig.infoField3.Alias = this.tbAlias3.Text;
            walletConfig.infoField3.valueText = this.tbInfo3.Text;

            walletConfig.infoField4.isVisible = this.cbInfo4.Checked;
            walletConfig.infoField4.Alias = this.tbAlias4.Text;
            walletConfig.infoField4.valueText = this.tbInfo4.Text;
        }

        /// <summary>
        /// The token is fetched first because UpdateClientSettingsOnline sends walletConfig.token.
        /// A failed token fetch returns false before the panel values are copied into walletConfig.
        /// </summary>
        public async Task<bool> SaveConfigAsync(bool resetToOld=false)
        {
            bool success = await GetClientToken();
            if (!success)
            {
                return false;
            }                
            
            // On a reset, the panel values are not copied, so the configuration is sent as it
            // currently stands.
            if (!resetToOld)
            {
                SetCurrentConfig();
            }

            success = await UpdateClientSettingsOnline();
            if (!success)
            {
                return false;
            }

            // The configuration is replaced by the snapshot only after a successful send. This
            // discards the token set during this call and any logo chosen since loading.
            if (resetToOld)
            {
                SetOldConfig();
            }

            return true;
        }

        private void SetOldConfig()
        {
            // Produces a new object rather than updating the current one. If the snapshot was
            // "null", walletConfig becomes null again.
            walletConfig= (WalletConfiguration)JsonConvert.DeserializeObject(loadedConfig, typeof(WalletConfiguration));
        }

        /// <summary>
        /// Sends only the token, subject, sender, body, a fixed 0 and the advanced settings. Any
        /// exception is shown to the user and reported as false.
        /// </summary>
        private async Task<bool> UpdateClientSettingsOnline()
        {
            try
            {
                await IDCloudServices.UpdateClientSettings(walletConfig.token, walletConfig.mailSubject, walletConfig.mailFrom, walletConfig.mailBody, 0, advancedSettings);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private async Task<bool> GetClientToken()
        {
            try
            {
                // A missing commission name fails without a message. In btnTestMail_Click this
                // surfaces only as the generic saving error.
                if (commissionName == null || commissionName == "")
                {
                    return false;
                }

                string token = await IDCloudServices.GetClientToken(commissionName, advancedSettings);
                if (walletConfig == null)
                {
                    walletConfig = new WalletConfiguration();
                }
                // An empty token keeps any earlier token, and the method still returns true.
                if (!String.IsNullOrEmpty(token))
                {
                    walletConfig.token = token;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the address, saves the configuration (which also copies the panel values and
        /// fetches the token), then sends the test mail with that token. Every outcome is reported
        /// in a message box.
        /// </summary>
        private async void btnTestMail_Click(object sender, EventArgs e)
        {
            string testMailAddr = this.tbTestMailAddr.Text;
            if(string.IsNullOrEmpty(testMailAddr))
            {
                MessageBox.Show(Locale.GetString(Command.AddrMissing, lang));
                this.tbTestMailAddr.Focus();
                return;
            }

            bool success = await SaveConfigAsync();
            if (!success)
            {
                MessageBox.Show(Locale.GetString(Command.ERR_Saving, lang));
                return;
            }

            try
            {                
                await IDCloudServices.SendTestEMailImg(walletConfig.token, testMailAddr, "Image", advancedSettings);
                MessageBox.Show(Locale.GetString(Command.TestMailSent, lang));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void listColumns_DoubleClick(object sender, EventArgs e)
        {
            if (this.listColumns.SelectedItems.Count == 0)
                return;

            // For example, the item "FirstName" becomes "%FirstName%".
            string placeholder = "%" + this.listColumns.SelectedItems[0].Text + "%";

            if (this.focusedTextbox != null)
            {
                // Setting Text moves the caret, so the position is saved first. For example, with
                // "Hello " and the caret at 6, inserting "%Name%" leaves the caret at 12.
                int selIdx = this.focusedTextbox.SelectionStart;
                this.focusedTextbox.Text = this.focusedTextbox.Text.Insert(this.focusedTextbox.SelectionStart, placeholder);
                this.focusedTextbox.SelectionStart = selIdx + placeholder.Length;
                this.focusedTextbox.Focus();
            }
        }

        /// <summary>
        /// Any of the eight named boxes becomes the insertion target. Any other TextBox leaves the
        /// previous target unchanged, and a sender that is not a TextBox clears it.
        /// </summary>
        private void tbMailFrom_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMailFrom":
                        this.focusedTextbox = this.tbMailFrom;
                        break;

                    case "tbSubject":
                        this.focusedTextbox = this.tbSubject;
                        break;

                    case "tbMailBody":
                        this.focusedTextbox = this.tbMailBody;
                        break;

                    case "tbInfo1":
                        this.focusedTextbox = this.tbInfo1;
                        break;

                    case "tbInfo2":
                        this.focusedTextbox = this.tbInfo2;
                        break;

                    case "tbInfo3":
                        this.focusedTextbox = this.tbInfo3;
                        break;
                    case "tbInfo4":
                        this.focusedTextbox = this.tbInfo4;
                        break;
                    case "tbBackText":
                        this.focusedTextbox = this.tbBackText;
                        break;
                }
            }
            else
            {
                this.focusedTextbox = null;
            }
        }

        /// <summary>
        /// Draws a light gray rounded border with corner arcs of size 10. The right and bottom arcs
        /// are inset by 2 pixels to stay inside the control. GraphicsPath joins consecutive arcs
        /// with lines, and the final line closes the left edge up to y = 5.
        /// </summary>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int radius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath pth = new GraphicsPath();
            pth.AddArc(0, 0, radius, radius, 180, 90);
            pth.AddArc(control.Width - radius - 2, 0, radius, radius, 270, 90);
            pth.AddArc(control.Width - radius - 2, control.Height - radius - 2, radius, radius, 360, 90);
            pth.AddArc(0, control.Height - radius - 2, radius, radius, 90, 90);
            pth.AddLine(0, control.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray), pth);
        }

        /// <summary>
        /// The colour choice only changes the panel. It reaches walletConfig when SetCurrentConfig
        /// reads the panel's BackColor.
        /// </summary>
        private void btnLabelColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.pnLabelColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnTextColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.pnTextColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.pnBackgroundColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Loads a PNG, shows it, re-encodes it as PNG and writes the Base64 text straight into
        /// walletConfig, creating the configuration if needed. Unlike the other fields, this
        /// bypasses SetCurrentConfig. Any failure is shown in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files (*.png) | *.png";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Image img = Image.FromFile(dialog.FileName);
                    if (img != null)
                    {
                        this.pnLogo.BackgroundImage = img;

                        using (var ms = new MemoryStream())
                        {
                            var fmt = System.Drawing.Imaging.ImageFormat.Png;
                            img.Save(ms, fmt);
                            var imageBytes = ms.ToArray();

                            string base64String = Convert.ToBase64String(imageBytes);
                            if (this.walletConfig == null)
                            {
                                this.walletConfig = new WalletConfiguration();
                            }
                            this.walletConfig.logoBase64 = base64String;
                        }

                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Enables each info group only while its checkbox is checked; any other sender name is
        /// ignored.
        /// </summary>
        private void cbInfo1_CheckedChanged(object sender, EventArgs e)
        {
            switch ((sender as CheckBox).Name)
            {
                case "cbInfo1":
                    this.groupBox1.Enabled = (sender as CheckBox).Checked;
                    break;
                case "cbInfo2":
                    this.groupBox2.Enabled = (sender as CheckBox).Checked;
                    break;
                case "cbInfo3":
                    this.groupBox3.Enabled = (sender as CheckBox).Checked;
                    break;
                case "cbInfo4":
                    this.groupBox4.Enabled = (sender as CheckBox).Checked;
                    break;

            }
        }
    }
}
