using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NorvaLix.src.Configuration;
using NorvaLix.src.Licensing;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Colors;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src;
using NorvaLix.src.Settings;
using OnlineServicesLib;

namespace NorvaLix
{
    partial class frmMainApp
    {
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void tsUserGroupSettings_Click(object sender, EventArgs e)
        {
            var form = new src.Settings.frmUserGroupConfig();
            Blur();
            this.Update();

            form.Sub(this);
        }

        private void lbRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Blur();
            var frmRegister = new frmRegister();

            frmRegister.ShowDialog();
            BackgroundWorker backgroundWorker=new BackgroundWorker();
            backgroundWorker.DoWork += LicenseWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += LicenseWorker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
            
        }

        private void LicenseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var worked = ((List<bool>)e.Result)[0];
            var isSqlLite = ((List<bool>)e.Result)[1];

            if (worked)
            {
                pnDemoContainer.Visible = false;
                controlNewCustomer.UpdateLicense(true);
                ucCustomerDataControl1.UpdateLicense(true);
                if (src.Licensing.LicenseWrapper.PrintReportActive())
                {
                    menuReports.Visible = currentUser.userRole.editPrintReports;
                }
                else
                {
                    menuReports.Visible = false;
                }
                //only visible for customer with sql lite
                if (src.Licensing.LicenseWrapper.MagicButtonActive() && ConfigWrapper.GetConfigData().systemDBConfig.dbType == DB_TYPE.LITEDB)
                {
                    menuScriptButtons.Visible = currentUser.userRole.changeSettings;
                }
                else
                {
                    menuScriptButtons.Visible = false;
                }
                //if we have a license we start the users thread
                if (src.Licensing.LicenseWrapper.foundLicense.type != SoftwareType.NONE)
                {
                    //start usersthread
                    if (usersThread != null)
                    {
                        usersThread.Stop();
                        while (!usersThread.IsStopped())
                        {
                            Thread.Sleep(300);
                        }
                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, ProcessUsersThread);
                        usersThread.Start();
                    }
                    else
                    {
                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, ProcessUsersThread);
                        usersThread.Start();
                    }
                }
                
                if (src.Licensing.LicenseWrapper.CloudServiceActive() && currentUser != null)
                {
                    oToolStripMenuItem.Visible = currentUser.userRole.changeSettings;
                }

                if (src.Licensing.LicenseWrapper.OnlineServicesActive())
                {
                    StartPolling();
                }
            }
            else
            {
                oToolStripMenuItem.Visible = false;

                StopPolling();
                lbCreditCount.Text = "";
                pnDemoContainer.Visible = true;
                controlNewCustomer.UpdateLicense(false);
                ucCustomerDataControl1.UpdateLicense(false);
                lbRegister.LinkClicked -= lbRegister_LinkClicked;
                lbRegister.LinkClicked -= verbindungToolStripMenuItem_Click_1;

                if (isSqlLite)
                {
                    lbDemoInfo.Text = src.Language.LocaleWrapper.GetMsg(localeComponent.ChangeDBSettings);
                    lbRegister.Text = verbindungToolStripMenuItem.Text;
                    lbRegister.LinkClicked += verbindungToolStripMenuItem_Click_1;
                }
                else
                {
                    lbRegister.Text = src.Language.LocaleWrapper.GetMsg(localeComponent.Info_License);
                    lbDemoInfo.Text = src.Language.LocaleWrapper.GetMsg(localeComponent.Info_Demo);
                    lbRegister.LinkClicked += lbRegister_LinkClicked;
                }
            }
            Unblur();
        }

        private void LicenseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            src.Licensing.LicenseWrapper.InitLicense();
            try
            {
                //If a software license exists, refresh it with the online license
                if (src.Licensing.LicenseWrapper.foundLicense != null)
                {
                    var onlineLicense = src.Licensing.LicenseWrapper.GetLicenseOnline(src.Licensing.LicenseWrapper.foundLicense.serialNumber);
                    if (onlineLicense != null && onlineLicense.id != 0)
                    {
                        onlineLicense.id = src.Licensing.LicenseWrapper.foundLicense.id;
                        src.Licensing.LicenseWrapper.UpdateLicense(onlineLicense);
                        src.Licensing.LicenseWrapper.InitLicense();
                    }
                }
            }
            catch (Exception)
            {
            }

            var isSqlLite = false;
            var result = src.Licensing.LicenseWrapper.isLicenced(ref isSqlLite);
            e.Result = new List<bool>() { result, isSqlLite };
            
        }

        private void logbuchToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Navigate(NAVIGATION.LOG);
        }

        private void generateData_Click(object sender, EventArgs e)
        {
            var frmAdminTool = new frmGenerateData();
            frmAdminTool.ShowDialog();

            if (frmAdminTool.loadIDs)
            {
                ucCustomerDataControl1.LoadIDs(true);
            }
        }

        private void dBSpeedtestToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var frmDBSpeedtest = new frmDBSpeedtest();
            frmDBSpeedtest.ShowDialog();
        }

        private void tsiHardware_Click(object sender, EventArgs e)
        {
            var hardwareSettingsForm = new frmHardwareSettings();
            hardwareSettingsForm.ShowDialog();
            SetHardwareSettings();
        }

        private void matchingINITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmMatchInit = new frmMatchInit();
            frmMatchInit.ShowDialog();
        }

        private void tsManageReports_Click(object sender, EventArgs e)
        {
            var form = new frmManageReports();
            form.ShowDialog();
        }

        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new frmOnlineServicesConfig();
            form.ShowDialog();
            //update license
            CheckLicense();
        }

        private void ProcessCreditMessage(object sender)
        {
            try
            {
                int credit = (int)sender;
                float creditValue = credit;
                creditValue = creditValue / 100;
                string txt = creditValue.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                Color col = credit <= 1000 ? ColorCodes.Error : ColorCodes.Green;

                lbCreditCount.Text = "Credits: " + txt;
                lbCreditCount.ForeColor = col;
                
            }
            catch (Exception)
            {
                lbCreditCount.Text = "";
                
            }
            this.Update();
        }
        private void pnTopMenu_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                
                if(sender is ToolStripMenuItem tsItem)
                {
                    foreach(ToolStripMenuItem item in tsItem.Owner.Items)
                    {
                        //uncheck all items
                        item.Checked = false;
                    }
                    //and check the clicked ones
                    tsItem.Checked = true;
                    string lang = tsItem.Text;
                    //check if the language has changed
                    if (!lang.Equals(Properties.Settings.Default.ApplicationLanguage))
                    {
                        Properties.Settings.Default.ApplicationLanguage = lang;
                        Properties.Settings.Default.Save();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Label_SettingSavedAtRestart));
                    }
                }             
            }
            
        }

        private void windowsExplorerLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string applicationXMLpath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) +
                                                    softwareBrand.RoamingDirectory;
                System.Diagnostics.Process.Start("explorer.exe", applicationXMLpath);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Search for all IDs which are in the system but not a customer are deletes them.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dBCleanupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
                var systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                systemDB.Connect();
                customerDB.Connect();
                var customerIDs = customerDB.GetAllCustomerIDs(sysConfig);
                var systemIDs = systemDB.GetAllSystemIDs(sysConfig);
                var idDiff = systemIDs.Except(customerIDs).ToList();
                foreach(var id in idDiff)
                {
                    systemDB.DeleteSystemReference(id);
                }
                systemDB.Disconnect();
                customerDB.Disconnect();
                MessageBox.Show(string.Format("Cleanup OK: {0}.", idDiff.Count));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Online services polling ------------------------------

        private void StartPolling()
        {
            _pollTimer?.Dispose();
            _pollTimer = new System.Threading.Timer(_ =>
            {
                try
                {
                    int credits = LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.OS_ID);
                    this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            int credit = credits;
                            if (credit == -1)
                            {
                                lbCreditCount.Text = "Credits: N/A";
                                lbCreditCount.ForeColor = Color.Red;
                            }
                            else
                            {
                                float creditValue = credit;
                                creditValue /= 100f;
                                string txt = creditValue.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                                Color col = credit <= 1000 ? ColorCodes.Error : ColorCodes.Green;
                                lbCreditCount.Text = "Credits: " + txt;
                                lbCreditCount.ForeColor = col;
                            }
                        }
                        catch (Exception)
                        {
                            lbCreditCount.Text = "";
                        }
                        this.Update();
                    }));
                }
                catch (Exception)
                {
                }
            }, null, TimeSpan.Zero, TimeSpan.FromSeconds(60));
        }

        private void StopPolling()
        {
            try
            {
                if (_pollTimer != null)
                {
                    _pollTimer.Dispose();
                    _pollTimer = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void pnTopMenu_Paint_1(object sender, PaintEventArgs e)
        {
            // Gradient for top menu panel
            Color color1 = Color.FromArgb(240, 245, 250);
            Color color2 = Color.FromArgb(220, 230, 240);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, pnTopMenu.Width, pnTopMenu.Height + 60);
            Brush backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillRectangle(backgroundBrush, r);
        }

        private void menuData_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void menuData_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void menuScriptButtons_Click(object sender, EventArgs e)
        {
            var frm = new frmScriptButtons(ucCustomerDataControl1, controlNewCustomer);
            if (frm.InitSettings())
            {
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Err loading configuration");
            }


        }

        private void menuAdHocFields_Click(object sender, EventArgs e)
        {
            var frm = new Form_ManageAdHocFields();
            frm.ShowDialog();

        }

        private void convertConfigForDBServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigWrapper.ConvertToOldFormat();
        }
    }
}
