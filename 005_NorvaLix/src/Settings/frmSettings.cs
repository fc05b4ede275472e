/*
 * Hosts six settings pages inside one container and switches between them from a button bar on the
 * left. All six page controls are docked to fill the same panel, so Navigate shows a page by
 * bringing it to the front and recolors the buttons to mark the selected one. On load each page is
 * handed this form through LoadConfiguration, then the start page is shown. Saving runs as a
 * chain: the save button starts the card types page, each public method named after a finished
 * page starts the next page's save, and PictureConfSaved closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static NorvaLix.src.Language.LocaleWrapper;
using static NorvaLix.src.Language.localeComponent;

namespace NorvaLix.src.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Page shown when the form loads; it is set to card types in the constructor and not
        /// assigned anywhere else in this class.
        /// </summary>
        private NAV nav;

        public frmSettings()
        {
            this.InitializeComponent();
            // Sidebar background, set after InitializeComponent so it replaces the white assigned
            // by the designer.
            this.panel2.BackColor = Color.FromArgb(64, 75, 90);
            this.nav = NAV.CARDTYPES;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds one extended window style bit to the base parameters; the OR keeps every
                // style bit the base class already set.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }
        
        private void frmSettings_Load(object sender, EventArgs e)
        {
            // The icon comes from the brand held by the main window and replaces the one the
            // designer loaded from resources.
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            // Only three page buttons and the save button get localized text; System, Hardware and
            // Privacy keep their designer captions.
            this.btnCardtypeSettings.Text = GetMsg(Txt_Cardtypes);
            this.btnPictureSettings.Text = GetMsg(Pictures);
            this.btnCoding.Text = GetMsg(Txt_Encoding);
            this.button1.Text = GetMsg(Btn_Save);
            // Each page receives this form as its argument, and all six are loaded before Navigate
            // brings the first one to the front.
            this.ucCardtypesSettings1.LoadConfiguration(this);
            this.ucHardwareSettings1.LoadConfiguration(this);
            this.ucSystemSettings1.LoadConfiguration(this);
            this.ucCodingSourceSettings1.LoadConfiguration(this);
            this.ucPrivacySettings1.LoadConfiguration(this);
            this.ucPictureFromFile1.LoadConfiguration(this);
            this.Navigate(this.nav);
        }

        private void pnSettingsContainer_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Gives the chosen button the moderate gray background with white text, resets the other
        /// five to light gray with black text, and brings the matching page to the front. Because
        /// every page fills the same container, only the frontmost one is visible. Example:
        /// NAV.CODING colors btnCoding (120,130,150) and shows ucCodingSourceSettings1. A value
        /// with no case leaves the colors and the page unchanged.
        /// </summary>
        private void Navigate(NAV page)
        {
            Color lightGrayColor = Color.FromArgb(160, 165, 175);
            // Same color the designer uses for the buttons' hover and pressed background.
            Color moderateGrayColor = Color.FromArgb(120, 130, 150);
            // Despite the name this is white; it is the text color of the selected button.
            Color darkGrayColor = Color.White;
            switch (page)
            {
                case NAV.CARDTYPES:



                    this.btnCardtypeSettings.BackColor = moderateGrayColor;
                    this.btnCardtypeSettings.ForeColor = darkGrayColor;
                    this.btnHardwareSettings.BackColor = lightGrayColor;
                    this.btnHardwareSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnCoding.BackColor = lightGrayColor;
                    this.btnCoding.ForeColor = Colors.ColorCodes.Black;
                    this.btnSystemSettings.BackColor = lightGrayColor;
                    this.btnSystemSettings.ForeColor = Colors.ColorCodes.Black;
                    // btnPrivacy is set invisible in the designer and nothing in this class shows
                    // it, yet it is recolored like the other buttons in every case.
                    this.btnPrivacy.BackColor = lightGrayColor;
                    this.btnPrivacy.ForeColor = Colors.ColorCodes.Black;
                    this.btnPictureSettings.BackColor = lightGrayColor;
                    this.btnPictureSettings.ForeColor = Colors.ColorCodes.Black;


                    // Raising this control's z-order puts it above the other five full-size pages
                    // in the container.
                    this.ucCardtypesSettings1.BringToFront();
                    break;
                case NAV.HARDWARE:



                    this.btnCardtypeSettings.BackColor = lightGrayColor;
                    this.btnCardtypeSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = moderateGrayColor;
                    this.btnHardwareSettings.ForeColor = darkGrayColor;
                    this.btnCoding.BackColor = lightGrayColor;
                    this.btnCoding.ForeColor = Colors.ColorCodes.Black;
                    this.btnSystemSettings.BackColor = lightGrayColor;
                    this.btnSystemSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnPrivacy.BackColor = lightGrayColor;
                    this.btnPrivacy.ForeColor = Colors.ColorCodes.Black;
                    this.btnPictureSettings.BackColor = lightGrayColor;
                    this.btnPictureSettings.ForeColor = Colors.ColorCodes.Black;


                    this.ucHardwareSettings1.BringToFront();
                    break;
                case NAV.CODING:



                    this.btnCardtypeSettings.BackColor = lightGrayColor;
                    this.btnCardtypeSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = lightGrayColor;
                    this.btnHardwareSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnCoding.BackColor = moderateGrayColor;
                    this.btnCoding.ForeColor = darkGrayColor;
                    this.btnSystemSettings.BackColor = lightGrayColor;
                    this.btnSystemSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnPrivacy.BackColor = lightGrayColor;
                    this.btnPrivacy.ForeColor = Colors.ColorCodes.Black;
                    this.btnPictureSettings.BackColor = lightGrayColor;
                    this.btnPictureSettings.ForeColor = Colors.ColorCodes.Black;


                    this.ucCodingSourceSettings1.BringToFront();
                    break;
                case NAV.SYSTEM:



                    this.btnCardtypeSettings.BackColor = lightGrayColor;
                    this.btnCardtypeSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = lightGrayColor;
                    this.btnHardwareSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnCoding.BackColor = lightGrayColor;
                    this.btnCoding.ForeColor = Colors.ColorCodes.Black;
                    this.btnPictureSettings.BackColor = lightGrayColor;
                    this.btnPictureSettings.ForeColor = Colors.ColorCodes.Black;

                    this.btnSystemSettings.BackColor = moderateGrayColor;
                    this.btnSystemSettings.ForeColor = darkGrayColor;
                    this.btnPrivacy.BackColor = lightGrayColor;
                    this.btnPrivacy.ForeColor = Colors.ColorCodes.Black;

                    this.ucSystemSettings1.BringToFront();
                    break;
                case NAV.PRIVACY:

                    this.btnCardtypeSettings.BackColor = lightGrayColor;
                    this.btnCardtypeSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = lightGrayColor;
                    this.btnHardwareSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnCoding.BackColor = lightGrayColor;
                    this.btnCoding.ForeColor = Colors.ColorCodes.Black;
                    this.btnSystemSettings.BackColor = lightGrayColor;
                    this.btnSystemSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnPictureSettings.BackColor = lightGrayColor;
                    this.btnPictureSettings.ForeColor = Colors.ColorCodes.Black;


                    this.btnPrivacy.BackColor = moderateGrayColor;
                    this.btnPrivacy.ForeColor = darkGrayColor;


                    this.ucPrivacySettings1.BringToFront();
                    break;
                case NAV.PICTURE:

                    this.btnCardtypeSettings.BackColor = lightGrayColor;
                    this.btnCardtypeSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = lightGrayColor;
                    this.btnHardwareSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnCoding.BackColor = lightGrayColor;
                    this.btnCoding.ForeColor = Colors.ColorCodes.Black;
                    this.btnSystemSettings.BackColor = lightGrayColor;
                    this.btnSystemSettings.ForeColor = Colors.ColorCodes.Black;
                    this.btnPrivacy.BackColor = lightGrayColor;
                    this.btnPrivacy.ForeColor = Colors.ColorCodes.Black;


                    this.btnPictureSettings.BackColor = moderateGrayColor;
                    this.btnPictureSettings.ForeColor = darkGrayColor;


                    this.ucPictureFromFile1.BringToFront();
                    break;
            }
        }

        private void btnCardtypeSettings_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.CARDTYPES);
        }

        private void btnHardwareSettings_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.HARDWARE);
        }

        private void btnCoding_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.CODING);
        }

        private void btnSystemSettings_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.SYSTEM);
        }

        private void btnPrivacy_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.PRIVACY);
        }

        /// <summary>
        /// Starts a save from the first page; the button stays disabled while the chain runs.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.button1.Enabled = false;
            // Forces an immediate repaint so the disabled button is drawn before the card types
            // page starts saving.
            this.Update();
            // First link of the save chain; the remaining pages are saved only when CardtypeSaved
            // and the following callbacks are invoked.
            this.ucCardtypesSettings1.SaveSettings();
        }

        /// <summary>
        /// Continues the chain with the hardware page. Nothing in this class calls it, so the order
        /// card types, hardware, coding, system, privacy, picture holds only if each callback is
        /// invoked in turn.
        /// </summary>
        public void CardtypeSaved()
        {
            this.ucHardwareSettings1.SaveSettings();
        }

        public void HardwareSaved()
        {
            this.ucCodingSourceSettings1.SaveSettings();
        }


        /// <summary>
        /// Continues the chain from the coding page to the system page.
        /// </summary>
        public void CodingSaved()
        {
            this.ucSystemSettings1.SaveSettings();
        }

        public void SystemSaved()
        {
            this.ucPrivacySettings1.SaveSettings();
        }

        /// <summary>
        /// Continues the chain from the privacy page to the picture page, the last one to save.
        /// </summary>
        public void PrivacySaved()
        {
            this.ucPictureFromFile1.SaveSettings();
        }

        /// <summary>
        /// End of the chain: closes the form, which raises FormClosing again.
        /// </summary>
        public void PictureConfSaved()
        {
            Close();
        }

        /// <summary>
        /// Checks the card types, hardware, coding, system and picture pages for pending edits;
        /// when none is in edit, the form closes without asking.
        /// </summary>
        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ucCardtypesSettings1.isInEdit() || this.ucHardwareSettings1.isInEdit() || this.ucCodingSourceSettings1.isInEdit() || this.ucSystemSettings1.isInEdit() || this.ucPictureFromFile1.isInEdit())
            {
                // Any answer other than Yes returns and lets the close go ahead without saving;
                // e.Cancel is not set in either branch.
                if (MessageBox.Show(GetMsg(SaveChanges) + "?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                // Yes runs the same save chain as the save button, starting from the card types
                // page.
                button1_Click(sender, e);
            }
        }

        /// <summary>
        /// Wired to btnPictureSettings in the designer despite its name, so it opens the picture
        /// page.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Navigate(NAV.PICTURE);
        }
    }
}
