/*
 * Shows the loaded license in a read-only dialog and lets users with settings rights delete it. On
 * load it reads LicenseWrapper.foundLicense into the labelled fields and a three-column grid: one
 * row for the license type, then one row for each recognised option, and it logs a summary.
 * GetTranslatedOption turns option enum values into display labels for those rows. The delete
 * handler first removes the license from the system database, then, if the user agrees, clears it
 * online, and closes with DialogResult.OK. Both panels share one Paint handler that draws a
 * rounded grey border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Database;
using NorvaLix.src.Logging;

namespace NorvaLix
{
    public partial class frmLicenseDialog : Form
    {
        //Constructor
        public frmLicenseDialog()
        {
            // InitializeComponent hooks Load, the delete button's Click and both panels' Paint to
            // the handlers below, so it must run before the form is shown.
            InitializeComponent();
        }

        //Personalize Form
        private void frmLicenseDialog_Load(object sender, EventArgs e)
        {
            //Set Program Icon
            Icon = frmMainApp.softwareBrand.GetIcon();

            //Only Admins may delete the license
            btnDelReg.Visible = frmMainApp.GetCurrentUser().userRole.changeSettings;
            // The localized text replaces the button caption set in the designer.
            btnDelReg.Text = LocaleWrapper.GetMsg(localeComponent.Txt_DeleteReg);

            //Declarations
            string count = (LicenseWrapper.foundLicense == null) ? "0" : LicenseWrapper.foundLicense.maxUsers.ToString();
            string head = " [" + count + " Client(s)]";

            // The title shows the licensed client count, falling back to "0" without a license;
            // with maxUsers 5 it reads the localized license text followed by " [5 Client(s)]".
            this.Text = LocaleWrapper.GetMsg(localeComponent.Txt_License) + head;

            //Set placeholders
            tbCommission.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseCommission));
            // The serial number field reuses the general license text as its hint, and the MAC
            // hint is a fixed string that is not localized.
            tbSNR.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_License));
            tbMAC.SetHint("MAC Addr");
            lbInfo.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInfo));

            //Personalize Label texts

            try
            {
                // A missing license, or a null or empty physicalAddr, gives an empty field, and
                // any exception while reading it also falls back to empty; only this field is
                // guarded by a try block.
                tbMAC.SetText((LicenseWrapper.foundLicense == null)
                     ? ""
                     : string.IsNullOrEmpty(LicenseWrapper.foundLicense.physicalAddr)
                     ? ""
                     : LicenseWrapper.foundLicense.physicalAddr
                 );
            }
            catch (Exception)
            {
                tbMAC.SetText("");
            }
            // Commission name and serial number are passed on exactly as stored, without the
            // null-or-empty check used for the MAC.
            tbCommission.SetText((LicenseWrapper.foundLicense == null) ? "" : LicenseWrapper.foundLicense.commissionName);
            tbSNR.SetText((LicenseWrapper.foundLicense == null) ? "" : LicenseWrapper.foundLicense.serialNumber);

            tbValidFrom.SetHint(LocaleWrapper.GetMsg(localeComponent.ValidFrom));
            tbValidTo.SetHint(LocaleWrapper.GetMsg(localeComponent.ValidTo));
            // validFrom and validTo are nullable; an unset value shows as empty, and a set value
            // is shown using its own ToString formatting.
            tbValidFrom.SetText((LicenseWrapper.foundLicense == null) ? "" : !LicenseWrapper.foundLicense.validFrom.HasValue ? "" : LicenseWrapper.foundLicense.validFrom.ToString());
            tbValidTo.SetText((LicenseWrapper.foundLicense == null) ? "" : !LicenseWrapper.foundLicense.validTo.HasValue ? "" : LicenseWrapper.foundLicense.validTo.ToString());


            //Add Row for License
            dataGridView1.Rows.Add((LicenseWrapper.foundLicense == null) ? "- - -" : LicenseWrapper.foundLicense.type.ToString());

            // Row 0 is added in both branches, either the license type or the "- - -" placeholder,
            // and the deselect at the end of this method relies on it existing.
            if (LicenseWrapper.foundLicense != null)
            {
                //Add License It for log
                string licenseInfo = "";

                //Persoanlize Rows
                foreach (LicenseOption option in LicenseWrapper.foundLicense.options)
                {
                    // Each option has its own try block, so one failing option is only logged and
                    // the loop moves on to the rest.
                    try
                    {
                        // Only the options listed here get a row and a log entry; any other
                        // option, including ones GetTranslatedOption has labels for, is skipped
                        // silently.
                        switch (option.option)
                        {
                            case DRAROTIA_Option.DBService_Webservice:
                            case DRAROTIA_Option.UniCapture_Plugin_NoRead:
                            case DRAROTIA_Option.DBService_Login:
                            case DRAROTIA_Option.ADLogin:
                            case DRAROTIA_Option.MaintenanceContract:
                            case DRAROTIA_Option.HybridConnect:
                            case DRAROTIA_Option.SQLButtons:
                            case DRAROTIA_Option.AutoImport:
                            case DRAROTIA_Option.AutoExport:
                            case DRAROTIA_Option.PrintReport:
                                // licenseInfo builds up as "Label: Status;" for each listed option
                                // and is written as a single INFO entry after the loop.
                                licenseInfo += GetTranslatedOption(option.option) + ": " + (option.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked)) + ";";
                                dataGridView1.Rows.Add(GetTranslatedOption(option.option),
                                option.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked)
                            );
                                break;

                            // The premium online option is the only one whose row fills the third
                            // column, which holds credit figures.
                            case DRAROTIA_Option.OnlineServices_Premium:
                                licenseInfo += GetTranslatedOption(option.option) + ": " + (option.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked)) + ";";

                                int credits = 0;
                                string optionCredits = "0";

                                try
                                {
                                    if (LicenseWrapper.foundLicense != null)
                                    {
                                        // credits is the sum over all picture-credit batches;
                                        // batches of 100 and 250 give 350.
                                        foreach (PictureCredit pcbat in LicenseWrapper.foundLicense.onlinePictureCredits)
                                            credits = credits + pcbat.credits;

                                        float optC;
                                        // The remaining value is divided by 100 and printed with
                                        // one decimal in invariant culture, so 1234 becomes 12.34
                                        // and is shown as "12.3" whatever the UI culture is.
                                        optC = LicenseWrapper.GetRemainingCredits(option.option);
                                        optC /= 100f;
                                        optionCredits = optC.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // On failure the row is still added below, with whatever
                                    // values were reached: optionCredits stays "0" and credits may
                                    // hold only part of the sum.
                                    ErrorLog.CreateEntry("License Info Dialog", ex.Message, LogType.ERROR);
                                }

                                // The third cell reads, for example, "Credits: 12.3 (350 total)".
                                dataGridView1.Rows.Add(
                                    GetTranslatedOption(option.option),
                                    (option.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked)),
                                    string.Format("Credits: {0} ({1} total)", optionCredits, credits)
                                );
                                break;
                        }
                    }
                    catch (Exception ex1)
                    {
                        ErrorLog.CreateEntry("License Info List Options", ex1.Message, LogType.ERROR);
                    }
                }

                // Columns are sized to their content only after every row is added, and only when
                // a license exists.
                dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                ErrorLog.CreateEntry("License Info Dialog", licenseInfo, LogType.INFO);
            }
            else
            {
                // Without a license the grid keeps only the placeholder row, and the missing
                // license is logged as an error.
                ErrorLog.CreateEntry("License Info Dialog", "No valid license found", LogType.ERROR);
            }


            // This clears the selection the grid places on its first row, so no row appears
            // highlighted.
            dataGridView1.Rows[0].Selected = false;
        }

        //Translates Options into readable UI Labels
        string GetTranslatedOption(DRAROTIA_Option option)
        {
            // The enum name is the fallback label for any option not matched below.
            string translatedOption = option.ToString();
            // Only the exact value "DE" selects the German labels; any other setting, including an
            // empty one, gives the English labels.
            bool isGer = Properties.Settings.Default.ApplicationLanguage == "DE";

            switch (option)
            {
                case DRAROTIA_Option.DBService_Webservice:
                    translatedOption = isGer ? "UniC10 Webservice" : "UniC10 Webservice";
                    break;

                case DRAROTIA_Option.UniCapture_Plugin_NoRead:
                    translatedOption = isGer ? "UniC10 Plugin" : "UniC10 Plugin";
                    break;

                case DRAROTIA_Option.DBService_Login:
                    translatedOption = isGer ? "DB Service" : "DB Service";
                    break;

                case DRAROTIA_Option.OnlineServices_Premium:
                    translatedOption = isGer ? "Online Services" : "Online Services";
                    break;
                case DRAROTIA_Option.Photoshooting:
                    translatedOption = isGer ? "Hintergrund freischneiden (online)" : "Remove Background (online)";
                    break;
                case DRAROTIA_Option.Walletshooting:
                    translatedOption = isGer ? "Wallet (online)" : "Wallet(online)";
                    break;
                case DRAROTIA_Option.IdentityService:
                    translatedOption = isGer ? "ID.Service Produktion (online)" : "ID.Service produktion (online)";
                    break;
                case DRAROTIA_Option.AutoImport:
                    translatedOption = isGer ? "Auto-Import (DB Service)" : "Auto-Import (DB Service)";
                    break;
                case DRAROTIA_Option.AutoExport:
                    translatedOption = isGer ? "Auto-Export (DB Service)" : "Auto-Export (DB Service)";
                    break;
                case DRAROTIA_Option.PrintReport:
                    translatedOption = isGer ? "Quittung drucken" : "Print Report";
                    break;
                case DRAROTIA_Option.ADLogin:
                    translatedOption = isGer ? "Active Directory Login" : "Active Directory Login";
                    break;
                case DRAROTIA_Option.MaintenanceContract:
                    translatedOption = isGer ? "Wartungsvertrag" : "Maintenance Contract";
                    break;
                case DRAROTIA_Option.HybridConnect:
                    translatedOption = isGer ? "Hybrid Connect" : "Hybrid Connect";
                    break;
                case DRAROTIA_Option.SQLButtons:
                    translatedOption = isGer ? "SQL Buttons" : "SQL Buttons";
                    break;
                default:
                    break;
            }
            return translatedOption;
        }

        //User Interactions
 
       /// <summary>
        /// Deletes the given license from the DB
        /// </summary>
        private void btnDeleteReg_Click(object sender, EventArgs e)
        {
            // Without a loaded license the click does nothing, and no confirmation is shown.
            if(LicenseWrapper.foundLicense != null)
            { 
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.License_DeleteConfirmation), LocaleWrapper.GetMsg(localeComponent.Txt_DeleteReg), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The serial number is read before the local delete and is used afterwards for
                    // the online lookup.
                    string serialNumber = LicenseWrapper.foundLicense.serialNumber;

                    //Delete license locally
                    try
                    {
                        // If the local delete fails, its message is shown and the handler returns,
                        // so no online deletion is offered and the dialog stays open.
                        DatabaseWrapper dbw = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
                        dbw.DeleteLicense();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    //Ask to delete license in cloud
                    if(MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.License_DeleteOnline), LocaleWrapper.GetMsg(localeComponent.Txt_DeleteReg), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //Delete from cloud
                        try
                        {
                            // The online license is cleared only when the lookup returns one with
                            // a non-zero id; otherwise this step is skipped without notice and the
                            // completion message still follows.
                            IDOLicense license = LicenseWrapper.GetLicenseOnline(serialNumber);
                            if (license != null && license.id != 0)
                            { 
                                LicenseWrapper.ClearLicenseOnline(license);
                                // After clearing, version info is sent for the same license with
                                // "-" as its value.
                                LicenseWrapper.SendVersionInfo(license, "-");
                            }
                        }
                        catch (Exception ex)
                        {
                            // An online failure shows its message and returns, leaving the local
                            // deletion in place and the dialog open.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }

                    //Close dialog
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.License_DeletedCompletely), LocaleWrapper.GetMsg(localeComponent.Txt_DeleteReg), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // DialogResult.OK lets the caller tell a finished deletion apart from a plain
                    // close of the dialog.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        //Design
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The sender is whichever panel is painting, because panel1 and panel2 both use this
            // handler.
            Control c = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath g = new GraphicsPath();
            // Four arcs of diameter radius (10) trace the corners, and GraphicsPath joins them
            // with straight edges. The right and bottom arcs are inset by 2 pixels, so for a
            // 413x151 panel the right arcs start at x 401 and the bottom arcs at y 139.
            g.AddArc(0, 0, radius, radius, 180, 90);
            g.AddArc(c.Width - radius - 2, 0, radius, radius, 270, 90);
            g.AddArc(c.Width - radius - 2, c.Height - radius - 2, radius, radius, 0, 90);
            g.AddArc(0, c.Height - radius - 2, radius, radius, 90, 90);
            // The last line runs back up the left edge, from y Height minus 10 to y 5, to close
            // the outline.
            g.AddLine(new Point(0, c.Height - radius), new Point(0, radius / 2));
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), g);
        }
    }
}
