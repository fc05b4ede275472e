/*
 * Shows a dialog where the user picks a customer column and a UID converter for each of two UID
 * slots, and writes the choices into a UIDConverterSettings object. The caller should call
 * InitCustomerFields and InitUIDConverter before showing the form, because the Load handler reads
 * their state only once. On load, the combo boxes are filled from the encoder's converter list and
 * the customer fields, and the current settings are preselected. The OK handler writes the
 * selections back into the held settings and closes the form.
 */
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Cardtypes
{
    public partial class frmCustomUIDConverter : Form
    {
        List<CustomerField> customerFields = new List<CustomerField>();
        UIDConverterSettings converterSettings = new UIDConverterSettings();

        public frmCustomUIDConverter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps only the CustomerField entries from allFields, adds them to any fields already
        /// collected, and sorts the result by name. A null list changes nothing.
        /// </summary>
        public void InitCustomerFields(List<object> allFields)
        {
            if (allFields == null)
                return;

            foreach (var field in allFields)
            {
                if (field is CustomerField)
                {
                    customerFields.Add((CustomerField)field);
                }
            }

            if (customerFields.Count > 0)
            {
                customerFields = (from x in customerFields orderby x.name select x).ToList();
            }
        }

        /// <summary>
        /// A null argument is ignored, so the default settings object stays in place. Otherwise the
        /// given object is held, and the OK handler writes into it.
        /// </summary>
        public void InitUIDConverter(UIDConverterSettings converterSettings)
        {
            if(converterSettings == null) return;

            this.converterSettings = converterSettings;
        }

        private void frmCustomUIDConverter_Load(object sender, EventArgs e)
        {
            string title = "";
            string version = "N/A";
            lbField1.Text = lbField2.Text = LocaleWrapper.GetMsg(localeComponent.Field);
            lbConv1Info.Text = "UID 1 (" + LocaleWrapper.GetMsg(localeComponent.Txt_ConverterInTechnology) + " 1)";
            lbConv2Info.Text = "UID 2 (" + LocaleWrapper.GetMsg(localeComponent.Txt_ConverterInTechnology) + " 2)";

            // If GetUIDConverters throws, the error box is shown and this empty dictionary
            // remains. The UID lists then hold only the blank entry, and the title shows version
            // "N/A".
            Dictionary<int, string> uidConverters = new Dictionary<int, string>();
            try
            {
                uidConverters = Encoding.ENCODER.GetUIDConverters(ref version);
            }
            catch (Exception)
            {
                MessageBox.Show("Fail: Loading UID Converters", "UIDConverter.dll", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            title = "UID Converter (Ver. " + version + ")";

            this.Text = title;

            // Index 0 of every combo box is a blank entry, which is the fallback selection when a
            // saved value is not found.
            cbCust1.Items.Add("");
            cbCust2.Items.Add("");
            cbUid1.Items.Add("");
            cbUid2.Items.Add("");
            foreach (KeyValuePair<int, string> kp in uidConverters)
            {
                // Each item is the ID, two spaces, then the name; for example, ID 5 with name "X"
                // gives "5  X". The save handler parses the ID back from the text before the first
                // space.
                cbUid1.Items.Add(string.Format("{0}  {1}", kp.Key, kp.Value));
                cbUid2.Items.Add(string.Format("{0}  {1}", kp.Key, kp.Value));
            }
            foreach (CustomerField cf in customerFields)
            {
                cbCust1.Items.Add(cf.name);
                cbCust2.Items.Add(cf.name);
            }

            // Any exception during preselection is swallowed, so the remaining boxes are left
            // without a selection.
            try
            {
                // FindStringExact returns -1 when the saved column is not in the list, and the
                // selection then falls back to the blank entry.
                int indexCf1 = cbCust1.FindStringExact(converterSettings.uid1.CustomerColumn);
                int indexCf2 = cbCust2.FindStringExact(converterSettings.uid2.CustomerColumn);
                if (indexCf1 == -1)
                {
                    cbCust1.SelectedIndex = 0;
                }
                else
                {
                    cbCust1.SelectedIndex = indexCf1;
                }
                if (indexCf2 == -1)
                {
                    cbCust2.SelectedIndex = 0;
                }
                else
                {
                    cbCust2.SelectedIndex = indexCf2;
                }

                if (uidConverters.ContainsKey(converterSettings.uid1.ConverterID))
                {
                    string uidConverterName = uidConverters[converterSettings.uid1.ConverterID];
                    cbUid1.SelectedIndex = cbUid1.FindStringExact(string.Format("{0}  {1}", converterSettings.uid1.ConverterID, uidConverterName));
                }
                else
                {
                    cbUid1.SelectedIndex = 0;
                }
                if (uidConverters.ContainsKey(converterSettings.uid2.ConverterID))
                {
                    string uidConverterName = uidConverters[converterSettings.uid2.ConverterID];
                    cbUid2.SelectedIndex = cbUid2.FindStringExact(string.Format("{0}  {1}", converterSettings.uid2.ConverterID, uidConverterName));
                }
                else
                {
                    cbUid2.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        private void btnSaveConverter_Click(object sender, EventArgs e)
        {
            // The column text is stored as shown, so choosing the blank entry stores an empty
            // string.
            converterSettings.uid1.CustomerColumn = cbCust1.Text;
            converterSettings.uid2.CustomerColumn = cbCust2.Text;
            // A ConverterID of -1 means no converter. It stays -1 when the blank entry is chosen
            // or the ID fails to parse; for example, "12  Name" splits on ' ' to give "12".
            converterSettings.uid1.ConverterID = -1;
            converterSettings.uid2.ConverterID = -1;

            string uid1Id = cbUid1.Text;
            if (!string.IsNullOrEmpty(uid1Id))
            {
                try
                {
                    converterSettings.uid1.ConverterID = Convert.ToInt32(uid1Id.Split(' ')[0]);
                }
                catch(Exception) { }
            }
            string uid2Id = cbUid2.Text;
            if (!string.IsNullOrEmpty(uid2Id))
            {
                try
                {
                    converterSettings.uid2.ConverterID = Convert.ToInt32(uid2Id.Split(' ')[0]);
                }
                catch (Exception) { }
            }

            // The settings are changed only in this handler, so closing the form any other way
            // leaves them untouched.
            Close();
        }
    }
}
