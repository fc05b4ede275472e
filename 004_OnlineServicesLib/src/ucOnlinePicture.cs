/*
 * Holds a settings panel for the online picture mail feature and keeps its state in pictureConfig.
 * InitUserControl must be called first: it stores the inputs, snapshots the incoming config as
 * JSON and fills the controls. SetCurrentConfig copies the controls back into pictureConfig.
 * ConfigChanged compares that result with the snapshot, and SaveConfigAsync pushes it to
 * IDCloudServices, fetching a client token first when none is stored. Double-clicking a data field
 * inserts a %field% placeholder into whichever mail text box last had focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

using DRAROTIA.Core.Models;
using System.Linq;

namespace OnlineServicesLib
{
    public partial class ucOnlinePicture : UserControl
    {
        public OnlinePictureConfiguration pictureConfig;
        /// <summary>
        /// Set by the shared Enter handler of the sender, subject and body boxes; it is the target
        /// for placeholder insertion.
        /// </summary>
        private TextBox focusedTextbox;
        private Dictionary<int, string> users;
        private AdvancedSettings advancedSettings;
        private Lang lang;
        private string commissionName = "";
        private List<string> columnNames = new List<string>();

        /// <summary>
        /// JSON snapshot taken in InitUserControl. ConfigChanged compares against it and
        /// SetOldConfig restores from it.
        /// </summary>
        private string loadedConfig = "";
        private string editedConfig = "";

        public ucOnlinePicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any other public member, because InitControl, SetCurrentConfig and the
        /// save path read users, columnNames and the config stored here.
        /// </summary>
        public void InitUserControl(string commissionName, List<string> columnNames, OnlinePictureConfiguration pictureConfiguration, Lang language, Dictionary<int, string> users, AdvancedSettings advanced)
        {
            this.users = users;
            this.lang = language;
            this.commissionName = commissionName;
            this.columnNames = columnNames;
            this.pictureConfig = pictureConfiguration;
            this.advancedSettings = advanced;
            // Serialized before InitControl touches anything, so the snapshot reflects the
            // caller's object; a null config serializes as "null".
            this.loadedConfig = JsonConvert.SerializeObject(this.pictureConfig);
            InitControl();
        }

        private void InitControl()
        {
            dgvCardtypes.SuspendLayout();
            dgvCardtypes.Rows.Clear();
            foreach (var item in columnNames)
            {
                dgvCardtypes.Rows.Add(new[] { item });
            }
            dgvCardtypes.ResumeLayout(false);
            dgvCardtypes.PerformLayout();
            dgvCardtypes.Columns[0].HeaderText = "";

            // The leading empty entry means no mail column, and it is the fallback selection when
            // the saved column is not in the list.
            cbMailField.Items.Add("");
            if (columnNames.Count > 0)
            {
                cbMailField.Items.AddRange(columnNames.ToArray());
            }
            if (pictureConfig != null)
            {
                tbMailFrom.Text = pictureConfig.mailFrom;
                tbSubject.Text = pictureConfig.mailSubject;
                tbMailBody.Text = pictureConfig.mailBody;
                // NumericUpDown throws ArgumentOutOfRangeException for values outside its
                // Minimum..Maximum, which the designer sets to 1..365.
                numLinkValid.Value = (decimal)pictureConfig.linkValidDays;

                // Spalte laden
                cbMailField.SelectedIndex = (cbMailField.FindStringExact(pictureConfig.mailColumn) == -1) ? 0 : cbMailField.FindStringExact(pictureConfig.mailColumn);
                tbTestMailAddr.Text = pictureConfig.testMailAddr;
                chbUseOnlinePictureService.Checked = pictureConfig.useFeature;
            }
            cbUser.Items.Clear();
            foreach (KeyValuePair<int, string> item in this.users)
            {
                cbUser.Items.Add(item.Value);
            }
            if (cbUser.Items.Count > 0)
            {
                try
                {
                    // When pictureConfig is null the property access throws, and the catch below
                    // falls back to the first user, as does an unknown name.
                    cbUser.SelectedIndex = (cbUser.FindStringExact(pictureConfig.userName) == -1) ? 0 : cbUser.FindStringExact(pictureConfig.userName);
                }
                catch (Exception)
                {
                    cbUser.SelectedIndex = 0;
                }
            }
            lbOptions.Text = Locale.GetString(Command.Options, lang);
            lbMail.Text = Locale.GetString(Command.Mail, lang);
            chbUseOnlinePictureService.Text = Locale.GetString(Command.FeatureActive, lang);
            lbValid.Text = Locale.GetString(Command.Valid, lang);
            lbMailField.Text = Locale.GetString(Command.FieldMail, lang);
            lbTestMailAddr.Text = Locale.GetString(Command.TestMail, lang);
            btnTestMail.Text = Locale.GetString(Command.SendTestMail, lang);
            lbFrom.Text = Locale.GetString(Command.MailFrom, lang);
            lbSubject.Text = Locale.GetString(Command.MailSubject, lang);
            lbBody.Text = Locale.GetString(Command.MailBody, lang);
            lbDoubleClick.Text = Locale.GetString(Command.DoubleClickPlaceholder, lang);
            lbUser.Text = "SW User";
        }

        public bool ConfigChanged()
        {
            // Writes the control values into pictureConfig, so calling this has side effects: a
            // null config becomes a new object. With a loaded snapshot of "null" this then always
            // reports a change.
            SetCurrentConfig();
            this.editedConfig = JsonConvert.SerializeObject(this.pictureConfig);
            return !this.loadedConfig.Equals(this.editedConfig);
        }

        private async void btnTestMail_Click(object sender, EventArgs e)
        {
            // The test mail is sent only after the current settings are saved, because the send
            // call uses the token that saving may first obtain.
            string testMailAddr = tbTestMailAddr.Text;
            if (string.IsNullOrEmpty(testMailAddr))
            {
                MessageBox.Show(Locale.GetString(Command.AddrMissing, lang));
                tbTestMailAddr.Focus();
            }
            else
            {
                if (!await SaveConfigAsync(false))
                {
                    MessageBox.Show(Locale.GetString(Command.ERR_Saving, lang));
                    return;
                }
                try
                {
                    await IDCloudServices.SendTestEMailImg(this.pictureConfig.token, testMailAddr, "Image", this.advancedSettings);

                    MessageBox.Show(Locale.GetString(Command.TestMailSent, lang));
                }
                catch (Exception exc) { 
                    MessageBox.Show(exc.Message);
                }
            }
        }

        /// <summary>
        /// With resetToOld the snapshot replaces the edits; otherwise the controls are read.
        /// Returns false if fetching the token or pushing the settings fails, and both failures
        /// show their own error box. A config restored as null skips the online calls and returns
        /// true.
        /// </summary>
        public async Task<bool> SaveConfigAsync(bool resetToOld = false)
        {
            if (resetToOld)
            {
                SetOldConfig();
            }
            else
            {
                SetCurrentConfig();
            }
            if (pictureConfig != null)
            {
                if (string.IsNullOrEmpty(pictureConfig.token))
                {
                    // GetClientToken
                    if (!await GetClientToken())
                        return false;
                }
                if (!await UpdateClientSettingsOnline())
                    return false;
            }
            return true;
        }

        private void SetOldConfig()
        {
            // Deserializes a fresh object from the snapshot, so any edits made to the previous
            // instance are discarded.
            pictureConfig = (OnlinePictureConfiguration)JsonConvert.DeserializeObject(this.loadedConfig, typeof(OnlinePictureConfiguration));
        }

        private async Task<bool> UpdateClientSettingsOnline()
        {
            try
            {
                // Only subject, sender, body and link validity are sent; the mail column, test
                // address, user and feature flag stay local.
                await IDCloudServices.UpdateClientSettings(pictureConfig.token, pictureConfig.mailSubject, pictureConfig.mailFrom, pictureConfig.mailBody, pictureConfig.linkValidDays, this.advancedSettings);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void SetCurrentConfig()
        {
            if (pictureConfig == null)
                pictureConfig = new OnlinePictureConfiguration();
            pictureConfig.mailFrom = tbMailFrom.Text;
            pictureConfig.mailSubject = tbSubject.Text;
            pictureConfig.mailBody = tbMailBody.Text;
            pictureConfig.linkValidDays = (int)numLinkValid.Value;
            // Userless matching below: if no entry in users equals the combo text, userName and
            // userId keep their previous values.
            pictureConfig.mailColumn = string.IsNullOrEmpty(cbMailField.Text) ? "" : cbMailField.Text;
            pictureConfig.testMailAddr = tbTestMailAddr.Text;
            pictureConfig.useFeature = chbUseOnlinePictureService.Checked;

            foreach (var item in users)
            {
                if (item.Value.Equals(cbUser.Text))
                {
                    pictureConfig.userName = item.Value;
                    pictureConfig.userId = item.Key;
                    return;
                }
            }
        }

        private async Task<bool> GetClientToken()
        {
            try
            {
                string comName = this.commissionName;
                // Without a commission name no token is requested and saving stops with false.
                if(comName == null || comName == "")
                {
                    return false;
                }
                string tokenS = await IDCloudServices.GetClientToken(comName, this.advancedSettings);
                // An empty answer leaves the token unset but still returns true, so the settings
                // update then runs with an empty token.
                if (!string.IsNullOrEmpty(tokenS))
                    pictureConfig.token = tokenS;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void tbMailFrom_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                string controlName = (sender as TextBox).Name;

                // Matches by control Name, so renaming one of the three boxes in the designer
                // stops it from receiving placeholders.
                switch (controlName)
                {
                    case "tbMailFrom":
                        focusedTextbox = tbMailFrom;
                        break;
                    case "tbSubject":
                        focusedTextbox = tbSubject;
                        break;
                    case "tbMailBody":
                        focusedTextbox = tbMailBody;
                        break;
                }
            }
            else
            {
                // A sender that is not a TextBox clears the target, so later double-clicks insert
                // nothing.
                focusedTextbox = null;
            }
        }

        /// <summary>
        /// Shared Paint handler of both option panels; draws a light gray rounded outline using
        /// quarter arcs of diameter 10.
        /// </summary>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int margin = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, margin, margin, 180, 90);
            // The extra 2 pixels keep the right and bottom arcs inside the client area; for a
            // 295-wide panel the right arcs span x 283 to 293.
            gp.AddArc(c.Width - margin - 2, 0, margin, margin, 270, 90);
            gp.AddArc(c.Width - margin - 2, c.Height - margin - 2, margin, margin, 0, 90);
            gp.AddArc(0, c.Height - margin - 2, margin, margin, 90, 90);
            // AddArc joins each arc to the previous point with a straight line, and this closing
            // line draws the left edge from the bottom arc up to the top arc.
            gp.AddLine(0, c.Height - margin, 0, margin / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        private void dgvCardtypes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvCardtypes.SelectedRows.Count == 0)
                    return;
                // The grid's single column holds the field name; for a field Name the inserted
                // text is %Name%.
                string placeholder = "%" + dgvCardtypes.CurrentRow.Cells["FieldName"].Value + "%";
                if (focusedTextbox != null)
                {
                    int cursorPosition = focusedTextbox.SelectionStart;
                    focusedTextbox.Text = focusedTextbox.Text.Insert(focusedTextbox.SelectionStart, placeholder);
                    // Moves the caret past the insertion: text "Hi " with caret 3 becomes "Hi
                    // %Name%" with caret 9.
                    focusedTextbox.SelectionStart = cursorPosition + placeholder.Length;
                    focusedTextbox.Focus();
                }

            }
            catch (Exception)
            {

            }
        }
    }
}
