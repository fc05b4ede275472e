using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.SystemFields;
using NorvaLix;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// A system database of its own, named by the program's configuration as the screens read it.
    /// </summary>
    public class AdminDatabaseFixture
    {
        public readonly DBConfiguration config = TestSystemDatabase.Config("NorvaLixAdmin");
        private readonly IDO360_DBConfig programConfig = new IDO360_DBConfig();

        public AdminDatabaseFixture()
        {
            programConfig.systemDBConfig = config;
            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(config);
            });
        }

        /// <summary>
        /// Points the program's shared state (configuration, system configuration, logged-in
        /// administrator) at this database again: other tests of the collection change it.
        /// </summary>
        public DatabaseWrapper Use()
        {
            TestSystemDatabase.KeepingConfigFile(() => ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName));
            DatabaseWrapper db = new DatabaseWrapper(config);
            frmMainApp.SetSysConfig(db.GetSystemConfiguration());
            frmMainApp.currentUser = db.GetUser("admin");
            return db;
        }
    }

    [Collection("System database")]
    public class CardtypeProtocolAdminTests : IClassFixture<AdminDatabaseFixture>
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly DatabaseWrapper db;

        public CardtypeProtocolAdminTests(AdminDatabaseFixture fixture)
        {
            db = fixture.Use();
        }

        private static string Unique(string name)
        {
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A card type saved the way the card-type editor saves a new one.</summary>
        private IDO360_CardType NewCardType(string name)
        {
            IDO360_CardType card = new IDO360_CardType { name = Unique(name) };
            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);
            return card;
        }

        private static void Invoke(object screen, string handler, params object[] args)
        {
            screen.GetType().GetMethod(handler, Private).Invoke(screen, args);
        }

        private static void SetField(object screen, string field, object value)
        {
            screen.GetType().GetField(field, Private).SetValue(screen, value);
        }

        private static T GetField<T>(object screen, string field)
        {
            return (T)screen.GetType().GetField(field, Private).GetValue(screen);
        }

        private SkyProtocolEntry Protocol(UserAction action, string message, int cardtype = 0)
        {
            SkyProtocolEntry entry = new SkyProtocolEntry { userAction = action, userId = 1, result = 1, swVersion = "1.0", cardtype = cardtype };
            entry.desc = ProtocolDesc.User_Settings;
            entry.additionalDesc = message;
            if (cardtype != 0)
            {
                entry.cardtypeName = db.GetCardtypeName(cardtype);
            }
            db.InsertProtocolEntry(entry, null);
            return entry;
        }

        /// <summary>
        /// The filters the log screen sets up when it opens, preset to a card type unless 0.
        /// </summary>
        private List<DbFilterElement> ProtocolFilters(int cardtypeId)
        {
            using (ucProtocol screen = new ucProtocol())
            {
                screen.InitComponent(cardtypeId);
                SetField(screen, "systemDB", db);
                Invoke(screen, "InitWorker_DoWork", screen, new DoWorkEventArgs(null));
                return GetField<List<DbFilterElement>>(screen, "filterList");
            }
        }

        /// <summary>
        /// Runs the log screen's query thread for the given filters and search text and returns
        /// the rows it hands to the screen (element 1 is the entry id, 4 the action).
        /// </summary>
        private static List<List<object>> ProtocolRows(List<DbFilterElement> filters, string searchTerm)
        {
            List<List<object>> rows = null;
            DbSearchRequest search = new DbSearchRequest { searchTerm = searchTerm };
            ProtocolThread thread = new ProtocolThread(new SynchronizationContext(), r => rows = (List<List<object>>)r, ConfigWrapper.GetConfigData(), filters, search);
            thread.StartThread();
            SpinWait.SpinUntil(thread.IsStopped, 30000);
            Assert.NotNull(rows);
            return rows;
        }

        // E5
        [Fact]
        public void DeletedCardType_LeavesTheListTheGroupsAndTheProtocol()
        {
            IDO360_CardType card = NewCardType("Gast");
            SkyProtocolEntry printed = Protocol(UserAction.PRINT, "gedruckt", card.cardTypeId);

            using (ucCardTypesControl screen = new ucCardTypesControl())
            {
                SetField(screen, "config", ConfigWrapper.GetConfigData());
                Invoke(screen, "DeleteCard_DoWork", screen, new DoWorkEventArgs(card));
            }

            Assert.DoesNotContain(db.GetLayouts(true, false, true), c => c.cardTypeId == card.cardTypeId);
            Assert.DoesNotContain(db.GetUserGroup(1).cardTypesList, c => c.cardTypeId == card.cardTypeId);
            Assert.False(db.CardTypeExists(card.name));
            // The deletion itself is logged afterwards on a worker of its own; the card type's
            // earlier entries are gone.
            Assert.DoesNotContain(printed.entryId, db.GetProtocolIdsByCardtype(card.cardTypeId));
        }

        // E6
        [Fact]
        public void DefaultCardType_IsSavedAndReadBack()
        {
            IDO360_CardType card = NewCardType("Standard");
            SystemConfiguration sysConfig = db.GetSystemConfiguration();
            sysConfig.useDefaultCardtype = true;
            sysConfig.defaultCardtypeId = card.cardTypeId;

            using (ucCardTypesControl screen = new ucCardTypesControl())
            {
                SetField(screen, "config", ConfigWrapper.GetConfigData());
                Invoke(screen, "UpdateConfig_DoWork", screen, new DoWorkEventArgs(sysConfig));
            }

            SystemConfiguration saved = db.GetSystemConfiguration();
            Assert.True(saved.useDefaultCardtype);
            Assert.Equal(card.cardTypeId, saved.defaultCardtypeId);
            Assert.Equal(card.cardTypeId, frmMainApp.GetSysConfig().defaultCardtypeId);
        }

        // E4
        [Fact]
        public void CopiedCardType_IsANewCardType_AndTheOriginalStays()
        {
            IDO360_CardType original = NewCardType("Mitarbeiter");
            IDO360_CardType copy = new IDO360_CardType { cardTypeId = original.cardTypeId, name = Unique("Mitarbeiter Kopie"), printBack = true };

            using (ucEditCardtype editor = new ucEditCardtype())
            {
                editor.SetSubscription(original, true, null, true);
                SetField(editor, "config", ConfigWrapper.GetConfigData());
                Invoke(editor, "BgWorker_DoWork", editor, new DoWorkEventArgs(new List<object> { copy, true }));
                Assert.False(editor.saveError);
            }

            List<IDO360_CardType> layouts = db.GetLayouts(true, false, true);
            Assert.NotEqual(original.cardTypeId, copy.cardTypeId);
            Assert.Contains(layouts, c => c.cardTypeId == original.cardTypeId && c.name == original.name);
            Assert.Contains(layouts, c => c.cardTypeId == copy.cardTypeId && c.name == copy.name);
            Assert.True(db.GetCardtype(copy.cardTypeId).printBack);
        }

        // F1: the filter panel of the log offers the actions, and the query lists only the chosen one.
        [Fact]
        public void ProtocolFilteredByAnAction_ListsOnlyEntriesOfThatAction()
        {
            SkyProtocolEntry printed = Protocol(UserAction.PRINT, "Karte gedruckt");
            SkyProtocolEntry coded = Protocol(UserAction.CODE, "Chip codiert");

            List<DbFilterElement> filters = ProtocolFilters(0);
            DbFilterElement actionFilter = filters.Single(f => f.customerColumn.name == Col_Protocol.ACTION_ID.ToString());
            using (ucFilterElement panel = new ucFilterElement())
            {
                panel.FillFilterElements(actionFilter);
                FlowLayoutPanel boxes = GetField<FlowLayoutPanel>(panel, "flowFilterElements");
                boxes.Controls.OfType<CheckBox>().Single(b => (int)b.Tag == (int)UserAction.PRINT).Checked = true;
                panel.SaveSelection();
            }

            List<List<object>> rows = ProtocolRows(filters, "");
            Assert.Contains(rows, r => r[1].Equals(printed.entryId));
            Assert.DoesNotContain(rows, r => r[1].Equals(coded.entryId));
            Assert.All(rows, r => Assert.Equal(UserActionWrapper.GetDisplayValue(UserAction.PRINT), r[4]));
        }

        // F1 (E9): the log opened from a card type lists only that card type's entries.
        [Fact]
        public void ProtocolOfACardType_ListsOnlyItsEntries()
        {
            IDO360_CardType card = NewCardType("Schueler");
            Protocol(UserAction.PRINT, "Schuelerausweis", card.cardTypeId);
            Protocol(UserAction.PRINT, "anderer Ausweis");

            // The log screen as the card type's menu opens it: its load, its columns, its query
            // with the filters it set up, and the rows it is handed.
            List<Dictionary<string, string>> rows;
            using (frmMainApp app = new frmMainApp())
            {
                ucProtocol screen = GetField<ucProtocol>(app, "ucProtocol");
                screen.InitComponent(card.cardTypeId);
                Screens.RunWorker(() => screen.LoadConfiguration(app), true);
                Invoke(screen, "InitDgv");
                screen.ProcessMessage(ProtocolRows(GetField<List<DbFilterElement>>(screen, "filterList"), ""));
                rows = Screens.ByHeader(GetField<DataGridView>(screen, "dgvProtocolData"));
            }

            // Its creation and its print, each value under its header, and no raw column name
            // (MAPPING_ID) as a header.
            Assert.All(rows, r => Assert.Equal(card.name, r["Ausweistyp"]));
            Assert.Contains(rows, r => r["Aktion"] == UserActionWrapper.GetDisplayValue(UserAction.PRINT) && r["Benutzer"] == "admin" && r["Ergebnis"] == "OK" && r["SW"] == "1.0");
            Assert.DoesNotContain(rows[0].Keys, h => h.Contains("_"));
        }

        // F1: the date filter
        [Fact]
        public void ProtocolFilteredByADay_ListsOnlyEntriesOfThatDay()
        {
            SkyProtocolEntry today = Protocol(UserAction.LOGOUT, "abgemeldet");
            List<DbFilterElement> filters = ProtocolFilters(0);
            DbFilterElement dateFilter = filters.Single(f => f.customerColumn.name == Col_Protocol.ACTION_TIME.ToString());
            dateFilter.filterType = DbFilterElementType.DATETIME_SPECIFIC;
            dateFilter.condition = DbFilterCondition.VALUE;

            dateFilter.specificDate = DateTime.Today;
            Assert.Contains(ProtocolRows(filters, ""), r => r[1].Equals(today.entryId));
            dateFilter.specificDate = DateTime.Today.AddDays(-1);
            Assert.DoesNotContain(ProtocolRows(filters, ""), r => r[1].Equals(today.entryId));
        }

        // F1: the search box
        [Fact]
        public void ProtocolSearch_FindsEntriesByTheirText()
        {
            string word = Unique("Suchwort").Replace(" ", "");
            SkyProtocolEntry found = Protocol(UserAction.EDIT, "Eintrag mit " + word);
            SkyProtocolEntry other = Protocol(UserAction.EDIT, "anderer Eintrag");

            List<List<object>> rows = ProtocolRows(new List<DbFilterElement>(), word);

            Assert.Single(rows);
            Assert.Equal(found.entryId, rows[0][1]);
            Assert.NotEqual(other.entryId, rows[0][1]);
        }

        // F4
        [Fact]
        public void ClearedProtocol_ListsNoEntries()
        {
            SkyProtocolEntry entry = Protocol(UserAction.LOGIN, "angemeldet");

            Assert.True(db.ClearProtocolTable());

            Assert.DoesNotContain(db.GetProtocolEntryList(0), e => e.entryId == entry.entryId);
            Assert.DoesNotContain(ProtocolRows(new List<DbFilterElement>(), ""), r => r[1].Equals(entry.entryId));
        }

        // H4
        [Fact]
        public void AdHocFields_AreSavedChangedAndDeleted()
        {
            string name = Unique("Besuchsgrund");
            string gone = Unique("Zimmer");
            using (Form_ManageAdHocFields form = new Form_ManageAdHocFields())
            {
                DataGridView grid = GetField<DataGridView>(form, "dgvFields");
                foreach (string field in new[] { name, gone })
                {
                    Invoke(form, "btnAddNew_Click", form, EventArgs.Empty);
                    grid.EndEdit();
                    grid.Rows[grid.Rows.Count - 1].Cells["FName"].Value = field;
                }
                Save(form);
            }
            Assert.Contains(db.GetTempFields(), f => f.TempFieldName == name && f.TempFieldOptions.FieldType == TempFieldType.Text);

            using (Form_ManageAdHocFields form = new Form_ManageAdHocFields())
            {
                DataGridView grid = GetField<DataGridView>(form, "dgvFields");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FName"].Value == name);
                row.Cells["FType"].Value = TempFieldType.DateTime.ToString();
                grid.Rows.Remove(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FName"].Value == gone));
                Save(form);
            }

            List<TempField> saved = db.GetTempFields();
            Assert.Contains(saved, f => f.TempFieldName == name && f.TempFieldOptions.FieldType == TempFieldType.DateTime);
            Assert.DoesNotContain(saved, f => f.TempFieldName == gone);
        }

        /// <summary>What the save button does, without its message box.</summary>
        private static void Save(Form_ManageAdHocFields form)
        {
            object fields = form.GetType().GetMethod("GetFieldsFromGrid", Private).Invoke(form, null);
            Assert.True((bool)form.GetType().GetMethod("IsDataConsistent", Private).Invoke(form, new[] { fields }));
            Invoke(form, "SaveSettings", fields);
        }

        // H5
        [Fact]
        public void BlockedUser_IsRefusedAtLogin_AndADeletedUserIsUnknown()
        {
            IDO360_User user = new IDO360_User { userName = Unique("max").Replace(" ", ""), displayedName = "Max", pw = "pw1", roleId = 1 };
            db.InsertNewUser(ref user);

            using (ucLogin login = new ucLogin())
            {
                Assert.Equal(0, LoginTests.Login(login, user.userName, "pw1"));

                user.blocked = true;
                db.UpdateUser(user);
                Assert.Equal(1, LoginTests.Login(login, user.userName, "pw1"));

                db.DeleteUser(user.userId);
                Assert.Equal(3, LoginTests.Login(login, user.userName, "pw1"));
            }
            Assert.False(db.UserExists(user.userName));
        }

        // H5: a user cannot be renamed to a name another user holds.
        [Fact]
        public void UserSave_RefusesANameAnotherUserHolds()
        {
            IDO360_User first = new IDO360_User { userName = Unique("anna").Replace(" ", ""), pw = "a", roleId = 1 };
            IDO360_User second = new IDO360_User { userName = Unique("ben").Replace(" ", ""), pw = "b", roleId = 1 };
            db.InsertNewUser(ref first);
            db.InsertNewUser(ref second);

            using (ucUserSettings screen = new ucUserSettings())
            {
                SetField(screen, "systemDb", db);
                IDO360_User edited = db.GetUser(second.userName);
                edited.userName = first.userName;
                SetField(screen, "selectedUser", edited);
                DoWorkEventArgs args = new DoWorkEventArgs(null);
                Invoke(screen, "SaveUser_DoWork", screen, args);
                Assert.False((bool)args.Result);
            }
            Assert.NotNull(db.GetUser(second.userName));
        }

        // H6
        [Fact]
        public void UserGroup_KeepsItsRights_AndItsUsersSeeOnlyItsCardTypes()
        {
            IDO360_CardType allowed = NewCardType("Erlaubt");
            IDO360_CardType later = NewCardType("Spaeter");
            IDO360_UserGroup group = new IDO360_UserGroup { roleName = Unique("Empfang"), print = true, editData = true };
            group.cardTypesList = new List<IDO360_CardType> { allowed };
            db.InsertUserGroup(ref group);
            IDO360_User user = new IDO360_User { userName = Unique("empfang").Replace(" ", ""), pw = "x", roleId = group.roleId };
            db.InsertNewUser(ref user);

            frmMainApp.currentUser = db.GetUser(user.userName);
            Assert.True(frmMainApp.currentUser.userRole.print);
            Assert.False(frmMainApp.currentUser.userRole.editUsers);
            List<IDO360_CardType> seen = db.GetLayouts(true, false, false);
            Assert.Contains(seen, c => c.cardTypeId == allowed.cardTypeId);
            Assert.DoesNotContain(seen, c => c.cardTypeId == later.cardTypeId);

            group.cardTypesList = new List<IDO360_CardType> { later };
            group.editUsers = true;
            db.UpdateUserGroup(group);

            frmMainApp.currentUser = db.GetUser(user.userName);
            Assert.True(frmMainApp.currentUser.userRole.editUsers);
            seen = db.GetLayouts(true, false, false);
            Assert.DoesNotContain(seen, c => c.cardTypeId == allowed.cardTypeId);
            Assert.Contains(seen, c => c.cardTypeId == later.cardTypeId);
        }

        // H6: a group that still has users is not deleted; the screen lists them instead.
        [Fact]
        public void UserGroupWithUsers_IsNotDeleted()
        {
            IDO360_UserGroup group = new IDO360_UserGroup { roleName = Unique("Technik"), cardTypesList = new List<IDO360_CardType>() };
            db.InsertUserGroup(ref group);
            IDO360_User user = new IDO360_User { userName = Unique("tom").Replace(" ", ""), pw = "t", roleId = group.roleId };
            db.InsertNewUser(ref user);

            using (ucUserGroups screen = new ucUserGroups())
            {
                SetField(screen, "config", ConfigWrapper.GetConfigData());
                DoWorkEventArgs args = new DoWorkEventArgs(group);
                Invoke(screen, "DeleteWorker_DoWork", screen, args);
                Assert.Contains(user.userName, args.Result as string);
            }
            Assert.Contains(db.GetUserGroups(), g => g.roleId == group.roleId);
        }
    }
}
