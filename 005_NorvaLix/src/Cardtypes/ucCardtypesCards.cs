/*
 * Shows card types as element controls in a table, one page at a time, and keeps track of which
 * one is selected and which one is the standard. LoadCardTypes starts a BackgroundWorker. Its
 * DoWork handler reads the configuration, columns, card list and per-type counters off the UI
 * thread and returns them as one tuple. The completion handler copies the tuple into the fields,
 * hands the names to the master and sets up ucPageInfo with 8 cards per page. PAGE_CHANGED then
 * rebuilds the table for an index range of cards, so it depends on that load having completed and
 * on SetSubscription having set the master.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorvaLix.src.CustomElements;

namespace NorvaLix.src.Cardtypes {
    public partial class ucCardtypesCards : UserControl {
        /// <summary>
        /// Set only by the background load's completion handler, and PAGE_CHANGED reads its
        /// systemDBConfig, so pages can be built only after a load has finished.
        /// </summary>
        private IDO360_DBConfig config;
        private FillElemsThread fillElems;
        private System.Windows.Forms.Timer tmrThread;
        /// <summary>
        /// Holds every card type from GetLayouts. PAGE_CHANGED overwrites the entries in the shown
        /// range with freshly read copies.
        /// </summary>
        private List<IDO360_CardType> cards;
        /// <summary>
        /// Kept in the same order as cards, so an index here is also the card's position for
        /// paging.
        /// </summary>
        private List<string> cardtypeNames;
        private string cardtypeCol = "";
        /// <summary>
        /// Maps a card type id to its counter. An id with no entry is shown with 0.
        /// </summary>
        private Dictionary<int, int> counters = new Dictionary<int, int>();
        private ucCardTypesControl master;
        private List<object> columns = new List<object>();

        public ucCardtypesCards() {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        public void SetSubscription(ucCardTypesControl master) {
            this.master = master;
            // The master must be set before any page change or selection, because both call into
            // it.
            ucPageInfo.Subscribe(SUBSCRIBER.CARD_CARDS, this);
        }

        /// <summary>
        /// Both ends of the range are inclusive. For example, indexFrom 8 and IndexTo 15 build
        /// eight elements.
        /// </summary>
        public void PAGE_CHANGED(int indexFrom, int IndexTo) {
            // Layout is suspended so that adding the elements does not trigger a relayout for each
            // one, and Clear drops the previous page's elements first.
            this.tableCardTypes.SuspendLayout();
            this.tableCardTypes.Controls.Clear();

            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            db.Connect();

            int firstCardId = 0;

            for (int i = indexFrom; i <= IndexTo; i++) {
                // Looks up the counter by id. With counters {3: 12}, card 3 gets 12 and card 5
                // gets 0.
                var customerCount = this.counters.Where(x => x.Key == cards[i].cardTypeId).Select(x => x.Value).ToList();
                int count = 0;
                if (customerCount.Count > 0) {
                    count = customerCount.First();
                }
                // Rereads the card from the database by its id and stores it back into cards, so
                // later lookups see the fresh copy.
                cards[i] = db.GetCardtype(cards[i].cardTypeId, false, 0, false, true);
                var cardElement = new ucCardTypeCardElement(cards[i], this.master, count, this, this.columns) {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
                };
                // The first shown card is selected once the table is filled. If the range is
                // empty, the id stays 0, no element matches and the master is not told.
                if (i == indexFrom)
                    firstCardId = cards[i].cardTypeId;
                this.tableCardTypes.Controls.Add(cardElement);
            }
            
            db.Disconnect();
            // ResumeLayout(false) followed by PerformLayout gives the table a single layout pass
            // for all the new elements.
            this.tableCardTypes.ResumeLayout(false);
            this.tableCardTypes.PerformLayout();

            // Runs after the elements exist, because it only marks controls that are currently in
            // the table.
            this.CheckStandardCardtype();
            LayoutClicked(firstCardId);
        }

        /// <summary>
        /// Any exception, such as the name list still being null before the first load, is caught
        /// and ignored, which leaves the page and the selection as they were.
        /// </summary>
        public void FindCardtype(string name) {
            try {
                int index = cardtypeNames.IndexOf(name);
                if (index != -1) {
                    // This mirrors the 8 cards per page set in the completion handler. Index 0 to
                    // 7 gives page 1, and index 10 gives 10 / 8 + 1 = 2.
                    int targetPage = index / 8 + 1;
                    if(targetPage != ucPageInfo.currentPage) {
                        this.ucPageInfo.GoToPage(targetPage);
                    }
                    try {
                        // With duplicate names the first match wins. No match makes First throw,
                        // which the inner catch absorbs.
                        var id = this.cards.Where(x => x.name.Equals(name)).ToList().First().cardTypeId;
                        if (id != 0) {
                            this.LayoutClicked(id);
                        }
                    }
                    catch (Exception) {

                    }
                }
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Toggles selection like LayoutClicked but without telling the master. Every control in
        /// the table is treated as a card element.
        /// </summary>
        private void SelectLayout(int layoutID) {
            foreach (var control in this.tableCardTypes.Controls) {
                var card = control as ucCardTypeCardElement;
                if (card.GetCardType().cardTypeId == layoutID)
                    card.SetSelection();
                else {
                    card.RemoveSelection();
                }
            }
        }

        /// <summary>
        /// Returns the first selected element's card type, or null when nothing is selected.
        /// </summary>
        public IDO360_CardType GetSelectedCard() {
            IDO360_CardType ret = null;
            foreach (var control in this.tableCardTypes.Controls) {
                var card = control as ucCardTypeCardElement;
                if (card.selected) {
                    ret = card.GetCardType();
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns 0 when nothing is selected.
        /// </summary>
        public int GetSelectedCardCounter() {
            int ret = 0;
            foreach (var control in this.tableCardTypes.Controls) {
                var card = control as ucCardTypeCardElement;
                if (card.selected) {
                    ret = card.counter;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Selects the element whose id matches and deselects all the others. The master is told
        /// the card's name only when a match was found.
        /// </summary>
        public void LayoutClicked(int layoutID) {
            string selected = "";
            foreach (var control in this.tableCardTypes.Controls) {
                var card = control as ucCardTypeCardElement;
                if (card.GetCardType().cardTypeId == layoutID) {
                    selected = card.GetCardType().name;
                    card.SetSelection();
                }
                else {
                    card.RemoveSelection();
                }
            }
            if(!string.IsNullOrEmpty(selected)) {
                master.ChangeLayoutIndex(selected);
            }
        }

        public void CheckStandardCardtype() {
            // The element with the configured default id is marked as standard and every other
            // element is unmarked.
            int standardId = frmMainApp.GetSysConfig().defaultCardtypeId;
            foreach (var control in tableCardTypes.Controls) {
                var card = control as ucCardTypeCardElement;
                if (card.GetCardType().cardTypeId == standardId) {
                    card.SetAsStandard();
                }
                else {
                    card.DisableAsStandard();
                }
            }
        }

        public void LoadCardTypes() {
            // RunWorkerAsync throws while the worker is already running, so repeated calls during
            // a load are skipped.
            if (!this.getCardtypeSlave.IsBusy) {
                this.getCardtypeSlave.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Polls until the thread reports that it has stopped, then stops the timer and drops the
        /// reference.
        /// </summary>
        private void TmrThread_Tick(object sender, EventArgs e) {
            if (fillElems.IsStopped()) {
                tmrThread.Stop();
                fillElems = null;
            }
        }

        /// <summary>
        /// Any running thread is stopped first. The new one gets the current synchronization
        /// context and ProcessMsg as its callback, along with the card list.
        /// </summary>
        public void StartThread() {
            StopThread();
            fillElems = new FillElemsThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessMsg), cards);
            fillElems.Start();
        }

        /// <summary>
        /// Stop only makes the request, and the timer tick finishes the cleanup once the thread
        /// reports stopped.
        /// </summary>
        void StopThread() {
            if (fillElems != null) {
                fillElems.Stop();
                tmrThread.Start();
            }
        }

        public void ProcessMsg(object param) {
            // A parameter that is not a card element throws InvalidCastException.
            ucCardTypeCardElement type = (ucCardTypeCardElement)param;
        }
        #region paintings
                               
        /// <summary>
        /// Draws a light grey rounded border. The arc boxes are 10 wide, so each corner has radius
        /// 5. On a 100x50 panel the arcs sit at (0,0), (90,0), (90,40) and (0,40), and the path
        /// joins them with straight edges.
        /// </summary>
        private void pnOutLine_Paint(object sender, PaintEventArgs e) {
            Control pn = sender as Control;
            int borderRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            path.AddArc(pn.Width  - borderRadius, 0, borderRadius, borderRadius, 270, 90);
            path.AddArc(pn.Width  - borderRadius, pn.Height - borderRadius, borderRadius, borderRadius, 0, 90);
            path.AddArc(0, pn.Height - borderRadius, borderRadius, borderRadius, 90, 90);
            path.AddLine(0, pn.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1.0f), path);


            // Second path: fills the bottom-right corner area in the darkest shadow grey so it
            // blends with the shadow drawn around child controls.
            path = new GraphicsPath();
            path.AddArc(pn.Width - borderRadius, pn.Height - borderRadius, borderRadius, borderRadius, 0, 90);
            path.AddLine(pn.Width - borderRadius, pn.Height, pn.Width, pn.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), path);

        }
                /// <summary>
                /// Draws a 5-pixel shadow below and to the right of each child control, fading from
                /// 181 grey right next to the control to 235 grey farthest out.
                /// </summary>
                private void ucCardtypesCards_Paint(object sender, PaintEventArgs e) {
            Color[] clrs = new Color[5];
            clrs[0] = Color.FromArgb(181, 181, 181);
            clrs[1] = Color.FromArgb(195, 195, 195);
            clrs[2] = Color.FromArgb(211, 211, 211);
            clrs[3] = Color.FromArgb(225, 225, 225);
            clrs[4] = Color.FromArgb(235, 235, 235);

            const int len = 5;
            Pen pen = new Pen(clrs[2]);
            using (pen) {
                foreach (Control control in (sender as Control).Controls) {
                    var loc = control.Location;
                    loc.Y += control.Height;

                    for (int i = 0; i < len; i++) {
                        pen.Color = clrs[i];
                        // On each pass the horizontal line moves down one pixel and the vertical
                        // line moves right one pixel, so the five shades stack outward.
                        e.Graphics.DrawLine(pen, loc.X + i + 2, loc.Y, loc.X + control.Width + i, loc.Y);
                        e.Graphics.DrawLine(pen, loc.X + control.Width + i, loc.Y - control.Height + 2, loc.X + control.Width + i, loc.Y);
                        loc.Y++;
                    }

                    GraphicsPath path = new GraphicsPath();
                    // Covers the shadow's outer bottom-right corner with a white quarter arc of
                    // size 15 so the corner looks rounded.
                    path.AddArc(control.Width + control.Location.X, control.Height + control.Location.Y, 15, 15, 0, -90);
                    path.AddLine(control.Location.X + control.Width, control.Location.Y + control.Height + 5, control.Location.X + control.Width + 5, control.Location.Y + control.Height + 5);
                    e.Graphics.FillPath(Brushes.White, path);
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs off the UI thread. It loads config, columns, cards and counters into e.Result,
        /// which the UI thread copies into its fields afterwards.
        /// </summary>
        private void getCardtypeSlave_DoWork(object sender, DoWorkEventArgs e) {
            // Everything is read into local variables, because this handler must not touch the
            // fields or the controls.
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            var db = new DatabaseWrapper(config.systemDBConfig);
            var custDb = new DatabaseWrapper(config.customerDBConfig);

            List<object> columns = new List<object>();
            var systemColumns = custDb.GetSystemFields();
            var customerColumns = custDb.GetCustomerColumns(config.customerTable, false, "");
            // Applies the stored column configurations to both lists through ref before they are
            // merged.
            DatabaseWrapper.MatchColumnConfigs(db.GetColumnConfigurations(), ref customerColumns, ref systemColumns);
            var visible = db.GetVisibleColumns();
            // Customer columns come first in the combined list, followed by the system columns.
            foreach (var column in customerColumns)
                columns.Add(column);
            foreach (var column in systemColumns)
                columns.Add(column);

            List<IDO360_CardType> cards = db.GetLayouts(true, false, false);

            // These are the default counters. They are replaced by counts from the customer table
            // when the card type system field maps to a customer column of the same name. If
            // several columns match, the last one wins.
            Dictionary<int, int> counters = db.GetCustomerCounter(frmMainApp.GetSysConfig());
            foreach (var sysField in systemColumns) {
                if (sysField.systemField == ESystemField.sys_cardTypeId && !string.IsNullOrEmpty(sysField.configuration.mapToColumn)) {
                    foreach (var custField in customerColumns) {
                        if (sysField.configuration.mapToColumn.Equals(custField.name)) {
                            counters = custDb.GetCustomerCounterFromTable(custField, cards, frmMainApp.GetSysConfig());
                        }
                    }
                }
            }
            // The completion handler casts the result back to a tuple with exactly this element
            // order.
            e.Result = Tuple.Create(config, columns, cards, counters);
        }

        private void getCardtypeSlave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // On failure the fields keep their previous values, but the master is still notified.
            if (e.Error != null) {
                MessageBox.Show(e.Error.Message);
                master.Notify(this);
                return;
            }
            var result = (Tuple<IDO360_DBConfig, List<object>, List<IDO360_CardType>, Dictionary<int, int>>)e.Result;
            this.config = result.Item1;
            this.columns = result.Item2;
            this.cards = result.Item3;
            this.counters = result.Item4;
            this.cardtypeNames = new List<string>();
            foreach (var card in cards) {
                this.cardtypeNames.Add(card.name);
            }
            // The master gets its own copy of the names rather than the list this control keeps.
            var col = new List<string>();
            foreach (var cardtype in this.cardtypeNames)
                col.Add(cardtype);
            master.SetCardtypeNamesList(col);
            // When the user is past page 1, only the count is updated and the current page is
            // re-sent so the table is rebuilt. Otherwise the pager is set up fresh with 8 cards
            // per page.
            if(ucPageInfo.currentPage > 1) {
                this.ucPageInfo.UpdateConfiguration(cards.Count);
                this.ucPageInfo.SendPageUpdate();
            }
            else
                this.ucPageInfo.SetConfiguration(false, 8, cards.Count, "");
            master.Notify(this);
        }
    }
}
