using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using NorvaLix;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.ImgProc;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using NorvaLix.src.Printing;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// Card production (the production window and its engine) and the list's actions on the
    /// selected records: change card type, column order, saved filters and picture export.
    /// </summary>
    [Collection("System database")]
    public class ProductionTests : IClassFixture<CustomerTableFixture>
    {
        /// <summary>A one-page card layout as the designer saves a new one.</summary>
        private const string CardLayout = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report ScriptLanguage=\"CSharp\"><Dictionary/>"
            + "<ReportPage Name=\"Page1\" PaperWidth=\"85.6\" PaperHeight=\"54\" LeftMargin=\"0\" TopMargin=\"0\" RightMargin=\"0\" BottomMargin=\"0\"/></Report>";

        /// <summary>The print queue that .ci/run sets up as the card printer.</summary>
        private const string PrinterQueue = "NorvaLix-Card";

        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public ProductionTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
            frmMainApp.GetSysConfig().autoNumTrigger = AutoNumTrigger.INSERT;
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

        private IDO360_CardType NewCardType(string name, int numFrom = 0, int numTo = 0, bool printFront = false)
        {
            IDO360_CardType card = new IDO360_CardType { name = Unique(name), autoNum = numTo > 0, numFrom = numFrom, numTo = numTo, printFront = printFront };
            if (printFront)
            {
                card.layoutFront = CardLayout;
            }
            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);
            return card;
        }

        private string Save(string name, long cardId, IDO360_CardType card, string picture = "")
        {
            return CustomerRecordsTests.Save(db, name, name + "@example.org", cardId, card.cardTypeId, card.name, picture);
        }

        private CCustomerData Read(string id)
        {
            return DataToolsTests.Read(db, id);
        }

        private static object Value(CCustomerData data, ESystemField field)
        {
            return data.systemDataList.Single(d => d.column.systemField == field).value;
        }

        /// <summary>
        /// Runs a screen action on this thread while a watch looks at the modal windows it opens:
        /// answer gets each of them and tells whether it deals with it; any other one (a message
        /// box) is noted and closed, so no window stays open. Afterwards the messages are pumped
        /// until done holds, and then for settle milliseconds more, so the screen's later work
        /// runs here too. Returns the noted windows and errors in message handlers.
        /// </summary>
        internal static List<string> Watching(Action action, Func<Form, bool> answer, Func<bool> done = null, int settle = 0)
        {
            List<string> noted = new List<string>();
            ThreadExceptionEventHandler onError = (s, e) => noted.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                using (System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    watch.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            if (!answer(form))
                            {
                                noted.Add(form.GetType().Name + ": " + form.Text);
                                form.Close();
                            }
                        }
                    };
                    watch.Start();
                    action();
                    Stopwatch clock = Stopwatch.StartNew();
                    while (done != null && !done() && clock.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    for (clock.Restart(); clock.ElapsedMilliseconds < settle; Thread.Sleep(20))
                    {
                        Application.DoEvents();
                    }
                    watch.Stop();
                }
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            return noted;
        }

        /// <summary>What the production window showed when the job had ended.</summary>
        private class Production
        {
            public string status;
            public List<string> failed;
            public bool closedByItself;
        }

        /// <summary>
        /// Runs a production job as StartPrinterThread does (the production window, modal) with the
        /// printer of the hardware settings. When the job waits after a failure or has ended, the
        /// user closes the window; with untilEnded only once the job has ended, or after a minute.
        /// </summary>
        private static Production Produce(List<string> ids, IDO360_CardType card, bool kioskMode, int printerType, string printerName = "", bool untilEnded = false)
        {
            // The hardware settings lie in the common documents folder plus the brand's folder;
            // Mono has none of the first, so the brand's folder alone puts them in a temporary one.
            string common = frmMainApp.softwareBrand.CommonDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "NorvaLixHardware_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            frmMainApp.softwareBrand.CommonDirectory = dir;
            try
            {
                new HardwareConfig().SaveHardwareSettings(new HardwareSettings { printerType = printerType, printerName = printerName });
                Production result = new Production { closedByItself = true };
                Stopwatch clock = Stopwatch.StartNew();
                using (frmMainThread form = new frmMainThread(ids, card, kioskMode))
                {
                    List<string> noted = Watching(() => form.ShowDialog(), f =>
                    {
                        if (f != form)
                            return false;
                        if ((!untilEnded && Screens.Get<ListBox>(form, "lbFailedEntries").Items.Count > 0) || Screens.Get<bool>(form, "threadEnded")
                            || clock.Elapsed > TimeSpan.FromSeconds(60))
                        {
                            result.closedByItself = false;
                            form.Close();
                        }
                        return true;
                    });
                    Assert.Empty(noted);
                    result.status = Screens.Get<Label>(form, "lbStatus").Text;
                    result.failed = Screens.Get<ListBox>(form, "lbFailedEntries").Items.Cast<string>().ToList();
                }
                return result;
            }
            finally
            {
                frmMainApp.softwareBrand.CommonDirectory = common;
                Directory.Delete(dir, true);
            }
        }

        // D, B7: each record is printed on the Windows printer's queue (.ci/run sets it up), and
        // the print is written to the record and the protocol once the queue has taken the job.
        [Fact]
        public void Print_OnTheWindowsPrintersQueue_MarksEachRecordPrinted_AndLogsThePrint()
        {
            IDO360_CardType card = NewCardType("Karte", printFront: true);
            List<string> ids = new List<string> { Save(Unique("Karte"), 0, card), Save(Unique("Karte"), 0, card) };
            Func<int> jobs = () =>
            {
                ProcessStartInfo lpstat = new ProcessStartInfo("lpstat", "-W completed -o " + PrinterQueue) { RedirectStandardOutput = true, UseShellExecute = false };
                return Process.Start(lpstat).StandardOutput.ReadToEnd().Split('\n').Count(l => l.StartsWith(PrinterQueue + "-"));
            };
            int jobsBefore = jobs();

            Production job = Produce(ids, db.GetCardtype(card.cardTypeId, false, 0, true, true), false, (int)PrinterType.Windows_Printer, PrinterQueue);

            Assert.True(job.closedByItself);
            Assert.Equal(jobsBefore + 2, jobs());
            foreach (string id in ids)
            {
                CCustomerData data = Read(id);
                Assert.Equal(1, Convert.ToInt32(Value(data, ESystemField.sys_printCount)));
                Assert.NotNull(Value(data, ESystemField.sys_printDateTime));
                Assert.Equal(frmMainApp.GetCurrentUser().userId, Convert.ToInt32(Value(data, ESystemField.sys_printUserId)));
                Assert.True(SpinWait.SpinUntil(() => db.GetProtocolEntryList(frmMainApp.GetSysConfig().activeTableID)
                    .Any(e => e.customerId == id && e.userAction == UserAction.PRINT && e.desc == ProtocolDesc.Print_OK && e.result == 1), 10000));
            }
        }

        // D, B7: a print that the print system refuses (the printer of the settings is not
        // installed); the job goes on by itself with the next record.
        [Fact]
        public void Print_WithoutAnInstalledPrinter_ListsEachRecordAsFailed_LeavesThemUnprinted_AndGoesOnToTheEnd()
        {
            IDO360_CardType card = NewCardType("Druck", printFront: true);
            List<string> ids = new List<string> { Save(Unique("Druck"), 0, card), Save(Unique("Druck"), 0, card) };

            // As the list's print action hands the record's card type over.
            Production job = Produce(ids, db.GetCardtype(card.cardTypeId, false, 0, true, true), false, (int)PrinterType.Windows_Printer, "NorvaLix-None", untilEnded: true);

            Assert.Equal(ids.Select(id => id + ": " + LocaleWrapper.GetMsg(localeComponent.Thread_PrintFail)), job.failed);
            Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Thead_Finished), job.status);
            foreach (string id in ids)
            {
                CCustomerData data = Read(id);
                Assert.Null(Value(data, ESystemField.sys_printDateTime));
                Assert.Null(Value(data, ESystemField.sys_printCount));
            }
        }

        // D: a card printer that does not answer stops the job before the first record.
        [Fact]
        public void Production_WithACardPrinterNotConnected_EndsWithTheConnectionError()
        {
            IDO360_CardType card = NewCardType("Magicard", printFront: true);
            string id = Save(Unique("Magi"), 0, card);

            Production job = Produce(new List<string> { id }, db.GetCardtype(card.cardTypeId, false, 0, true, true), false, (int)PrinterType.Magicard);

            Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Thread_PrinterConnectionNOK), job.status);
            Assert.Empty(job.failed);
            Assert.Null(Value(Read(id), ESystemField.sys_printDateTime));
        }

        // B9, D: encode only (the card types' own settings, nothing to encode) numbers the
        // records on production.
        [Fact]
        public void EncodeOnly_WithNumberingOnProduction_GivesTheRecordTheFirstNumberOfItsCardtype()
        {
            frmMainApp.GetSysConfig().autoNumTrigger = AutoNumTrigger.ON_PRODUCTION;
            IDO360_CardType card = NewCardType("Kiosk", 5000, 5999);
            string id = Save(Unique("Kiosk"), 0, card);

            Production job = Produce(new List<string> { id }, null, true, (int)PrinterType.Windows_Printer);

            Assert.True(job.closedByItself);
            Assert.Equal("5000", Convert.ToString(Value(Read(id), ESystemField.sys_cardId)));
        }

        // B8: each copy is produced, and the number given to the first copy stays for the next.
        [Fact]
        public void MultipleCopies_AreEachProduced_WithTheNumberOfTheFirstCopy()
        {
            frmMainApp.GetSysConfig().autoNumTrigger = AutoNumTrigger.ON_PRODUCTION;
            IDO360_CardType card = NewCardType("Kopien", 7000, 7999);
            string id = Save(Unique("Kopie"), 0, card);

            // Two copies: the list repeats the record's id once per copy.
            Production job = Produce(new List<string> { id, id }, null, true, (int)PrinterType.Windows_Printer);

            Assert.True(job.closedByItself);
            Assert.Equal("7000", Convert.ToString(Value(Read(id), ESystemField.sys_cardId)));
            // The start of each copy is logged (on a worker of its own).
            Func<int> starts = () => db.GetProtocolEntryList(frmMainApp.GetSysConfig().activeTableID).Count(e => e.customerId == id && e.userAction == UserAction.Start);
            Assert.True(SpinWait.SpinUntil(() => starts() >= 2, 10000));
            Assert.Equal(2, starts());
        }

        // D: a record whose card type has no number left is listed as failed; the job goes on.
        [Fact]
        public void NumberingOnProduction_WithTheRangeUsedUp_SkipsOnlyThatRecord()
        {
            frmMainApp.GetSysConfig().autoNumTrigger = AutoNumTrigger.ON_PRODUCTION;
            IDO360_CardType card = NewCardType("Eng", 8000, 8000);
            string first = Save(Unique("Erst"), 0, card);
            string second = Save(Unique("Zweit"), 0, card);

            Production job = Produce(new List<string> { first, second }, null, true, (int)PrinterType.Windows_Printer);

            Assert.Equal(new[] { "#2: " + LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed) }, job.failed);
            Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Thead_Finished), job.status);
            Assert.Equal("8000", Convert.ToString(Value(Read(first), ESystemField.sys_cardId)));
            Assert.Null(Value(Read(second), ESystemField.sys_cardId));
        }

        /// <summary>The record grid, configured as the list view configures it.</summary>
        private ucCustomerData Grid(List<DbFilterElement> filters)
        {
            ucCustomerData grid = new ucCustomerData();
            grid.LoadConfiguration(null, filters);
            Screens.Set(grid, "cardtypes", db.GetLayouts(true, false, false));
            Screens.Set(grid, "users", db.GetUsers());
            Screens.Set(grid, "search", new DbSearchRequest { searchTerm = "" });
            Screens.Set(grid, "currentShownElements", new List<object>(db.GetSystemFields()));
            return grid;
        }

        /// <summary>The "change card type" menu's worker for the selected records.</summary>
        private bool ChangeCardtype(int cardType, params string[] ids)
        {
            using (ucCustomerData grid = Grid(new List<DbFilterElement>()))
            {
                DoWorkEventArgs args = new DoWorkEventArgs(new List<object> { cardType, ids.ToList() });
                Screens.Call(grid, "ChangeCard_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, args);
                return (bool)args.Result;
            }
        }

        // B5
        [Fact]
        public void ChangeCardtype_GivesTheSelectedRecordsTheNewCardtype()
        {
            IDO360_CardType visitor = NewCardType("Besucher");
            string first = Save(Unique("Wechsel"), 0, fixture.card);
            string second = Save(Unique("Wechsel"), 12, fixture.card);
            string other = Save(Unique("Bleibt"), 0, fixture.card);

            Assert.True(ChangeCardtype(visitor.cardTypeId, first, second));

            Assert.Equal(visitor.cardTypeId, Read(first).cardtype);
            Assert.Equal(visitor.cardTypeId, Read(second).cardtype);
            Assert.Equal(fixture.card.cardTypeId, Read(other).cardtype);
        }

        // B5: a card number outside the numbers of the new card type keeps the record as it was.
        [Fact]
        public void ChangeCardtype_KeepsARecordWhoseCardNumberIsOutsideTheNewRange()
        {
            IDO360_CardType numbered = NewCardType("Nummern", 5000, 5999);
            string id = Save(Unique("Ausser"), 100, fixture.card);

            Assert.False(ChangeCardtype(numbered.cardTypeId, id));

            Assert.Equal(fixture.card.cardTypeId, Read(id).cardtype);
        }

        // B2: a filter saved in the filter panel, chosen again, narrows the list.
        [Fact]
        public void SavedFilter_ChosenAgain_ListsOnlyTheRecordsItMatches()
        {
            IDO360_CardType other = NewCardType("Filter");
            string match = Save(Unique("Treffer"), 0, other);
            string miss = Save(Unique("Kein"), 0, fixture.card);
            List<DbFilterElement> filters = new List<DbFilterElement> { new DbFilterElement
            {
                systemColumn = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId),
                filterType = DbFilterElementType.CARDTYPE,
                condition = DbFilterCondition.VALUE,
                cardTypeIds = new List<int> { other.cardTypeId }
            } };
            string name = Unique("Nur Filter ");

            // As the panel's save button hands the named filter to its worker.
            using (ucFilterSelection panel = new ucFilterSelection())
            {
                CSavedFilter saved = new CSavedFilter { name = name, isActive = true, filterJSON = JsonConvert.SerializeObject(filters) };
                Screens.Call(panel, "BackgroundWorker_DoWork", panel, new DoWorkEventArgs(saved));
            }

            // As the list offers the saved filters and puts the chosen one in force.
            CSavedFilter chosen = db.GetFilterList().Single(f => f.name == name);
            using (ucCustomerData grid = Grid(JsonConvert.DeserializeObject<List<DbFilterElement>>(chosen.filterJSON)))
            {
                Screens.Call(grid, "getCustomerData_DoWork", grid, new DoWorkEventArgs(new List<object> { "", true }));
                List<string> listed = Screens.Get<List<string>>(grid, "customerIDs");
                Assert.Contains(match, listed);
                Assert.DoesNotContain(miss, listed);
            }
        }

        // B14: the order chosen in the column dialog is saved and the list shows it.
        [Fact]
        public void ColumnOrder_ChosenInTheDialog_IsSavedAndTheListShowsIt()
        {
            using (frmMainApp app = new frmMainApp())
            {
                ucCustomerDataControl view = Screens.Get<ucCustomerDataControl>(app, "ucCustomerDataControl1");
                ucCustomerData grid = Screens.Get<ucCustomerData>(view, "ucCustomerData1");
                view.SetSubscription(app, null);
                Func<List<object>> shown = () => Screens.Get<List<object>>(grid, "currentShownElements");
                Assert.Empty(Watching(() => view.LoadConfiguration(null, false), f => false, () => shown().Count > 2, 1500));
                List<object> before = shown();

                // The user moves the third column up by one and confirms.
                bool moved = false;
                Assert.Empty(Watching(() => Screens.Call(grid, "btnChangeOrder_Click", grid, EventArgs.Empty), f =>
                {
                    if (!(f is frmFieldOrder))
                        return false;
                    if (!moved)
                    {
                        moved = true;
                        Screens.Get<ListBox>(f, "lbFields").SelectedIndex = 2;
                        Screens.Call(f, "btnUp_Click", f, EventArgs.Empty);
                        Screens.Call(f, "btnOK_Click", f, EventArgs.Empty);
                    }
                    return true;
                }, () => shown() != before, 1500));

                Func<object, string> name = c => c is CustomerField ? ((CustomerField)c).name : ((SystemField)c).systemField.ToString();
                Assert.Equal(new[] { before[0], before[2], before[1] }.Select(name), shown().Take(3).Select(name));
                Assert.Equal(before.Count, shown().Count);
            }
        }

        // B12
        [Fact]
        public void PictureExport_WritesEachPhotoUnderItsRecordsName()
        {
            string photo;
            using (Bitmap bitmap = new Bitmap(3, 5))
            {
                photo = ImgProcWrapper.GetImageString(bitmap, "");
            }
            string withPhoto = Unique("Foto");
            List<string> ids = new List<string> { Save(withPhoto, 0, fixture.card, photo), Save(Unique("Ohne"), 0, fixture.card) };
            string dir = Path.Combine(Path.GetTempPath(), "NorvaLixPictures_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (ucCustomerData grid = Grid(new List<DbFilterElement>()))
                {
                    // As the menu item hands the selection and the name from the picture settings
                    // (folder, name with placeholders, format) to its worker.
                    DoWorkEventArgs args = new DoWorkEventArgs(new List<object> { ids, Path.Combine(dir, "[Name].png") });
                    Screens.Call(grid, "ImageExporter_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, args);

                    Assert.Equal(1, args.Result);
                }
                Assert.Equal(new[] { withPhoto + ".png" }, Directory.GetFiles(dir).Select(Path.GetFileName));
                using (Image saved = Image.FromFile(Path.Combine(dir, withPhoto + ".png")))
                {
                    Assert.Equal(5, saved.Height);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
