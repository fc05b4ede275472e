/*
 * A settings panel holding one privacy toggle. LoadConfiguration keeps the owning settings form,
 * sets the localized labels and checks the box from the current system configuration. Changing the
 * box marks the panel as in edit only while it differs from the stored value. SaveSettings puts
 * the box's value into the configuration and persists it on a background worker. If that fails,
 * the completion handler restores the old value and shows the error; otherwise it notifies the
 * owning form, so LoadConfiguration must have run first.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Colors;

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class ucPrivacySettings : UserControl
    {
        public ucPrivacySettings()
        {
            InitializeComponent();

        }

        /// <summary>
        /// True only while the checkbox differs from the stored privacyActive; cleared again when
        /// they match or after a successful save.
        /// </summary>
        private bool inEdit;
        private frmSettings master;
        /// <summary>
        /// Value before SaveSettings overwrote it, used to roll back when the database write fails.
        /// </summary>
        private bool previousPrivacyActive;

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;

            lbPrivacyInfo.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.Txt_PrivacyInfo);
            lbPrivacy.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.Txt_Privacy);

            //Inhalt der Felder aus Datenbank holen
            cbPrivacy.Checked = frmMainApp.GetSysConfig().privacyActive;
        }

        public bool isInEdit()
        {
            return inEdit;
        }

        private void ucPrivacySettings_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            // Corner arcs are 10 pixels; the right and bottom arcs are inset by 2 so the 1-pixel
            // gray pen stays inside the control.
            int curveSize = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, curveSize, curveSize, 180, 90);
            gp.AddArc(c.Width - curveSize - 2, 0, curveSize, curveSize, 270, 90);
            gp.AddArc(c.Width - curveSize - 2, c.Height - curveSize - 2, curveSize, curveSize, 0, 90);
            gp.AddArc(0, c.Height - curveSize - 2, curveSize, curveSize, 90, 90);
            gp.AddLine(0, c.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        //Checkbox
        private void cbUseStandardCardtype_Paint(object sender, PaintEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Draws the checkbox as a pill-shaped switch: for Height 20 the end caps are 19 pixels
            // wide and the white knob is 15 pixels, at x=2 when off and at Width-19 when on.
            int btnwidth = checkBox.Height - 1;
            Rectangle ovalbtnLeft = new Rectangle(0, 0, btnwidth, btnwidth);
            Rectangle ovalbtnRight = new Rectangle(checkBox.Width - btnwidth - 2, 0, btnwidth, btnwidth);
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(ovalbtnLeft, 90, 180);
            gp.AddArc(ovalbtnRight, 270, 180);
            gp.CloseFigure();
            int size = checkBox.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's color hides the standard checkbox look outside the pill.
            e.Graphics.Clear(checkBox.Parent.BackColor);
            if (checkBox.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(checkBox.Width - checkBox.Height + 1, 2, size, size));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, size, size));
            }
        }

        private void cbPrivacy_CheckedChanged(object sender, EventArgs e)
        {
            bool privacyActive = frmMainApp.GetSysConfig().privacyActive;
            // Toggling back to the stored value leaves the panel not in edit, so a double toggle
            // counts as no change.
            if (((cbPrivacy.Checked == true)) & (privacyActive == true))
            {
                inEdit = false;
                return;
            }
            if ((cbPrivacy.Checked == false) && (privacyActive == false))
            {
                inEdit = false;
                return;
            }
            inEdit = true;
        }

        public void SaveSettings()
        {
            SystemConfiguration config = frmMainApp.GetSysConfig();
            //Werte in SystemConfiguration bereitstellen
            previousPrivacyActive = config.privacyActive;
            config.privacyActive = cbPrivacy.Checked;

            // The database write runs off the UI thread; the completed handler runs afterwards to
            // report or roll back.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += Save_DoWork;
            bw.RunWorkerCompleted += Save_RunWorkerCompleted;
            bw.RunWorkerAsync(config);
        }

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the owning form is not notified and inEdit stays true.
            if (e.Error != null)
            {
                frmMainApp.GetSysConfig().privacyActive = previousPrivacyActive;
                MessageBox.Show(e.Error.Message);
                return;
            }
            master.PrivacySaved();
        }

        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration config = e.Argument as SystemConfiguration;
            // Any exception thrown while building the wrapper or saving surfaces as e.Error in the
            // completed handler.
            Database.DatabaseWrapper wrapper = new Database.DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData(allLoad: false).systemDBConfig);
            wrapper.SaveSystemConfig(config);
            // The in-memory configuration is replaced only after the database save returned
            // without an exception.
            frmMainApp.SetSysConfig(config);
            inEdit = false;
        }
    }
}
