/*
 * Shows the change history of one card type in a grid and previews the front and back layouts of
 * the selected historical version. After construction the owner calls InitBackground: a background
 * worker connects to the system database and loads users, the create/edit/delete action IDs, four
 * protocol columns and the matching protocol entries. On completion the grid columns and rows are
 * built, the first row is selected and the owner is told through Notify_frm. Each selection change
 * loads the card type at that row's version and renders both sides, either through the layout
 * editor or through the report data-table path, depending on frmMainApp.useLayoutEditor.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using NorvaLix.Properties;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;

namespace NorvaLix.src.Logging
{
    public partial class frmCardHistory : Form
    {
        /// <summary>
        /// Protocol entry IDs returned by the history search; its count decides whether an initial
        /// row is selected once the grid is filled.
        /// </summary>
        private List<BigInteger> IdList = new List<BigInteger>();
        /// <summary>
        /// Filled in a fixed order (action time, user, action, card type version) that
        /// SetDgvEntry's row values must follow.
        /// </summary>
        private List<CustomerField> ProtocolColumns = new List<CustomerField>();
        private List<IDO360_User> users = new List<IDO360_User>();
        /// <summary>
        /// The three action IDs that restrict the history search to create, edit and delete events
        /// of card types.
        /// </summary>
        private List<int> actions = new List<int>();
        private int cardID;
        private DatabaseWrapper systemDB;
        private DatabaseWrapper customerDB;
        private IDO360_DBConfig config;
        private List<SkyProtocolEntry> protocolEntries = new List<SkyProtocolEntry>();
        /// <summary>
        /// Customer columns followed by system fields, handed to the report data table when
        /// building previews without the layout editor.
        /// </summary>
        private List<object> columns = new List<object>();
        /// <summary>
        /// Owner control that is notified once the grid has been populated.
        /// </summary>
        private ucCardTypesControl master;

        /// <summary>
        /// Only creates the database wrappers; the system connection is opened later in the worker,
        /// so InitBackground must run before any data is available.
        /// </summary>
        public frmCardHistory(int cardID, ucCardTypesControl master)
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_History);
            lbFrontPreview.Text = LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = LocaleWrapper.GetMsg(localeComponent.Back);
            
            // Apply selection colors
            this.dgvProtocolOverview.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(220, 235, 250);
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(220, 235, 250);

            config = ConfigWrapper.GetConfigData(false);
            systemDB = new DatabaseWrapper(config.systemDBConfig);
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            this.cardID = cardID;
            this.master = master;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs an extended window style bit into the creation parameters, so every handle
                // created for this form carries it.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Draws a light gray rounded rectangle with a corner radius of 10; consecutive arcs in one
        /// GraphicsPath figure are joined by straight lines, giving the top, right and bottom
        /// edges.
        /// </summary>
        private void pnPreviewContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int borderRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            // The right and bottom arcs are inset by 2 pixels so the 1-pixel pen stays inside the
            // control; for a width of 200 the right arcs span x 188 to 198.
            path.AddArc(control.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            path.AddArc(control.Width - borderRadius - 2, control.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            path.AddArc(0, control.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // Closes the left edge by running up to y = radius / 2, which is where the top-left
            // arc (starting at 180 degrees) begins.
            path.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        /// <summary>
        /// Entry point the owner must call after construction; loading runs off the UI thread and
        /// the grid is built in the completion handler.
        /// </summary>
        public void InitBackground()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += InitWorker_DoWork;
            worker.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after DoWork has filled the lists, so it can read them without locking; when the
        /// worker was started from the UI thread, this handler is raised there and may touch the
        /// grid.
        /// </summary>
        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dgvProtocolOverview.SuspendLayout();
            // A fixed-width empty first column; SetDgvEntry puts an empty string in it so the
            // remaining values line up with the protocol columns.
            DataGridViewTextBoxColumn reasonColumn = new DataGridViewTextBoxColumn();
            reasonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            reasonColumn.Name = "SpacerCol";
            reasonColumn.HeaderText = "";
            reasonColumn.Width = 20;
            dgvProtocolOverview.Columns.Add(reasonColumn);
            foreach (var column in ProtocolColumns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                col.Name = column.name;
                col.HeaderText = string.IsNullOrEmpty(column.localeName) ? column.name : column.localeName;
                // The column keeps its protocol field in Tag for later lookup.
                col.Tag = column;
                dgvProtocolOverview.Columns.Add(col);
            }

            foreach (var entry in protocolEntries)
            {
                SetDgvEntry(entry);
            }
            // Subscribed only after all rows are added, so adding rows does not trigger preview
            // rendering row by row.
            dgvProtocolOverview.SelectionChanged += dgvProtocolOverview_SelectionChanged;

            // With no history entries the grid stays empty and the preview boxes keep their
            // initial images.
            if (IdList.Count > 0)
            {
                dgvProtocolOverview.Rows[0].Selected = true;
                dgvProtocolOverview_SelectionChanged(this, new EventArgs());
            }

            dgvProtocolOverview.ResumeLayout(false);
            dgvProtocolOverview.PerformLayout();

            // Called last, after layout has been resumed and the preview rendered.
            master.Notify_frm(this);
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills fields and must not touch controls.
        /// </summary>
        private void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            systemDB.Connect();
            users = systemDB.GetUsers();
            int id = systemDB.GetUserActionID(UserAction.CREATE_CARDTYPE);
            actions.Add(id);
            id = systemDB.GetUserActionID(UserAction.EDIT_CARDTYPE);
            actions.Add(id);
            id = systemDB.GetUserActionID(UserAction.DELETE_CARDTYPE);
            actions.Add(id);

            List<CustomerField> protocolFields = new List<CustomerField>();
            // Each of the following loops takes the first field with a given name, so
            // ProtocolColumns ends up in a fixed order; a name that is absent is simply skipped.
            protocolFields = systemDB.GetCustomerColumns(DB_Tables.PROTOCOL.ToString(), true, "");
            foreach (CustomerField field in protocolFields)
            {
                if (field.name.Equals(Col_Protocol.ACTION_TIME.ToString()))
                {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in protocolFields)
            {
                if (field.name.Equals(Col_Protocol.USER_ID.ToString()))
                {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in protocolFields)
            {
                if (field.name.Equals(Col_Protocol.ACTION_ID.ToString()))
                {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in protocolFields)
            {
                if (field.name.Equals(Col_ProtocolCardtype.CARDTYPE_VERSION.ToString()))
                {
                    ProtocolColumns.Add(field);
                    break;
                }
            }

            // One protocol entry is fetched per ID, so protocolEntries keeps the order of the
            // search result.
            IdList = systemDB.SearchCardtypeHistory(cardID, actions);
            protocolEntries.Clear();
            foreach (var id1 in IdList)
            {
                protocolEntries.Add(systemDB.GetProtocolEntry(id1));
            }

            columns = new List<object>();
            List<SystemField> systemColumns = customerDB.GetSystemFields();
            List<CustomerField> customerColumns = customerDB.GetCustomerColumns(config.customerTable, false, "");
            List<string> visibleColumns = systemDB.GetVisibleColumns();

            // Customer columns are added before system fields, and the report data table receives
            // them in this order.
            foreach (var col in customerColumns)
            {
                columns.Add(col);
            }
            foreach (var col in systemColumns)
            {
                columns.Add(col);
            }
        }

        private void frmCardHistory_Load(object sender, EventArgs e)
        {
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        private void InitOverviewDGV()
        {
        }

        /// <summary>
        /// Row values are the spacer, date, user name, action display text and card type version,
        /// matching the column order built in the completion handler.
        /// </summary>
        private void SetDgvEntry(SkyProtocolEntry entry)
        {
            List<object> data = new List<object>();
            data.Add("");
            data.Add(entry.date.ToString());
            string user = "";
            // Linear lookup of the user name; an entry whose user is not in the loaded list shows
            // an empty name.
            foreach (var x in users)
            {
                if (x.userId == entry.userId)
                {
                    user = x.userName;
                    break;
                }
            }
            data.Add(user);
            string userAction = UserActionWrapper.GetDisplayValue(entry.userAction);
            data.Add(userAction);

            string cardTypeVersion = entry.cardtypeVer.ToString();
            data.Add(cardTypeVersion);

            dgvProtocolOverview.Rows.Add(data.ToArray());
            // The entry is stored in the row's Tag so the selection handler can read its card type
            // and version.
            dgvProtocolOverview.Rows[dgvProtocolOverview.Rows.Count - 1].Tag = entry;
        }

        private void frmCardHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the system connection, opened by the worker, is closed here.
            systemDB.Disconnect();
        }

        private void dgvProtocolOverview_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Takes the first selected row; its Tag holds the protocol entry set by
                // SetDgvEntry.
                var current = (SkyProtocolEntry)dgvProtocolOverview.SelectedRows[0].Tag;
                IDO360_CardType cardtype = systemDB.GetCardtype(current.cardtype, true, current.cardtypeVer, false, true);

                Image previewFront = Resources.blank_white;
                Image previewBack = Resources.blank_white;

                // With the layout editor an empty layout keeps the blank white image; without it
                // the report path is still run with an empty layout to produce a preview.
                if (!string.IsNullOrEmpty(cardtype.layoutFront))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        previewFront = LayoutEditorWrapper.GetPreviewImage(cardtype.layoutFront, new List<VarFieldDesc>());
                    }
                    else
                    {
                        FastReportWrapper.InitDatatable(columns, cardtype.layoutFront, null, "", null);
                        previewFront = FastReportWrapper.GetPreview();
                    }
                }
                else if (!frmMainApp.useLayoutEditor)
                {
                    FastReportWrapper.InitDatatable(columns, "", null, "", null);
                    previewFront = FastReportWrapper.GetPreview();
                }

                if (!string.IsNullOrEmpty(cardtype.layoutBack))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        previewBack = LayoutEditorWrapper.GetPreviewImage(cardtype.layoutBack, new List<VarFieldDesc>());
                    }
                    else
                    {
                        FastReportWrapper.InitDatatable(columns, cardtype.layoutBack, null, "", null);
                        previewBack = FastReportWrapper.GetPreview();
                    }
                }
                else if (!frmMainApp.useLayoutEditor)
                {
                    FastReportWrapper.InitDatatable(columns, "", null, "", null);
                    previewBack = FastReportWrapper.GetPreview();
                }

                // Corner radius 25 for layout editor images and 10 for report previews before they
                // are shown.
                if (frmMainApp.useLayoutEditor)
                {
                    previewFront = RoundedImageWrapper.RoundCorners(previewFront, 25, Color.White);
                    previewBack = RoundedImageWrapper.RoundCorners(previewBack, 25, Color.White);
                }
                else
                {
                    previewFront = RoundedImageWrapper.RoundCorners(previewFront, 10, Color.White);
                    previewBack = RoundedImageWrapper.RoundCorners(previewBack, 10, Color.White);
                }

                pbFront.Image = previewFront;
                pbBack.Image = previewBack;
            }
            catch (Exception)
            {
                // Any failure, including an empty selection, clears both preview boxes instead of
                // keeping images of a previous row.
                pbFront.Image = null;
                pbBack.Image = null;
            }
        }
    }
}
