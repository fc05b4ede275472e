using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix;
using NorvaLix.src;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// A record's history and protocol details, a card type's records and history, the UID
    /// converter, the database tools (speed test, system matching init), the directory sign-in,
    /// the info box, the licence and registration dialogs and moving through the edit set.
    /// </summary>
    [Collection("System database")]
    public class HistoryInfoLicenceTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public HistoryInfoLicenceTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
            // The main window starts the error log before anything can log; here in a temporary
            // folder.
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;
        }

        private static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        private IDO360_CardType NewCardType(string name)
        {
            IDO360_CardType card = new IDO360_CardType { name = Unique(name) };
            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);
            return card;
        }

        private string Save(string name, IDO360_CardType card)
        {
            return CustomerRecordsTests.Save(db, name, name + "@example.org", 0, card.cardTypeId, card.name);
        }

        /// <summary>A protocol entry written as ProtocolWrapper writes one, with the record's values if given.</summary>
        private void Protocol(UserAction action, IDO360_CardType card, CCustomerData record = null)
        {
            SkyProtocolEntry entry = new SkyProtocolEntry
            {
                userAction = action, result = 1, userId = frmMainApp.GetCurrentUser().userId, swVersion = OfficeVersion.GetVersion(),
                cardtype = card.cardTypeId, cardtypeName = card.name, cardtypeVer = db.GetCardtypeVersion(card.cardTypeId),
                mappingID = record == null ? 0 : record.mappingID, customerId = record == null ? "" : record.primaryKeyValue
            };
            db.InsertProtocolEntry(entry, record);
        }

        private static List<List<string>> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList()).ToList();
        }

        /// <summary>The rows frmCustomerProtocol shows once its background load is done.</summary>
        private static List<List<string>> CustomerProtocol(BigInteger protocolId, string customerId)
        {
            using (frmCustomerProtocol form = new frmCustomerProtocol(protocolId, customerId))
            {
                bool loaded = false;
                form.GetView().ColumnAdded += (s, e) => loaded = true;
                Assert.Empty(ProductionTests.Watching(() => form.InitBackground(null), f => false, () => loaded, 300));
                return Rows(form.GetView());
            }
        }

        // B6
        [Fact]
        public void RecordHistory_ListsTheRecordsProtocolEntries_NewestFirst()
        {
            string id = Save(Unique("Verlauf"), fixture.card);
            string other = Save(Unique("Anderer"), fixture.card);
            Protocol(UserAction.CREATE, fixture.card, DataToolsTests.Read(db, id));
            Protocol(UserAction.PRINT, fixture.card, DataToolsTests.Read(db, id));
            Protocol(UserAction.DELETE, fixture.card, DataToolsTests.Read(db, other));

            List<List<string>> rows = CustomerProtocol(0, id);

            Assert.Equal(new[] { UserActionWrapper.GetDisplayValue(UserAction.PRINT), UserActionWrapper.GetDisplayValue(UserAction.CREATE) }, rows.Select(r => r[1]));
            Assert.All(rows, r => Assert.Equal(new[] { "admin", fixture.card.name, "OK" }, new[] { r[2], r[3], r[5] }));
        }

        // F2
        [Fact]
        public void ProtocolEntryDetails_ShowTheValuesStoredWithTheEntry()
        {
            string name = Unique("Details");
            string id = Save(name, fixture.card);
            Protocol(UserAction.EDIT, fixture.card, DataToolsTests.Read(db, id));
            BigInteger entry = db.SearchProtocolDetails(0, id, frmMainApp.GetSysConfig().activeTableID).Single();

            List<List<string>> rows = CustomerProtocol(entry, id);

            Assert.Contains(new List<string> { "Name", name }, rows);
            Assert.Contains(new List<string> { ESystemField.sys_mail.ToString(), name + "@example.org" }, rows);
        }

        // E7
        [Fact]
        public void ShowCardtypeData_ListsOnlyTheRecordsOfThatCardType()
        {
            IDO360_CardType shown = NewCardType("Anzeigen");
            string match = Save(Unique("Treffer"), shown);
            string miss = Save(Unique("Kein"), fixture.card);
            using (frmMainApp app = new frmMainApp())
            {
                ucCustomerDataControl list = Screens.Get<ucCustomerDataControl>(app, "ucCustomerDataControl1");
                ucCustomerData grid = Screens.Get<ucCustomerData>(list, "ucCustomerData1");
                list.SetSubscription(app, null);
                Assert.Empty(ProductionTests.Watching(() => list.LoadConfiguration(null, false), f => false, () => Screens.Get<List<object>>(grid, "currentShownElements").Count > 2, 1500));
                ucCardTypesControl cards = CardtypeEditorSettingsTests.View(app);

                Func<List<string>> listed = () => Screens.Get<List<string>>(grid, "customerIDs");
                Assert.Empty(ProductionTests.Watching(() => cards.ShowCardtypeData(shown), f => false, () => listed().Contains(match) && !listed().Contains(miss), 1000));

                Assert.Equal(new[] { match }, listed());
            }
        }

        // E8
        [Fact]
        public void CardHistory_ListsTheCardTypesChanges_OnlyOfThatCardType()
        {
            IDO360_CardType card = NewCardType("Historie");
            IDO360_CardType other = NewCardType("Fremd");
            // Making the card type has written its "created" entry.
            Protocol(UserAction.EDIT_CARDTYPE, card);
            Protocol(UserAction.PRINT, card);
            Protocol(UserAction.EDIT_CARDTYPE, other);

            List<Dictionary<string, string>> rows = null;
            using (frmMainApp app = new frmMainApp())
            using (frmCardHistory history = new frmCardHistory(card.cardTypeId, CardtypeEditorSettingsTests.View(app)))
            {
                Assert.Empty(ProductionTests.Watching(history.InitBackground, f =>
                {
                    if (f != history)
                        return false;
                    rows = Screens.ByHeader(Screens.Get<DataGridView>(history, "dgvProtocolOverview"));
                    f.Close();
                    return true;
                }, () => rows != null));
            }

            Assert.Equal(new[] { UserAction.CREATE_CARDTYPE, UserAction.EDIT_CARDTYPE }.Select(UserActionWrapper.GetDisplayValue).OrderBy(a => a), rows.Select(r => r["Aktion"]).OrderBy(a => a));
            Assert.All(rows, r => Assert.Equal("admin", r["Benutzer"]));
        }

        // E14
        [Fact]
        public void UidConverterChosenInTheDialog_IsSavedWithTheCardType()
        {
            IDO360_CardType card = NewCardType("UID");
            string converter = null;
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = CardtypeEditorSettingsTests.View(app);
                ucEditCardtype editor = CardtypeEditorSettingsTests.Open(view, () => view.ActionEditCard(card));
                Assert.Empty(ProductionTests.Watching(() => Screens.Call(editor, "btnEditCustomUIDConverter_Click", editor, EventArgs.Empty), f =>
                {
                    // The plug-in stand-in has no UID converters to list: the dialog says so and
                    // offers only the blank entry.
                    if (f.Text == "UIDConverter.dll")
                    {
                        f.Close();
                        return true;
                    }
                    if (!(f is frmCustomUIDConverter))
                        return false;
                    ComboBox uid = Screens.Get<ComboBox>(f, "cbUid1");
                    // Once its Load has filled the lists.
                    if (converter == null && uid.Items.Count > 0)
                    {
                        ComboBox column = Screens.Get<ComboBox>(f, "cbCust1");
                        column.SelectedIndex = column.FindStringExact("Name");
                        uid.SelectedIndex = uid.Items.Count - 1;
                        converter = uid.Text;
                        Screens.Call(f, "btnSaveConverter_Click", f, EventArgs.Empty);
                    }
                    return true;
                }));
                Assert.True(editor.wasEdited());
                Assert.Null(CardtypeEditorSettingsTests.Save(view, editor));
            }

            UIDConverterSettings saved = db.GetCardtype(card.cardTypeId).converterSettings;
            Assert.Equal("Name", saved.uid1.CustomerColumn);
            Assert.Equal(converter == "" ? -1 : Convert.ToInt32(converter.Split(' ')[0]), saved.uid1.ConverterID);
            Assert.Equal(-1, saved.uid2.ConverterID);
        }

        // G4
        [Fact]
        public void DbSpeedtest_ShowsATimeForEveryStep()
        {
            using (frmDBSpeedtest form = new frmDBSpeedtest())
            {
                Assert.Empty(ProductionTests.Watching(() => Screens.Call(form, "btnStart_Click", form, EventArgs.Empty), f => false));

                foreach (string label in new[] { "lbDBConnect", "lbGetColumns", "lbGetData", "lbGetSysData" })
                {
                    Assert.Matches(@"^\d+ \(m\) : \d+ \(s\) : \d+ \(ms\)$", Screens.Get<Label>(form, label).Text);
                }
                Assert.True(Screens.Get<Button>(form, "btnStart").Enabled);
            }
        }

        // G5
        [Fact]
        public void MatchingInit_GivesARecordWithoutSystemRowOne_AndClosesByItself()
        {
            // A record written straight into the customer table, as another program would.
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            string name = Unique("Fremd");
            CCustomerData record = db.InitCustomerDataObject(sysConfig);
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                record.customerDataList.Add(new CustomerDBData { column = column, value = column.name == "Name" ? name : null });
            }
            db.CreateNewCustomerEntry(ref record);
            Func<List<string>> systemIds = () =>
            {
                db.Connect();
                List<string> ids = db.GetAllSystemIDs(sysConfig);
                db.Disconnect();
                return ids;
            };
            Assert.DoesNotContain(record.primaryKeyValue, systemIds());

            using (frmMatchInit form = new frmMatchInit())
            {
                Assert.Empty(ProductionTests.Watching(() => form.ShowDialog(), f => f == form));
            }

            Assert.Contains(record.primaryKeyValue, systemIds());
        }

        // A3
        [Fact]
        public void DirectorySignIn_RefusesEveryone_AndWithoutTheLicenceOptionTheStoredPasswordDecides()
        {
            IDO360_User user = new IDO360_User { userName = Unique("domain"), displayedName = "Domain", pw = "pw1", roleId = 1 };
            db.InsertNewUser(ref user);
            ActiveDirectoryConfig before = frmMainApp.GetSysConfig().activeDirectoryConfig;
            frmMainApp.GetSysConfig().activeDirectoryConfig = new ActiveDirectoryConfig { useAD = true, domain = "example.local" };
            try
            {
                LicenseWrapper.InitLicense();
                Assert.False(LicenseWrapper.ActiveDirectoryActive());
                Assert.False(ActiveDirectoryWrapper.ValidateLogin(user.userName, "pw1"));
                using (ucLogin login = new ucLogin())
                {
                    Assert.Equal(0, LoginTests.Login(login, user.userName, "pw1"));
                    Assert.Equal(2, LoginTests.Login(login, user.userName, "pw2"));
                }
            }
            finally
            {
                frmMainApp.GetSysConfig().activeDirectoryConfig = before;
            }
        }

        // A7
        [Fact]
        public void InfoBox_ShowsTheVersion_AndRunsNoStartUpStep()
        {
            string version = null;
            using (frmSplashScreen splash = new frmSplashScreen(true))
            {
                string status = Screens.Get<Label>(splash, "lbStatus").Text;
                Assert.Empty(ProductionTests.Watching(() => splash.ShowDialog(), f =>
                {
                    if (f != splash)
                        return false;
                    version = Screens.Get<Label>(splash, "lbVersion").Text;
                    f.Close();
                    return true;
                }));
                Assert.Equal(status, Screens.Get<Label>(splash, "lbStatus").Text);
                Assert.False(splash.webserviceFail);
            }
            Assert.Equal("Version " + OfficeVersion.GetVersion(), version);
        }

        // A9
        [Fact]
        public void LicenceDialog_WithoutALicence_ShowsNoClientsAndNoLicenceType()
        {
            LicenseWrapper.InitLicense();
            using (frmLicenseDialog dialog = new frmLicenseDialog())
            {
                Assert.Empty(ProductionTests.Watching(() => Screens.Call(dialog, "frmLicenseDialog_Load", dialog, EventArgs.Empty), f => false));

                Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Txt_License) + " [0 Client(s)]", dialog.Text);
                Assert.Equal("- - -", Screens.Get<DataGridView>(dialog, "dataGridView1").Rows[0].Cells[0].Value);
                Assert.Equal("", Screens.Get<ucLabel>(dialog, "tbSNR").GetText());
            }
        }

        // A10
        [Fact]
        public void OfflineRegistration_WithAnInvalidKey_IsRefused_AndNoLicenceIsStored()
        {
            LicenseWrapper.InitLicense();
            List<string> messages = new List<string>();
            using (frmRegister form = new frmRegister())
            {
                Screens.Call(form, "frmRegister_Load", form, EventArgs.Empty);
                Screens.Get<CheckBox>(form, "cbRegOnline").Checked = false;
                Screens.Get<ucTextbox>(form, "tbSNR").SetText("1234-5678");
                Screens.Get<ucTextbox>(form, "tbCommission").SetText("Test");
                Screens.Get<ucTextbox>(form, "tbRegKey").SetText("no registration key");

                Assert.Empty(ProductionTests.Watching(() => Screens.Call(form, "btnRegister_Click", form, EventArgs.Empty), f =>
                {
                    // The message box's text (Mono keeps it in a field of its own).
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.Close();
                    return true;
                }, null, 300));
            }

            Assert.Equal(new[] { LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid) }, messages);
            LicenseWrapper.InitLicense();
            Assert.Null(LicenseWrapper.foundLicense);
        }

        // C3
        [Fact]
        public void EditSet_NextAndPrevious_ShowTheOtherRecordsValues()
        {
            string firstName = Unique("Erster");
            string secondName = Unique("Zweiter");
            string first = Save(firstName, fixture.card);
            string second = Save(secondName, fixture.card);
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            {
                // As the main window opens the editor for the selected records.
                Assert.Empty(ProductionTests.Watching(() =>
                {
                    editor.ResetAllInput();
                    editor.SetSubscription(null, new List<string> { first, second }, first);
                    editor.initEditControl();
                    editor.EnterEditMode();
                }, f => false));
                ucPageInfoDockLeft pages = Screens.Get<ucPageInfoDockLeft>(editor, "ucPageInfoDockLeft1");
                Func<string> name = () => Screens.Get<FlowLayoutPanel>(editor, "flowCarddata").Controls.Cast<Control>()
                    .Concat(Screens.Get<FlowLayoutPanel>(editor, "flowPrioFields").Controls.Cast<Control>())
                    .SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
                    .OfType<ucTextbox>().First(b => b.Tag is CustomerField f && f.name == "Name").GetText();
                Assert.Equal(firstName, name());

                Assert.Empty(ProductionTests.Watching(pages.Next, f => false));
                Assert.Equal(second, editor.currentSelectedDataset.primaryKeyValue);
                Assert.Equal(secondName, name());
                Assert.Equal("2 " + LocaleWrapper.GetMsg(localeComponent.outOf) + " 2", Screens.Get<Label>(pages, "lbCurrentSelection").Text);

                Assert.Empty(ProductionTests.Watching(pages.Previous, f => false));
                Assert.Equal(firstName, name());
            }
        }
    }
}
