using System;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Language;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Connection settings for the customer and system databases. One page per database type
    /// (SQL Server, Oracle with a SQL Server system database, Access); the page of the stored type
    /// opens first. The pages test the connection, create databases and tables and write the
    /// configuration through ConfigWrapper. Saving closes the dialog with OK; closing it any other
    /// way returns Cancel.
    /// </summary>
    public partial class frmDatabaseSettings : Form
    {
        private enum DBPage
        {
            MSSQL,
            ORACLE,
            ACCESS
        }

        /// <summary>
        /// Set by the cancel button, which closes without asking to save.
        /// </summary>
        private bool discard;

        public frmDatabaseSettings()
        {
            InitializeComponent();
        }

        private void frmDatabaseSettings_Load(object sender, EventArgs e)
        {
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Connection);
            lbDBType.Text = LocaleWrapper.GetMsg(localeComponent.DBType);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            btnReqFields.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredFields);

            DBPage page = DBPage.MSSQL;
            try
            {
                DB_TYPE dbType = ConfigWrapper.GetConfigData(false).customerDBConfig.dbType;
                if (dbType == DB_TYPE.ORACLE)
                    page = DBPage.ORACLE;
                else if (dbType == DB_TYPE.MS_ACCESS)
                    page = DBPage.ACCESS;

                // Every page loads its values only when the stored type is its own; the others
                // just get their texts.
                mssqlSystemConnection1.InitSettings();
                mssqlConnection1.InitSettings(mssqlSystemConnection1);
                mssqlSystemConnection2.InitSettings(true);
                oracleConnection1.InitSettings(mssqlSystemConnection2);
                accessConnection1.InitSettings();
            }
            catch (Exception ex)
            {
                // A broken or missing configuration still opens the dialog, so it can be entered
                // anew.
                MessageBox.Show(ex.Message, LocaleWrapper.GetMsg(localeComponent.Txt_Connection), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            cbDBType.SelectedIndex = (int)page;
        }

        private DBPage CurrentPage()
        {
            return (DBPage)cbDBType.SelectedIndex;
        }

        private void cbDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnMSSQL.Visible = CurrentPage() == DBPage.MSSQL;
            pnOracle.Visible = CurrentPage() == DBPage.ORACLE;
            pnAccess.Visible = CurrentPage() == DBPage.ACCESS;
        }

        private bool SaveCurrentPage(bool saveToFile)
        {
            switch (CurrentPage())
            {
                case DBPage.ORACLE:
                    return oracleConnection1.SaveSettings(saveToFile);
                case DBPage.ACCESS:
                    return accessConnection1.SaveSettings(saveToFile);
                default:
                    return mssqlConnection1.SaveSettings(saveToFile);
            }
        }

        private bool CurrentPageChanged()
        {
            switch (CurrentPage())
            {
                case DBPage.ORACLE:
                    return oracleConnection1.SettingsChanged();
                case DBPage.ACCESS:
                    return accessConnection1.SettingsChanged();
                default:
                    return mssqlConnection1.SettingsChanged();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!SaveCurrentPage(false))
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Writes the entered connection to a new, named configuration file. The current
        /// configuration stays as it is and the dialog stays open.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            SaveCurrentPage(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            discard = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Maps the required system fields to columns of the saved customer table. The form loads
        /// the columns in the background and comes back through Notify.
        /// </summary>
        private void btnReqFields_Click(object sender, EventArgs e)
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            frmReqFields reqFields = new frmReqFields(config.customerDBConfig, config.systemDBConfig, config.customerTable);
            reqFields.Sub(this);
        }

        public void Notify(frmReqFields reqFields)
        {
            reqFields.ShowDialog(this);
        }

        /// <summary>
        /// Unsaved changes on the shown page are offered for saving. A failed save keeps the
        /// dialog open.
        /// </summary>
        private void frmDatabaseSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK || discard)
            {
                return;
            }

            bool changed;
            try
            {
                changed = CurrentPageChanged();
            }
            catch (Exception)
            {
                // Without a loaded configuration there is nothing to compare with, so the entries
                // count as changed.
                changed = true;
            }
            if (!changed)
            {
                return;
            }

            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (SaveCurrentPage(false))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
