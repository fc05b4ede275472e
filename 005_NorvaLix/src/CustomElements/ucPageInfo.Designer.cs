using NorvaLix.src.Colors;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using System;
using System.Threading;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucPageInfo : UserControl
    {
        public int currentPage = 0;

        SUBSCRIBER subscriber;
        UserControl subscribedControl;

        int displayStep = 0;
        int numOfElements = 0;

        int indexFrom = 0;
        int indexTo = 0;
        bool isFirstLoad = true;
     
        Padding standard = new Padding(10, 10, 10, 10);
        Padding highlight = new Padding(9, 9, 9, 9);

        public ucPageInfo()
        {
            InitializeComponent();

            // Set default values for displaystep,... Default value 12
            SetDisplaySteps();
        }

        public void Subscribe(SUBSCRIBER subscriber, object subObj)
        {
            this.subscriber = subscriber;
            switch (this.subscriber)
            {
                case SUBSCRIBER.CARD_CARDS:
                    subscribedControl = subObj as ucCardtypesCards;
                    break;

                case SUBSCRIBER.PROTOCOL:
                    subscribedControl = subObj as ucProtocol;
                    break;

                case SUBSCRIBER.CUSTOMER_DATA:
                    subscribedControl = subObj as ucCustomerData;
                    break;
            }
        }

        public void Unsubscribe()
        {
            subscribedControl = null;
        }

        public bool IsSubscribed()
        {
            return subscribedControl != null;
        }

        public void SetConfiguration(bool displayInfo, int numOfSteps, int totalSumOfElements, string infoText)
        {
            currentPage = 1;
            DisplayCombobox(displayInfo);
            SetNumOfElements(totalSumOfElements);
            SetDisplaySteps(numOfSteps);
            SetDisplayText(infoText);

            isFirstLoad = true;
            pnFirstPage_Click(this, new EventArgs());
        }

        public void UpdateConfiguration(int totalSumOfElements)
        {
            SetNumOfElements(totalSumOfElements);
            SetNavPages();
            SetCurrentSelectionString();
        }

        public void UpdateDisplaystep(int steps)
        {
            this.displayStep = steps;
        }

        public void DisplayCombobox(bool display = true)
        {
            lbShowInfo.Visible = display;
            pnComboContainer.Visible = display;
        }

        public void SetDisplaySteps(int numOfSteps = 12)
        {
            displayStep = numOfSteps;
            InitCombobox();
        }

        private void InitCombobox()
        {
            cbNumOfPages.Items.Clear();

            int range = displayStep;
            for (int i = 0; i < 3; i++)
            {
                cbNumOfPages.Items.Add(range.ToString());
                range += range;
            }

            cbNumOfPages.SelectedIndex = 0;
        }

        public void SetNumOfElements(int num = 0)
        {
            numOfElements = num;
        }

        public void SetDisplayText(string text)
        {
            lbShowInfo.Text = text;
        }

        private void SetCurrentSelectionString()
        {
            string usrSelection = "";
            int selectionUntil = 0;
            int selectionFrom = 0;

            if (cbNumOfPages.Visible)
            {
                selectionUntil = Convert.ToInt32(cbNumOfPages.SelectedItem.ToString()) * currentPage;
                selectionFrom = selectionUntil - Convert.ToInt32(cbNumOfPages.SelectedItem.ToString()) + 1;
            }
            else
            {
                selectionUntil = displayStep * currentPage;
                selectionFrom = selectionUntil - displayStep + 1;
            }

            selectionUntil = selectionUntil > numOfElements ? numOfElements : selectionUntil;

            usrSelection += String.Format("{0}-{1} {2} {3}",
                numOfElements == 0 ? 0 : selectionFrom,
                selectionUntil,
                LocaleWrapper.GetMsg(localeComponent.outOf),
                numOfElements);

            indexFrom = selectionFrom - 1;
            indexTo = selectionUntil - 1;

            lbCurrentSelection.Text = usrSelection;
        }

        private int GetCurrentNumOfPages()
        {
            int currentNumOfPages = 1;

            try
            {
                if (cbNumOfPages.Visible)
                {
                    currentNumOfPages = (numOfElements + Convert.ToInt32(cbNumOfPages.SelectedItem.ToString()) - 1)
                                          / Convert.ToInt32(cbNumOfPages.SelectedItem.ToString());
                }
                else
                {
                    currentNumOfPages = (numOfElements + displayStep - 1) / displayStep;
                }
            }
            catch (Exception)
            {
            }

            return currentNumOfPages == 0 ? 1 : currentNumOfPages;
        }

        private void SetNavPages()
        {
            bool onEnd = false;
            bool onStart = true;

            if (currentPage < GetCurrentNumOfPages())
            {
                onEnd = true;
            }

            if (currentPage == 1)
            {
                onStart = false;
            }

            if (onStart)
            {
                pnPrevPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon,
                                                                    ColorCodes.Black);
                pnFirstPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.firstpage_icon,
                                                                    ColorCodes.Black);

                pnPrevPage.Enabled = true;
                pnFirstPage.Enabled = true;
            }
            else
            {
                pnPrevPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon,
                                                                    ColorCodes.Disabled);
                pnFirstPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.firstpage_icon,
                                                                    ColorCodes.Disabled);

                pnPrevPage.Enabled = false;
                pnFirstPage.Enabled = false;
            }

            if (onEnd)
            {
                pnNextPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.nextpage_icon,
                                                                         ColorCodes.Black);
                pnLastPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.lastpage_icon,
                                                                         ColorCodes.Black);

                pnNextPage.Enabled = true;
                pnLastPage.Enabled = true;
            }
            else
            {
                pnNextPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.nextpage_icon,
                                                                        ColorCodes.Disabled);
                pnLastPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.lastpage_icon,
                                                                        ColorCodes.Disabled);

                pnNextPage.Enabled = false;
                pnLastPage.Enabled = false;
            }
        }

        // EVENTS !!

        private void cbNumOfPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnFirstPage_Click(this, new EventArgs());
        }

        public void GoToPage(int page)
        {
            currentPage = page;
            SetNavPages();
            SetCurrentSelectionString();

            SendPageUpdate();
        }

        public void Next()
        {
            if (currentPage < GetCurrentNumOfPages())
            {
                pnNextPage_Click(this, new EventArgs());
            }
        }

        public void Previous()
        {
            if (currentPage > 1)
            {
                pnPrevPage_Click(this, new EventArgs());
            }
        }

        private void pnFirstPage_Click(object sender, EventArgs e)
        {
            if (!isFirstLoad)
            {
                pnFirstPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.firstpage_icon,
                                                                        ColorCodes.Primary);

                this.Update();
                Thread.Sleep(100);
            }
            else
            {
                isFirstLoad = false;
            }

            currentPage = 1;
            SetNavPages();
            SetCurrentSelectionString();

            SendPageUpdate();
        }

        private void pnPrevPage_Click(object sender, EventArgs e)
        {
            pnPrevPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon,
                                                                ColorCodes.Primary);

            this.Update();
            Thread.Sleep(100);

            currentPage--;
            SetNavPages();
            SetCurrentSelectionString();

            SendPageUpdate();
        }

        private void pnNextPage_Click(object sender, EventArgs e)
        {
            pnNextPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.nextpage_icon,
                                                                ColorCodes.Primary);

            this.Update();
            Thread.Sleep(100);

            currentPage++;
            SetNavPages();
            SetCurrentSelectionString();

            SendPageUpdate();
        }

        private void pnLastPage_Click(object sender, EventArgs e)
        {
            pnLastPage.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.lastpage_icon,
                                                                ColorCodes.Primary);

            this.Update();
            Thread.Sleep(100);

            currentPage = GetCurrentNumOfPages();
            SetNavPages();
            SetCurrentSelectionString();

            SendPageUpdate();
        }

        // MOUSE EFFECTS / EVENTS

        private void pnNextPage_MouseEnter(object sender, EventArgs e)
        {
            pnNextPageContainer.Padding = highlight;
        }

        private void pnNextPage_MouseHover(object sender, EventArgs e)
        {
            pnNextPageContainer.Padding = highlight;
        }

        private void pnNextPage_MouseLeave(object sender, EventArgs e)
        {
            pnNextPageContainer.Padding = standard;
        }

        private void pnFirstPage_MouseEnter(object sender, EventArgs e)
        {
            pnFirstPageContainer.Padding = highlight;
        }

        private void pnFirstPage_MouseHover(object sender, EventArgs e)
        {
            pnFirstPageContainer.Padding = highlight;
        }

        private void pnFirstPage_MouseLeave(object sender, EventArgs e)
        {
            pnFirstPageContainer.Padding = standard;
        }

        private void pnPrevPage_MouseEnter(object sender, EventArgs e)
        {
            pnPrevPageContainer.Padding = highlight;
        }

        private void pnPrevPage_MouseHover(object sender, EventArgs e)
        {
            pnPrevPageContainer.Padding = highlight;
        }

        private void pnPrevPage_MouseLeave(object sender, EventArgs e)
        {
            pnPrevPageContainer.Padding = standard;
        }

        private void pnLastPage_MouseEnter(object sender, EventArgs e)
        {
            pnLastPageContainer.Padding = highlight;
        }

        private void pnLastPage_MouseHover(object sender, EventArgs e)
        {
            pnLastPageContainer.Padding = highlight;
        }

        private void pnLastPage_MouseLeave(object sender, EventArgs e)
        {
            pnLastPageContainer.Padding = standard;
        }

        public void SendPageUpdate()
        {
            if (subscribedControl == null) return;

            switch (subscriber)
            {
                case SUBSCRIBER.CARD_CARDS:
                    (subscribedControl as ucCardtypesCards).PAGE_CHANGED(indexFrom, indexTo);
                    break;

                case SUBSCRIBER.PROTOCOL:
                    (subscribedControl as ucProtocol).PAGE_CHANGED(indexFrom, indexTo);
                    break;

                case SUBSCRIBER.CUSTOMER_DATA:
                    (subscribedControl as ucCustomerData).PAGE_CHANGED(indexFrom, indexTo + 1);
                    break;
            }
        }
    }
}
