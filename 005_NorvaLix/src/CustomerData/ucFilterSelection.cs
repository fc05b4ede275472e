/*
 * Shows a vertical, scrollable list of ucFilterElement controls, keeps the user's current filter
 * selection and reports it to a host control. The host is set through Subscribe, and its type
 * decides which buttons are visible and which callbacks run. LoadFilterData loads card type
 * layouts on a background worker, then builds one element per DbFilterElement on the UI thread,
 * captures the selection through DisplayFilters and notifies the host. The apply, reset, save and
 * delete icons each collect every element's selection into filterElementList and call back into
 * the host; save also writes the list as JSON to the database on a worker. The remaining handlers
 * paint rounded outlines and a drop shadow, and change icon colours on hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;
using Newtonsoft.Json;
using NorvaLix.Properties;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Apply, reset, save and delete are plain panels with SVG background images, not buttons;
    /// InitializeComponent links their Click events to the handlers below.
    /// </summary>
    public class ucFilterSelection : UserControl
    {
        /// <summary>
        /// Last captured selection. It stays null until DisplayFilters, apply, reset or save has
        /// run, and GetFilterElementList returns it as it stands.
        /// </summary>
        private List<DbFilterElement> filterElementList;
        /// <summary>
        /// Host control, checked against ucCustomerDataControl and ucProtocol to choose callbacks.
        /// While it is null, selection changes are stored but not reported.
        /// </summary>
        private UserControl master = null;
        /// <summary>
        /// Written by Worker_DoWork on the worker thread or by ReloadCardtypeData, and passed to
        /// every element fill. It is null until the first load finishes.
        /// </summary>
        private List<DRAROTIA.Core.Models.IDO360_CardType> cardtypes;

        private System.ComponentModel.IContainer components = null;
        private Panel pnContainer;
        private FlowLayoutPanel flowFilterControl;
        private Panel panel1;
        private Panel panel2;
        private Panel pnResetFilter;
        private Panel pnApplyFilter;
        private Panel pnEditFilterContainer;
        private Panel pnEditFilter;
        private Panel pnSaveFilterContainer;
        private Panel pnSaveFilter;

        public ucFilterSelection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the four icons to their black resting state at size 50. The constructor only builds
        /// the layout, so callers must run this separately.
        /// </summary>
        public void InitComponents()
        {
            pnApplyFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
            pnResetFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.close_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
            pnSaveFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
            pnEditFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
        }
        /// <summary>
        /// A ucProtocol host gets apply and reset only, because save and delete are hidden. Any
        /// other host gets apply, save and delete, because the reset container panel2 is hidden.
        /// </summary>
        public void Subscribe(UserControl master)
        {
            this.master = master;
            if (master is ucProtocol)
            {
                pnSaveFilterContainer.Visible = pnEditFilterContainer.Visible = false;
            }
            else
            {
                panel2.Visible = false;
            }
        }

        /// <summary>
        /// Refills and rechecks every element whose column matches the given filter, not just the
        /// first, since the loop never breaks.
        /// </summary>
        public void UpdateFilterSelection(DbFilterElement filter)
        {
            foreach (ucFilterElement ele in flowFilterControl.Controls)
            {
                if (ele.filterElement.customerColumn != null)
                {
                    // An element with a customer column only matches a filter that has a customer
                    // column with the same name; a filter with only a system column never matches
                    // here.
                    if (filter.customerColumn != null && filter.customerColumn.name.Equals(ele.filterElement.customerColumn.name))
                    {
                        ele.FillFilterElements(filter, cardtypes);
                        ele.CheckForSelection();
                    }
                }
                else
                {
                    // Elements without a customer column are matched by the system column's
                    // localeName instead.
                    if (filter.systemColumn != null && filter.systemColumn.localeName.Equals(ele.filterElement.systemColumn.localeName))
                    {
                        ele.FillFilterElements(filter, cardtypes);
                        ele.CheckForSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Each call creates a new worker. The list travels through as the worker argument and
        /// comes back unchanged as Result, so only the card type query runs off the UI thread.
        /// </summary>
        public void LoadFilterData(List<DbFilterElement> filterElements)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += Worker_DoWork;
            backgroundWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync(filterElements);
        }

        /// <summary>
        /// On error the message is shown and the existing elements, the stored list and the host
        /// are left as they were.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            List<DbFilterElement> filterElements = (List<DbFilterElement>)e.Result;

            // Layout is suspended while elements are added, so the panel lays out once after
            // ResumeLayout(false) and PerformLayout rather than once per element.
            flowFilterControl.SuspendLayout();

            // Old elements are replaced completely, so any selection made in them is lost.
            flowFilterControl.Controls.Clear();
            foreach (DbFilterElement element in filterElements)
            {
                ucFilterElement ele = new ucFilterElement();
                ele.FillFilterElements(element, cardtypes);
                flowFilterControl.Controls.Add(ele);
            }

            flowFilterControl.ResumeLayout(false);
            flowFilterControl.PerformLayout();

            // Runs with displayOnly = true, so a ucCustomerDataControl host is told the loaded
            // selection is for display only.
            DisplayFilters();

            // Only the customer data host gets NotifyFilterLoaded; a protocol host only hears
            // about the load through FilterSelectionSet in DisplayFilters.
            if (master is ucCustomerDataControl)
            {
                Console.WriteLine("Activating refresh button from Filter Selection");
                (master as ucCustomerDataControl).NotifyFilterLoaded();
            }

        }


        /// <summary>
        /// Runs on the worker thread and sets the cardtypes field directly;
        /// Worker_RunWorkerCompleted reads it afterwards on the UI thread.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            cardtypes = databaseWrapper.GetLayouts(true, false, false);
            e.Result = e.Argument;
        }

        /// <summary>
        /// Replaces the cached card types, then refills only the first element bound to the
        /// sys_cardTypeId system field, using the given filter. Other elements keep the card type
        /// list they were last filled with.
        /// </summary>
        public void ReloadCardtypeData(DbFilterElement filterElement, List<DRAROTIA.Core.Models.IDO360_CardType> cardtypes)
        {
            this.cardtypes = cardtypes;
            foreach (ucFilterElement ele in flowFilterControl.Controls)
            {
                DbFilterElement fl = ele.filterElement;
                if (fl.systemColumn != null && fl.systemColumn.systemField == DRAROTIA.Core.Enums.ESystemField.sys_cardTypeId)
                {
                    ele.FillFilterElements(filterElement, cardtypes);
                    break;
                }
            }
        }

        /// <summary>
        /// Programmatic reset that follows the same path as the reset icon, including applying the
        /// cleared selection to the host.
        /// </summary>
        public void ResetFilters()
        {
            btnDeleteFilters_Click(this, new EventArgs());
        }

        /// <summary>
        /// Handles the reset icon. Every element is cleared first, then btnSave_Click applies the
        /// empty selection, so the host gets FilterSelectionSet(false) with the cleared list.
        /// </summary>
        private void btnDeleteFilters_Click(object sender, EventArgs e)
        {
            Cursor.Hide();
            foreach (Control t in flowFilterControl.Controls)
            {
                if (t is ucFilterElement) ((ucFilterElement)t).ResetSelection();
            }
            Cursor.Show();
            btnSave_Click(this, new EventArgs());
        }

        /// <summary>
        /// SaveSelection moves each element's on-screen state into its filterElement before the
        /// list is built. A customer data host gets displayOnly as passed, but a protocol host
        /// always gets true.
        /// </summary>
        public void DisplayFilters(bool displayOnly = true)
        {
            List<DbFilterElement> filters = new List<DbFilterElement>();
            foreach (Control t in flowFilterControl.Controls)
            {
                if (t is ucFilterElement)
                {
                    ucFilterElement e = (ucFilterElement)t;
                    e.SaveSelection();
                    filters.Add(e.filterElement);
                }
            }
            filterElementList = filters;
            if (master != null)
            {
                if (master is ucCustomerDataControl) ((ucCustomerDataControl)master).FilterSelectionSet(displayOnly);
                if (master is ucProtocol)
                {
                    ((ucProtocol)master).FilterSelectionSet(true);
                }
            }
        }

        /// <summary>
        /// Collects the same list as DisplayFilters, with the cursor hidden, but neither stores it
        /// nor notifies anyone; callers decide what to do with it.
        /// </summary>
        private List<DbFilterElement> SaveCurrentFilterSelection()
        {
            Cursor.Hide();
            List<DbFilterElement> filters = new List<DbFilterElement>();
            foreach (Control t in flowFilterControl.Controls)
            {
                if (t is ucFilterElement)
                {
                    ucFilterElement e = (ucFilterElement)t;
                    e.SaveSelection();
                    filters.Add(e.filterElement);
                }
            }
            Cursor.Show();
            return filters;
        }

        /// <summary>
        /// Handles the apply icon and ends every reset. It stores the current selection and tells
        /// the host it is a real selection (false).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            filterElementList = SaveCurrentFilterSelection();
            if (master != null)
            {
                if (master is ucCustomerDataControl) ((ucCustomerDataControl)master).FilterSelectionSet(false);
                if (master is ucProtocol)
                {
                    // This local shadows the field, so this.master is needed to read the field.
                    ucProtocol master = (ucProtocol)this.master;
                    // The flag is cleared before FilterSelectionSet runs, so the callback already
                    // sees it as false.
                    master.stopThreadFromMainApp = false;
                    master.FilterSelectionSet(false);
                }
            }
        }


        /// <summary>
        /// Returns the stored list itself, not a copy, or null if no selection has been captured
        /// yet.
        /// </summary>
        public List<DbFilterElement> GetFilterElementList()
        {
            return filterElementList;
        }


        /// <summary>
        /// Draws a 5-pixel shadow under and to the right of each FlowLayoutPanel child, one pixel
        /// further down and right per step. For the panel at (6,56) sized 233x644, step 0 draws y =
        /// 700 and x = 239 (vertical from y 58), and step 4 draws y = 704 and x = 243 (vertical
        /// from y 62).
        /// </summary>
        private void pnContainer_Paint(object sender, PaintEventArgs e)
        {
            Color[] colorArray = {
                Color.FromArgb(181,181,181),
                Color.FromArgb(195,195,195),
                Color.FromArgb(211,211,211),
                Color.FromArgb(225,225,225),
                Color.FromArgb(235,235,235),
            };

            // One pen is reused, with its colour switched per step from the darkest to the
            // lightest grey; the using block disposes it.
            Pen p = new Pen(colorArray[2]);
            using (p)
            {
                foreach (Control c in (sender as Control).Controls)
                {
                    if (c is FlowLayoutPanel)
                    {
                        Point loc = c.Location;
                        loc.Y += c.Height;

                        for (int i = 0; i < 5; i++)
                        {
                            p.Color = colorArray[i];
                            e.Graphics.DrawLine(p, new Point(loc.X + i + 2, loc.Y), new Point(loc.X + c.Width + i, loc.Y));
                            e.Graphics.DrawLine(p, new Point(loc.X + c.Width + i, loc.Y - c.Height + 2), new Point(loc.X + c.Width + i, loc.Y));

                            loc.Y += 1;
                        }

                        // A white arc placed at the panel's bottom-right corner, (239,700) for the
                        // example above, is filled over the shadow there.
                        GraphicsPath path = new GraphicsPath();
                        path.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                        path.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);

                        e.Graphics.FillPath(Brushes.White, path);
                    }
                }
            }

        }

        /// <summary>
        /// Linked to flowFilterControl's Paint event. It outlines the panel as a rectangle with
        /// 10-pixel-wide corner arcs; GraphicsPath joins consecutive arcs in one figure with
        /// straight lines, and the last AddLine draws the left edge.
        /// </summary>
        private void btnApply_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(panel.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(panel.Width - radius, panel.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, panel.Height - radius, radius, radius, 90, 90);
            path.AddLine(0, panel.Height - radius, 0, radius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);


            // A second small shape at the bottom-right corner is filled with the same grey
            // (181,181,181) as the innermost shadow line from pnContainer_Paint.
            path = new GraphicsPath();
            path.AddArc(panel.Width - (radius), panel.Height - (radius), radius, radius, 0, 90);
            path.AddLine(panel.Width - (radius), panel.Height, panel.Width, panel.Height);

            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), path);
        }

        /// <summary>
        /// Draws the same pill outline as panel1_Paint_1.
        /// </summary>
        private void pnPrint_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;

            int height = panel.Height - 1;
            Rectangle rec1 = new Rectangle(0, 0, height, height);
            Rectangle rec2 = new Rectangle(panel.Width - height - 2, 0, height, height);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.StartFigure();
                path.AddArc(rec1, 90, 180);
                path.AddArc(rec2, 270, 180);
                path.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
            }
        }

        /// <summary>
        /// Draws the same pill outline as panel1_Paint_1.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;

            int height = panel.Height - 1;
            Rectangle rec1 = new Rectangle(0, 0, height, height);
            Rectangle rec2 = new Rectangle(panel.Width - height - 2, 0, height, height);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.StartFigure();
                path.AddArc(rec1, 90, 180);
                path.AddArc(rec2, 270, 180);
                path.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
            }
        }

        /// <summary>
        /// Paint handler for all four icon containers. It clears to white and outlines a pill: a
        /// left half-circle (90 to 270 degrees) in a height-sized square, and a right half-circle
        /// (270 through 180) in a square flush right, with CloseFigure joining them. For a 40x40
        /// container, height is 39, rec1 = (0,0,39,39) and rec2 = (-1,0,39,39), so the halves
        /// overlap into a near circle. Using Height - 1 keeps the bottom stroke inside the panel.
        /// </summary>
        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;

            int height = panel.Height - 1;
            Rectangle rec1 = new Rectangle(0, 0, height, height);
            Rectangle rec2 = new Rectangle(panel.Width - height - 2, 0, height, height);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.StartFigure();
                path.AddArc(rec1, 90, 180);
                path.AddArc(rec2, 270, 180);
                path.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
            }
        }

        /// <summary>
        /// Enter and hover both set the icon to the primary colour and leave restores black; each
        /// event renders a new bitmap through SVGImporter. The handlers for the other three icons
        /// follow the same pattern.
        /// </summary>
        private void pnApplyFilter_MouseEnter(object sender, EventArgs e)
        {
            pnApplyFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnApplyFilter_MouseHover(object sender, EventArgs e)
        {
            pnApplyFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnApplyFilter_MouseLeave(object sender, EventArgs e)
        {
            pnApplyFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
        }

        private void pnResetFilter_MouseEnter(object sender, EventArgs e)
        {
            pnResetFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.close_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnResetFilter_MouseHover(object sender, EventArgs e)
        {
            pnResetFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.close_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnResetFilter_MouseLeave(object sender, EventArgs e)
        {
            pnResetFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.close_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
        }
        private void pnSaveFilter_MouseEnter(object sender, EventArgs e)
        {
            pnSaveFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnSaveFilter_MouseHover(object sender, EventArgs e)
        {
            pnSaveFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnSaveFilter_MouseLeave(object sender, EventArgs e)
        {
            pnSaveFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
        }

        private void pnEditFilter_MouseEnter(object sender, EventArgs e)
        {
            pnEditFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnEditFilter_MouseHover(object sender, EventArgs e)
        {
            pnEditFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 50);
        }

        private void pnEditFilter_MouseLeave(object sender, EventArgs e)
        {
            pnEditFilter.BackgroundImage = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 50);
        }

        /// <summary>
        /// Assumes master is a ucCustomerDataControl; Subscribe hides this icon for ucProtocol
        /// hosts. With no saved filter selected, a new name is always asked for. With one selected,
        /// Yes overwrites it and No saves a new copy. Cancelling a dialog returns without writing
        /// anything.
        /// </summary>
        private void pnSaveFilter_Click(object sender, EventArgs e)
        {
            List<DbFilterElement> filters = SaveCurrentFilterSelection();
            // Only the overwrite branch replaces this with an existing filter;
            // BackgroundWorker_DoWork chooses insert or update from filterID.
            CSavedFilter savedFilter = new CSavedFilter();

            ucCustomerDataControl master = (ucCustomerDataControl)this.master;
            List<string> allFilters = master.GetCurrentFilterNames();

            if (master.GetCurrentSelectFilter() == null)
            {
                frmAddNew frm = new frmAddNew("Filter Name");
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    if (string.IsNullOrEmpty(frm.text))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameEmpty));
                        return;
                    }
                    // Names are compared with exact, case-sensitive Equals, so "Sales" and "sales"
                    // can both exist.
                    foreach (string n in allFilters)
                    {
                        if (n.Equals(frm.text))
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                            return;
                        }
                    }
                    // The stored selection is replaced only after the name passes both checks, so
                    // a rejected name leaves filterElementList as it was.
                    filterElementList = filters;
                    string json = JsonConvert.SerializeObject(filterElementList);
                    savedFilter.filterJSON = json;
                    savedFilter.isActive = true;
                    savedFilter.name = frm.text;
                }
                else
                {
                    return;
                }

            }
            else
            {
                // Yes changes only filterJSON on the selected saved filter; its name, filterID and
                // isActive stay as they are, so the save becomes an update.
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_UpdateFilter), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    savedFilter = master.GetCurrentSelectFilter();
                    filterElementList = filters;
                    string json = JsonConvert.SerializeObject(filterElementList);
                    savedFilter.filterJSON = json;
                }
                else
                {
                    // No works as save-as-new, with the same empty-name and duplicate-name checks
                    // as the first branch.
                    frmAddNew frm = new frmAddNew("Filter Name");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {

                        if (string.IsNullOrEmpty(frm.text))
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameEmpty));
                            return;
                        }
                        foreach (string n in allFilters)
                        {
                            if (n.Equals(frm.text))
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                                return;
                            }
                        }
                        filterElementList = filters;
                        string json = JsonConvert.SerializeObject(filterElementList);
                        savedFilter.filterJSON = json;
                        savedFilter.isActive = true;
                        savedFilter.name = frm.text;
                    }
                    else
                    {
                        return;

                    }
                }
            }      
            // The database write runs on a new worker, with the prepared CSavedFilter as its
            // argument.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync(savedFilter);
        }

        /// <summary>
        /// DoWork catches its own exceptions and returns them as Result, so e.Error stays null and
        /// the message comes from Result. The host's saved filter list is reloaded whether or not
        /// the write failed.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result is Exception)
            {
                MessageBox.Show(((Exception)e.Result).Message);
            }
            if (master != null)
            {
                if (master is ucCustomerDataControl) ((ucCustomerDataControl)master).InitSavedFilters();
            }
        }

        /// <summary>
        /// A non-zero filterID means an existing row and calls UpdateFilter; zero means a new
        /// filter and calls SaveFilter.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CSavedFilter savedFilter = (CSavedFilter)e.Argument;
                DatabaseWrapper databaseWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                if (savedFilter.filterID != 0)
                {
                    databaseWrapper.UpdateFilter(savedFilter);
                }
                else
                {
                    databaseWrapper.SaveFilter(savedFilter);
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        /// <summary>
        /// Handles the delete icon. It deletes the host's selected saved filter on the UI thread,
        /// without asking for confirmation, then reloads the saved filter list. It does nothing
        /// when no saved filter is selected or the host is not a ucCustomerDataControl, and it
        /// leaves the element selections as they are.
        /// </summary>
        private void pnEditFilter_Click(object sender, EventArgs e)
        {
            if (master != null)
            {
                if (master is ucCustomerDataControl)
                {
                    ucCustomerDataControl master = (ucCustomerDataControl)this.master;
                    if (master.GetCurrentSelectFilter() != null)
                    {
                        DatabaseWrapper wrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                        wrapper.Connect();
                        wrapper.DeleteSavedFilter(master.GetCurrentSelectFilter().filterID);
                        wrapper.Disconnect();
                        master.InitSavedFilters();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places four 40x40 icon containers at x = 7, 59, 147 and 199, each with 8-pixel padding
        /// around a docked 24x24 icon panel, and a top-down, non-wrapping, scrolling filter panel
        /// below them at (6,56). Click wiring is: apply to btnSave_Click, reset to
        /// btnDeleteFilters_Click, save to pnSaveFilter_Click, and delete to pnEditFilter_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnContainer = new System.Windows.Forms.Panel();
            this.pnEditFilterContainer = new System.Windows.Forms.Panel();
            this.pnEditFilter = new System.Windows.Forms.Panel();
            this.pnSaveFilterContainer = new System.Windows.Forms.Panel();
            this.pnSaveFilter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnResetFilter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnApplyFilter = new System.Windows.Forms.Panel();
            this.flowFilterControl = new System.Windows.Forms.FlowLayoutPanel();
            this.pnContainer.SuspendLayout();
            this.pnEditFilterContainer.SuspendLayout();
            this.pnSaveFilterContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContainer
            // 
            this.pnContainer.BackColor = System.Drawing.Color.White;
            this.pnContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnContainer.Controls.Add(this.pnEditFilterContainer);
            this.pnContainer.Controls.Add(this.pnSaveFilterContainer);
            this.pnContainer.Controls.Add(this.panel2);
            this.pnContainer.Controls.Add(this.panel1);
            this.pnContainer.Controls.Add(this.flowFilterControl);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(0, 0);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(252, 705);
            this.pnContainer.TabIndex = 0;
            this.pnContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnContainer_Paint);
            // 
            // pnEditFilterContainer
            // 
            this.pnEditFilterContainer.Controls.Add(this.pnEditFilter);
            this.pnEditFilterContainer.Location = new System.Drawing.Point(199, 10);
            this.pnEditFilterContainer.Name = "pnEditFilterContainer";
            this.pnEditFilterContainer.Padding = new System.Windows.Forms.Padding(8);
            this.pnEditFilterContainer.Size = new System.Drawing.Size(40, 40);
            this.pnEditFilterContainer.TabIndex = 40;
            this.pnEditFilterContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // pnEditFilter
            // 
            this.pnEditFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnEditFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEditFilter.Location = new System.Drawing.Point(8, 8);
            this.pnEditFilter.Name = "pnEditFilter";
            this.pnEditFilter.Size = new System.Drawing.Size(24, 24);
            this.pnEditFilter.TabIndex = 1;
            this.pnEditFilter.Click += new System.EventHandler(this.pnEditFilter_Click);
            this.pnEditFilter.MouseEnter += new System.EventHandler(this.pnEditFilter_MouseEnter);
            this.pnEditFilter.MouseLeave += new System.EventHandler(this.pnEditFilter_MouseLeave);
            this.pnEditFilter.MouseHover += new System.EventHandler(this.pnEditFilter_MouseHover);
            // 
            // pnSaveFilterContainer
            // 
            this.pnSaveFilterContainer.Controls.Add(this.pnSaveFilter);
            this.pnSaveFilterContainer.Location = new System.Drawing.Point(147, 10);
            this.pnSaveFilterContainer.Name = "pnSaveFilterContainer";
            this.pnSaveFilterContainer.Padding = new System.Windows.Forms.Padding(8);
            this.pnSaveFilterContainer.Size = new System.Drawing.Size(40, 40);
            this.pnSaveFilterContainer.TabIndex = 39;
            this.pnSaveFilterContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // pnSaveFilter
            // 
            this.pnSaveFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSaveFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSaveFilter.Location = new System.Drawing.Point(8, 8);
            this.pnSaveFilter.Name = "pnSaveFilter";
            this.pnSaveFilter.Size = new System.Drawing.Size(24, 24);
            this.pnSaveFilter.TabIndex = 1;
            this.pnSaveFilter.Click += new System.EventHandler(this.pnSaveFilter_Click);
            this.pnSaveFilter.MouseEnter += new System.EventHandler(this.pnSaveFilter_MouseEnter);
            this.pnSaveFilter.MouseLeave += new System.EventHandler(this.pnSaveFilter_MouseLeave);
            this.pnSaveFilter.MouseHover += new System.EventHandler(this.pnSaveFilter_MouseHover);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnResetFilter);
            this.panel2.Location = new System.Drawing.Point(59, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(40, 40);
            this.panel2.TabIndex = 38;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // pnResetFilter
            // 
            this.pnResetFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnResetFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnResetFilter.Location = new System.Drawing.Point(8, 8);
            this.pnResetFilter.Name = "pnResetFilter";
            this.pnResetFilter.Size = new System.Drawing.Size(24, 24);
            this.pnResetFilter.TabIndex = 1;
            this.pnResetFilter.Click += new System.EventHandler(this.btnDeleteFilters_Click);
            this.pnResetFilter.MouseEnter += new System.EventHandler(this.pnResetFilter_MouseEnter);
            this.pnResetFilter.MouseLeave += new System.EventHandler(this.pnResetFilter_MouseLeave);
            this.pnResetFilter.MouseHover += new System.EventHandler(this.pnResetFilter_MouseHover);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnApplyFilter);
            this.panel1.Location = new System.Drawing.Point(7, 10);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(40, 40);
            this.panel1.TabIndex = 37;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // pnApplyFilter
            // 
            this.pnApplyFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnApplyFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnApplyFilter.Location = new System.Drawing.Point(8, 8);
            this.pnApplyFilter.Name = "pnApplyFilter";
            this.pnApplyFilter.Size = new System.Drawing.Size(24, 24);
            this.pnApplyFilter.TabIndex = 1;
            this.pnApplyFilter.Click += new System.EventHandler(this.btnSave_Click);
            this.pnApplyFilter.MouseEnter += new System.EventHandler(this.pnApplyFilter_MouseEnter);
            this.pnApplyFilter.MouseLeave += new System.EventHandler(this.pnApplyFilter_MouseLeave);
            this.pnApplyFilter.MouseHover += new System.EventHandler(this.pnApplyFilter_MouseHover);
            // 
            // flowFilterControl
            // 
            this.flowFilterControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowFilterControl.AutoScroll = true;
            this.flowFilterControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFilterControl.Location = new System.Drawing.Point(6, 56);
            this.flowFilterControl.Name = "flowFilterControl";
            this.flowFilterControl.Size = new System.Drawing.Size(233, 644);
            this.flowFilterControl.TabIndex = 33;
            this.flowFilterControl.WrapContents = false;
            this.flowFilterControl.Paint += new System.Windows.Forms.PaintEventHandler(this.btnApply_Paint);
            // 
            // ucFilterSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContainer);
            this.Name = "ucFilterSelection";
            this.Size = new System.Drawing.Size(252, 705);
            this.pnContainer.ResumeLayout(false);
            this.pnEditFilterContainer.ResumeLayout(false);
            this.pnSaveFilterContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
