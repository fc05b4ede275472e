using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using Xunit;

namespace NorvaLix.Tests
{
    [Collection("System database")]
    public class RecordEditorTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public RecordEditorTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            // The editor opens both databases from the program's configuration.
            IDO360_DBConfig programConfig = new IDO360_DBConfig { systemDBConfig = fixture.config, customerDBConfig = fixture.config, customerTable = fixture.table };
            TestSystemDatabase.KeepingConfigFile(() => ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Theory]
        [InlineData("4712")]
        // A card id above the int range, as the bigint column holds it.
        [InlineData("3000000000")]
        public void NewRecordAfterNeu_TypedWithAnotherCardTypeAndSaved_KeepsItsFieldMailAndCardId(string cardId)
        {
            // A field added as the field management adds it, once for all cases.
            if (!db.GetCustomerColumns(fixture.table).Any(c => c.name == "Ort"))
                db.CreateNewColumn("Ort", "NVARCHAR(250)", fixture.table);
            List<string> dialogs = new List<string>();
            string id;
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            using (Timer watch = new Timer { Interval = 50 })
            {
                // A message box would wait for a click: it is noted and closed.
                watch.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialogs.Add(form.Text);
                        form.Close();
                    }
                };
                watch.Start();

                // As the main window opens it for a new record; then "Neu" starts the next one,
                // past its record-limit check.
                editor.SetSubscription(null);
                editor.InitUserControl();
                editor.InitUserControl(true);
                List<ucTextbox> boxes = All(editor).OfType<ucTextbox>().ToList();
                boxes.First(b => b.Tag is CustomerField f && f.name == "Ort").SetText("Musterstadt");
                boxes.First(b => b.Tag is SystemField f && f.systemField == ESystemField.sys_mail).SetText("editor@example.org");
                boxes.First(b => b.Tag is SystemField f && f.systemField == ESystemField.sys_cardId).SetText(cardId);
                // Another card type rebuilds the fields with what was typed.
                ComboBox layouts = Screens.Get<ComboBox>(editor, "cbLayoutNames");
                layouts.SelectedIndex = layouts.FindStringExact(fixture.card.name);

                typeof(ucAddNewCustomer).GetMethod("SaveCustomer_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { editor, EventArgs.Empty });
                watch.Stop();
                // After a create the editor shows the new record.
                id = editor.currentSelectedDataset?.primaryKeyValue;
            }
            Assert.Empty(dialogs);

            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData cData = db.InitCustomerDataObject(sysConfig, db.GetSystemFields());
            DatabaseWrapper.MatchSystemColumnConfigs(db.GetColumnConfigurations(), ref cData.systemDataList);
            cData.primaryKeyValue = id;
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                cData.customerDataList.Add(new CustomerDBData { column = column });
            }
            db.GetCustomerEntryData(ref cData);
            db.GetSystemEntryData(ref cData);

            Assert.Equal("Musterstadt", cData.customerDataList.Single(c => c.column.name == "Ort").value);
            Assert.Equal("editor@example.org", cData.systemDataList.Single(d => d.column.systemField == ESystemField.sys_mail).value);
            Assert.Equal(cardId, Convert.ToString(cData.systemDataList.Single(d => d.column.systemField == ESystemField.sys_cardId).value));
            Assert.Equal(fixture.card.cardTypeId, cData.cardtype);
        }
    }
}
