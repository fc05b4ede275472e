/*
 * Lets the user keep a list of named ad-hoc fields, each with a Text, Number or DateTime type, in
 * a two-column grid, and stores the list in the system database. The constructor loads the stored
 * fields, saves a JSON copy of them and fills the grid, tagging each row with its TempField
 * object. Adding and deleting rows changes only the grid. Saving copies the cell values back into
 * the tagged objects, rejects empty or case-insensitively duplicate names, and then writes the
 * whole list. On closing, the grid is serialized again and compared with the JSON copy to detect
 * unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.SystemFields;
using Newtonsoft.Json;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Form for managing ad-hoc fields: adding, configuring and deleting custom fields.
    /// Handles loading, editing and persisting field definitions via a DataGridView.
    /// </summary>
    public class Form_ManageAdHocFields : Form
    {
        /// <summary>
        /// Read once in the constructor; its systemDBConfig opens a new DatabaseWrapper on each
        /// load and save.
        /// </summary>
        private IDO360_DBConfig config;
        private IContainer components;
        private Panel pnMainContainer;
        private Panel panel4;
        private GroupBox groupBox2;
        private Button btnAddNew;
        private Panel panel1;
        private Button btnDelete;
        private GroupBox groupBox3;
        private Button btnSave;
        private Panel panel2;
        private DataGridView dgvFields;
        private Panel panel3;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewComboBoxColumn FType;
        /// <summary>
        /// The enum names in this order become the items of every type combo cell; item 0 (Text) is
        /// the default for new rows, and GetFieldsFromGrid parses these names back with
        /// Enum.TryParse.
        /// </summary>
        private List<string> availableTypes = new List<string>() { TempFieldType.Text.ToString(), TempFieldType.Number.ToString(), TempFieldType.DateTime.ToString() };
        /// <summary>
        /// The loaded objects are the same instances stored in the row Tags, so GetFieldsFromGrid
        /// changes them in place.
        /// </summary>
        List<TempField> tempFields = new List<TempField>();

        /// <summary>
        /// JSON of the list as last loaded or saved; FormClosing compares the grid's serialization
        /// against it.
        /// </summary>
        string currentTempFields = string.Empty;
        string newTempFields = string.Empty;
        private Panel panel5;
        private Button button1;

        /// <summary>
        /// Initializes the form, loads DB configuration and populates the grid with stored temp fields.
        /// </summary>
        public Form_ManageAdHocFields()
        {
            InitializeComponent();
            // Must run before InitTempFields, which needs systemDBConfig.
            config = ConfigWrapper.GetConfigData(false);
            Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields);
            Icon = frmMainApp.softwareBrand.GetIcon();

            btnAddNew.Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields_Add);
            btnDelete.Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields_Delete);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);

            // The columns are looked up by their designer Names "FName" and "FType" here and in
            // every grid method, so renaming a column breaks all of these lookups.
            dgvFields.Columns["FName"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Name);
            dgvFields.Columns["FType"].HeaderText = LocaleWrapper.GetMsg(localeComponent.Type);

            // InitTempFields must run first because PopulateGrid builds its rows from tempFields.
            InitTempFields();
            PopulateGrid();
        }

        /// <summary>
        /// Loads existing temp fields from the database and serializes them to JSON for change detection.
        /// </summary>
        private void InitTempFields()
        {
            DatabaseWrapper db2 = new DatabaseWrapper(config.systemDBConfig);
            tempFields = db2.GetTempFields();
            // Taken before any edit so that FormClosing has a baseline to compare against.
            currentTempFields = JsonConvert.SerializeObject(tempFields);
        }

        /// <summary>
        /// Populates the DataGridView with rows generated from the tempFields list.
        /// Associates each row with its underlying TempField object via Tag.
        /// </summary>
        private void PopulateGrid()
        {
            dgvFields.SuspendLayout();
            // Clearing first lets the method be called again without duplicating rows.
            dgvFields.Rows.Clear();

            foreach (TempField tempField in tempFields)
            {
                int index = dgvFields.Rows.Add();

                ((DataGridViewComboBoxCell)dgvFields.Rows[index].Cells["FType"]).Items.AddRange(availableTypes.ToArray());

                dgvFields.Rows[index].Cells["FName"].Value = tempField.TempFieldName;
                // The value must equal one of the items added just above, otherwise the combo cell
                // fails when displayed; the enum's ToString yields exactly those names.
                dgvFields.Rows[index].Cells["FType"].Value = tempField.TempFieldOptions.FieldType.ToString();

                // The Tag links the row to its object, so properties of TempField that the grid
                // does not show are kept when the list is saved.
                dgvFields.Rows[index].Tag = tempField;
            }

            dgvFields.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);

            // Layout is suspended while rows are added and runs once here.
            dgvFields.ResumeLayout(false);
            dgvFields.PerformLayout();
        }

        /// <summary>
        /// Adds a new empty row to the grid with default field type and sets it for editing.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so there is no placeholder row and the new row is
            // always at Rows.Count - 1.
            dgvFields.Rows.Add();
            TempField tempField = new TempField();

            ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items.AddRange(availableTypes.ToArray());
            // Picks item 0, which is Text.
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FType"]).Items[0];
            dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = tempField;

            // Moves focus to the new row's name cell and opens its editor, so the user can type
            // the name at once.
            dgvFields.CurrentCell = dgvFields.Rows[dgvFields.Rows.Count - 1].Cells["FName"];
            dgvFields.BeginEdit(false);
        }

        /// <summary>
        /// Shows a help dialog explaining the purpose of ad-hoc fields.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string description_DE =
            @"Ad-hoc-Felder sind zusätzliche Eingabefelder, die nicht dauerhaft in der Datenbank gespeichert werden." + Environment.NewLine +
            @"Sie können beim Drucken oder Personalisieren eines Datensatzes spontan mit Werten befüllt und an das Layout übergeben werden." + Environment.NewLine +
            @"So lassen sich flexible, einmalige Informationen einfügen, ohne die Stammdaten zu verändern." + Environment.NewLine + Environment.NewLine +
            @"Die verwendeten Ad-Hoc Felder werden pro Ausweistyp eingestellt.";

            string description_EN =
             @"Ad-hoc fields are additional input fields that are not stored permanently in the database." + Environment.NewLine +
             @"They can be filled with values on the fly when printing or personalizing a record, and passed on to the layout." + Environment.NewLine +
             @"This allows you to include flexible, one-time information without changing the master data." + Environment.NewLine + Environment.NewLine +
             @"Edit a cardtype to select the ad-hoc fields of your choice.";

            // Passes both language texts to the help dialog, with the localized form title as
            // caption.
            FrmHelpDialog.ShowHelp(this, description_DE, description_EN, LocaleWrapper.GetMsg(localeComponent.AdHocFields));
        }

        /// <summary>
        /// Reads the current grid rows and builds a list of TempField objects.
        /// Updates each underlying TempField from the grid cell values.
        /// </summary>
        private List<TempField> GetFieldsFromGrid()
        {
            List<TempField> resultList = new List<TempField>();

            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                // Every row gets a Tag from PopulateGrid or btnAddNew; rows added in any other way
                // would fail this cast.
                TempField tempField = (TempField)row.Tag;

                // An empty cell gives null, which becomes an empty string; IsDataConsistent then
                // rejects it.
                tempField.TempFieldName = row.Cells["FName"].Value?.ToString() ?? string.Empty;
                // An empty or unknown type name falls back to Text instead of failing.
                if (Enum.TryParse(row.Cells["FType"].Value?.ToString() ?? string.Empty, out TempFieldType type))
                {
                    tempField.TempFieldOptions.FieldType = type;
                }
                else
                {
                    tempField.TempFieldOptions.FieldType = TempFieldType.Text;
                }

                resultList.Add(tempField);
            }

            return resultList;
        }

        /// <summary>
        /// Validates the entered field data. Checks for empty names and duplicate field names (case-insensitive).
        /// Returns true if data is consistent, false otherwise.
        /// </summary>
        private bool IsDataConsistent(List<TempField> fields)
        {
            foreach (var field in fields)
            {
                // One blank or whitespace-only name rejects the whole list.
                if (string.IsNullOrWhiteSpace(field.TempFieldName))
                {
                    return false;
                }
            }

            // Names are compared in lower case, so "Size" and "size" count as duplicates.
            var duplicates = fields
            .GroupBy(f => f.TempFieldName.ToLower())
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

            if (duplicates.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the current field configuration from the grid to the database.
        /// Shows an error if the data is inconsistent (empty or duplicate names).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // This overwrites the tagged objects with the grid values even if validation then
            // fails.
            List<TempField> resultList = GetFieldsFromGrid();

            // Nothing is written while any name is empty or duplicated.
            if (!IsDataConsistent(resultList))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.AdHocFields_Error_Msg), LocaleWrapper.GetMsg(localeComponent.AdHocFields), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.SaveSettings(resultList);

            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_SettingsSaved), LocaleWrapper.GetMsg(localeComponent.AdHocFields), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Handles form closing: detects unsaved changes and prompts the user to save or discard.
        /// </summary>
        private void Form_ManageAdHocFields_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the final content matters: adding a row and deleting it again gives the same
            // JSON, so no prompt appears.
            List<TempField> resultList = GetFieldsFromGrid();
            string res = JsonConvert.SerializeObject(resultList);

            if (currentTempFields != res)
            {
                // Yes saves and closes, No closes without saving by falling through, and Cancel
                // keeps the form open.
                DialogResult dialogResult = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.SaveChanges), LocaleWrapper.GetMsg(localeComponent.AdHocFields), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    if (!IsDataConsistent(resultList))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.AdHocFields_Error_Msg), LocaleWrapper.GetMsg(localeComponent.AdHocFields), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Keeps the form open so the user can correct the names instead of losing
                        // them.
                        e.Cancel = true;
                        return;
                    }

                    this.SaveSettings(resultList);

                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_SettingsSaved), LocaleWrapper.GetMsg(localeComponent.AdHocFields), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Persists the given fields list to the database.
        /// </summary>
        private void SaveSettings(List<TempField> fields)
        {
            DatabaseWrapper db2 = new DatabaseWrapper(config.systemDBConfig);
            // The whole list is passed, so rows deleted in the grid are simply absent from what is
            // saved.
            db2.SaveTempFields(fields);

            newTempFields = JsonConvert.SerializeObject(fields);
            // Refreshing the baseline stops FormClosing from asking again about changes that are
            // already saved.
            currentTempFields = JsonConvert.SerializeObject(fields);
        }

        /// <summary>
        /// Deletes the currently selected row from the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is false and selection is full-row, so at most one row is removed;
                // the database changes only on a later save.
                if (dgvFields.Rows.Count > 0 && dgvFields.SelectedRows.Count > 0)
                {
                    int index = dgvFields.SelectedRows[0].Index;
                    dgvFields.Rows.RemoveAt(index);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Releases all resources used by the component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout: the column Names FName and FType, AllowUserToAddRows set to
        /// false and the FormClosing handler are all relied on by the code above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ManageAdHocFields));
            pnMainContainer = new Panel();
            panel2 = new Panel();
            dgvFields = new DataGridView();
            FName = new DataGridViewTextBoxColumn();
            FType = new DataGridViewComboBoxColumn();
            panel3 = new Panel();
            groupBox3 = new GroupBox();
            btnSave = new Button();
            panel4 = new Panel();
            groupBox2 = new GroupBox();
            button1 = new Button();
            panel5 = new Panel();
            btnDelete = new Button();
            panel1 = new Panel();
            btnAddNew = new Button();
            pnMainContainer.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFields).BeginInit();
            panel3.SuspendLayout();
            groupBox3.SuspendLayout();
            panel4.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // pnMainContainer
            // 
            pnMainContainer.AutoScroll = true;
            pnMainContainer.Controls.Add(panel2);
            pnMainContainer.Controls.Add(panel3);
            pnMainContainer.Controls.Add(panel4);
            pnMainContainer.Dock = DockStyle.Fill;
            pnMainContainer.Location = new Point(10, 10);
            pnMainContainer.Name = "pnMainContainer";
            pnMainContainer.Size = new Size(301, 468);
            pnMainContainer.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.AutoScroll = true;
            panel2.BackColor = Color.White;
            panel2.Controls.Add(dgvFields);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 64);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(0, 5, 0, 5);
            panel2.Size = new Size(301, 358);
            panel2.TabIndex = 17;
            // 
            // dgvFields
            // 
            dgvFields.AllowUserToAddRows = false;
            dgvFields.AllowUserToDeleteRows = false;
            dgvFields.AllowUserToResizeRows = false;
            dgvFields.BackgroundColor = Color.White;
            dgvFields.BorderStyle = BorderStyle.None;
            dgvFields.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvFields.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvFields.ColumnHeadersHeight = 30;
            dgvFields.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvFields.Columns.AddRange(new DataGridViewColumn[] { FName, FType });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvFields.DefaultCellStyle = dataGridViewCellStyle2;
            dgvFields.Dock = DockStyle.Fill;
            dgvFields.EnableHeadersVisualStyles = false;
            dgvFields.Location = new Point(0, 5);
            dgvFields.MultiSelect = false;
            dgvFields.Name = "dgvFields";
            dgvFields.RowHeadersVisible = false;
            dgvFields.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dgvFields.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvFields.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFields.Size = new Size(301, 348);
            dgvFields.TabIndex = 2;
            // 
            // FName
            // 
            FName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FName.HeaderText = "Name";
            FName.Name = "FName";
            FName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FType
            // 
            FType.HeaderText = "Typ";
            FType.Name = "FType";
            FType.Resizable = DataGridViewTriState.True;
            FType.Width = 120;
            // 
            // panel3
            // 
            panel3.AutoScroll = true;
            panel3.Controls.Add(groupBox3);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 422);
            panel3.Name = "panel3";
            panel3.Size = new Size(301, 46);
            panel3.TabIndex = 3;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(btnSave);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new Point(0, 0);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(5, 0, 5, 7);
            groupBox3.Size = new Size(301, 46);
            groupBox3.TabIndex = 17;
            groupBox3.TabStop = false;
            // 
            // btnSave
            // 
            btnSave.Dock = DockStyle.Right;
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(164, 13);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(132, 26);
            btnSave.TabIndex = 0;
            btnSave.Text = "Speichern";
            btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // panel4
            // 
            panel4.AutoScroll = true;
            panel4.Controls.Add(groupBox2);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(0, 5, 0, 5);
            panel4.Size = new Size(301, 64);
            panel4.TabIndex = 16;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(button1);
            groupBox2.Controls.Add(panel5);
            groupBox2.Controls.Add(btnDelete);
            groupBox2.Controls.Add(panel1);
            groupBox2.Controls.Add(btnAddNew);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(0, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(5, 5, 10, 10);
            groupBox2.Size = new Size(301, 54);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // 
            // button1
            // 
            button1.Dock = DockStyle.Left;
            button1.Location = new Point(277, 18);
            button1.Name = "button1";
            button1.Size = new Size(19, 26);
            button1.TabIndex = 21;
            button1.Text = "?";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // panel5
            // 
            panel5.Dock = DockStyle.Left;
            panel5.Location = new Point(272, 18);
            panel5.Name = "panel5";
            panel5.Size = new Size(5, 26);
            panel5.TabIndex = 20;
            // 
            // btnDelete
            // 
            btnDelete.BackgroundImageLayout = ImageLayout.Zoom;
            btnDelete.Dock = DockStyle.Left;
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.Location = new Point(141, 18);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(131, 26);
            btnDelete.TabIndex = 11;
            btnDelete.Text = "Kundenfeld löschen";
            btnDelete.TextAlign = ContentAlignment.MiddleRight;
            btnDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(136, 18);
            panel1.Name = "panel1";
            panel1.Size = new Size(5, 26);
            panel1.TabIndex = 19;
            // 
            // btnAddNew
            // 
            btnAddNew.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddNew.Dock = DockStyle.Left;
            btnAddNew.Image = (Image)resources.GetObject("btnAddNew.Image");
            btnAddNew.Location = new Point(5, 18);
            btnAddNew.Name = "btnAddNew";
            btnAddNew.Size = new Size(131, 26);
            btnAddNew.TabIndex = 7;
            btnAddNew.Text = "Kundenfeld anlegen";
            btnAddNew.TextAlign = ContentAlignment.MiddleRight;
            btnAddNew.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAddNew.UseVisualStyleBackColor = true;
            btnAddNew.Click += btnAddNew_Click;
            // 
            // Form_ManageAdHocFields
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.White;
            ClientSize = new Size(321, 488);
            Controls.Add(pnMainContainer);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_ManageAdHocFields";
            Padding = new Padding(10);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form_ManageAdHocFields";
            FormClosing += Form_ManageAdHocFields_FormClosing;
            pnMainContainer.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvFields).EndInit();
            panel3.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
