/*
 * Settings panel for the picture configuration: whether record images come from files, how an
 * image name is read (from a data column or built from a field rule), how it is saved, and where
 * images are exported. LoadConfiguration must run first. It stores the owning form, takes the
 * current picture configuration, keeps a JSON snapshot of it, and starts a background load of
 * column names. When that load completes, the controls are filled from the configuration. isInEdit
 * compares the controls against the snapshot. SaveSettings copies the controls into the system
 * configuration and persists it on a worker, then reports back to the owning form.
 */
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Linq;
using WK.Libraries.BetterFolderBrowserNS;
using NorvaLix.src.Language;
using NorvaLix.Properties;
using NorvaLix.src.Database;
using NorvaLix.src.Configuration;

namespace NorvaLix.src.Settings
{
    public partial class ucPictureFromFile : UserControl
    {
        /// <summary>
        /// Owning settings form, set in LoadConfiguration and called back once a save succeeds;
        /// SaveSettings before LoadConfiguration would leave it null at that callback.
        /// </summary>
        private frmSettings master;
        private bool inEdit = false;
        /// <summary>
        /// JSON text of the picture configuration as last loaded or saved; isInEdit compares the
        /// current control values against this text.
        /// </summary>
        private string configOnLoad = "";
        private PictureConfiguration config = new PictureConfiguration();
        /// <summary>
        /// Choices for the rule-helper field pickers and the export placeholder picker: customer
        /// columns followed by system field names, filled by Load_DoWork.
        /// </summary>
        private List<string> columns = new List<string>();
        /// <summary>
        /// Customer columns only, offered for the column that holds the picture name.
        /// </summary>
        private List<string> customerCols = new List<string>();

        public ucPictureFromFile()
        {
            InitializeComponent();
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;

            config = frmMainApp.GetSysConfig().pictureConfig;
            // Snapshot taken before any control is filled, so unsaved edits are measured against
            // the stored values.
            configOnLoad = JsonConvert.SerializeObject(config);

            tbMainPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_MainPath));
            tbMainPath.UseSmallerText();
            lbNameSource.Text = LocaleWrapper.GetMsg(localeComponent.lbNameSource);
            rbUseColumn.Text = LocaleWrapper.GetMsg(localeComponent.rbUseColumn);
            rbUseProgram.Text = LocaleWrapper.GetMsg(localeComponent.rbUseProgram);

            lbUseColumn.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UseColumn);

            tabPage2.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UseFiles);
            chbUseFiles.Text = LocaleWrapper.GetMsg(localeComponent.Status_Active);

            lbMatchPicturename.Text = LocaleWrapper.GetMsg(localeComponent.Txt_MatchPictureName);
            lbSavePicture.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SavePicture);
            chbDeleteImageDB.Text = chbDeleteImage.Text = LocaleWrapper.GetMsg(localeComponent.Txt_DeleteImage);
            tbGetLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length));
            tbSaveLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length));
            tbGetFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler));
            tbSaveFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler));

            lbImgDir.Text = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
            lbFileName.Text = LocaleWrapper.GetMsg(localeComponent.Name);
            lbField.Text = LocaleWrapper.GetMsg(localeComponent.Field);

            cbPictureFieldname.SetHint("");
            cbFieldnameSearch.SetHint("");
            cbFieldnameSave.SetHint("");

            // Column names come from two databases, so they are fetched off the UI thread; the
            // controls are filled in the completion handler.
            BackgroundWorker bwLoad = new BackgroundWorker();
            bwLoad.DoWork += Load_DoWork;
            bwLoad.RunWorkerCompleted += Load_RunWorkerCompleted;
            bwLoad.RunWorkerAsync();
        }

        private void Load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Assigning Checked does not raise CheckedChanged when the value is unchanged, so the
            // panel-enable handlers are called explicitly further down.
            chbUseFiles.Checked = config.picturesInFile;
            rbUseColumn.Checked = config.pictureNameInDBField;
            rbUseProgram.Checked = !config.pictureNameInDBField;

            tbMainPath.SetText(config.mainFolder);
            cbPictureFieldname.InitCombobox(customerCols, config.pictureField);

            cbFieldnameSearch.InitCombobox(columns, "");
            cbFieldnameSave.InitCombobox(columns, "");

            try
            {
                cbFieldPlaceholder.Items.Clear();
                cbFieldPlaceholder.Items.AddRange(columns.ToArray());
            }
            catch (Exception)
            {
                // ignored
            }

            tbImgDir.Text = config.pictureExport.directory;
            tbFileName.Text = config.pictureExport.name;

            try
            {
                // FindStringExact returns -1 when the stored format matches no entry, which leaves
                // the combo box with no selection; index 0 is used only if the lookup throws.
                cbFileType.SelectedIndex = cbFileType.FindStringExact(config.pictureExport.format);
            }
            catch (Exception)
            {
                cbFileType.SelectedIndex = 0;
            }

            tbMatchRegex.SetText(config.pictureRegex);
            tbSaveRegex.SetText(config.pictureSaveRegex);

            // Brings the enabled state of the dependent panels in line with the loaded checkbox
            // and radio values.
            chbUseFiles_CheckedChanged(this, new EventArgs());
            rbUseColumn_CheckedChanged(this, new EventArgs());
            rbUseProgram_CheckedChanged(this, new EventArgs());

            chbDeleteImage.Checked = config.onDeleteRemoveFiles;
            chbDeleteImageDB.Checked = config.onDeleteDBValueRemoveFile;
        }

        /// <summary>
        /// Runs on the worker thread and only appends to the two lists; any database failure is
        /// swallowed, so the pickers may end up with partial lists or just the blank entry.
        /// </summary>
        private void Load_DoWork(object sender, DoWorkEventArgs e)
        {
            Configuration.IDO360_DBConfig dbConfig = Configuration.ConfigWrapper.GetConfigData(false);

            Database.DatabaseWrapper dwSystem = new Database.DatabaseWrapper(dbConfig.systemDBConfig);
            Database.DatabaseWrapper dw = new Database.DatabaseWrapper(dbConfig.customerDBConfig);
            try
            {
                List<CustomerField> dbColumns = dw.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
                List<SystemField> currSysCols = dwSystem.GetSystemFields();

                // A leading empty entry in each list lets the user select "no field".
                columns.Add("");
                customerCols.Add("");

                foreach (CustomerField dbCol in dbColumns)
                {
                    columns.Add(dbCol.name);
                    customerCols.Add(dbCol.name);
                }

                foreach (SystemField column in currSysCols)
                {
                    // System fields are added to the general list only, not to the customer-column
                    // list.
                    columns.Add(column.systemField.ToString());
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Reports unsaved changes by building a configuration from the controls and comparing its
        /// serialized text with the snapshot, e.g. toggling chbUseFiles makes the texts differ and
        /// returns true, and toggling it back returns false.
        /// </summary>
        public bool isInEdit()
        {
            // The nested pictureExport initializer has no new, so it sets properties on the
            // instance PictureConfiguration already holds rather than creating a new one.
            PictureConfiguration pc = new PictureConfiguration
            {
                picturesInFile = chbUseFiles.Checked,
                mainFolder = tbMainPath.GetText(),
                pictureNameInDBField = rbUseColumn.Checked,
                pictureField = cbPictureFieldname.GetText(),
                pictureRegex = tbMatchRegex.GetText(),
                pictureSaveRegex = tbSaveRegex.GetText(),
                onDeleteDBValueRemoveFile = chbDeleteImageDB.Checked,
                onDeleteRemoveFiles = chbDeleteImage.Checked,
                pictureExport =
                {
                    directory = tbImgDir.Text,
                    name = tbFileName.Text,
                    format = cbFileType.Text
                }
            };

            string configOnChange = JsonConvert.SerializeObject(pc);

            bool ret = false;
            if (!configOnLoad.Equals(configOnChange))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the controls into the live system configuration object on the UI thread, then
        /// persists it on a worker thread.
        /// </summary>
        public void SaveSettings()
        {
            SystemConfiguration sc = frmMainApp.GetSysConfig();

            sc.pictureConfig.picturesInFile = chbUseFiles.Checked;
            sc.pictureConfig.mainFolder = tbMainPath.GetText();
            sc.pictureConfig.pictureNameInDBField = rbUseColumn.Checked;
            sc.pictureConfig.pictureField = cbPictureFieldname.GetText();
            sc.pictureConfig.pictureRegex = tbMatchRegex.GetText();
            sc.pictureConfig.pictureSaveRegex = tbSaveRegex.GetText();
            sc.pictureConfig.onDeleteDBValueRemoveFile = chbDeleteImageDB.Checked;
            sc.pictureConfig.onDeleteRemoveFiles = chbDeleteImage.Checked;
            sc.pictureConfig.pictureExport.directory = tbImgDir.Text;
            sc.pictureConfig.pictureExport.name = tbFileName.Text;
            sc.pictureConfig.pictureExport.format = cbFileType.Text;

            BackgroundWorker bwSave = new BackgroundWorker();
            bwSave.DoWork += Save_DoWork;
            bwSave.RunWorkerCompleted += Save_RunWorkerCompleted;
            bwSave.RunWorkerAsync(sc);
        }

        /// <summary>
        /// On a save error, only the message is shown and the owning form is not notified.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }

            master.PictureConfSaved();
        }

        /// <summary>
        /// Runs on the worker thread. If SaveSystemConfig throws, the following steps are skipped,
        /// the in-memory configuration is not replaced, the snapshot keeps its old text, and the
        /// error reaches the completion handler.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration sc = (SystemConfiguration)e.Argument;
            Database.DatabaseWrapper dwSystem = new Database.DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData(false).systemDBConfig);
            dwSystem.SaveSystemConfig(sc);

            frmMainApp.SetSysConfig(sc);

            inEdit = false;

            // Refreshing the snapshot makes isInEdit return false until the user changes something
            // again.
            configOnLoad = JsonConvert.SerializeObject(sc.pictureConfig);
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
        }
        
        /// <summary>
        /// Appends a field token to the match rule, for example field "Nr", length "5" and filler
        /// "0" give "[Nr,5 0]". If the length is missing, not a number, zero or negative, or the
        /// filler is not exactly one character, the token is just "[Nr]".
        /// </summary>
        private void btnAddMatch_Click(object sender, EventArgs e)
        {
            string add = "";
            string length = tbGetLen.GetText();
            string filler = tbGetFiller.GetText();

            if (!string.IsNullOrEmpty(length) && !string.IsNullOrEmpty(filler) && filler.Length == 1)
            {
                try
                {
                    // Non-numeric or out-of-range text throws here and is caught, which leaves add
                    // empty.
                    int len = Convert.ToInt32(length);
                    if (len > 0)
                    {
                        add = string.Format(",{0} {1}", len, filler);
                    }
                }
                catch (Exception) { }
            }

            string newVal = tbMatchRegex.GetText() + "[" + cbFieldnameSearch.GetText() + add + "]";
            tbMatchRegex.SetText(newVal);
            // The length and filler inputs are cleared even when they were rejected.
            tbGetLen.SetText("");
            tbGetFiller.SetText("");
        }

        /// <summary>
        /// Same token building as btnAddMatch_Click, applied to the save rule and its own length
        /// and filler inputs.
        /// </summary>
        private void btnAddSave_Click(object sender, EventArgs e)
        {
            string add = "";
            string length = tbSaveLen.GetText();
            string filler = tbSaveFiller.GetText();

            if (!string.IsNullOrEmpty(length) && !string.IsNullOrEmpty(filler) && filler.Length == 1)
            {
                try
                {
                    int len = Convert.ToInt32(length);
                    if (len > 0)
                    {
                        add = string.Format(",{0} {1}", len, filler);
                    }
                }
                catch (Exception) { }
            }

            string newVal = tbSaveRegex.GetText() + "[" + cbFieldnameSave.GetText() + add + "]";
            tbSaveRegex.SetText(newVal);
            tbSaveLen.SetText("");
            tbSaveFiller.SetText("");
        }

        /// <summary>
        /// Draws a light gray rounded-rectangle border around the sending control, using quarter
        /// arcs in 10-pixel boxes at the corners.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            int radius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, radius, radius, 180, 90);
            // The -2 keeps the right and bottom edges inside the control, e.g. a 200x100 panel
            // gets its right arcs at x=188 and its bottom arcs at y=88; GraphicsPath joins
            // consecutive arcs with straight lines.
            gp.AddArc(p.Width - radius - 2, 0, radius, radius, 270, 90);
            gp.AddArc(p.Width - radius - 2, p.Height - radius - 2, radius, radius, 0, 90);
            gp.AddArc(0, p.Height - radius - 2, radius, radius, 90, 90);
            // Closes the left edge from the bottom-left arc back up to y=5, half the radius.
            gp.AddLine(0, p.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        private void chbUseFiles_CheckedChanged(object sender, EventArgs e)
        {
            pnPictureSettingsContainer.Enabled = chbUseFiles.Checked;
        }

        private void chbUseColumn_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick the main image folder, starting at the C drive root; cancelling
        /// leaves the text unchanged and any dialog error is ignored.
        /// </summary>
        private void btnAddImgPath_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser dialog = new BetterFolderBrowser();
                dialog.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                dialog.RootFolder = @"C:\";
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string path = dialog.SelectedFolder;
                    tbMainPath.SetText(path);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void lbDeleteImageDB_Click(object sender, EventArgs e)
        {

        }

        private void btnSearchDir_Click(object sender, EventArgs e)
        {
            // Starts browsing at the current export directory, or at the user's Pictures folder
            // when the box is empty.
            string path = (string.IsNullOrEmpty(tbImgDir.Text)) ? Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) : tbImgDir.Text;

            try
            {
                BetterFolderBrowser dialog = new BetterFolderBrowser();
                dialog.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                if (string.IsNullOrEmpty(path))
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                }

                dialog.RootFolder = path;
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string dir = dialog.SelectedFolder;

                    tbImgDir.Text = dir;
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void btnAddField_Click(object sender, EventArgs e)
        {
            // Appends a bracketed field placeholder to the export file name template; with no
            // field chosen this appends "[]".
            tbFileName.Text += ("[" + cbFieldPlaceholder.Text + "]");
        }

        private void rbUseColumn_CheckedChanged(object sender, EventArgs e)
        {
            pnDBNameSettings.Enabled = rbUseColumn.Checked;
        }

        private void rbUseProgram_CheckedChanged(object sender, EventArgs e)
        {
            pnProgramSettings.Enabled = rbUseProgram.Checked;
        }

        /// <summary>
        /// Each help handler below shows fixed German and English guidance for its section.
        /// </summary>
        private void helpHauptpfad_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Die Einstellung gibt dem Programm die Regel für die Zusammensetzung des Bilnamens eines Datensatzes." +
                Environment.NewLine + "Hauptpfad der Bilder (z.B. C:\\\\Bilder) kann angegeben werden, wenn die unteren Einstellungen nicht den kompletten Bildpfad enthalten." +
                Environment.NewLine +
                Environment.NewLine + "This configuration defines how to find images for a record." +
                Environment.NewLine + "A main folder (for example C:\\\\Pictures) can be set if the configurations below do not contain an absolute path to an image.");
        }

        private void helpBildquelle_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Regel für den Bildnamen, wenn ein Datensatz abgefragt wird." +
                Environment.NewLine + "Der Bildname kann in einem Datenfeld stehen oder vom Programm anhand Datenfelder eines Datensatzes zusammengesetzt werden (Datenfelder in [] Klammern: [Feld]_[AnderesFeld].jpg)." +
                Environment.NewLine + "Löschen erlauben = Bilddatei entgültig löschen, wenn bei Bearbeitung des Datensatzes das Bild entfernt wird. Anderenfalls hat der Datensatz nach Speichern wieder sein Bild." +
                Environment.NewLine +
                Environment.NewLine + "When selecting a record, the corresponding image name can be either found in a data field or put together by the software with the given rule (fieldNames in [] brackets: [field]_[anotherField].jpg)" +
                Environment.NewLine + "Allow delete = deletes the image file when editing a record and removing the picture. Otherwise the image will be shown again after saving changes.");
        }

        private void helpSpeichernBild_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Regel für Bildnamen beim Speichern MUSS definiert werden, da z.B. Bildname in Spalte nicht interpretiert werden kann." +
                Environment.NewLine + "So wie abgefragt wird, wird auch gespeichert: Datenfelder in [] Klammern: [Feld]_[AnderesFeld].jpg" +
                Environment.NewLine +
                Environment.NewLine + "A rule for an image name when saving an image in the software MUST bei defined. Especially when getting the name from a data field, the software cannot interpret how that name is put together." +
                Environment.NewLine + "Same rule applies as above: fieldNames in [] brackets: [field]_[anotherField].jpg");
        }

        private void helpHelper_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Regel-Hilfe: Auswahl Datenfeld, optionale Angabe der Länge und eines Füllzeichens (wenn Länge durch Datenfeld-Wert nicht erfüllt wurde)." +
                Environment.NewLine + "+ fügt in die Textbox ein." +
                Environment.NewLine +
                Environment.NewLine + "Rule helper: Select datafield, optional length and filler character (if length of the data field value is shorter than length)." +
                Environment.NewLine + "+ adds to the textbox.");
        }
    }
}
