using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;
using DRAROTIA.Core.Models;

namespace NorvaLix
{
    /// <summary>
    /// Edits the script buttons: one ucScriptButton page per stored button. Save writes all of
    /// them back to the system database.
    /// </summary>
    public partial class frmScriptButtons : Form
    {
        private List<ucScriptButton> buttonPages = new List<ucScriptButton>();

        /// <summary>
        /// The record views read the buttons from the database each time they load a record, so
        /// neither view needs a call here after saving.
        /// </summary>
        public frmScriptButtons(ucCustomerDataControl customerDataControl, ucAddNewCustomer addNewCustomer)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.UserDefinedActions);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
        }

        /// <summary>
        /// Loads the stored buttons and the field names offered as output fields. Returns false
        /// when the configuration cannot be read.
        /// </summary>
        public bool InitSettings()
        {
            try
            {
                IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

                List<ScriptButtonConfig> buttons = systemDB.GetScriptButtons();

                // Output fields are matched by customer column name first, then by system field
                // name, so both are offered.
                List<string> allColumns = new List<string>();
                foreach (CustomerField column in customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, ""))
                {
                    allColumns.Add(column.name);
                }
                foreach (SystemField field in systemDB.GetSystemFields())
                {
                    allColumns.Add(field.systemField.ToString());
                }

                tcButtons.TabPages.Clear();
                buttonPages.Clear();
                for (int i = 0; i < buttons.Count; i++)
                {
                    ucScriptButton page = new ucScriptButton();
                    page.Dock = DockStyle.Fill;
                    page.InitButtonSettings(buttons[i], allColumns);

                    TabPage tab = new TabPage("Button " + (i + 1));
                    tab.BackColor = System.Drawing.Color.White;
                    tab.Controls.Add(page);
                    tcButtons.TabPages.Add(tab);
                    buttonPages.Add(page);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Script Buttons", ex.Message, LogType.ERROR);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<ScriptButtonConfig> buttons = new List<ScriptButtonConfig>();
            foreach (ucScriptButton page in buttonPages)
            {
                buttons.Add(page.GetScriptButtonConfig());
            }

            try
            {
                DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
                systemDB.SaveScriptButtons(buttons);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Error_Saving) + ": " + ex.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
