using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using IDOPictureCapture;
using NorvaLix;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.DataStructures;
using DRAROTIA.Core.Models;
using System.ComponentModel;
using NorvaLix.src.Database;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Logging;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// The record editor's photo and signature buttons, the list's receipt printing and the
    /// online requests (photo, wallet pass) that are queued for the cloud service.
    /// </summary>
    [Collection("System database")]
    public class PhotoSignatureReceiptTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        /// <summary>A one-page layout as the designer saves a new one.</summary>
        private const string ProductionTestsLayout = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report ScriptLanguage=\"CSharp\"><Dictionary/>"
            + "<ReportPage Name=\"Page1\" PaperWidth=\"85.6\" PaperHeight=\"54\" LeftMargin=\"0\" TopMargin=\"0\" RightMargin=\"0\" BottomMargin=\"0\"/></Report>";

        public PhotoSignatureReceiptTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;
        }

        /// <summary>
        /// Opens the editor for a new record as the main window does, runs the button handler
        /// while answer deals with the dialogs it opens, saves the record and returns it as stored.
        /// </summary>
        private CCustomerData EditAndSave(Action<ucAddNewCustomer> prepare, string handler, Func<Form, bool> answer)
        {
            string id = null;
            List<string> noted, messages = new List<string>();
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            {
                editor.SetSubscription(null);
                editor.InitUserControl();
                prepare(editor);
                // A dialog still open after 10 s is noted and closed, so the test cannot hang.
                int ticks = 0;
                noted = ProductionTests.Watching(() => Screens.Call(editor, handler, editor, EventArgs.Empty), f => ++ticks < 200 && answer(f), null, 300);
                Assert.True(Screens.Get<Panel>(editor, "pnSave").Enabled);
                noted.AddRange(ProductionTests.Watching(() => Screens.Call(editor, "SaveCustomer_Click", editor, EventArgs.Empty), f => false));
                id = editor.currentSelectedDataset?.primaryKeyValue;
            }
            Assert.Empty(noted);
            Assert.False(string.IsNullOrEmpty(id));
            return DataToolsTests.Read(db, id);
        }

        private static object Value(CCustomerData data, ESystemField field)
        {
            return data.systemDataList.Single(d => d.column.systemField == field).value;
        }

        private static Image Stored(CCustomerData data, ESystemField field)
        {
            object value = Value(data, field);
            byte[] bytes = value as byte[] ?? (string.IsNullOrEmpty(value as string) ? null : Convert.FromBase64String((string)value));
            return bytes == null || bytes.Length == 0 ? null : Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>The editor showing a photo, as it does for a record that has one.</summary>
        private static void ShowingPhoto(ucAddNewCustomer editor, int width, int height)
        {
            Screens.Get<PictureBox>(editor, "pbCustomerPicture").Image = new Bitmap(width, height);
            Screens.Set(editor, "usingPlaceholderImage", false);
        }

        private static void Click(Control form, string button)
        {
            Button b = Screens.Get<Button>(form, button);
            form.BeginInvoke((MethodInvoker)b.PerformClick);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // C5
        [Fact]
        public void PhotoLoadedFromAFile_IsSavedWithTheRecord()
        {
            string file = Path.Combine(Path.GetTempPath(), "NorvaLixPhoto_" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap picture = new Bitmap(6, 9))
            {
                picture.Save(file, ImageFormat.Png);
            }
            bool opening = false;
            try
            {
                CCustomerData saved = EditAndSave(e => { }, "btnAddPhotoAlt_Click", form =>
                {
                    if (form is PictureCapture)
                    {
                        if (Screens.Get<Button>(form, "btnOk").Enabled)
                            Click(form, "btnOk");
                        else if (!opening)
                        {
                            opening = true;
                            Click(form, "btnOpenFile");
                        }
                        return true;
                    }
                    // The file dialog: the file's name typed in and opened.
                    ComboBox name = All(form).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button open = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (name == null || open == null)
                        return false;
                    name.Text = file;
                    form.BeginInvoke((MethodInvoker)open.PerformClick);
                    return true;
                });
                using (Image photo = Stored(saved, ESystemField.sys_pictureData))
                {
                    Assert.Equal(new Size(6, 9), photo.Size);
                }
                Assert.NotNull(Value(saved, ESystemField.sys_photoTakenDateTime));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // C6: the editor gives back the picture it was handed; that picture is saved.
        [Fact]
        public void EditedPhoto_IsSavedWithTheRecord()
        {
            CCustomerData saved = EditAndSave(e => ShowingPhoto(e, 7, 5), "btnEditImage_Click", form =>
            {
                if (!(form is PictureCapture))
                    return false;
                Click(form, "btnOk");
                return true;
            });
            using (Image photo = Stored(saved, ESystemField.sys_pictureData))
            {
                Assert.Equal(new Size(7, 5), photo.Size);
            }
        }

        // C7
        [Fact]
        public void DeletedPhoto_LeavesTheSavedRecordWithoutPhoto()
        {
            CCustomerData saved = EditAndSave(e => ShowingPhoto(e, 7, 5), "btnDeletePicture_Click", f => false);
            Assert.Null(Stored(saved, ESystemField.sys_pictureData));
        }

        // C8: the pad's confirm spot pressed; the record gets the signature image.
        [Fact]
        public void SignatureConfirmedOnThePad_IsSavedWithTheRecord()
        {
            CCustomerData saved = EditAndSave(e => { }, "btnAddSig_Click", form =>
            {
                if (!(form is frmSignotec))
                    return false;
                object pad = Screens.Get<object>(form, "_stPad");
                // A second of pen on the sign area, which the pad samples at 500 Hz.
                Screens.Set(pad, "pointsCount", 500);
                int confirm = Screens.Get<int>(form, "_buttonConfirmId");
                List<Rectangle> spots = Screens.Get<List<Rectangle>>(pad, "hotSpots");
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PadWindow");
                if (confirm >= 0 && confirm < spots.Count && window != null)
                {
                    Point centre = new Point(spots[confirm].X + spots[confirm].Width / 2, spots[confirm].Y + spots[confirm].Height / 2);
                    Control display = window.Controls[0];
                    window.BeginInvoke((MethodInvoker)(() => display.GetType().GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(display, new object[] { new MouseEventArgs(MouseButtons.Left, 1, centre.X, centre.Y, 0) })));
                }
                return true;
            });
            using (Image signature = Stored(saved, ESystemField.sys_signature))
            {
                Assert.NotNull(signature);
            }
        }

        // C9
        [Fact]
        public void DeletedSignature_LeavesTheSavedRecordWithoutSignature()
        {
            CCustomerData saved = EditAndSave(e => Screens.Get<PictureBox>(e, "pbSignature").Image = new Bitmap(30, 10), "btnDelSig_Click", f => false);
            Assert.Null(Stored(saved, ESystemField.sys_signature));
        }

        /// <summary>The record grid, configured as the list view configures it.</summary>
        private ucCustomerData Grid()
        {
            ucCustomerData grid = new ucCustomerData();
            grid.LoadConfiguration(null, new List<DbFilterElement>());
            Screens.Set(grid, "cardtypes", db.GetLayouts(true, false, false));
            Screens.Set(grid, "users", db.GetUsers());
            return grid;
        }

        // B10: only printed records are offered a receipt; with no printer the failed print is logged.
        [Fact]
        public void Receipt_IsOnlyForPrintedRecords_AndItsPrintIsLogged()
        {
            string report = "Quittung" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(db.SaveNewPrintReport(ProductionTestsLayout, report));
            IDO360_CardType card = new IDO360_CardType { name = report };
            db.CreateNewCardType(ref card);
            card.printReport = true;
            card.reportId = db.GetPrintReports().Single(r => r.name == report).id;
            db.UpdateCardtype(card);
            string printed = CustomerRecordsTests.Save(db, report, "quittung@example.org", 5000000000, card.cardTypeId, card.name);
            string notPrinted = CustomerRecordsTests.Save(db, report + "B", "quittung@example.org", 0, card.cardTypeId, card.name);
            // As the production marks a produced record.
            CCustomerData data = DataToolsTests.Read(db, printed);
            DatabaseWrapper.SetPrinted(frmMainApp.GetCurrentUser(), DateTime.Now, ref data);
            db.InsertCustomerSystemData(data, false, false);
            // The receipt shown on the pad holds the record's card number, beyond the int range too.
            string numberLayout = ProductionTestsLayout.Replace("/></Report>", "><DataBand Name=\"Daten\" Width=\"300\" Height=\"40\"><TextObject Name=\"Nummer\" Width=\"300\" Height=\"40\" Text=\"{0}\"/></DataBand></ReportPage></Report>");
            Func<string, byte[]> receipt = text =>
            {
                using (MemoryStream png = new MemoryStream())
                {
                    FastReportWrapper.ExportReport(data, string.Format(numberLayout, text)).Save(png, ImageFormat.Png);
                    return png.ToArray();
                }
            };
            Assert.Equal(receipt("5000000000"), receipt("[LayoutData.sys_cardId]"));

            using (ucCustomerData grid = Grid())
            {
                DoWorkEventArgs check = new DoWorkEventArgs(new List<string> { printed, notPrinted });
                Screens.Call(grid, "PrintReportWorker_DoWork", grid, check);
                Assert.Equal(new List<string> { printed }, check.Result);

                DoWorkEventArgs print = new DoWorkEventArgs(check.Result);
                Screens.Call(grid, "PrintReportWorker_DoWork1", grid, print);
                // No report printer is chosen in the hardware settings: the receipt is handed to
                // printing, which fails, and the protocol says so.
                Assert.Equal(1, print.Result);
                Assert.True(SpinWait.SpinUntil(() => db.GetProtocolEntryList(frmMainApp.GetSysConfig().activeTableID)
                    .Any(e => e.customerId == printed && e.userAction == UserAction.PRINT_REPORT && e.desc == ProtocolDesc.Print_FAIL), 10000));
            }
        }

        // C13, C14: without a licence there are no credits, so neither request is sent.
        [Fact]
        public void OnlinePictureAndWallet_WithoutCredits_AreRefused()
        {
            string id = CustomerRecordsTests.Save(db, "Online", "online@example.org", 0, fixture.card.cardTypeId, fixture.card.name);
            List<string> noted, messages = new List<string>();
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            {
                editor.SetSubscription(null);
                editor.InitUserControl();
                editor.currentSelectedDataset = DataToolsTests.Read(db, id);
                ComboBox layouts = Screens.Get<ComboBox>(editor, "cbLayoutNames");
                layouts.SelectedIndex = layouts.Items.Cast<object>().ToList().FindIndex(i => layouts.GetItemText(i) == fixture.card.name);
                noted = ProductionTests.Watching(() =>
                {
                    Screens.Call(editor, "btnOnlinePicture_Click", editor, EventArgs.Empty);
                    Screens.Call(editor, "btnWallet_Click", editor, EventArgs.Empty);
                }, f => { messages.Add(Screens.Get<string>(f, "msgbox_text")); return false; });
            }
            Assert.Equal(2, noted.Count);
            Assert.All(messages, n => Assert.EndsWith("Credits: 0.0!", n));
        }
    }
}
