using System;
using System.ComponentModel;
using System.Reflection;
using DRAROTIA.Core.Models;
using NorvaLix;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using Xunit;

namespace NorvaLix.Tests
{
    [Collection("System database")]
    public class LoginTests
    {
        /// <summary>
        /// Runs the login screen's worker for a user name and password, as the login button does,
        /// and returns its result (0 logged in, 1 blocked, 2 wrong password, 3 unknown user).
        /// </summary>
        internal static object Login(ucLogin login, string userName, string password)
        {
            typeof(ucLogin).GetField("userName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(login, userName);
            DoWorkEventArgs args = new DoWorkEventArgs(password);
            typeof(ucLogin).GetMethod("loginWorker_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(login, new object[] { login, args });
            return args.Result;
        }

        [Fact]
        public void Admin_LogsInWithThePresetPassword_AndAWrongPasswordIsRefused()
        {
            IDO360_DBConfig config = new IDO360_DBConfig();
            config.systemDBConfig = TestSystemDatabase.Config("NorvaLixLogin");

            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(config.systemDBConfig);
                using (ucLogin login = new ucLogin())
                {
                    Assert.Equal(0, Login(login, "admin", "admin"));
                    Assert.Equal(2, Login(login, "admin", "Admin"));
                    Assert.Equal(3, Login(login, "nobody", "admin"));
                }
            });
        }

        // With no password stored yet, admin is let in only with "admin", which is then stored
        [Fact]
        public void Admin_WithNoPasswordYet_RefusesAWrongPassword_AndLogsInWithAdmin()
        {
            IDO360_DBConfig config = new IDO360_DBConfig();
            config.systemDBConfig = TestSystemDatabase.Config("NorvaLixLogin");

            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(config.systemDBConfig);
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                IDO360_User admin = db.GetUser("admin");
                admin.pw = "";
                db.UpdateUser(admin);
                using (ucLogin login = new ucLogin())
                {
                    Assert.Equal(2, Login(login, "admin", "secret"));
                    Assert.Equal("", db.GetUser("admin").pw);
                    Assert.Equal(0, Login(login, "admin", "admin"));
                    Assert.Equal("admin", db.GetUser("admin").pw);
                }
            });
        }
    }
}
