/*
 * Tests DatabaseConnector's stepwise service-configuration upgrade and its wallet settings against
 * MemoryBackend, which ConnectorOn puts into the connector's private database field by reflection.
 * The backend keeps the config rows in a list and logs Connect, Disconnect, each upgrade step and
 * each write in order. A test can then compare the exact call sequence as well as the final rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OnlineServicesLib;
using Xunit;

namespace NorvaLix.Tests
{
    public class OnlineServicesTests
    {
        /// <summary>
        /// Back end for DatabaseConnector that keeps ID_DBService_Config in memory (ids from 1, as
        /// the IDENTITY column) and records the calls, so the connector's own rules run without a
        /// SQL Server.
        /// </summary>
        private class MemoryBackend : C_DBBase
        {
            public readonly List<C_DBServiceConfig> rows = new List<C_DBServiceConfig>();
            public readonly List<string> calls = new List<string>();

            public MemoryBackend() : base("", "", "", "", "", "", false, false) { }

            public override void Connect() { calls.Add("Connect"); }
            public override void Disconnect() { calls.Add("Disconnect"); }
            public override void Update_AddOnlinePictureTable() { calls.Add("step1"); }
            public override void Update_AddDeleteDate() { calls.Add("step2"); }
            public override void ChangeCustomerID() { calls.Add("step6"); }

            public override List<C_DBServiceConfig> GetConfigValues()
            {
                // Returns copies, so the connector can change the objects it gets without touching
                // the stored rows; only UpdateConfigValue changes them.
                return rows.Select(r => new C_DBServiceConfig { id = r.id, tag = r.tag, value = r.value }).ToList();
            }

            public override void UpdateConfigValue(C_DBServiceConfig configValue)
            {
                calls.Add("write " + configValue.tag + "=" + configValue.value);
                // Id 0 marks a new row, which gets Count + 1; since rows are never removed, ids
                // run 1, 2, 3. A null tag is stored as empty, and any other id must match exactly
                // one row or Single throws.
                if (configValue.id == 0)
                    rows.Add(new C_DBServiceConfig { id = rows.Count + 1, tag = configValue.tag ?? "", value = configValue.value });
                else
                    rows.Single(r => r.id == configValue.id).value = configValue.value;
            }
        }

        private static DatabaseConnector ConnectorOn(MemoryBackend backend)
        {
            // dbType 2 leaves the back end unset; the test puts its own in.
            var connector = new DatabaseConnector(2, "127.0.0.1", "", "db", "");
            // Every connector call after this goes to the memory backend through this field.
            typeof(DatabaseConnector).GetField("database", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connector, backend);
            return connector;
        }

        [Fact]
        public void UpdateServiceConfiguration_ResumesFromStoredVersion_AndUpdatesTheVersionRow()
        {
            var backend = new MemoryBackend();
            var connector = ConnectorOn(backend);
            connector.InitServiceConfiguration();
            backend.rows[0].value = "3";   // serviceVersion: steps 1 and 2 already done
            backend.calls.Clear();

            connector.UpdateServiceConfiguration();

            // From version 3, each later step does its work (a config write or ChangeCustomerID)
            // and then writes the next version, 4 to 7, all inside one Connect/Disconnect pair;
            // step1 and step2 never run.
            Assert.Equal(new[] {
                "Connect",
                "write autoImport=", "write serviceVersion=4",
                "write autoExport=", "write serviceVersion=5",
                "write wallet=", "write serviceVersion=6",
                "step6", "write serviceVersion=7",
                "Disconnect" }, backend.calls);
            // The version row is updated in place and so stays first, while each step's new row is
            // appended after the onlinePicture row already stored before the update.
            Assert.Equal(new[] { "serviceVersion=7", "onlinePicture=", "autoImport=", "autoExport=", "wallet=" },
                backend.rows.Select(r => r.tag + "=" + r.value));

            // At dbVersion nothing more runs.
            backend.calls.Clear();
            connector.UpdateServiceConfiguration();
            Assert.Equal(new[] { "Connect", "Disconnect" }, backend.calls);
        }

        [Fact]
        public void SaveWalletConfig_OverwritesTheStoredRow_AndReadsBack()
        {
            var backend = new MemoryBackend();
            var connector = ConnectorOn(backend);
            connector.InitServiceConfiguration();
            connector.UpdateServiceConfiguration();
            int rowCount = backend.rows.Count;
            Assert.Null(connector.GetWalletConfiguration());   // stored as "" until first saved

            var wallet = new WalletConfiguration { useFeature = true, walletName = "Staff", defaultValidInYears = 3, labelColor = System.Drawing.Color.Blue };
            wallet.infoField2.Alias = "Dept";
            wallet.infoField2.valueText = "%department%";
            connector.SaveWalletConfig(wallet);
            // Saving twice shows that the wallet row is overwritten rather than added again: the
            // row count below stays the same.
            connector.SaveWalletConfig(wallet);

            Assert.Equal(rowCount, backend.rows.Count);
            WalletConfiguration read = connector.GetWalletConfiguration();
            Assert.True(read.useFeature);
            Assert.Equal("Staff", read.walletName);
            Assert.Equal(3, read.defaultValidInYears);
            // Compared as ARGB values because Color's equality also compares how the color was
            // made, such as by name.
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), read.labelColor.ToArgb());
            Assert.Equal("%department%", read.infoField2.valueText);
            // The logo was never set, and it reads back as an empty string, not null.
            Assert.Equal("", read.logoBase64);
        }
    }
}
