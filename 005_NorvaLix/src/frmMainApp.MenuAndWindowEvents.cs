/*
 * Handles the main window's navigation-panel, window, context-menu and paint events. Hover
 * handlers change a label's font, an icon panel's width or an icon's colour, and the navigation
 * items skip this while selected. The Settings, Log and Logout clicks first refuse to switch if
 * background work is running or an editor has unsaved edits. They then reset the shared *Selected
 * flags so only one is true, call SetControlSelection and set currentNav. Logout and closing stop
 * usersThread by polling it for up to about 60 seconds, then stop polling and the online service
 * worker. Notify_Dialog and Notify_Protocol are public entry points that finish work started by a
 * menu or navigation click.
 */
using System;
using NorvaLix.src.Database;
using DRAROTIA.Core.Models;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using System.DirectoryServices.AccountManagement;
using System.Collections.Generic;
using System.Linq;
using NorvaLix.src.Settings;
using System.Drawing;
using System.Drawing.Imaging;
using SDKShim;
using OnlineServicesLib;
using NorvaLix.src.Cardtypes;
using System.Threading;
using System.Xml.Linq;
using System.Runtime;
using System.Diagnostics;
using Newtonsoft.Json;
using NorvaLix.src.CustomerData;
using System.ComponentModel;
using NorvaLix.Properties;
using NorvaLix.src;
using System.Drawing.Drawing2D;
using DRAROTIA.Core;

namespace NorvaLix
{
    public partial class frmMainApp : Form
    {
        /// <summary>
        /// Puts back the standard font and 40-pixel icon width after a hover. It does nothing while
        /// this item is selected, so the selected item keeps its look.
        /// </summary>
        private void pnAddCustomerData_MouseLeave(object sender, EventArgs e)
        {
            if (newcustomerdataSelected)
            {
                return;
            }
            lbAddCustomerData.Font = standardFont;
            pnAddCustomerDataImg.Width = 40;
        }

        /// <summary>
        /// Switches the content area to the settings view after a chain of guards; each guard that
        /// fails returns and leaves navigation as it was.
        /// </summary>
        private void pnSettings_Click(object sender, EventArgs e)
        {
            // Clicking the active item again does nothing, so the view is not cleared and rebuilt
            // for no reason.
            if (currentNav == NAVIGATION.SETTINGS) { return; }
            // The new-customer control is disconnected before the guards, so this happens even
            // when a guard below then blocks the switch.
            if (controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }
            // Blocked while background work runs or while card type, customer data or settings
            // edits are still open.
            if (MainThreadRunning())
            {
                return;
            }
            if (cardtypeInEdit())
            {
                return;
            }

            if (customerDataInEdit())
            {
                return;
            }

            if (SettingsInEdit())
            {
                return;
            }

            // A role without changeSettings makes the click do nothing, with no message.
            if (!GetCurrentUser().userRole.changeSettings)
            {
                return;
            }

            // Exactly one selection flag ends up true; the hover handlers read these flags to
            // decide whether to restyle.
            dashboardSelected = false;
            cardtypeSelected = false;
            customerdataSelected = false;
            newcustomerdataSelected = false;
            settingsSelected = true;
            userSelected = false;
            logoutSelected = false;
            logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.SETTINGS;
            // The old content is cleared and the category bar hidden before SetCatVisibility
            // decides whether to show it again.
            ClearContent();
            pnCatContainer.Visible = false;
            // While the login control is visible the category bar stays hidden and
            // SetCatVisibility is skipped.
            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
                return;
            }
            SetCatVisibility();


        }

        /// <summary>
        /// Hover widens the icon panel from 40 to 42 pixels and uses the hover font, unless
        /// settings is the selected item.
        /// </summary>
        private void pnSettings_MouseEnter(object sender, EventArgs e)
        {
            if (settingsSelected)
            {
                return;
            }
            lbSettings.Font = hoverFont;
            pnSettingsImg.Width = 42;
        }

        /// <summary>
        /// Reuses the enter handler so a hover that lasts keeps the same styling.
        /// </summary>
        private void pnSettings_MouseHover(object sender, EventArgs e)
        {
            pnSettings_MouseEnter(this, new EventArgs());
        }

        private void pnSettings_MouseLeave(object sender, EventArgs e)
        {
            if (settingsSelected)
            {
                return;
            }
            lbSettings.Font = standardFont;
            pnSettingsImg.Width = 40;
        }

        /// <summary>
        /// Runs the same logout sequence as pnLogout_Click. The only difference is that it passes
        /// true instead of false as the third argument to ucLogin1.LoadConfiguration.
        /// </summary>
        private void LogoutWithConnection()
        {
            // The guards run before anything is stopped or saved, so a blocked logout leaves all
            // background work running.
            if (MainThreadRunning())
            {
                return;
            }
            if (SettingsInEdit())
            {
                return;
            }
            if (cardtypeInEdit())
            {
                return;
            }

            if (customerDataInEdit())
            {
                return;
            }
            if (controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }
            // The customer grid's column layout is saved before the session ends.
            ucCustomerDataControl1.SaveColumnDisplay();
            // Stop only sends a request. The loop checks IsStopped every 100 ms, at most 600
            // times, so it blocks the UI thread for up to about 60 seconds (600 × 100 ms).
            if (usersThread != null)
            {
                usersThread.Stop();
                for (int i = 0; i < 600; i++)
                {
                    if (usersThread.IsStopped() == false)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        // The field is cleared only once the thread reports it has stopped; after
                        // a timeout it keeps the old reference.
                        usersThread = null;
                        break;
                    }
                }
            }
            // Polling and the online service worker are stopped as well, so no background activity
            // carries on behind the login screen.
            StopPolling();
            if (onlineServiceWorker != null)
            {
                onlineServiceWorker.StopExecution();
            }
            dashboardSelected = false;
            cardtypeSelected = false;
            customerdataSelected = false;
            newcustomerdataSelected = false;
            settingsSelected = false;
            userSelected = false;
            logoutSelected = true;
            logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.LOGOUT;
            // The logout item now reads "Login", because it is the way back in.
            lbLogout.Text = "Login";
            // Both the navigation and the category containers are hidden, so nothing can be
            // navigated until the next login.
            pnNavContainer.Visible = false;
            pnCatContainer.Visible = false;
            // The form and the current user are handed to the login control, then it is brought to
            // the front and told to load.
            ucLogin1.LoadConfiguration(this, currentUser, true);
            ucLogin1.BringToFront();
            ucLogin1.LoadLogin();
            // If the login control is visible the category bar stays hidden; otherwise
            // SetCatVisibility decides.
            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
                return;
            }
            SetCatVisibility();

            
        }
        /// <summary>
        /// Logout from the navigation panel. It runs the same guards, thread shutdown and view
        /// reset as LogoutWithConnection.
        /// </summary>
        private void pnLogout_Click(object sender, EventArgs e)
        {
            if (MainThreadRunning())
            {
                return;
            }
            if (SettingsInEdit())
            {
                return;
            }
            if (cardtypeInEdit())
            {
                return;
            }

            if (customerDataInEdit())
            {
                return;
            }
            if (controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }
            ucCustomerDataControl1.SaveColumnDisplay();
            // Same bounded wait: 600 checks of 100 ms, about 60 seconds at most.
            if (usersThread != null)
            {
                usersThread.Stop();
                for (int i = 0; i < 600; i++)
                {
                    if (usersThread.IsStopped() == false)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        usersThread = null;
                        break;
                    }
                }
            }
            StopPolling();
            if (onlineServiceWorker != null)
            {
                onlineServiceWorker.StopExecution();
            }
            dashboardSelected = false;
            cardtypeSelected = false;
            customerdataSelected = false;
            newcustomerdataSelected = false;
            settingsSelected = false;
            userSelected = false;
            logoutSelected = true;
            logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.LOGOUT;
            lbLogout.Text = "Login";
            pnNavContainer.Visible = false;
            pnCatContainer.Visible = false;
            // false here, where LogoutWithConnection passes true; this is the only difference
            // between the two paths.
            ucLogin1.LoadConfiguration(this, currentUser, false);
            ucLogin1.BringToFront();
            ucLogin1.LoadLogin();
            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
                return;
            }
            SetCatVisibility();
        }

        /// <summary>
        /// Hover styling for the logout item, skipped while it is the selected item.
        /// </summary>
        private void pnLogout_MouseEnter(object sender, EventArgs e)
        {
            if (logoutSelected)
            {
                return;
            }
            lbLogout.Font = hoverFont;
            pnLogoutImg.Width = 42;
        }

        private void pnLogout_MouseHover(object sender, EventArgs e)
        {
            pnLogout_MouseEnter(this, new EventArgs());
        }

        /// <summary>
        /// Returns to the standard font and 40-pixel width unless logout is selected.
        /// </summary>
        private void pnLogout_MouseLeave(object sender, EventArgs e)
        {
            if (logoutSelected)
            {
                return;
            }
            lbLogout.Font = standardFont;
            pnLogoutImg.Width = 40;
        }

        /// <summary>
        /// Opens the user menu so its right edge sits 20 px left of btnUser's right edge and 10 px
        /// above its bottom. For example, with btnUser at X=900, width 50, and a menu 150 wide:
        /// 900+50-150-20 = 780.
        /// </summary>
        private void pnUser_Click(object sender, EventArgs e)
        {
            Point p = new Point();
            p.Y = btnUser.Location.Y + btnUser.Height - 10;
            p.X = btnUser.Location.X + btnUser.Width - userContext.Width - 20;
            // The point is relative to pnUser, the control passed to Show.
            userContext.Show(pnUser, p);
        }

        /// <summary>
        /// The account icon is drawn at size 40 in the primary colour while the pointer is over it,
        /// and in the inactive colour after it leaves.
        /// </summary>
        private void pnUser_MouseEnter(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Resources.account_circle_FILL1_wght400_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Primary, 40);
        }

        private void pnUser_MouseHover(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Resources.account_circle_FILL1_wght400_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Primary, 40);
        }

        private void pnUser_MouseLeave(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Resources.account_circle_FILL1_wght400_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Inactive, 40);
        }
        #region Fullscreen
        #endregion
        /// <summary>
        /// F11 toggles between Normal and Maximized. The FullScreen flag, not the current
        /// WindowState, decides which way the toggle goes.
        /// </summary>
        private void frmMainApp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                if (FullScreen)
                {
                    FullScreen = false;
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    FullScreen = true;
                    WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Besides the font and width change, the log icon is redrawn black on hover; nothing is
        /// done while the log item is selected.
        /// </summary>
        private void pnLog_MouseEnter(object sender, EventArgs e)
        {
            if (logSelected) { return; }
            lbLog.Font = hoverFont;
            pnLogImg.Width = 42;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Resources._027_agenda_icon, NorvaLix.src.Colors.ColorCodes.Black);
        }

        /// <summary>
        /// Repeats the enter styling so a hover that lasts keeps it.
        /// </summary>
        private void pnLog_MouseHover(object sender, EventArgs e)
        {
            if (logSelected) { return; }
            lbLog.Font = hoverFont;
            pnLogImg.Width = 42;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Resources._027_agenda_icon, NorvaLix.src.Colors.ColorCodes.Black);
        }

        /// <summary>
        /// Puts back the standard font, the 40-pixel width and the black icon unless the log item
        /// is selected.
        /// </summary>
        private void pnLog_MouseLeave(object sender, EventArgs e)
        {
            if (logSelected) { return; }
            lbLog.Font = standardFont;
            pnLogImg.Width = 40;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Resources._027_agenda_icon, Color.Black);
        }

        /// <summary>
        /// Opens the log view. Unlike settings, it has no role check.
        /// </summary>
        private void pnLog_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.LOG) { return; }

            // The new-customer control is disconnected before the guards, as in the settings
            // click.
            if (controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }
            if (MainThreadRunning())
            {
                return;
            }
            if (SettingsInEdit())
            {
                return;
            }

            if (cardtypeInEdit())
            {
                return;
            }

            if (customerDataInEdit())
            {
                return;
            }

            dashboardSelected = false;
            cardtypeSelected = false;
            customerdataSelected = false;
            newcustomerdataSelected = false;
            settingsSelected = false;
            userSelected = false;
            logoutSelected = false;
            logSelected = true;
            SetControlSelection();
            currentNav = NAVIGATION.LOG;
            // The cursor is hidden while the protocol control loads. It stays hidden until
            // Notify_Protocol calls Cursor.Show.
            Cursor.Hide();
            
                // The control is initialised with 0, then gets this form through
                // LoadConfiguration. Notify_Protocol is the public method that ends the
                // hidden-cursor state.
                ucProtocol.InitComponent(0);
                ucProtocol.LoadConfiguration(this);
            

        }

        /// <summary>
        /// Brings the protocol view to the front and shows the cursor again. Hide and Show are
        /// counted by Windows, so each Hide from pnLog_Click needs exactly one Show here.
        /// </summary>
        public void Notify_Protocol()
        {
            ucProtocol.BringToFront();
            Cursor.Show();
        }
        /// <summary>
        /// Settings category icon in the primary colour while hovered, and black after the pointer
        /// leaves.
        /// </summary>
        private void pnCatSettings_MouseEnter(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Resources.settings_icon, NorvaLix.src.Colors.ColorCodes.Primary);
        }

        private void pnCatSettings_MouseHover(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Resources.settings_icon, NorvaLix.src.Colors.ColorCodes.Primary);
        }

        private void pnCatSettings_MouseLeave(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Resources.settings_icon, NorvaLix.src.Colors.ColorCodes.Black);
        }

        private void lbChangeCat_MouseEnter(object sender, EventArgs e)
        {

        }

        private void lbChangeCat_MouseHover(object sender, EventArgs e)
        {

        }

        private void lbChangeCat_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lbChangeCat_Click(object sender, EventArgs e)
        {

        }

        private void pnCatSettings_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the category label from the saved CurrentCat id. Each call opens a DatabaseWrapper
        /// on the system database configuration and loads all categories.
        /// </summary>
        private void SetCatLabel()
        {

            DatabaseWrapper database = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            List<IDO360_CardCategory> categories = database.GetCategories();
            string name = "";
            // A CurrentCat of 0 skips the lookup and shows a fixed text. For a non-zero id, the
            // first category with that id gives the name; for example, id 3 among ids 1, 3 and 7
            // picks the second one.
            if (NorvaLix.Properties.Settings.Default.CurrentCat != 0)
            {
                foreach (IDO360_CardCategory category in categories)
                {
                    if (category.id == NorvaLix.Properties.Settings.Default.CurrentCat)
                    {
                        name = category.name;
                        break;
                    }
                }
            }
            else
            {
                name = "Ohne Zuordnung";
            }

            // If no category matches a non-zero id, name is still empty and the label is cleared.
            lbCatName.Text = name;


        }

        /// <summary>
        /// The license button is hidden only when the dialog returns OK; Update repaints at once,
        /// without waiting for the next paint cycle.
        /// </summary>
        private void btnLicense_Click(object sender, System.EventArgs e)
        {
            frmLicenseDialog f = new frmLicenseDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                btnLicense.Visible = false;
                this.Update();
            }
        }

        /// <summary>
        /// Public way to hide the license button with an immediate repaint, for use outside this
        /// dialog.
        /// </summary>
        public void LicenceSetOK()
        {
            btnLicense.Visible = false;
            this.Update();

        }
        /// <summary>
        /// Any unsaved settings, card type or customer data edit sets Cancel, which keeps the
        /// window open.
        /// </summary>
        private void frmMainApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MainThreadRunning())
            {
                return;
            }
            if (SettingsInEdit())
            {
                e.Cancel = true;
            }
            if (cardtypeInEdit())
            {
                e.Cancel = true;
            }

            if (customerDataInEdit())
            {
                e.Cancel = true;
            }

            // The same bounded stop as logout: up to 600 checks of 100 ms. A message is shown if
            // usersThread still has not stopped.
            if (usersThread != null)
            {
                usersThread.Stop();
                for (int i = 0; i < 600; i++)
                {
                    if (usersThread.IsStopped() == false)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        usersThread = null;
                        break;
                    }
                }
                if (usersThread != null)
                    MessageBox.Show("Err while shutting down concurrent Users");
            }
            StopPolling();
            ucCustomerDataControl1.SaveColumnDisplay();

            if (onlineServiceWorker != null)
            {
                onlineServiceWorker.StopExecution();
            }
            // Only two states are stored: 1 for Maximized, and 0 for Normal and Minimized alike.
            int state = 0;
            if (WindowState == FormWindowState.Maximized)
            {
                state = 1;
            }
            NorvaLix.Properties.Settings.Default.WindowState = state;
            // Save writes the user settings, so the stored state is available at the next start.
            NorvaLix.Properties.Settings.Default.Save();
        }

        #region Resizing


        /// <summary>
        /// Refresh repaints the whole form first. The minimized flag records whether the window is
        /// minimized.
        /// </summary>
        private void frmMainApp_Resize(object sender, EventArgs e)
        {
            Refresh();
            if (WindowState == FormWindowState.Minimized)
            {
                minimized = true;
                return;
            }
            if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
            {
                minimized = false;
                // When the window is restored or maximized while the customer data view is active,
                // the ids are reloaded with (false, null) so the view fits the new size.
                if (currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    ucCustomerDataControl1.LoadIDs(false, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// This and the next three menu handlers each open their dialog modally, without blurring
        /// the main window.
        /// </summary>
        private void einstellungenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            f.ShowDialog();
        }

        private void einstellungenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmDatabaseSettings databaseConfiguration = new frmDatabaseSettings();
            databaseConfiguration.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmFieldConfig fieldConfiguration = new frmFieldConfig();
            fieldConfiguration.ShowDialog();
        }

        private void benutzerverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserConfig f = new frmUserConfig();
            f.ShowDialog();
        }

        private void lizenzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLicenseDialog f = new frmLicenseDialog();
            f.ShowDialog();
        }

        /// <summary>
        /// The user guide is chosen by ApplicationLanguage: exactly "DE" (case-sensitive) picks the
        /// German PDF, and any other value picks the English one.
        /// </summary>
        private void benutzerhandbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filepath = "";
            if (NorvaLix.Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                filepath = "lib\\internal\\help\\DE\\Benutzerhandbuch_V1.0_DE.pdf";
            }
            else
            {
                filepath = "lib\\internal\\help\\EN\\UserGuide_V1.0_EN.pdf";
            }

            if (String.IsNullOrEmpty(filepath))
                return;

            try
            {
                // Call this where you want a PDF to open.  The first argument tells .NET to use
                //  the program associated with that extension to open the file.
                System.Diagnostics.Process.Start(filepath);
            }
            catch (Exception ex)
            {
            }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pnNagivation_Paint(object sender, PaintEventArgs e)
        {
         
        }

        /// <summary>
        /// Draws five 1-pixel lines, one below the other from the top of pnShadow, coloured
        /// shadow[0] to shadow[4] as a fading shadow. shadow needs at least five entries.
        /// </summary>
        private void pnShadow_Paint(object sender, PaintEventArgs e)
        {
            // The pen's starting colour is overwritten on each pass of the loop.
            Pen p = new Pen(shadow[2]);

            using (p)
            {
                Point start = new Point(0, 0);
                for (int i = 0; i < 5; i++)
                {
                    p.Color = shadow[i];
                    e.Graphics.DrawLine(p, start.X, start.Y, start.X + pnShadow.Width, start.Y);
                    start.Y += 1;
                }
            }
                
        }

        /// <summary>
        /// Same user-guide logic as above, but the PDFs are looked for directly in the help folder,
        /// without a language subfolder.
        /// </summary>
        private void dummyElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filepath = "";
            if (NorvaLix.Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                filepath = "lib\\internal\\help\\Benutzerhandbuch_V1.0_DE.pdf";
            }
            else
            {
                filepath = "lib\\internal\\help\\UserGuide_V1.0_EN.pdf";
            }

            if (String.IsNullOrEmpty(filepath))
                return;

            try
            {
                // Call this where you want a PDF to open.  The first argument tells .NET to use
                //  the program associated with that extension to open the file.
                System.Diagnostics.Process.Start(filepath);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// This and the next handler open the database and field dialogs modally, without blur.
        /// </summary>
        private void verbindungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDatabaseSettings databaseConfiguration = new frmDatabaseSettings();
            databaseConfiguration.ShowDialog();
        }

        private void feldverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFieldConfig fieldConfiguration = new frmFieldConfig();
            fieldConfiguration.ShowDialog();
        }

        /// <summary>
        /// Shows the current user's details between Blur and Unblur; the main window stays blurred
        /// for as long as the modal dialog is open.
        /// </summary>
        private void benutzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserDetail f = new frmUserDetail(GetCurrentUser());
            Blur();
            f.ShowDialog();
            Unblur();
        }

        /// <summary>
        /// SetHardwareSettings runs after the settings dialog closes, so any changes take effect at
        /// once.
        /// </summary>
        private void optionenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            f.ShowDialog();
            SetHardwareSettings();

        }

        /// <summary>
        /// Blurs the window and shows the license dialog. On OK the follow-up work goes to a
        /// BackgroundWorker; its completed handler runs back on the UI thread, which started it.
        /// </summary>
        private void lizenzToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Blur();
            frmLicenseDialog f = new frmLicenseDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {

                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(LicenseWorker_DoWork);

                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LicenseWorker_RunWorkerCompleted);
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Switches to the log view through the shared Navigate method instead of the log panel's
        /// click handler.
        /// </summary>
        private void logbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Navigate(NAVIGATION.LOG);
        }

        /// <summary>
        /// Draws a rounded outline from four arcs with a 10-pixel bounding box. GraphicsPath joins
        /// the arcs with straight edges. For a 100×30 control the corner boxes start at (0,0),
        /// (90,0), (90,20) and (0,20).
        /// </summary>
        private void btnCancel_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            Int32 curveSize = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            //Outline
            GraphicsPath buttonPath = new GraphicsPath();
            buttonPath.AddArc(0, 0, curveSize, curveSize, 180, 90);
            buttonPath.AddArc(c.Width - curveSize, 0, curveSize, curveSize, 270, 90);
            buttonPath.AddArc(c.Width - curveSize, c.Height - curveSize, curveSize, curveSize, 0, 90);
            buttonPath.AddArc(0, c.Height - curveSize, curveSize, curveSize, 90, 90);
            buttonPath.AddLine(0, c.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), buttonPath);

            //Shadow
            buttonPath = new GraphicsPath();
            // A second path fills the bottom-right corner between its arc and the control's corner
            // in grey.
            buttonPath.AddArc(c.Width - curveSize, c.Height - curveSize, curveSize, curveSize, 0, 90);
            buttonPath.AddLine(c.Width - curveSize, c.Height, c.Width, c.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), buttonPath);


        }

        /// <summary>
        /// Like btnCancel_Paint, but the right and bottom arcs move in by 2 pixels so the 1-pixel
        /// outline stays inside the control. For 100×30, the right arcs start at x=88 and the
        /// bottom arcs at y=18.
        /// </summary>
        private void PaintOutline(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            Int32 curveSize = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            //Outline
            GraphicsPath buttonPath = new GraphicsPath();
            buttonPath.AddArc(0, 0, curveSize, curveSize, 180, 90);
            buttonPath.AddArc(c.Width - curveSize - 2, 0, curveSize, curveSize, 270, 90);
            buttonPath.AddArc(c.Width - curveSize - 2, c.Height - curveSize - 2, curveSize, curveSize, 0, 90);
            buttonPath.AddArc(0, c.Height - curveSize - 2, curveSize, curveSize, 90, 90);
            buttonPath.AddLine(0, c.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), buttonPath);
        }

        /// <summary>
        /// Draws a stepped shadow for each child of the sender, not for the sender itself. Strokes
        /// that fall outside the sender's client area are not visible.
        /// </summary>
        private void PaintShadow(object sender, PaintEventArgs e)
        {


            // Five greys, from darker (181) to lighter (235); step i uses entry i.
            Color[] shadow_options = { Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225), Color.FromArgb(235, 235, 235) };
            Pen p = new Pen(shadow_options[2]);

            using (p)
            {
                foreach (Control c in (sender as Control).Controls)
                {
                    Point start = c.Location;
                    start.Y += c.Height;


                    // On each step the bottom stroke moves 1 pixel down, and both strokes move i
                    // pixels right. For a child at (10,10) of size 100×30: at i=0 the bottom line
                    // runs along y=40 from x=12 to 110; at i=4 it runs along y=44 from x=16 to
                    // 114.
                    for (int i = 0; i < 5; i++)
                    {
                        p.Color = shadow_options[i];
                        e.Graphics.DrawLine(p, start.X + i + 2, start.Y, start.X + c.Width + i, start.Y);
                        e.Graphics.DrawLine(p, start.X + c.Width + i, start.Y - c.Height + 2, start.X + c.Width + i, start.Y);
                        start.Y += 1;
                    }

                    // A white shape is then filled at each child's bottom-right corner, built from
                    // a quarter arc of a 15-pixel box and a 5-pixel line.
                    GraphicsPath buttonPath = new GraphicsPath();
                    buttonPath.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                    buttonPath.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                    e.Graphics.FillPath(Brushes.White, buttonPath);
                }

            }
        }
        /// <summary>
        /// Returns a new grayscale bitmap the same size as original and leaves original unchanged;
        /// the caller owns the result.
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {

                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(
                   new float[][]
                   {
             new float[] {.3f, .3f, .3f, 0, 0},
             new float[] {.59f, .59f, .59f, 0, 0},
             new float[] {.11f, .11f, .11f, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {0, 0, 0, 0, 1}
                   });

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes())
                {

                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix
                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            // Each output red, green and blue is 0.3·R + 0.59·G + 0.11·B and alpha passes through.
            // Pure red (255,0,0) gives about 76 in every channel.
            return newBitmap;
        }

        /// <summary>
        /// Outlines the thread-status panel in a rounded rectangle drawn in black at alpha 65, then
        /// fills each of the four corners grey.
        /// </summary>
        private void pnThreadStatus_Paint_1(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            Int32 curveSize = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            //Outline
            GraphicsPath buttonPath = new GraphicsPath();
            buttonPath.AddArc(0, 0, curveSize, curveSize, 180, 90);
            buttonPath.AddArc(c.Width - curveSize, 0, curveSize, curveSize, 270, 90);
            buttonPath.AddArc(c.Width - curveSize, c.Height - curveSize, curveSize, curveSize, 0, 90);
            buttonPath.AddArc(0, c.Height - curveSize, curveSize, curveSize, 90, 90);
            buttonPath.AddLine(0, c.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.FromArgb(65, 0, 0, 0), 1), buttonPath);

            //Shadow left upper
            buttonPath = new GraphicsPath();
            buttonPath.AddArc(0, 0, curveSize, curveSize, 180, 90);
            buttonPath.AddLine(curveSize, 0, 0, 0);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), buttonPath);

            //Shadow right buttom
            buttonPath = new GraphicsPath();
            buttonPath.AddArc(c.Width - curveSize, c.Height - curveSize, curveSize, curveSize, 0, 90);
            buttonPath.AddLine(c.Width - curveSize, c.Height, c.Width, c.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), buttonPath);

            //Shadow right upper
            buttonPath = new GraphicsPath();
            buttonPath.AddArc(c.Width - curveSize, 0, curveSize, curveSize, 270, 90);
            buttonPath.AddLine(c.Width, curveSize, c.Width, 0);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), buttonPath);

            //Shadow left buttom
            buttonPath = new GraphicsPath();
            buttonPath.AddArc(0, c.Height - curveSize, curveSize, curveSize, 90, 90);
            buttonPath.AddLine(0, c.Height - curveSize, 0, c.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), buttonPath);

        }

        private void pnImport_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnImport_MouseHover(object sender, EventArgs e)
        {

        }

        private void pnImport_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Import and export are passed on to the customer data control.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            ucCustomerDataControl1.Import();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            ucCustomerDataControl1.Export();
        }

        /// <summary>
        /// The more-options icon is drawn at size 35 in the primary colour while hovered, and in
        /// the inactive colour after the pointer leaves.
        /// </summary>
        private void pnSettingsImage_MouseEnter(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Resources.more_vert_FILL0_wght700_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Primary, 35);
        }

        private void pnSettingsImage_MouseHover(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Resources.more_vert_FILL0_wght700_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Primary, 35);
        }

        private void pnSettingsImage_MouseLeave(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Resources.more_vert_FILL0_wght700_GRAD0_opsz48, NorvaLix.src.Colors.ColorCodes.Inactive, 35);
        }

        /// <summary>
        /// Opens the main menu with its right edge 15 px left of btnSettings' right edge and 30 px
        /// above its bottom, relative to btnSettings. For example, X 800, width 40 and a menu 200
        /// wide give 800+40-200-15 = 625.
        /// </summary>
        private void pnSettingsImage_Click(object sender, EventArgs e)
        {
            Point p = new Point();
            p.Y = btnSettings.Location.Y + btnSettings.Height - 30;
            p.X = btnSettings.Location.X + btnSettings.Width - menuContext.Width - 15;
            menuContext.Show(btnSettings, p);
        }

        private void infoToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // The splash screen is opened with true as its argument. Update repaints the blurred
            // window before the modal loop starts.
            frmSplashScreen f = new frmSplashScreen(true);
            Blur();
            this.Update();

            f.ShowDialog();
            Unblur();

        }

        /// <summary>
        /// Database settings shown modally between Blur and Unblur.
        /// </summary>
        private void verbindungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmDatabaseSettings databaseConfiguration = new frmDatabaseSettings();

            Blur();
            databaseConfiguration.ShowDialog();
            Unblur();
        }

        /// <summary>
        /// After the settings dialog, hardware settings are applied again. If card types is the
        /// current view, Navigate is called for it again so it is rebuilt with the new settings.
        /// </summary>
        private void optionenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            Blur();
            this.Update();
            f.ShowDialog();
            Unblur();
            SetHardwareSettings();


            if (currentNav == NAVIGATION.CARDTYPES) { Navigate(NAVIGATION.CARDTYPES); }
        }

        /// <summary>
        /// The field dialog is not shown here. The form goes to Sub with this window and the window
        /// is blurred; Notify_Dialog shows it and calls Unblur.
        /// </summary>
        private void feldverwaltungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmFieldConfig f = new frmFieldConfig();

            f.Sub(this);
            Blur();
        }

        /// <summary>
        /// Shows a dialog passed in from outside and updates the main window afterwards. It always
        /// ends with Unblur, matching the Blur done before the dialog was handed over.
        /// </summary>
        public void Notify_Dialog(Form form)
        {
            // After the field dialog, the customer data display is rebuilt either on OK or when
            // the form's update flag is set, so changes saved before a cancel are still shown.
            if (form is frmFieldConfig)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    InitCustomerDataDisplay();
                }
                else
                {
                    if ((form as frmFieldConfig).update == true)
                    {
                        InitCustomerDataDisplay();
                    }
                }
            }
            else
            {
                // Any other form is shown modally, then the current user is read again from the
                // system database and compared with the copy held in memory.
                form.ShowDialog();
                try
                {
                    DatabaseWrapper database = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                    IDO360_User updatedUser = database.GetUser(GetCurrentUser().userName);
                    // The two users and the two roles are compared as their JSON texts, so any
                    // difference in a serialized property counts as a change.
                    string userBefore = JsonConvert.SerializeObject(GetCurrentUser());
                    string afterUpdate = JsonConvert.SerializeObject(updatedUser);

                    string roleAfter = JsonConvert.SerializeObject(updatedUser.userRole);
                    string roleBefore = JsonConvert.SerializeObject(GetCurrentUser().userRole);

                    // The card type ids of the old and the new role, used to detect permissions
                    // that were removed.
                    List<int> catsBefore = new List<int>();
                    List<int> catsAfter = new List<int>();

                    foreach (IDO360_CardType ct in updatedUser.userRole.cardTypesList)
                    {
                        catsAfter.Add(ct.cardTypeId);
                    }
                    foreach (IDO360_CardType ct in GetCurrentUser().userRole.cardTypesList)
                    {
                        catsBefore.Add(ct.cardTypeId);
                    }

                    // After user configuration, any difference in the serialized user logs the
                    // updated user in again.
                    if (form is frmUserConfig)
                    {
                        if (!userBefore.Equals(afterUpdate))
                        {
                            UserLoggedIn(updatedUser);
                        }
                    }
                    if (form is frmUserGroupConfig)
                    {
                        // After role configuration, the user is logged in again if the role JSON
                        // differs or an old card type id is gone. For example, before {1,2,3} and
                        // after {1,3} leave 2 in the intersection, which is not 3. Intersect drops
                        // duplicates, so before {1,1} gives 1 against 2 and also triggers.
                        if (!roleBefore.Equals(roleAfter) || (catsBefore.Intersect(catsAfter).ToList().Count != catsBefore.Count))
                        {
                            UserLoggedIn(updatedUser);
                        }
                    }
                }
                catch (Exception e)
                {

                }

            }
            // Unblur runs after either branch; exceptions from the lookup are caught, so the
            // window is unblurred even then.
            Unblur();
        }
            

        /// <summary>
        /// Blurs and repaints the window, then hands the user configuration form to Sub. The dialog
        /// is shown later by Notify_Dialog, which also unblurs.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            frmUserConfig f = new frmUserConfig();


            Blur();
            this.Update();
            f.Sub(this);

        }
    }
}
