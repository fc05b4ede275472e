/*
 * Drives a left-docked record navigator: InitPages turns an ordered list of customer IDs into
 * numbered pages and picks a starting one, and each move (first, previous, next, last, or the
 * public Next and Previous) updates currentIndex and calls InitArrows. InitArrows enables or greys
 * the four arrow panels by the page's position, writes the "n of total" label and asks the
 * registered ucAddNewCustomer form to show that page's customer. RegisterControl has to run before
 * InitPages, because InitArrows calls that form without a null check. Each navigation click first
 * offers to save an entry still being edited. The add-new button also checks the license limit
 * before opening an empty form.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.Properties;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucPageInfoDockLeft : UserControl
    {
        /// <summary>
        /// Built by InitPages in the order of the given IDs; pageNum runs from 1 to Count, so a
        /// page's pageNum is its index plus one.
        /// </summary>
        private List<Page> pages;
        /// <summary>
        /// Zero-based position in pages of the customer now shown; the click handlers set it just
        /// before calling InitArrows, so it stays in step with the displayed page.
        /// </summary>
        int currentIndex;

        bool isFirstLoad = true;
        NorvaLix.src.CustomerData.ucAddNewCustomer ucAddNewCustomer;

        /// <summary>
        /// Container paddings for the arrow buttons: on hover the padding drops from 10 to 9 on
        /// each side, so the inner icon panel grows by 2 pixels in width and height.
        /// </summary>
        Padding standard = new Padding(10, 10, 10, 10);
        Padding highlight = new Padding(9, 9, 9, 9);

        public ucPageInfoDockLeft()
        {
            InitializeComponent();
        }

        public void SetImportVisible(bool visible)
        {
            this.pnUploadContainer.Visible = visible;
        }

        public void SetNewVisible(bool visible)
        {
            this.pnAddNewContainer.Visible = visible;
        }

        /// <summary>
        /// Also empties the position label, which stays empty until the next InitArrows call writes
        /// it again.
        /// </summary>
        public void SetPageNavVisibility(bool visible = true)
        {
            this.lbCurrentSelection.Text = "";

            this.lbCurrentSelection.Visible = visible;
            this.pnLastPageContainer.Visible = visible;
            this.pnNextPageContainer.Visible = visible;
            this.pnPrevPageContainer.Visible = visible;
            this.pnFirstPageContainer.Visible = visible;
        }

        public void SetAddNewVisible(bool visible)
        {
            this.pnAddNewContainer.Visible = visible;

            // Update forces an immediate repaint so the change shows before further work on this
            // thread.
            this.Update();
        }

        /// <summary>
        /// Stores the form that shows and edits customers, then paints the four arrow icons black
        /// as a starting look; the form must be set here before InitPages or any navigation, since
        /// InitArrows calls it directly.
        /// </summary>
        public void RegisterControl(NorvaLix.src.CustomerData.ucAddNewCustomer control)
        {
            this.ucAddNewCustomer = control;

            this.pnPrevPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black);
            this.pnFirstPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.firstpage_icon, ColorCodes.Black);
            this.pnNextPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.nextpage_icon, ColorCodes.Black);
            this.pnLastPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.lastpage_icon, ColorCodes.Black);

            this.toolTipNew.SetToolTip(this.pnUpload, "Import");
        }

        /// <summary>
        /// Rebuilds the page list and shows the start page; with an empty ID list no page is shown
        /// and currentIndex keeps its old value.
        /// </summary>
        public void InitPages(List<string> customerIDs, string selectedCustomerID = "")
        {
            this.pages = new List<Page>();

            int i = 1;
            int customerIndex = 0;
            bool customerFound = false;

            foreach (var item in customerIDs)
            {
                Page page = new Page();
                page.pageNum = i;
                page.customerID = item;
                i++;

                pages.Add(page);

                // customerIndex counts the IDs before the first match: for IDs A, B, C with B
                // selected it grows to 1 at A and stops once B is found, so B becomes page 2 at
                // index 1. With no match it equals the list length and is not used.
                if (!String.IsNullOrEmpty(selectedCustomerID))
                {
                    if (selectedCustomerID != item)
                    {
                        if (!customerFound)
                        {
                            customerIndex++;
                        }
                    }
                    else
                    {
                        customerFound = true;
                    }
                }
            }

            isFirstLoad = true;

            if (pages.Count > 0)
            {
                // With no selected ID, or one not in the list, the first record is shown.
                if (String.IsNullOrEmpty(selectedCustomerID) || !customerFound)
                {
                    this.currentIndex = 0;
                    this.InitArrows(pages[0]);
                }
                else
                {
                    this.currentIndex = customerIndex;
                    this.InitArrows(pages[customerIndex]);
                }
            }
        }

        /// <summary>
        /// Refreshes the arrows, label and displayed customer for one page. Previous and first are
        /// active unless pageNum is 1, next and last only while pageNum is below the page count:
        /// page 1 of 3 greys the left pair, page 3 of 3 the right pair, and a single page greys all
        /// four.
        /// </summary>
        public void InitArrows(Page page)
        {
            Cursor.Hide();

            bool nextPageActive = false;
            bool prevPageActive = true;

            if (page.pageNum < this.pages.Count)
            {
                nextPageActive = true;
            }

            if (page.pageNum == 1)
            {
                prevPageActive = false;
            }

            if (prevPageActive)
            {
                this.pnPrevPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black);
                this.pnFirstPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.firstpage_icon, ColorCodes.Black);

                this.pnPrevPage.Enabled = true;
                this.pnFirstPage.Enabled = true;
            }
            else
            {
                this.pnPrevPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Disabled);
                this.pnFirstPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.firstpage_icon, ColorCodes.Disabled);

                this.pnPrevPage.Enabled = false;
                this.pnFirstPage.Enabled = false;
            }

            if (nextPageActive)
            {
                this.pnNextPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.nextpage_icon, ColorCodes.Black);
                this.pnLastPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.lastpage_icon, ColorCodes.Black);

                this.pnNextPage.Enabled = true;
                this.pnLastPage.Enabled = true;
            }
            else
            {
                this.pnNextPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.nextpage_icon, ColorCodes.Disabled);
                this.pnLastPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.lastpage_icon, ColorCodes.Disabled);

                this.pnNextPage.Enabled = false;
                this.pnLastPage.Enabled = false;
            }

            // For the second of three pages this gives "2", the localized out-of word, then "3".
            string paginationInfo = String.Format("{0} {1} {2}", page.pageNum, LocaleWrapper.GetMsg(localeComponent.outOf), this.pages.Count);
            this.lbCurrentSelection.Text = paginationInfo;

            // Loads the page's customer into the registered form; this is the step that switches
            // the shown record.
            this.ucAddNewCustomer.ShowCustomerData(page.customerID);

            Cursor.Show();
        }

        /// <summary>
        /// Moves one page forward only when a later page exists; any exception from the move,
        /// including one raised when no pages were built, is caught and ignored.
        /// </summary>
        public void Next()
        {
            try
            {
                if (this.currentIndex < this.pages.Count - 1)
                {
                    this.pnNextPage_Click(this, new EventArgs());
                }
            }
            catch (Exception)
            {
                //Do nothing at the moment
            }
        }

        /// <summary>
        /// Moves one page back only when currentIndex is above zero, so it does nothing on the
        /// first page.
        /// </summary>
        public void Previous()
        {
            if (this.currentIndex > 0)
            {
                this.pnPrevPage_Click(this, new EventArgs());
            }
        }

        //*****-----Buttons---*****//
        private void pnFirstPage_Click(object sender, EventArgs e)
        {
            if (this.ucAddNewCustomer != null)
            {
                // A pending edit is offered for saving before leaving the record; answering No
                // leaves the edit unsaved and navigation continues anyway.
                if (this.ucAddNewCustomer.InEdit())
                {
                    DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        this.ucAddNewCustomer.SaveCustomer(false);
                    }
                }
            }

            // Paints the pressed icon in the primary color, forces a repaint with Update and
            // pauses 100 ms so the flash is seen before InitArrows repaints it black or greyed.
            this.pnFirstPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.firstpage_icon, ColorCodes.Primary);
            this.Update();
            Thread.Sleep(100);

            this.currentIndex = 0;
            this.InitArrows(pages[this.currentIndex]);
        }

        private void pnPrevPage_Click(object sender, EventArgs e)
        {
            if (this.ucAddNewCustomer != null)
            {
                if (this.ucAddNewCustomer.InEdit())
                {
                    DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        this.ucAddNewCustomer.SaveCustomer(false);
                    }
                }
            }

            this.pnPrevPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Primary);
            this.Update();
            Thread.Sleep(100);

            // No bounds check here: Previous guards the call with currentIndex > 0, and InitArrows
            // disables this panel on page 1.
            this.currentIndex -= 1;
            this.InitArrows(pages[this.currentIndex]);
        }

        private void pnNextPage_Click(object sender, EventArgs e)
        {
            if (this.ucAddNewCustomer != null)
            {
                if (this.ucAddNewCustomer.InEdit())
                {
                    DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        this.ucAddNewCustomer.SaveCustomer(false);
                    }
                    else
                    {
                        this.ucAddNewCustomer.SetInEdit(false);
                    }
                }
            }

            this.pnNextPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.nextpage_icon, ColorCodes.Primary);
            this.Update();
            Thread.Sleep(100);

            // No bounds check here: Next guards the call against Count - 1, and InitArrows
            // disables this panel on the last page.
            this.currentIndex += 1;
            this.InitArrows(pages[this.currentIndex]);
        }

        private void pnLastPage_Click(object sender, EventArgs e)
        {
            if (this.ucAddNewCustomer != null)
            {
                if (this.ucAddNewCustomer.InEdit())
                {
                    DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        this.ucAddNewCustomer.SaveCustomer(false);
                    }
                }
            }

            this.pnLastPage.BackgroundImage = (System.Drawing.Image)SVGImporter.GetBitmap(Properties.Resources.lastpage_icon, ColorCodes.Primary);
            this.Update();
            Thread.Sleep(100);

            // The last page sits at Count - 1; for three pages that is index 2, page number 3.
            this.currentIndex = this.pages.Count - 1;
            this.InitArrows(pages[this.currentIndex]);
        }

        private void pnAddNew_Click(object sender, EventArgs e)
        {
            if (this.ucAddNewCustomer != null)
            {
                if (this.ucAddNewCustomer.InEdit())
                {
                    DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        // The add-new path passes true to SaveCustomer, where the navigation
                        // handlers pass false.
                        this.ucAddNewCustomer.SaveCustomer(true);
                    }
                }

                // Without a license the number of entries is capped: once the limit is reached a
                // notice is shown and no empty form opens. isDemo is filled by reference but not
                // read here.
                bool isDemo = false;
                if (!LicenseWrapper.isLicenced(ref isDemo))
                {
                    if (LicenseWrapper.isMaxCustomerReached())
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                        return;
                    }
                }

                // Hides the cursor while the form resets into add-new mode through
                // InitUserControl(true).
                Cursor.Hide();
                this.ucAddNewCustomer.InitUserControl(true);
                Cursor.Show();
            }
        }

        private void pnAddNewContainer_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnAddNewContainer_MouseHover(object sender, EventArgs e)
        {
        }

        private void pnAddNewContainer_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Upload hover uses literal paddings, 8 while the pointer is over it and 10 on leave, so
        /// its icon grows more than the arrow buttons' step to 9.
        /// </summary>
        private void pnUploadContainer_MouseEnter(object sender, EventArgs e)
        {
            this.pnUploadContainer.Padding = new Padding(8, 8, 8, 8);
        }

        private void pnUploadContainer_MouseHover(object sender, EventArgs e)
        {
            this.pnUploadContainer.Padding = new Padding(8, 8, 8, 8);
        }

        private void pnUploadContainer_MouseLeave(object sender, EventArgs e)
        {
            this.pnUploadContainer.Padding = new Padding(10, 10, 10, 10);
        }

        private void pnUpload_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MouseEnter and MouseHover both set the highlight, so the enlarged look holds while the
        /// pointer rests; MouseLeave restores the standard padding. The same three handlers repeat
        /// for each arrow.
        /// </summary>
        private void pnNextPage_MouseEnter(object sender, EventArgs e)
        {
            this.pnNextPageContainer.Padding = highlight;
        }

        private void pnNextPage_MouseHover(object sender, EventArgs e)
        {
            this.pnNextPageContainer.Padding = highlight;
        }

        private void pnNextPage_MouseLeave(object sender, EventArgs e)
        {
            this.pnNextPageContainer.Padding = standard;
        }

        private void pnFirstPage_MouseEnter(object sender, EventArgs e)
        {
            this.pnFirstPageContainer.Padding = highlight;
        }

        private void pnFirstPage_MouseHover(object sender, EventArgs e)
        {
            this.pnFirstPageContainer.Padding = highlight;
        }

        private void pnFirstPage_MouseLeave(object sender, EventArgs e)
        {
            this.pnFirstPageContainer.Padding = standard;
        }

        private void pnPrevPage_MouseEnter(object sender, EventArgs e)
        {
            this.pnPrevPageContainer.Padding = highlight;
        }

        private void pnPrevPage_MouseHover(object sender, EventArgs e)
        {
            this.pnPrevPageContainer.Padding = highlight;
        }

        private void pnPrevPage_MouseLeave(object sender, EventArgs e)
        {
            this.pnPrevPageContainer.Padding = standard;
        }

        private void pnLastPage_MouseEnter(object sender, EventArgs e)
        {
            this.pnLastPageContainer.Padding = highlight;
        }

        private void pnLastPage_MouseHover(object sender, EventArgs e)
        {
            this.pnLastPageContainer.Padding = highlight;
        }

        private void pnLastPage_MouseLeave(object sender, EventArgs e)
        {
            this.pnLastPageContainer.Padding = standard;
        }
    }
}
