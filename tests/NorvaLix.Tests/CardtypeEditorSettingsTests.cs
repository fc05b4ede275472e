using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.SystemFields;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// The card-type view of the main window (tiles, editor, layout designer), the next card
    /// number in the record editor, the system, privacy and picture settings pages and the
    /// concurrent-user limit, on a customer table of their own.
    /// </summary>
    [Collection("System database")]
    public class CardtypeEditorSettingsTests : IClassFixture<CustomerTableFixture>
    {
        /// <summary>A one-page card layout (85.6 × 54 mm) as the designer saves a new one.</summary>
        private const string CardLayout = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report ScriptLanguage=\"CSharp\"><Dictionary/>"
            + "<ReportPage Name=\"Page1\" PaperWidth=\"85.6\" PaperHeight=\"54\" LeftMargin=\"0\" TopMargin=\"0\" RightMargin=\"0\" BottomMargin=\"0\"/></Report>";

        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public CardtypeEditorSettingsTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
            // The main window starts the error log before anything can log; here in a temporary
            // folder, so a logged error goes to a file instead of a message box.
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;
        }

        private static string Unique(string name)
        {
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        private IDO360_CardType NewCardType(string name, int numFrom = 0, int numTo = 0, string layoutFront = "")
        {
            IDO360_CardType card = new IDO360_CardType { name = Unique(name), autoNum = numTo > 0, numFrom = numFrom, numTo = numTo, printFront = true, layoutFront = layoutFront };
            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);
            return card;
        }

        #region card types (E)

        /// <summary>The card-type view of the main window, as its top-bar button sets it up.</summary>
        internal static ucCardTypesControl View(frmMainApp app)
        {
            ucCardTypesControl view = Screens.Get<ucCardTypesControl>(app, "ucCardTypesControl1");
            view.InitControl(app);
            return view;
        }

        /// <summary>
        /// The view's editor after open has started its load (SetPage(EDIT)) and the load has come
        /// back.
        /// </summary>
        internal static ucEditCardtype Open(ucCardTypesControl view, Action open)
        {
            RunWorkerCompletedEventArgs loaded = Screens.RunWorker(open);
            ucEditCardtype editor = Screens.Get<ucEditCardtype>(view, "createNewCardType");
            Screens.Call(editor, "DbFieldWorker_RunWorkerCompleted", editor, loaded);
            return editor;
        }

        private static ucEditCardtype OpenNew(ucCardTypesControl view)
        {
            // As the "new" button does once the licence allows another card type.
            return Open(view, () =>
            {
                Screens.Set(view, "editMode", false);
                view.SetPage(CARD_PAGE.EDIT);
            });
        }

        /// <summary>
        /// The view's save (Ctrl+S) up to the end of the editor's worker; returns the worker's
        /// message, null when the card type was saved.
        /// </summary>
        internal static string Save(ucCardTypesControl view, ucEditCardtype editor)
        {
            RunWorkerCompletedEventArgs done = Screens.RunWorker(view.SaveCard, true);
            Assert.Null(done.Error);
            if (editor.saveError)
                return done.Result as string;
            Screens.Call(editor, "BgWorker_RunWorkerCompleted", editor, done);
            return null;
        }

        /// <summary>The ad-hoc field dialog of the editor, where the user ticks the named field and confirms.</summary>
        private static void ChooseTempField(ucEditCardtype editor, string name)
        {
            bool chosen = false;
            List<string> noted = ProductionTests.Watching(() => Screens.Call(editor, "btnConfigureTempFields_Click", editor, EventArgs.Empty), f =>
            {
                if (!(f is Form_LayoutTempFields))
                    return false;
                if (!chosen)
                {
                    chosen = true;
                    CheckedListBox fields = Screens.Get<CheckedListBox>(f, "clbFields");
                    fields.SetItemChecked(fields.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == name), true);
                    Screens.Call(f, "btnOK_Click", f, EventArgs.Empty);
                }
                return true;
            });
            Assert.Empty(noted);
            Assert.True(chosen);
        }

        // E2 (E13, E15, E16)
        [Fact]
        public void NewCardType_SavedInTheEditor_KeepsItsSwitchesRangeAdHocFieldAndCodingFile()
        {
            TempField reason = new TempField { TempFieldName = Unique("Besuchsgrund") };
            db.SaveTempFields(db.GetTempFields().Concat(new[] { reason }).ToList());
            reason = db.GetTempFields().Single(f => f.TempFieldName == reason.TempFieldName);
            // The coding folder of the options holds one coding file.
            string folder = Path.Combine(Path.GetTempPath(), "NorvaLixCoding_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Mitarbeiter.xml"), "<CodingMask Name=\"Mitarbeiter\"/>");
            frmMainApp.GetSysConfig().codingSourceFolder = folder;
            string name = Unique("Neu");
            try
            {
                using (frmMainApp app = new frmMainApp())
                {
                    ucCardTypesControl view = View(app);
                    ucEditCardtype editor = OpenNew(view);
                    Screens.Get<TextBox>(editor, "tbCardtypeName").Text = name;
                    Screens.Get<CheckBox>(editor, "swPrintBack").Checked = true;
                    Screens.Get<CheckBox>(editor, "swPrePrintDialog").Checked = true;
                    Screens.Get<CheckBox>(editor, "swAutoNum").Checked = true;
                    Screens.Get<ucTextbox>(editor, "ucFrom").SetText("3000");
                    Screens.Get<ucTextbox>(editor, "ucTo").SetText("3999");
                    Screens.Get<CheckBox>(editor, "chbTempFields").Checked = true;
                    ChooseTempField(editor, reason.TempFieldName);
                    ucFileCommissions coding = Screens.Get<ucFileCommissions>(editor, "fileCommissions");
                    Screens.Get<FlowLayoutPanel>(coding, "flowFiles").Controls.Cast<CheckBox>().Single().Checked = true;

                    Assert.Null(Save(view, editor));
                    // Leaving the editor right after the save asks nothing.
                    Assert.False(editor.wasEdited());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            int id = db.GetLayouts(true, false, true).Single(c => c.name == name).cardTypeId;
            IDO360_CardType saved = db.GetCardtype(id);
            Assert.True(saved.printFront);
            Assert.True(saved.printBack);
            Assert.True(saved.prePrintDialog);
            Assert.True(saved.autoNum);
            Assert.Equal(3000, (int)saved.numFrom);
            Assert.Equal(3999, (int)saved.numTo);
            Assert.True(saved.useTempFields);
            Assert.Equal(new[] { reason.TempFieldId }, saved.GetTempFields().Select(f => f.TempFieldId));
            CodingFile file = saved.codingFiles.Single();
            Assert.EndsWith("Mitarbeiter.xml", file.fileName);
            Assert.Equal("<CodingMask Name=\"Mitarbeiter\"/>", file.codingSettings.xmlString);
            Assert.Equal(0, saved.versionNumber);
        }

        // E3: options only, so the layout version stays.
        [Fact]
        public void EditedCardType_KeepsItsNewNameSwitchAndRange_UnderTheSameVersion()
        {
            IDO360_CardType card = NewCardType("Alt", layoutFront: CardLayout);
            string name = Unique("Umbenannt");
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucEditCardtype editor = Open(view, () => view.ActionEditCard(card));
                Assert.Equal(card.name, Screens.Get<TextBox>(editor, "tbCardtypeName").Text);
                Screens.Get<TextBox>(editor, "tbCardtypeName").Text = name;
                Screens.Get<CheckBox>(editor, "swPrintBack").Checked = true;
                Screens.Get<CheckBox>(editor, "swAutoNum").Checked = true;
                Screens.Get<ucTextbox>(editor, "ucFrom").SetText("4000");
                Screens.Get<ucTextbox>(editor, "ucTo").SetText("4999");
                Assert.True(editor.wasEdited());

                Assert.Null(Save(view, editor));
            }

            IDO360_CardType saved = db.GetCardtype(card.cardTypeId);
            Assert.Equal(name, saved.name);
            Assert.True(saved.printBack);
            Assert.True(saved.autoNum);
            Assert.Equal(4999, (int)saved.numTo);
            Assert.Equal(0, saved.versionNumber);
            Assert.Contains("PaperWidth=\"85.6\"", saved.layoutFront);
            Assert.False(db.CardTypeExists(card.name));
        }

        // E2/E3: a range that overlaps another card type's range is refused and nothing is saved.
        [Fact]
        public void NewCardType_WithARangeOverlappingAnotherCardType_IsNotSaved()
        {
            NewCardType("Bereich", 6000, 6999);
            string name = Unique("Ueberlapp");
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucEditCardtype editor = OpenNew(view);
                Screens.Get<TextBox>(editor, "tbCardtypeName").Text = name;
                Screens.Get<CheckBox>(editor, "swAutoNum").Checked = true;
                Screens.Get<ucTextbox>(editor, "ucFrom").SetText("6500");
                Screens.Get<ucTextbox>(editor, "ucTo").SetText("7500");

                Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Err_NumRangeConflict), Save(view, editor));
            }
            Assert.False(db.CardTypeExists(name));
        }

        // E4: a copy that keeps the range of the card type it was copied from is refused too.
        [Fact]
        public void CopiedCardType_KeepingTheSourcesRange_IsNotSaved()
        {
            IDO360_CardType card = NewCardType("Vorlage", 6000, 6999);
            string name = Unique("Kopie");
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucEditCardtype editor = Open(view, () => view.ActionEditCard(card, true));
                Assert.Equal("6999", Screens.Get<ucTextbox>(editor, "ucTo").GetText());
                Screens.Get<TextBox>(editor, "tbCardtypeName").Text = name;

                Assert.Equal(LocaleWrapper.GetMsg(localeComponent.Err_NumRangeConflict), Save(view, editor));
            }
            Assert.False(db.CardTypeExists(name));
        }

        // E2: a name another card type holds is refused.
        [Fact]
        public void NewCardType_WithANameInUse_IsRefused()
        {
            IDO360_CardType other = NewCardType("Vergeben");
            int before = db.GetLayoutCount();
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucEditCardtype editor = OpenNew(view);
                Screens.Get<TextBox>(editor, "tbCardtypeName").Text = other.name;

                Assert.Equal(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse), Save(view, editor));
                Assert.True(editor.wasEdited());
            }
            Assert.Equal(before, db.GetLayoutCount());
        }

        // E3 (E13): the coding file chosen for a card type is chosen again when it is opened, and
        // an unrelated change keeps it.
        [Fact]
        public void EditedCardType_KeepsItsChosenCodingFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NorvaLixCoding_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Besucher.xml");
            File.WriteAllText(path, "<CodingMask Name=\"Besucher\"/>");
            File.WriteAllText(Path.Combine(folder, "Andere.xml"), "<CodingMask Name=\"Andere\"/>");
            frmMainApp.GetSysConfig().codingSourceFolder = folder;
            // Named as the coding page names the files of the folder.
            CodingFile chosen = new CodingFile { fileName = path.Split('\\').Last() };
            chosen.codingSettings.xmlString = File.ReadAllText(path);
            IDO360_CardType card = new IDO360_CardType { name = Unique("Codiert"), codingFiles = new List<CodingFile> { chosen } };
            db.CreateNewCardType(ref card);
            db.UpdateCardTypeVersion(card, false);
            try
            {
                using (frmMainApp app = new frmMainApp())
                {
                    ucCardTypesControl view = View(app);
                    ucEditCardtype editor = Open(view, () => view.ActionEditCard(card));
                    ucFileCommissions coding = Screens.Get<ucFileCommissions>(editor, "fileCommissions");
                    List<CheckBox> files = Screens.Get<FlowLayoutPanel>(coding, "flowFiles").Controls.Cast<CheckBox>().ToList();
                    Assert.Equal(new[] { chosen.fileName }, files.Where(f => f.Checked).Select(f => f.Text));
                    Screens.Get<CheckBox>(editor, "swPrintBack").Checked = true;

                    Assert.Null(Save(view, editor));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            IDO360_CardType saved = db.GetCardtype(card.cardTypeId);
            Assert.True(saved.printBack);
            Assert.Equal(new[] { chosen.fileName }, saved.codingFiles.Select(f => f.fileName));
        }

        // E1
        [Fact]
        public void CardTypeTiles_ShowTheSavedCardType_WithAPreviewOfTheCardsSize()
        {
            IDO360_CardType card = NewCardType("Kachel", layoutFront: CardLayout);
            CustomerRecordsTests.Save(db, Unique("Kachel"), "kachel@example.org", 0, card.cardTypeId, card.name);
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucCardtypesCards tiles = Screens.Get<ucCardtypesCards>(view, "showCardTypes");
                RunWorkerCompletedEventArgs loaded = Screens.RunWorker(view.LoadConfiguration, true);
                Screens.Call(tiles, "getCardtypeSlave_RunWorkerCompleted", tiles, loaded);

                // As the name box of the view finds it.
                Assert.Contains(card.name, Screens.Get<ComboBox>(view, "cbCardtypeNames").Items.Cast<string>());
                tiles.FindCardtype(card.name);
                Assert.Equal(card.cardTypeId, tiles.GetSelectedCard().cardTypeId);
                ucCardTypeCardElement tile = Screens.Get<TableLayoutPanel>(tiles, "tableCardTypes").Controls.Cast<ucCardTypeCardElement>().Single(t => t.selected);
                Assert.Equal(card.name, Screens.Get<Label>(tile, "lbLayoutName").Text);
                Assert.Equal("1 " + LocaleWrapper.GetMsg(localeComponent.Data_singular), Screens.Get<Label>(tile, "lbDataCount").Text);
                // 85.6 × 54 mm at the preview's 200 dpi.
                System.Drawing.Image preview = Screens.Get<PictureBox>(tile, "pbLayout").Image;
                Assert.Equal(674, preview.Width);
                Assert.Equal(425, preview.Height);
            }

            // With the card type kept as a number in a customer column, the tiles count that
            // column's values, in a BIGINT column too.
            string table = Unique("Zaehler");
            db.CreateNewTable(table, "ID", "dbo.");
            db.CreateNewColumn("Kartentyp", "BIGINT", table);
            DB_MS_SQL database = new DB_MS_SQL(fixture.config);
            database.Connect();
            database.ExecuteSQLQuery($"INSERT INTO dbo.[{table}] (Kartentyp) VALUES ({card.cardTypeId}),({card.cardTypeId});");
            database.Disconnect();
            CustomerField column = db.GetCustomerColumns(table).Single(c => c.name == "Kartentyp");
            Dictionary<int, int> counters = db.GetCustomerCounterFromTable(column, db.GetLayouts(true, false, false), new SystemConfiguration { customerTable = table });
            Assert.Equal(2, counters[card.cardTypeId]);
        }

        // E10: the designer opens on the chosen orientation of an empty side; what it saves
        // becomes the card type's layout under a new version.
        [Fact]
        public void LayoutDesigner_SavedLayout_ComesBackIntoTheCardType()
        {
            IDO360_CardType card = NewCardType("Design");
            using (frmMainApp app = new frmMainApp())
            {
                ucCardTypesControl view = View(app);
                ucEditCardtype editor = Open(view, () => view.ActionEditCard(card));
                Screens.Get<ComboBox>(Screens.Get<ucCombobox>(editor, "layoutModeFront"), "cbSelection").SelectedItem = "Portrait";

                // The user saves in the designer and closes it.
                bool saved = false;
                List<string> noted = ProductionTests.Watching(() => Screens.Call(editor, "btnEditFront_Click", editor, EventArgs.Empty), f =>
                {
                    if (f.GetType().Name != "DesignerForm")
                        return false;
                    if (!saved)
                    {
                        saved = true;
                        f.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Save").PerformClick();
                        f.Close();
                    }
                    return true;
                }, () => db.GetCardtype(card.cardTypeId).versionNumber == 1);
                Assert.Empty(noted);
                Assert.True(saved);
                System.Drawing.Image preview = Screens.Get<PictureBox>(editor, "pbFront").Image;
                Assert.True(preview.Height > preview.Width);
            }

            IDO360_CardType stored = db.GetCardtype(card.cardTypeId);
            Assert.Equal(1, stored.versionNumber);
            Assert.Contains("PaperWidth=\"54\"", stored.layoutFront);
            Assert.Contains("PaperHeight=\"85.6\"", stored.layoutFront);
        }

        #endregion

        #region next card number (C10)

        /// <summary>
        /// The record editor opened for a new record with the given card type chosen (null: none);
        /// its "+ card number" button is clicked and the message it shows closed. Returns the
        /// card number field's text and the windows that came up.
        /// </summary>
        private static Tuple<string, List<string>> NextCardNumber(string cardtypeName)
        {
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            {
                Assert.Empty(ProductionTests.Watching(() =>
                {
                    editor.SetSubscription(null);
                    editor.InitUserControl();
                    ComboBox cardtypes = Screens.Get<ComboBox>(editor, "cbLayoutNames");
                    cardtypes.SelectedItem = cardtypeName ?? cardtypes.Items[0];
                }, f => false));

                List<string> noted = ProductionTests.Watching(() => Screens.Call(editor, "btnGetCardID_Click", editor, EventArgs.Empty), f => false);
                ucTextbox cardId = All(editor).OfType<ucTextbox>().First(b => b.Tag is SystemField f && f.systemField == ESystemField.sys_cardId);
                return Tuple.Create(cardId.GetText(), noted);
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // C10
        [Fact]
        public void NextCardNumber_IsTheOneAfterTheHighestOfTheCardType()
        {
            IDO360_CardType card = NewCardType("Nummer", 5000, 5999);
            CustomerRecordsTests.Save(db, Unique("Erster"), "erster@example.org", 5000, card.cardTypeId, card.name);

            var next = NextCardNumber(card.name);

            Assert.Equal("5001", next.Item1);
            // The number is shown in a message.
            Assert.Single(next.Item2);
        }

        // C10: a used-up range gives no number.
        [Fact]
        public void NextCardNumber_WithTheRangeUsedUp_LeavesTheFieldEmpty()
        {
            IDO360_CardType card = NewCardType("Voll", 8100, 8101);
            CustomerRecordsTests.Save(db, Unique("Letzter"), "letzter@example.org", 8101, card.cardTypeId, card.name);

            var next = NextCardNumber(card.name);

            Assert.Equal("", next.Item1);
            Assert.Single(next.Item2);
        }

        // C10: without a card type the global range applies, and the numbers of card types that
        // number themselves do not count for it.
        [Fact]
        public void NextGlobalCardNumber_LeavesOutTheNumbersOfSelfNumberingCardTypes()
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            IDO360_CardType own = NewCardType("Eigen", 150000, 150999);
            CustomerRecordsTests.Save(db, Unique("Global"), "global@example.org", 100005, fixture.card.cardTypeId, fixture.card.name);
            CustomerRecordsTests.Save(db, Unique("Eigen"), "eigen@example.org", 150000, own.cardTypeId, own.name);
            sysConfig.globalAutoNum = true;
            sysConfig.autoNumFrom = 100000;
            sysConfig.autoNumTo = 199999;
            try
            {
                Assert.Equal("100006", NextCardNumber(null).Item1);
            }
            finally
            {
                sysConfig.globalAutoNum = false;
            }
        }

        #endregion

        #region settings pages (I4, I5, I6)

        // I4
        [Fact]
        public void SystemSettings_ImagePathAndProxy_AreSavedToTheSystemDatabase()
        {
            System.Configuration.ApplicationSettingsBase settings = SettingsToolsTests.UserSettings();
            object language = settings["ApplicationLanguage"];
            try
            {
                using (ucSystemSettings page = new ucSystemSettings())
                {
                    page.LoadConfiguration(null);
                    Screens.Get<ucTextbox>(page, "lbImgPath").SetText(@"D:\Ausweise\Fotos");
                    Screens.Get<CheckBox>(page, "cbUseProxy").Checked = true;
                    Screens.Get<ucTextbox>(page, "tbServer").SetText("127.0.0.1");
                    Screens.Get<ucTextbox>(page, "tbPort").SetText("3128");
                    Screens.Get<ucTextbox>(page, "tbUser").SetText("proxy");
                    Screens.Get<ucTextbox>(page, "tbPassword").SetText("geheim");

                    RunWorkerCompletedEventArgs saved = Screens.RunWorker(page.SaveSettings, true);
                    Assert.Null(saved.Error);
                }
            }
            finally
            {
                settings["ApplicationLanguage"] = language;
                settings.Save();
            }

            SystemConfiguration stored = db.GetSystemConfiguration();
            Assert.Equal(@"D:\Ausweise\Fotos", stored.imageDir);
            Assert.True(stored.advancedSettings.useProxyForOnlineServices);
            Assert.Equal("127.0.0.1", stored.advancedSettings.proxyUrl);
            Assert.Equal(3128, stored.advancedSettings.proxyPort);
            Assert.Equal("proxy", stored.advancedSettings.proxyUsername);
            Assert.Equal("geheim", stored.advancedSettings.proxyPassword);
        }

        // I4: directory sign-in without a domain is not saved.
        [Fact]
        public void SystemSettings_DirectorySignInWithoutADomain_IsNotSaved()
        {
            string before = db.GetSystemConfiguration().imageDir;
            using (ucSystemSettings page = new ucSystemSettings())
            {
                page.LoadConfiguration(null);
                Screens.Get<CheckBox>(page, "chbUseAD").Checked = true;
                Screens.Get<ucTextbox>(page, "tbDomain").SetText("");
                Screens.Get<ucTextbox>(page, "lbImgPath").SetText(@"X:\nie");

                List<string> noted = ProductionTests.Watching(page.SaveSettings, f => false);

                Assert.Single(noted);
            }
            Assert.Equal(before, db.GetSystemConfiguration().imageDir);
            Assert.False(db.GetSystemConfiguration().activeDirectoryConfig.useAD);
        }

        // I5
        [Fact]
        public void PrivacySwitch_IsSavedToTheSystemDatabase()
        {
            bool before = db.GetSystemConfiguration().privacyActive;
            using (ucPrivacySettings page = new ucPrivacySettings())
            {
                page.LoadConfiguration(null);
                CheckBox privacy = Screens.Get<CheckBox>(page, "cbPrivacy");
                Assert.Equal(before, privacy.Checked);
                privacy.Checked = !before;
                Assert.True(page.isInEdit());

                RunWorkerCompletedEventArgs saved = Screens.RunWorker(page.SaveSettings, true);
                Assert.Null(saved.Error);
                Assert.False(page.isInEdit());
            }
            Assert.Equal(!before, db.GetSystemConfiguration().privacyActive);
            Assert.Equal(!before, frmMainApp.GetSysConfig().privacyActive);
        }

        /// <summary>The pictures page after its load, as the settings window shows it.</summary>
        private static ucPictureFromFile LoadedPicturePage()
        {
            ucPictureFromFile page = new ucPictureFromFile();
            RunWorkerCompletedEventArgs loaded = Screens.RunWorker(() => page.LoadConfiguration(null), true);
            Screens.Call(page, "Load_RunWorkerCompleted", page, loaded);
            return page;
        }

        private static void SavePictureSettings(string mainFolder)
        {
            using (ucPictureFromFile page = LoadedPicturePage())
            {
                Screens.Get<CheckBox>(page, "chbUseFiles").Checked = true;
                Screens.Get<ucTextbox>(page, "tbMainPath").SetText(mainFolder);
                Screens.Get<RadioButton>(page, "rbUseColumn").Checked = true;
                Screens.Get<ComboBox>(Screens.Get<ucCombobox>(page, "cbPictureFieldname"), "cbSelection").SelectedItem = "Name";
                Screens.Get<TextBox>(page, "tbImgDir").Text = @"C:\Export";
                Screens.Get<TextBox>(page, "tbFileName").Text = "[Name]";
                Screens.Get<ComboBox>(page, "cbFileType").SelectedItem = ".png";
                Assert.True(page.isInEdit());

                RunWorkerCompletedEventArgs saved = Screens.RunWorker(page.SaveSettings, true);
                Assert.Null(saved.Error);
            }
        }

        // I6
        [Fact]
        public void PictureSettings_AreSavedToTheSystemDatabase()
        {
            SavePictureSettings(@"\\server\fotos");

            PictureConfiguration stored = db.GetSystemConfiguration().pictureConfig;
            Assert.True(stored.picturesInFile);
            Assert.Equal(@"\\server\fotos", stored.mainFolder);
            Assert.True(stored.pictureNameInDBField);
            Assert.Equal("Name", stored.pictureField);
            Assert.Equal(@"C:\Export", stored.pictureExport.directory);
            Assert.Equal("[Name]", stored.pictureExport.name);
            Assert.Equal(".png", stored.pictureExport.format);
        }

        // I6: the page shows the stored settings again, and unchanged they do not count as an edit.
        [Fact]
        public void PictureSettings_OpenedAgain_ShowTheStoredValues_AndCountAsUnchanged()
        {
            SavePictureSettings(@"\\server\bilder");
            // As at the next login, the settings come from the system database.
            frmMainApp.GetSysConfig().pictureConfig = db.GetSystemConfiguration().pictureConfig;

            using (ucPictureFromFile page = LoadedPicturePage())
            {
                Assert.Equal(@"\\server\bilder", Screens.Get<ucTextbox>(page, "tbMainPath").GetText());
                Assert.Equal("Name", Screens.Get<ucCombobox>(page, "cbPictureFieldname").GetText());
                Assert.Equal(".png", Screens.Get<ComboBox>(page, "cbFileType").Text);
                Assert.False(page.isInEdit());
            }
        }

        // I6: the rule helper adds a field with length and filler only when both are valid.
        [Fact]
        public void PictureRuleHelper_AddsLengthAndFiller_OnlyWithAOneCharacterFiller()
        {
            using (ucPictureFromFile page = LoadedPicturePage())
            {
                Screens.Get<ComboBox>(Screens.Get<ucCombobox>(page, "cbFieldnameSearch"), "cbSelection").SelectedItem = "Name";
                Screens.Get<ucTextbox>(page, "tbGetLen").SetText("6");
                Screens.Get<ucTextbox>(page, "tbGetFiller").SetText("0");
                Screens.Call(page, "btnAddMatch_Click", page, EventArgs.Empty);
                Screens.Get<ucTextbox>(page, "tbGetLen").SetText("6");
                Screens.Get<ucTextbox>(page, "tbGetFiller").SetText("00");
                Screens.Call(page, "btnAddMatch_Click", page, EventArgs.Empty);

                Assert.Equal("[Name,6 0][Name]", Screens.Get<ucTextbox>(page, "tbMatchRegex").GetText());
                Assert.Equal("", Screens.Get<ucTextbox>(page, "tbGetLen").GetText());
            }
        }

        #endregion

        #region concurrent users (A12)

        private ClientLock Lock(string physAddr)
        {
            ClientLock clientLock = new ClientLock { physAddr = physAddr };
            db.CreateLock(ref clientLock);
            Assert.NotEqual(0, clientLock.clientLockID);
            return clientLock;
        }

        // A12: with every seat of the licence held by other workstations the check finds none
        // free, and the main window shows the message and closes.
        [Fact]
        public void ConcurrentUsers_WithEverySeatTaken_TheLimitIsReached_AndTheWindowCloses()
        {
            List<ClientLock> others = new List<ClientLock> { Lock("00:11:22:33:44:01"), Lock("00:11:22:33:44:02") };
            try
            {
                // As ConcurrentUsersThread checks before it takes a seat of its own.
                db.ClearClientlocks();
                Assert.False(db.HasFreeLocks(2, null));
                Assert.True(db.HasFreeLocks(3, null));

                using (frmMainApp app = new frmMainApp())
                {
                    List<string> noted = ProductionTests.Watching(() => app.ProcessUsersThread(false), f => false);
                    Assert.Single(noted);
                    Assert.True(app.IsDisposed);
                }
            }
            finally
            {
                others.ForEach(db.RemoveClientLock);
            }
        }

        // A12: the workstation's own seat does not count against it when the check runs again.
        [Fact]
        public void ConcurrentUsers_OwnSeatIsNotCounted()
        {
            ClientLock own = Lock("00:11:22:33:44:10");
            try
            {
                Assert.True(db.HasFreeLocks(1, own));
                Assert.False(db.HasFreeLocks(1, null));
            }
            finally
            {
                db.RemoveClientLock(own);
            }
        }

        #endregion
    }
}
