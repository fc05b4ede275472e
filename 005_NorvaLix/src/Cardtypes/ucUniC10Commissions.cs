using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;

namespace NorvaLix.src.Cardtypes
{
    /// <summary>
    /// Coding settings of a card type when the coding data comes from the UniC10 web service: the
    /// commission whose bundle list is used for coding, the coding batch name and the column that
    /// holds the card number. Loading a commission fetches its bundle list from the service; each
    /// entry becomes a coding file.
    /// </summary>
    public partial class ucUniC10Commissions : UserControl
    {
        public string cardIdField = "";
        /// <summary>
        /// JSON of the coding information as passed in, "null" when there was none. The card type
        /// editor compares it with GetCurrentCodingInfo to find unsaved changes.
        /// </summary>
        public string loadedJSONString = "";

        private UniC10CodingInformation loadedInfo;
        private int savedCommission;
        private int codingBatchId;
        private List<CodingFile> commissions = new List<CodingFile>();

        public ucUniC10Commissions(UniC10CodingInformation codingInfo, int cardTypeId, bool copy, string cardIdColumn)
        {
            InitializeComponent();
            loadedJSONString = JsonConvert.SerializeObject(codingInfo);
            loadedInfo = codingInfo;
            cardIdField = cardIdColumn;

            lbCardIdField.Text = LocaleWrapper.GetMsg(localeComponent.CardId);

            if (codingInfo != null)
            {
                savedCommission = codingInfo.savedCommission;
                // A copied card type gets its own coding batch; its id is looked up when it is
                // saved.
                codingBatchId = copy ? 0 : codingInfo.codingBatchId;
                if (codingInfo.commissions != null)
                {
                    commissions = codingInfo.commissions;
                }
                tbBatchName.Text = codingInfo.batchName;
                if (savedCommission != 0)
                {
                    tbCommissionId.Text = savedCommission.ToString();
                }
                foreach (CodingFile file in commissions)
                {
                    lstCommissions.Items.Add(file.fileName);
                }
            }

            // The card number can be taken from a system field or a customer column, as on the
            // file coding page.
            try
            {
                IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                foreach (SystemField systemField in systemDB.GetSystemFields())
                {
                    cbCardIdField.Items.Add(systemField.systemFieldName);
                }
                foreach (CustomerField customerField in customerDB.GetCustomerColumns(config.customerTable))
                {
                    cbCardIdField.Items.Add(customerField.name);
                }
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(cardIdField) && !cbCardIdField.Items.Contains(cardIdField))
            {
                cbCardIdField.Items.Add(cardIdField);
            }
            cbCardIdField.SelectedItem = cardIdField;
        }

        /// <summary>
        /// The coding information as entered. Values the page does not show are carried over from
        /// the information passed in.
        /// </summary>
        public UniC10CodingInformation GetCurrentCodingInfo()
        {
            UniC10CodingInformation info = loadedInfo == null
                ? new UniC10CodingInformation()
                : JsonConvert.DeserializeObject<UniC10CodingInformation>(loadedJSONString);

            // An empty box keeps a batch name that was never set, so an untouched page compares
            // equal to what was loaded.
            if (!(string.IsNullOrEmpty(tbBatchName.Text) && string.IsNullOrEmpty(info.batchName)))
            {
                info.batchName = tbBatchName.Text;
            }
            info.codingBatchId = codingBatchId;
            info.savedCommission = savedCommission;
            info.commissions = commissions;
            return info;
        }

        /// <summary>
        /// Called once after the page is shown: marks the stored commission in the list of the
        /// commissions the service currently offers for it. The stored coding files are kept.
        /// </summary>
        public void SetSavedCommission()
        {
            if (savedCommission == 0)
            {
                return;
            }
            List<UniC10Commission> available;
            try
            {
                available = new UniC10Wrapper().GetCommissions(savedCommission);
            }
            catch (Exception)
            {
                // Without a configured service connection the stored values are just kept.
                return;
            }
            for (int i = 0; i < available.Count; i++)
            {
                if (available[i].commissionID == (uint)savedCommission)
                {
                    lbService.Text = available[i].name;
                    break;
                }
            }
        }

        /// <summary>
        /// Fetches the bundle list of the entered commission and takes it as the coding files.
        /// A new commission needs a new coding batch.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            int commissionId;
            if (!int.TryParse(tbCommissionId.Text, out commissionId) || commissionId <= 0)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }

            List<UniC10Commission> bundle = new List<UniC10Commission>();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bundle = new UniC10Wrapper().GetCommissions(commissionId);
            }
            catch (Exception)
            {
            }
            Cursor.Current = Cursors.Default;
            if (bundle.Count == 0)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Webservice));
                return;
            }

            List<CodingFile> files = new List<CodingFile>();
            lstCommissions.Items.Clear();
            lbService.Text = "";
            foreach (UniC10Commission commission in bundle)
            {
                CodingFile file = new CodingFile();
                file.id = (int)commission.commissionID;
                file.fileName = commission.name;
                file.codingSettings.xmlString = commission.commissionVersion.xmlFile;
                files.Add(file);
                lstCommissions.Items.Add(commission.name);
                if (commission.commissionID == (uint)commissionId)
                {
                    lbService.Text = commission.name;
                }
            }

            commissions = files;
            savedCommission = commissionId;
            codingBatchId = 0;
        }

        private void cbCardIdField_SelectedIndexChanged(object sender, EventArgs e)
        {
            cardIdField = Convert.ToString(cbCardIdField.SelectedItem);
        }
    }
}
