/*
 * Shows one card type as a tile with its name, a rounded preview of its front layout and a count
 * of linked records. The preview comes from LayoutEditorWrapper or FastReportWrapper, depending on
 * frmMainApp.useLayoutEditor. A context menu, opened from the three-dot panel or by right click,
 * hands data, edit, copy, delete and protocol requests to master. Left clicks and default-card
 * checks go to myMaster. The default toggle writes the system configuration on a background
 * worker, while the selected flag drives the colors and font style that PaintGrayBorder applies on
 * each repaint.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace NorvaLix.src.Cardtypes
{
    public partial class ucCardTypeCardElement : UserControl
    {
        //Fields
        private IDO360_CardType cardType;
        /// <summary>
        /// Receives the edit, copy, delete, data and protocol requests raised from this tile's menu
        /// and preview.
        /// </summary>
        private ucCardTypesControl master;
        /// <summary>
        /// Loaded once in the constructor; its systemDBConfig builds the database wrappers used for
        /// deleting and for saving the default setting.
        /// </summary>
        private IDO360_DBConfig config;
        private string cardtypeCol = "";

        /// <summary>
        /// Number of records linked to the card type; it sets the count label and chooses which
        /// delete confirmation appears.
        /// </summary>
        public int counter = 0;
        Size showMoreNotSelected = new Size(24, 40);
        /// <summary>
        /// Passed to FastReportWrapper.InitDatatable whenever the preview is rendered without the
        /// layout editor.
        /// </summary>
        List<object> columns = new List<object>();
        /// <summary>
        /// Notified of left clicks through LayoutClicked, and asked to recheck the default card
        /// type after the configuration is saved.
        /// </summary>
        private ucCardtypesCards myMaster;
        /// <summary>
        /// Read by PaintGrayBorder: true gives primary-colored bold text and separator, false gives
        /// black text and a light gray separator.
        /// </summary>
        public bool selected = false;
        /// <summary>
        /// InitializeComponent runs first because the following lines set menu texts and the icon
        /// on designer controls.
        /// </summary>
        public ucCardTypeCardElement(IDO360_CardType cardType, ucCardTypesControl master, int counter, ucCardtypesCards myMaster, List<object> columns)
        {
            InitializeComponent();

            //Set Language
            anzeigenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Context_Data);
            bearbeitenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            copyCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Context_Copy);
            protokollToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Context_Protocol);
            löschenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);

            // Starts the menu icon in black; the mouse enter, hover and leave handlers swap it
            // between primary and black.
            pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 22);

            this.cardType = cardType;
            this.master = master;
            this.counter = counter;

            this.myMaster = myMaster;

            config = ConfigWrapper.GetConfigData();

            this.columns = columns;
            // Called last because it reads cardType, counter and columns, which must already be
            // assigned.
            InitCard();
        }

        /// <summary>
        /// Builds a canvas enlarged by the offsets, draws the back scaled to the front's size at
        /// the offset, then draws the front at the origin so it overlaps the back. Example: a
        /// 300x200 front with default offsets gives a 400x245 image with the back covering (100,45)
        /// to (400,245).
        /// </summary>
        private Image CombineFrontBack(Image front, Image back, int offsetX = 100, int offsetY = 45)
        {
            int newWidth = front.Width + offsetX;
            int newHeight = front.Height + offsetY;

            Bitmap combined = new Bitmap(newWidth, newHeight);

            using (Graphics g = Graphics.FromImage(combined))
            {
                g.Clear(Color.Transparent);

                

                g.DrawImage(back, offsetX, offsetY, front.Width, front.Height);
                g.DrawImage(front, 0, 0, front.Width, front.Height);
            }

            return combined;
        }


        private void InitCard()
        {
            pnStandard.Visible = false;
            // Edit, copy and delete are hidden without the editCardtype permission; their handlers
            // check the role again before acting.
            bearbeitenToolStripMenuItem.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            copyCardtype.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            löschenToolStripMenuItem.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;

            lbLayoutName.Text = cardType.name;

            // Runs after the text is set because ScaleFont measures the label's current text.
            ScaleFont(lbLayoutName);

            
            // Four preview paths: the layout editor rounds with radius 25 on the surface color,
            // FastReport with radius 10 on white; with no front layout the editor path uses the
            // blank_white resource and FastReport gets an empty layout string.
            if (!string.IsNullOrEmpty(cardType.layoutFront))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image prev  = LayoutEditorWrapper.GetPreviewImage(cardType.layoutFront, new List<VarFieldDesc>());
                    Image prevRounded = RoundedImageWrapper.RoundCorners(prev, 25, ColorCodes.Surface);
                    pbLayout.Image = prevRounded;
                }
                else
                {
                    // GetPreview takes no arguments, so InitDatatable is called first to hand
                    // FastReportWrapper the columns and layout it renders.
                    FastReportWrapper.InitDatatable(columns, cardType.layoutFront);
                    Bitmap preview = FastReportWrapper.GetPreview();
                    pbLayout.Image = RoundedImageWrapper.RoundCorners(preview, 10, Color.White);
                }
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image prevRounded = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, ColorCodes.Surface);
                    pbLayout.Image = prevRounded;
                }
                else
                {
                    FastReportWrapper.InitDatatable(columns, "");
                    Bitmap preview = FastReportWrapper.GetPreview();
                    pbLayout.Image = RoundedImageWrapper.RoundCorners(preview, 10, Color.White);
                }
            }

            // Example: counter 1 gives "1" plus the singular text; 0 or 5 give the number plus the
            // plural text.
            string cnt = counter == 0 ? "0" : counter.ToString();
            string cn = counter == 1 ? LocaleWrapper.GetMsg(localeComponent.Data_singular) : LocaleWrapper.GetMsg(localeComponent.Data_plural);
            string cntTxt = cnt + " " + cn;
            lbDataCount.Text = cntTxt;

            // Collect, wait for finalizers, collect again: objects freed by finalizers in the
            // first pass are reclaimed in the second, after the preview images are replaced.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Stops the timer on its first tick, so it fires only once per start.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
        }
        /// <summary>
        /// Returns the same instance that ProcessMessage updates in place.
        /// </summary>
        public IDO360_CardType GetCardType() { return cardType; }

        /// <summary>
        /// Shrinks the label font until the text fits. fontSize is decremented before the first
        /// measurement, so the largest size tried is 14 and the smallest is 5. Example: text that
        /// fits at 14 keeps 14; text that never fits ends at 5. The new font has regular style;
        /// PaintGrayBorder restores bold when the tile is selected. Any exception leaves the font
        /// unchanged.
        /// </summary>
        private void ScaleFont(Label lab)
        {
            try
            {
                float maxSize = 15;
                float minSize = 5;


                Font font = lab.Font;

                float fontSize = maxSize;
                SizeF size;
                using (Graphics g = lab.CreateGraphics())
                {
                    do
                    {
                        fontSize--;
                        Font _font = new Font(font.FontFamily, fontSize);
                        size = g.MeasureString(lab.Text, _font);
                    }
                    while ((size.Width > lab.Width || size.Height > lab.Height) && (fontSize > minSize));
                }
                lab.Font = new Font(font.FontFamily, fontSize);

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Enter and hover both paint the icon in the primary color; leave restores black.
        /// </summary>
        private void pnShowMore_MouseEnter(object sender, EventArgs e)
        {
            pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 22);
        }
        private void pnShowMore_MouseHover(object sender, EventArgs e)
        {

            pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 22);
        }
        private void pnShowMore_MouseLeave(object sender, EventArgs e)
        {

            pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 22);
        }

        /// <summary>
        /// Opens the menu at the screen cursor position, not relative to the panel.
        /// </summary>
        private void pnShowMore_Click(object sender, EventArgs e)
        {
            contextShowMore.Show(Cursor.Position);
        }

        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                master.ActionEditCard(cardType);

            }
        }

        /// <summary>
        /// Refits the name whenever the tile is resized, since the label width changes with
        /// docking.
        /// </summary>
        private void ucCardTypeCardElement_SizeChanged(object sender, EventArgs e)
        {
            ScaleFont(lbLayoutName);
        }
        /// <summary>
        /// Double-clicking the preview opens the editor, subject to the same permission as the menu
        /// item.
        /// </summary>
        private void pnLayoutImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                master.ActionEditCard(cardType);

            }
        }

        /// <summary>
        /// With no linked records the user gets a plain delete question; otherwise a warning about
        /// linked records, which can still be confirmed. Only Yes deletes the card type from the
        /// system database, and master.ActionDeleteCard then runs. The cursor stays hidden while
        /// the delete call runs.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!frmMainApp.GetCurrentUser().userRole.editCardtype) { return; }


            DatabaseWrapper db = new DatabaseWrapper(config.customerDBConfig);

            DialogResult dr;
            if (counter == 0) { dr = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete)+"?", LocaleWrapper.GetMsg(localeComponent.Txt_Info), MessageBoxButtons.YesNo); }
            else { dr = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardtypesLinked), LocaleWrapper.GetMsg(localeComponent.Txt_Info), MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
            

            if (dr == DialogResult.Yes)
            {
                Cursor.Hide();
                DatabaseWrapper dbS = new DatabaseWrapper(config.systemDBConfig);

                //Delete Card
                dbS.DeleteCardType(cardType);

                Cursor.Show();
                master.ActionDeleteCard();
            }
        }

        private void anzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            master.ShowCardtypeData(cardType);
        }

        private void protokollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            master.ShowCardtypeProtocol(cardType);
        }

        /// <summary>
        /// isLicenced reports through isBasicGreater by ref. Without a license the general layout
        /// limit is checked, with one the basic limit; either limit shows a message and stops. Only
        /// then is the createCardtype role checked, and ActionEditCard receives true as its second
        /// argument, unlike plain editing.
        /// </summary>
        private void copyCardtype_Click(object sender, EventArgs e)
        {

            bool isBasicGreater = false;

            if (!Licensing.LicenseWrapper.isLicenced(ref isBasicGreater))
            {
                if (Licensing.LicenseWrapper.isMaxLayoutReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                    return;
                }
            }
            else
            {
                if (Licensing.LicenseWrapper.IsMaxReachedForBasic())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimitBasic));
                    return;
                }
            }

            if (frmMainApp.GetCurrentUser().userRole.createCardtype)
            {
                master.ActionEditCard(cardType, true);

            }
        }

        /// <summary>
        /// A right click opens the context menu; any other button reports this card type's id to
        /// myMaster.
        /// </summary>
        private void ucCardTypeCardElement_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextShowMore.Show(Cursor.Position);

            }
            else
            {
                myMaster.LayoutClicked(cardType.cardTypeId);
            }

        }

        /// <summary>
        /// sender must be an IDO360_CardType, or the cast throws. Only the two layouts and the
        /// coding fields are copied into this tile's own instance; the other fields stay. The
        /// preview is then rebuilt as in InitCard. The default marker is set if the configuration
        /// names this card, but it is not cleared here otherwise.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            IDO360_CardType cdType = (IDO360_CardType)sender;
            cardType.layoutFront = cdType.layoutFront;
            cardType.layoutBack = cdType.layoutBack;
            cardType.codingFiles = cdType.codingFiles;
            cardType.uniC10CodingInfo = cdType.uniC10CodingInfo;

            if (!string.IsNullOrEmpty(cardType.layoutFront))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image prev  = LayoutEditorWrapper.GetPreviewImage(cardType.layoutFront, new List<VarFieldDesc>());
                    Image prevRounded = RoundedImageWrapper.RoundCorners(prev, 25, ColorCodes.Surface);
                    pbLayout.Image = prevRounded;

                }
                else
                {
                    FastReportWrapper.InitDatatable(columns, cardType.layoutFront);
                    var preview = FastReportWrapper.GetPreview();
                    pbLayout.Image = RoundedImageWrapper.RoundCorners(preview, 10, Color.White);
                }
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image prevRounded = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, ColorCodes.Surface);
                    pbLayout.Image = prevRounded;
                }
                else
                {
                    FastReportWrapper.InitDatatable(columns, "");
                    Bitmap preview = FastReportWrapper.GetPreview();
                    pbLayout.Image = RoundedImageWrapper.RoundCorners(preview, 10, Color.White);
                }
                
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            if (frmMainApp.GetSysConfig().useDefaultCardtype && frmMainApp.GetSysConfig().defaultCardtypeId == cardType.cardTypeId)
            {
                SetAsStandard();
            }
        }

        /// <summary>
        /// CheckOnClick toggles Checked before Click is raised, so Checked already holds the new
        /// state. Unchecking clears the default, with id 0, and removes the marker. Checking stores
        /// this id without drawing the marker; that waits for myMaster.CheckStandardCardtype once
        /// the save completes.
        /// </summary>
        private void alsStandardSetzenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SystemConfiguration sysConf = frmMainApp.GetSysConfig();
            // Unchecked Action as Standard if true, set to false and save config
            if (!alsStandardSetzenToolStripMenuItem.Checked)
            {
                sysConf.useDefaultCardtype = false;
                sysConf.defaultCardtypeId = 0;
                DisableAsStandard();
            }
            else
            {
                sysConf.useDefaultCardtype = true;
                sysConf.defaultCardtypeId = cardType.cardTypeId;
            }

            // The database save runs off the UI thread; RunWorkerCompleted is raised on the UI
            // thread when the worker is started from it.
            BackgroundWorker bgWorkder = new BackgroundWorker();
            bgWorkder.DoWork += Worker_DoWork;
            bgWorkder.RunWorkerCompleted += Worker_RunWorkerCompleted;
            bgWorkder.RunWorkerAsync(sysConf);


        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            myMaster.CheckStandardCardtype();
        }

        /// <summary>
        /// Runs on a worker thread: saves the configuration to the system database, then hands it
        /// to frmMainApp.SetSysConfig.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration sysConf = (SystemConfiguration)e.Argument;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            db.SaveSystemConfig(sysConf);
            frmMainApp.SetSysConfig(sysConf);
        }



        /// <summary>
        /// Calls the paint handlers directly with graphics from CreateGraphics so the selection
        /// colors change immediately instead of waiting for a repaint.
        /// </summary>
        public void SetSelection()
        {
            selected = true;
            PaintGrayBorder(pnCardHolder, new PaintEventArgs(pnCardHolder.CreateGraphics(), pnCardHolder.ClientRectangle));
            ucCardTypeCardElement_Paint(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
        }
        public void RemoveSelection()
        {
            selected = false;
            PaintGrayBorder(pnCardHolder, new PaintEventArgs(pnCardHolder.CreateGraphics(), pnCardHolder.ClientRectangle));
            ucCardTypeCardElement_Paint(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));

        }

        /// <summary>
        /// Checks the menu item and shows a green tick in the name row.
        /// </summary>
        public void SetAsStandard()
        {
            alsStandardSetzenToolStripMenuItem.Checked = true;

            pnStandard.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, Color.LimeGreen);
            pnStandard.Visible = true;


            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        /// <summary>
        /// Does work only while the marker is visible. The preview is rebuilt, with radius 25 on
        /// the FastReport path too, and an empty front layout uses blank_white in both modes.
        /// Update forces an immediate repaint.
        /// </summary>
        public void DisableAsStandard()
        {
            if (pnStandard.Visible)
            {
                pnStandard.BackgroundImage = null;
                pnStandard.Visible = false;
                alsStandardSetzenToolStripMenuItem.Checked = false;

                if (!string.IsNullOrEmpty(cardType.layoutFront))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        Image prev  = LayoutEditorWrapper.GetPreviewImage(cardType.layoutFront, new List<VarFieldDesc>());
                        Image prevRounded = RoundedImageWrapper.RoundCorners(prev, 25, ColorCodes.Surface);
                        pbLayout.Image = prevRounded;
                    }
                    else
                    {
                        FastReportWrapper.InitDatatable(columns, cardType.layoutFront);
                        var preview = FastReportWrapper.GetPreview();
                        pbLayout.Image = RoundedImageWrapper.RoundCorners(preview, 25, Color.White);
                    }
                }
                else
                {
                    Image prevRounded = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, ColorCodes.Surface);
                    pbLayout.Image = prevRounded;
                }

                this.Update();
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        /// <summary>
        /// Draws nothing with e; it only sets label colors, separator color and name font style
        /// from selected. Because it handles pnCardHolder's Paint event, these are reapplied on
        /// every repaint of that panel.
        /// </summary>
        private void PaintGrayBorder(object sender, PaintEventArgs e)
        {
            lbLayoutName.ForeColor = selected ? ColorCodes.Primary : Color.Black;
            lbDataCount.ForeColor = selected ? ColorCodes.Primary : Color.Black;
            pnSeparator.BackColor = selected ? ColorCodes.Primary : Color.LightGray;
            FontStyle fs = selected ? FontStyle.Bold : FontStyle.Regular;
            lbLayoutName.Font = new System.Drawing.Font(lbLayoutName.Font.FontFamily.Name, lbLayoutName.Font.Size, fs);
        }

        private void ucCardTypeCardElement_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Writes a trace line to the console and does nothing else.
        /// </summary>
        private void ucCardTypeCardElement_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Card Clicked");
        }



    }
}
