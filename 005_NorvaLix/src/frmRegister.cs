/*
 * Collects a license serial number and commission name, plus either a MAC address or a system
 * server. It then registers the license online, or offline from a key, and stores it in the local
 * database. Load reads the database config into dB_TYPE and chooses which identity field is
 * editable. The online toggle's handler enables the key box only in offline mode.
 * btnRegister_Click validates the input and builds an IDOLicense. On success it hands the license
 * to a BackgroundWorker, whose DoWork inserts it and whose completion closes the form.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Windows.Forms;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.Properties;

namespace NorvaLix
{
    /// <summary>
    /// Register Form for licenses
    /// </summary>
    public partial class frmRegister : Form
    {
        /// <summary>
        /// Set in frmRegister_Load from the system DB config and read by btnRegister_Click. Only
        /// LocaliDO6_Access and LocaliDO6_SQLServer are compared, so other types skip the server
        /// and MAC checks in the online non-ScreenEditor branch.
        /// </summary>
        private DB_TYPE dB_TYPE;

        /// <summary>
        /// Composited painting double-buffers the form together with its child controls, which
        /// keeps the custom Paint handlers below from flickering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return parms;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmRegister"/> class.
        /// </summary>
        public frmRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In online mode the registration key is not used, so the key box is disabled; offline
        /// mode re-enables it because the offline branch requires a key.
        /// </summary>
        private void cbRegOnline_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRegOnline.Checked)
            {
                lbOnline.Text = "Online";

            } else
            {
                lbOnline.Text = "Offline";
            }
              
            tbRegKey.Enabled = !cbRegOnline.Checked;
  
        }

        #region Event-Handling  

        /// <summary>
        /// Draws the checkbox as a pill-shaped switch: green with the knob on the right when
        /// checked, outline colour with the knob on the left when not.
        /// </summary>
        private void cbRegOnline_Paint(object sender, PaintEventArgs e)
        {
            //To Give Style Of Rectangle To Our SwitchButton
            var control = sender as CheckBox;
            // Width is taken from Height on purpose, so both end squares are square and their arcs
            // are half circles; for the 46x22 control both are 21.
            int Height = control.Height - 1,
                Width = control.Height - 1;

            //For Making The Slider Round
            Rectangle rectangle = new Rectangle(0, 0, Width, Height);
            // Right end square sits at x = 46 - 21 - 2 = 23, giving a pill 44 pixels wide inside
            // the 46-pixel control.
            Rectangle rectangle2 = new Rectangle(control.Width - Width -2, 0, Width, Height);
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            // The left half circle starts at 90 degrees and sweeps 180, and the right one starts
            // at 270. GraphicsPath joins consecutive arcs with straight lines, and CloseFigure
            // joins the last to the first, giving the pill outline.
            gp.AddArc(rectangle, 90, 180);
            gp.AddArc(rectangle2, 270, 180);
            gp.CloseFigure();

            // Knob diameter 22 - 5 = 17, leaving a 2-pixel margin at the top and about 2 at the
            // bottom.
            int SliderSize = control.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's colour hides the default checkbox look outside the pill's
            // rounded ends.
            e.Graphics.Clear(control.Parent.BackColor);
            //checked is on
            if (control.Checked)
            {
                //To Give Background If Checked
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gp);
                // Checked knob x = 46 - 22 + 1 = 25, so it spans 25 to 42 and sits inside the
                // right end of the pill.
                Rectangle slider2 = new Rectangle(control.Width - control.Height + 1, 2, SliderSize, SliderSize);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), slider2);
                return;
            }      

            //checked if off
            e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gp);
            Rectangle slider = new Rectangle(2, 2, SliderSize, SliderSize);
            e.Graphics.FillEllipse(new SolidBrush(Color.White), slider);
        }

        /// <summary>
        /// Used for both panel7 and btnRegister, so it reads sizes from the sender and strokes a
        /// 1-pixel light grey rounded border around whichever control raised it.
        /// </summary>
        private void panel7_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;

            int borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // Define a GraphicsPath object to represent a rounded rectangle
            GraphicsPath path = new GraphicsPath();
            // Four 10x10 corner arcs are placed 2 pixels inside the right and bottom edges. For
            // panel7 (402x370) the right arcs start at x = 390 and the bottom arcs at y = 358;
            // GraphicsPath draws the straight sides between them.
            path.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            path.AddArc(c.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            path.AddArc(c.Width - borderRadius - 2, c.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            path.AddArc(0, c.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // Closes the left edge from the bottom-left arc back up towards the start of the
            // top-left arc.
            path.AddLine(0, c.Height - borderRadius, 0, borderRadius / 2);

            // Draw a border around the rounded rectangle
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            // Leading spaces separate the text from the image, which the designer places before
            // the text.
            btnRegister.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_Register);
            btnRegister.Image = SVGImporter.GetBitmap(Resources.verified_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);



            tbMACAddr.SetHint("MAC Addr", false);
            tbSystemServer.SetHint("System Server", false);

            // The same config is read again in LocalRegWorker_DoWork when the license is stored.
            IDO360_DBConfig docConfig = ConfigWrapper.GetConfigData(false);
            dB_TYPE = docConfig.systemDBConfig.dbType;

            // For Access the MAC address is the identity, so it is prefilled from the hardware and
            // the server box is cleared and disabled. For any other DB type the server from the
            // config is used and the MAC box is disabled.
            if (docConfig.systemDBConfig.dbType == DB_TYPE.LocaliDO6_Access)
            {
                tbSystemServer.SetText("");
                tbSystemServer.Enabled = false;
                tbMACAddr.Enabled = true;
                tbMACAddr.SetText(HardwareAnalyzer.RetrieveMACAddress());
            } else
            {
                tbMACAddr.SetText("");
                tbMACAddr.Enabled = false;
                tbSystemServer.SetText(docConfig.systemDBConfig.server);
                tbSystemServer.Enabled = true;
            }

            tbCommission.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseCommission), false);
            tbSNR.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_License), false);
            tbRegKey.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_RegKey), false);
            tbRegKey.ActivateMultiline();

            // The designer leaves the box unchecked, so setting it here fires
            // cbRegOnline_CheckedChanged, which shows "Online" and disables the key box.
            cbRegOnline.Checked = true;

        }

        #endregion

        /// <summary>
        /// Serial number and commission are required for both modes. Each failed check shows a
        /// message, focuses the offending box and returns without closing the form.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(tbSNR.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                tbSNR.Focus();
                return;
            }

            if (string.IsNullOrEmpty(tbCommission.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                tbCommission.Focus();
                return;
            }
     

            // Empty or null textbox values are stored as "" rather than null.
            IDOLicense license = new IDOLicense();
            license.physicalAddr = String.IsNullOrEmpty(tbMACAddr.GetText()) ? "" : tbMACAddr.GetText();
            license.regServer = String.IsNullOrEmpty(tbSystemServer.GetText()) ? "" : tbSystemServer.GetText();
            license.regKey = String.IsNullOrEmpty(tbRegKey.GetText()) ? "" : tbRegKey.GetText();
            license.serialNumber = tbSNR.GetText();
            license.commissionName = tbCommission.GetText();

            #region OnlineRegistration
            if (cbRegOnline.Checked)
            {

                String ipaddr = "";

                try
                {
                    // Reads the public-IP response as text, takes the part after the first colon,
                    // drops one leading character and cuts at the first '<'. Any failure,
                    // including a response without a colon, falls into the catch.
                    ipaddr = new System.IO.StreamReader(WebRequest.Create("http://checkip.dyndns.org").GetResponse().GetResponseStream()).ReadToEnd().Trim().Split(':')[1].Substring(1).Split('<')[0];
                }
                catch (Exception) //if no internet connection
                {
                    try
                    {
                        // Fallback order: the first address resolved for "localhost"; if
                        // resolution throws, the literal "localhost". An empty address list leaves
                        // ipaddr as "".
                        var host = Dns.GetHostEntry("localhost");
                        if (host.AddressList.Length > 0)
                        {
                            ipaddr = host.AddressList[0].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        ipaddr = "localhost";
                    }
                }

                license.ipAddr = ipaddr;

                // The server's record for the serial number is the source of the license type and
                // reactivation deadline; a null result or id 0 is treated as an unknown serial.
                IDOLicense onlineLic = LicenseWrapper.GetLicenseOnline(license.serialNumber);

                if (onlineLic == null || onlineLic.id == 0)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                    return;
                }

                if (onlineLic.type == SoftwareType.ScreenEditor)
                {
                    if (String.IsNullOrEmpty(tbMACAddr.GetText()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbMACAddr.Focus();
                        return;
                    }
                }
                else
                {
                    // For SQL Server the server name is required, and for Access the MAC address
                    // is required.
                    if (String.IsNullOrEmpty(tbSystemServer.GetText()) && dB_TYPE == DB_TYPE.LocaliDO6_SQLServer)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbSystemServer.Focus();
                        return;
                    }   else if (String.IsNullOrEmpty(tbMACAddr.GetText()) && dB_TYPE == DB_TYPE.LocaliDO6_Access) 
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbMACAddr.Focus();
                        return;
                    }
                }


                // A deadline in the past blocks registration and is shown in the message.
                if (onlineLic.reactivationDeadline != null && onlineLic.reactivationDeadline < DateTime.Now)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ReactivationOverdue) + " (" + onlineLic.reactivationDeadline + ")");
                    return;
                }

                // Only the identity field that matches the local DB type is copied onto the server
                // record.
                if (dB_TYPE == DB_TYPE.LocaliDO6_Access)
                {
                    onlineLic.physicalAddr = license.physicalAddr;
                } else
                {
                    onlineLic.regServer = license.regServer;
                }
                onlineLic.ipAddr = license.ipAddr;
                onlineLic.commissionName = license.commissionName;
                // Clearing both dates marks the license as freshly registered when it is sent
                // back.
                onlineLic.regDeleteDate = null;
                onlineLic.reactivationDeadline = null;
                

                // When RegisterOnline returns false the method ends with the form still open and
                // no message.
                if (LicenseWrapper.RegisterOnline(onlineLic))
                {
                    // The license is fetched again after registering, and this re-read copy, not
                    // onlineLic, is what gets stored locally.
                    IDOLicense registeredLic = LicenseWrapper.GetLicenseOnline(onlineLic.serialNumber);

                    if (registeredLic == null || registeredLic.id == 0)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                        return;
                    }

                    LicenseWrapper.SendVersionInfo(onlineLic, OfficeVersion.GetVersion()); 

                    BackgroundWorker wrk = new BackgroundWorker();
                    wrk.DoWork += LocalRegWorker_DoWork;
                    wrk.RunWorkerCompleted += LocalRegWorker_RunWorkerCompleted;
                    wrk.RunWorkerAsync(registeredLic);
                  
                }

            } else
            #endregion
            #region OfflineRegistration
            {


                // Offline registration depends entirely on the key, since the license fields are
                // decoded from it.
                if (string.IsNullOrEmpty(tbRegKey.GetText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    tbRegKey.Focus();
                    return;
                }

                try

                {
                    // BuildLicense fills the license from the decrypted key through the ref
                    // parameter. Any exception from decrypting or parsing is reported as an
                    // invalid license.
                    IDOLicense.BuildLicense(ref license, license.regKey.Decrypt());
                }
                catch (Exception)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                    return;
                }




                if (license.type == SoftwareType.ScreenEditor)
                {
                    if (string.IsNullOrEmpty(tbMACAddr.GetText()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbMACAddr.Focus();
                        return;
                    }

                    // Compares the typed MAC with license.physicalAddr as it stands after
                    // BuildLicense, so a ScreenEditor key only registers on the machine it was
                    // issued for.
                    if (!tbMACAddr.GetText().Equals(license.physicalAddr))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                        return;
                    }
                }


                if (license.reactivationDeadline != null && license.reactivationDeadline < DateTime.Now)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ReactivationOverdue) + " (" + license.reactivationDeadline + ")");
                    return;
                }

                // Same storage path as the online branch, but with the license decoded from the
                // key.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += LocalRegWorker_DoWork;
                worker.RunWorkerCompleted += LocalRegWorker_RunWorkerCompleted;
                worker.RunWorkerAsync(license);
            }
            #endregion

        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends and closes the form.
        /// </summary>
        private void LocalRegWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs off the UI thread and receives the license passed to RunWorkerAsync. It builds its
        /// own DatabaseWrapper from a fresh config read and inserts the license.
        /// </summary>
        private void LocalRegWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IDOLicense lic = (IDOLicense)e.Argument;
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            db.InsertNewLicense(lic);
        }
    }
}
