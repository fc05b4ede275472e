using System;
using System.IO;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// The tests that change the program's shared state (brand database name, configuration,
    /// current user, system configuration) run one after another.
    /// </summary>
    [CollectionDefinition("System database")]
    public class SystemDatabaseCollection { }

    /// <summary>
    /// A system database of its own on the SQL Server stand-in that test.sh starts, made the way
    /// the database settings do on a first start.
    /// </summary>
    internal static class TestSystemDatabase
    {
        public static DBConfiguration Config(string prefix)
        {
            string name = prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DBConfiguration config = new DBConfiguration();
            config.dbType = DB_TYPE.MsSql;
            config.server = "127.0.0.1";
            config.port = Environment.GetEnvironmentVariable("NORVALIX_TEST_SQL_PORT") ?? "14330";
            config.user = "sa";
            config.password = EncryptHelper.Encrypt(Environment.GetEnvironmentVariable("NORVALIX_TEST_SQL_PASSWORD"));
            config.dbName = name;
            config.schema = "dbo.";
            return config;
        }

        public static void Create(DBConfiguration config)
        {
            // DBBase takes the name of the database that CreateSystemDatabase makes from the brand.
            frmMainApp.softwareBrand.systemDBName = config.dbName;
            DatabaseWrapper database = new DatabaseWrapper(config);
            if (!database.DatabaseExists(config.dbName))
            {
                database.CreateSystemDatabase();
            }
            database.CreateSystemDatabaseTables();
        }

        /// <summary>
        /// Runs the action and then puts the file of the current configuration, below the test's
        /// own folder, back as it was: the program writes it, and so does the table upgrade.
        /// </summary>
        public static void KeepingConfigFile(Action action)
        {
            ConfigWrapper.GetConfigData();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "internal", "config", ConfigWrapper.currentConfigName + ".json");
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                action();
            }
            finally
            {
                if (before == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, before);
            }
        }
    }

    public class SystemDatabaseFixture
    {
        public readonly DBConfiguration config = TestSystemDatabase.Config("NorvaLixJobs");

        public SystemDatabaseFixture()
        {
            // The program's configuration names the same database, as the screens expect.
            IDO360_DBConfig programConfig = new IDO360_DBConfig();
            programConfig.systemDBConfig = config;
            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(config);
            });
        }
    }

    [Collection("System database")]
    public class SystemDatabaseTests : IClassFixture<SystemDatabaseFixture>
    {
        private readonly DatabaseWrapper db;

        public SystemDatabaseTests(SystemDatabaseFixture fixture)
        {
            db = new DatabaseWrapper(fixture.config);
        }

        [Fact]
        public void NewSystemDatabase_ReachesTheCurrentVersion()
        {
            Assert.True(db.isDBCompatible());
        }

        [Fact]
        public void SystemConfiguration_IsSavedAndReadBack()
        {
            SystemConfiguration config = db.GetSystemConfiguration();
            config.privacyActive = true;
            config.allowDuplicates = true;
            config.autoNumTrigger = AutoNumTrigger.PRINT;
            config.imageDir = @"C:\Bilder\O'Neil";
            db.SaveSystemConfig(config);

            SystemConfiguration saved = db.GetSystemConfiguration();
            Assert.True(saved.privacyActive);
            Assert.True(saved.allowDuplicates);
            Assert.Equal(AutoNumTrigger.PRINT, saved.autoNumTrigger);
            Assert.Equal(@"C:\Bilder\O'Neil", saved.imageDir);

            // A database that can't be reached takes no save, and the caller learns of it.
            Assert.ThrowsAny<Exception>(() => new DatabaseWrapper(TestSystemDatabase.Config("Fehlt")).SaveSystemConfig(config));
        }

        [Fact]
        public void NewCardType_IsListed_AndItsNameCountsAsTaken()
        {
            frmMainApp.SetSysConfig(db.GetSystemConfiguration());
            frmMainApp.currentUser = db.GetUser("admin");
            IDO360_CardType card = new IDO360_CardType { name = "Besucher " + Guid.NewGuid().ToString("N").Substring(0, 6) };
            Assert.False(db.CardTypeExists(card.name));

            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);

            Assert.NotEqual(0, card.cardTypeId);
            Assert.Contains(db.GetLayouts(true, false, false), c => c.cardTypeId == card.cardTypeId && c.name == card.name);
            Assert.True(db.CardTypeExists(card.name));
        }

        [Fact]
        public void ProtocolEntry_IsWrittenAndReadBack()
        {
            SkyProtocolEntry entry = new SkyProtocolEntry();
            entry.userAction = UserAction.LOGIN;
            entry.userId = 1;
            entry.result = 1;
            entry.desc = ProtocolDesc.None;
            entry.swVersion = "1.0";
            db.InsertProtocolEntry(entry, null);

            SkyProtocolEntry saved = db.GetProtocolEntry(entry.entryId);
            Assert.Equal(UserAction.LOGIN, saved.userAction);
            Assert.Equal(1, saved.userId);
            Assert.Contains(db.GetProtocolEntryList(0), e => e.entryId == entry.entryId);
        }

        [Fact]
        public void NewUser_IsStoredWithItsPassword_AndItsNameCountsAsTaken()
        {
            IDO360_User user = new IDO360_User { userName = "erika", displayedName = "Erika M.", pw = "geheim", roleId = 1 };
            db.InsertNewUser(ref user);

            IDO360_User saved = db.GetUser("erika");
            Assert.Equal(user.userId, saved.userId);
            Assert.Equal("geheim", saved.pw);
            Assert.True(db.UserExists("erika"));
        }
    }
}
