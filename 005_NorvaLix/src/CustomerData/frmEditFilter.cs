/*
 * Lists the saved filters in a grid with a delete button on each row, and deletes a filter from
 * the database when its button is clicked. The database wrapper is created in Load, connected in
 * Shown and disconnected in FormClosing, so a delete uses the connection opened at Shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{

    /// <summary>
    /// A Panel with buffering activated so the rendering is smooth
    /// </summary>
    class BufferedPanel : Panel
    {

        /// <summary>
        /// Double buffering draws off screen before painting, and ResizeRedraw repaints the whole
        /// panel on every resize instead of only the newly exposed area.
        /// </summary>
        public BufferedPanel()
            : base()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

    }
    public class frmEditFilter : Form
    {
        private IContainer components = null;
        private DataGridView dgvFilters;
        private DataGridViewTextBoxColumn colFileField;
        private DataGridViewButtonColumn Column1;
        private Database.DatabaseWrapper db;

        public frmEditFilter()
        {
            InitializeComponent();
            // Clears the header of the button column, which is the second column added in
            // InitializeComponent.
            dgvFilters.Columns[1].HeaderText = "";
        }

        /// <summary>
        /// loads the saved filters into the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEditFilter_Load(object sender, EventArgs e)
        {
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            db = new Database.DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().systemDBConfig);
            foreach (var item in db.GetFilterList())
            {
                // AllowUserToAddRows is false, so the grid has no placeholder row and Rows.Count -
                // 1 is the row just added; its Tag keeps the saved filter so the delete handler
                // can find its ID.
                this.dgvFilters.Rows.Add(item.name);
                this.dgvFilters.Rows[this.dgvFilters.Rows.Count - 1].Tag = item;
                this.dgvFilters.Rows[this.dgvFilters.Rows.Count - 1].Cells[1].Value = Language.LocaleWrapper.GetMsg(Language.localeComponent.Btn_Delete);
            }
        }

        /// <summary>
        /// handles the click of the delete button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFilters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the button column count, and RowIndex is -1 for a header click, which
            // the inner check skips.
            if ((sender as DataGridView).Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (e.RowIndex >= 0)
                {
                    int id = (this.dgvFilters.Rows[e.RowIndex].Tag as DataStructures.CSavedFilter).filterID;
                    // The row is removed only after the database call returns, so a delete that
                    // throws leaves the row in the grid.
                    this.db.DeleteSavedFilter(id);
                    this.dgvFilters.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        private void frmEditFilter_Shown(object sender, EventArgs e)
        {
            this.db.Connect();
        }

        private void frmEditFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.db.Disconnect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditFilter));
            dgvFilters = new System.Windows.Forms.DataGridView();
            colFileField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)dgvFilters).BeginInit();
            SuspendLayout();
            dgvFilters.AllowUserToAddRows = false;
            dgvFilters.AllowUserToDeleteRows = false;
            dgvFilters.AllowUserToResizeRows = false;
            dgvFilters.BackgroundColor = System.Drawing.Color.White;
            dgvFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvFilters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvFilters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colFileField, Column1 });
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvFilters.DefaultCellStyle = dataGridViewCellStyle4;
            dgvFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvFilters.EnableHeadersVisualStyles = false;
            dgvFilters.Location = new System.Drawing.Point(10, 10);
            dgvFilters.MultiSelect = false;
            dgvFilters.Name = "dgvFilters";
            dgvFilters.RowHeadersVisible = false;
            dgvFilters.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dgvFilters.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            dgvFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvFilters.Size = new System.Drawing.Size(219, 366);
            dgvFilters.TabIndex = 2;
            dgvFilters.CellContentClick += dgvFilters_CellContentClick;
            colFileField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colFileField.HeaderText = "Name";
            colFileField.Name = "colFileField";
            colFileField.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colFileField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column1.HeaderText = "Anzeigen";
            Column1.Name = "Column1";
            Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column1.Width = 60;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(239, 386);
            Controls.Add(dgvFilters);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditFilter";
            Padding = new System.Windows.Forms.Padding(10);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmEditFilter_FormClosing);
            Load += new System.EventHandler(frmEditFilter_Load);
            Shown += new System.EventHandler(frmEditFilter_Shown);
            ((System.ComponentModel.ISupportInitialize)dgvFilters).EndInit();
            ResumeLayout(false);
        }
    }

}
