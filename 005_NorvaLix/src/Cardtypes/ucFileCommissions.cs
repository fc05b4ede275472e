/*
 * Lets the user pick one coding group from the XML and CDF files in the configured coding source
 * folder, and map each variable data area of its masks to a value or database field. InitComponent
 * loads the config, opens the customer and system databases and collects the field names offered
 * to each mapping element. It must run before InitFileNames, which scans the folder, builds a
 * CombiCodingFile for each CDF and for each XML that no CDF lists, adds one checkbox per group and
 * re-checks the group matching resultFiles. Checking a box rebuilds the mapping panel through
 * ShowCodingInformation. SaveResultFiles reads that panel back into resultFiles and cardIdField.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using NorvaLix.src.Encoding;
using NorvaLix.Properties;
using NorvaLix.src.Language;

namespace NorvaLix.src.Cardtypes
{
    public partial class ucFileCommissions : UserControl
    {
        /// <summary>
        /// Set by InitComponent; supplies the customer table name and both database connection
        /// settings.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// System field names first, then customer column names; every ucCodingInformation gets
        /// this list as its choices.
        /// </summary>
        private List<string> dbFields;
        /// <summary>
        /// Coding files of the selected group with their field mappings; InitFileNames uses it to
        /// restore and pre-check, and SaveResultFiles replaces it.
        /// </summary>
        public List<CodingFile> resultFiles;
        /// <summary>
        /// One entry per checkbox in flowFiles, in the same order; reset to empty before each
        /// rescan.
        /// </summary>
        private List<CombiCodingFile> codingFiles;
        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;

        /// <summary>
        /// Value of the card-ID mapping; shown in the card-ID element and overwritten by
        /// SaveResultFiles.
        /// </summary>
        public string cardIdField = "";
        /// <summary>
        /// JSON text of savedFiles as passed in, so later edits to resultFiles do not change it.
        /// </summary>
        public string loadedJSONString = "";

        /// <summary>
        /// savedFiles may be null; resultFiles then stays null and InitFileNames skips both restore
        /// steps.
        /// </summary>
        public ucFileCommissions(List<CodingFile> savedFiles = null, string cardIdField = "cardId")
        {
            InitializeComponent();
            loadedJSONString = JsonConvert.SerializeObject(savedFiles);
            resultFiles = savedFiles;
            this.cardIdField = cardIdField;
        }

        public void InitComponent()
        {
            config = ConfigWrapper.GetConfigData(false);
            codingFiles = new List<CombiCodingFile>();
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            systemDB = new DatabaseWrapper(config.systemDBConfig);

            List<CustomerField> customerFields = customerDB.GetCustomerColumns(config.customerTable);
            List<SystemField> systemFields = systemDB.GetSystemFields();
            dbFields = new List<string>();

            foreach (SystemField systemField in systemFields)
            {
                dbFields.Add(systemField.systemFieldName);
            }

            foreach (CustomerField customerField in customerFields)
            {
                dbFields.Add(customerField.name);
            }
        }

        /// <summary>
        /// Clearing this style bit stops Windows from excluding child control areas when this
        /// control paints.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }

        /// <summary>
        /// With no checked box the result is an empty list and cardIdField keeps its value.
        /// </summary>
        public void SaveResultFiles()
        {
            if (!SelectionSet())
            {
                resultFiles = new List<CodingFile>();
                return;
            }

            // Replaced by the Tag of the first checked box; the check above ensures one exists.
            CombiCodingFile selectedFile = new CombiCodingFile();

            foreach (CheckBox fileBox in flowFiles.Controls)
            {
                if (fileBox.Checked)
                {
                    selectedFile = (CombiCodingFile)fileBox.Tag;
                    break;
                }
            }

            // Mappings are rebuilt from the panel, so old ones are cleared first; these lists are
            // the ones the panel's elements were built from, and they are changed in place.
            foreach (CodingFile attFile in selectedFile.attachedFiles)
            {
                attFile.codingFields.Clear();
            }

            bool saveCardId = false;

            foreach (Control codingControl in pnCodingData.Controls)
            {
                if (codingControl is ucCodingInformation)
                {
                    ucCodingInformation element = (ucCodingInformation)codingControl;
                    CodingField field = element.GetCodingField();

                    // Only the card-ID element is built with a CodingInformation, so a non-null
                    // codingInfo marks it; its value goes to cardIdField instead of a file.
                    if (element.codingInfo != null)
                    {
                        cardIdField = field.value;
                        saveCardId = true;
                        continue;
                    }

                    // Area elements are matched to an attached file by file name, and the field is
                    // added to the first match only.
                    if (element.codingFile != null)
                    {
                        foreach (CodingFile attFile in selectedFile.attachedFiles)
                        {
                            if (attFile.fileName.Equals(element.codingFile.fileName))
                            {
                                attFile.codingFields.Add(field);
                                break;
                            }
                        }
                    }
                }
            }

            // No card-ID element was on the panel, so the name of the required Id customer field
            // is used.
            if (!saveCardId)
            {
                cardIdField = RequiredCustomerFields.Id.ToString();
            }
            // resultFiles now refers to the group's own list, not a copy.
            resultFiles = selectedFile.attachedFiles;
        }

        /// <summary>
        /// True as soon as any checkbox in flowFiles is checked.
        /// </summary>
        private bool SelectionSet()
        {
            bool selectionSet = false;
            foreach (CheckBox fileBox in flowFiles.Controls)
            {
                if (fileBox.Checked)
                {
                    return true;
                }
            }
            return selectionSet;
        }

        public void InitFileNames()
        {
            // The folder is read once here; the CDF loop reads the setting again to build each
            // path.
            string codingSourceFolder = frmMainApp.GetSysConfig().codingSourceFolder;

            // Any exception below, such as a missing folder or unreadable file, ends the scan
            // without a message and keeps the checkboxes added so far.
            try
            {
                string[] files = Directory.GetFiles(codingSourceFolder);
                List<MarkFile> xmls = new List<MarkFile>();

                foreach (string file in files)
                {
                    // The name is the text after the last backslash; the extension test ignores
                    // case, so a.XML also counts.
                    string fileName = file.Split('\\').ToList().Last();
                    if (fileName.ToLower().EndsWith(".xml"))
                    {
                        CodingFile codingFile = new CodingFile();
                        codingFile.fileName = fileName;
                        // Files are decoded as ISO-8859-1, and the whole text becomes the mask's
                        // XML.
                        string fileContent = File.ReadAllText(file, System.Text.Encoding.GetEncoding("iso-8859-1"));
                        codingFile.codingSettings.xmlString = fileContent;

                        MarkFile markFile = new MarkFile();
                        markFile.file = codingFile;
                        markFile.inCDF = false;
                        xmls.Add(markFile);
                    }
                }

                List<string> cdfs = new List<string>();

                foreach (string file in files)
                {
                    string fileName = file.Split('\\').ToList().Last();
                    if (fileName.ToLower().EndsWith(".cdf"))
                    {
                        cdfs.Add(fileName);
                    }
                }

                // Saved mappings are put back onto the scanned XML files by exact file name; saved
                // names with no file in the folder are ignored.
                if (resultFiles != null && resultFiles.Count > 0)
                {
                    foreach (CodingFile codingFile in resultFiles)
                    {
                        foreach (MarkFile file in xmls)
                        {
                            if (codingFile.fileName.Equals(file.file.fileName))
                            {
                                file.file.codingFields = codingFile.codingFields;
                                break;
                            }
                        }
                    }
                }

                // Each non-empty line of a CDF names one attached file, and a placeholder holding
                // only that name is added per line in line order.
                foreach (string cdfFile in cdfs)
                {
                    CombiCodingFile combiFile = new CombiCodingFile();
                    combiFile.mainFileName = cdfFile;
                    combiFile.isCdf = true;

                    List<string> cdfFiles = File.ReadAllLines(frmMainApp.GetSysConfig().codingSourceFolder + "\\" + cdfFile, System.Text.Encoding.GetEncoding("iso-8859-1")).ToList();
                    foreach (string attFileName in cdfFiles)
                    {
                        if (String.IsNullOrEmpty(attFileName))
                        {
                            continue;
                        }
                        CodingFile newFile = new CodingFile();
                        newFile.fileName = attFileName;
                        combiFile.attachedFiles.Add(newFile);
                    }
                    codingFiles.Add(combiFile);
                }

                // Placeholders are replaced by the scanned XML object of the same name, which
                // carries the restored mappings; names with no XML stay placeholders, and an XML
                // listed in two CDFs is the same object in both groups.
                foreach (CombiCodingFile cdf in codingFiles)
                {
                    for (int i = 0; i < cdf.attachedFiles.Count; i++)
                    {
                        foreach (MarkFile file in xmls)
                        {
                            if (cdf.attachedFiles[i].fileName.Equals(file.file.fileName))
                            {
                                cdf.attachedFiles[i] = file.file;
                                file.inCDF = true;
                                break;
                            }
                        }
                    }
                }

                // XML files not listed by any CDF become single-file groups named after
                // themselves, placed after all CDF groups.
                foreach (MarkFile file in xmls)
                {
                    if (!file.inCDF)
                    {
                        CombiCodingFile combiFile = new CombiCodingFile();
                        combiFile.mainFileName = file.file.fileName;
                        combiFile.attachedFiles.Add(file.file);
                        codingFiles.Add(combiFile);
                    }
                }

                // The box shows the group's main file name and its Tag holds the group, which the
                // handlers and SaveResultFiles cast back.
                foreach (CombiCodingFile codingFile in codingFiles)
                {
                    CheckBox fileBox = new CheckBox();
                    fileBox.Text = codingFile.mainFileName;
                    fileBox.Tag = codingFile;
                    fileBox.AutoSize = true;
                    fileBox.CheckedChanged += Checkbox_CheckedChanged;
                    flowFiles.Controls.Add(fileBox);
                }

                // Checks the first group whose attached files include every saved file name.
                // Example: with a.xml and b.xml saved, a group listing a.xml, b.xml and c.xml
                // counts 2 of 2 and is checked, while a group with only a.xml counts 1 and is
                // skipped.
                if (resultFiles != null && resultFiles.Count > 0)
                {
                    foreach (Control ctr in flowFiles.Controls)
                    {
                        CheckBox fileBox = (CheckBox)ctr;
                        CombiCodingFile crCoding = (CombiCodingFile)fileBox.Tag;
                        int counter = 0;

                        foreach (CodingFile crFile in resultFiles)
                        {
                            foreach (CodingFile codingFile in crCoding.attachedFiles)
                            {
                                if (codingFile.fileName.Equals(crFile.fileName))
                                {
                                    counter++;
                                    break;
                                }
                            }
                        }

                        if (counter == resultFiles.Count)
                        {
                            // Setting Checked raises Checkbox_CheckedChanged, which builds the
                            // mapping panel for this group.
                            fileBox.Checked = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            CombiCodingFile cCoding = (CombiCodingFile)checkBox.Tag;

            if (checkBox.Checked)
            {
                // Checking a box unchecks every box with another main name, so the UI keeps a
                // single selection; each uncheck re-enters this handler with Checked false.
                foreach (Control ctr in flowFiles.Controls)
                {
                    CheckBox subCheckBox = (CheckBox)ctr;
                    CombiCodingFile subCCoding = (CombiCodingFile)subCheckBox.Tag;
                    if (!cCoding.mainFileName.Equals(subCCoding.mainFileName))
                    {
                        subCheckBox.Checked = false;
                        Update();
                    }
                }
                // Runs after the other boxes were cleared, so this rebuild of the panel is the
                // last one and shows the checked group.
                ShowCodingInformation(cCoding);
                return;
            }

            // A box was unchecked; if another box is still checked the panel is rebuilt, otherwise
            // it is hidden.
            foreach (Control ctr in flowFiles.Controls)
            {
                CheckBox subCheckBox = (CheckBox)ctr;
                CombiCodingFile subCCoding = (CombiCodingFile)subCheckBox.Tag;
                if (subCheckBox.Checked)
                {
                    ShowCodingInformation(cCoding);
                    return;
                }
            }

            SetCodingInfoVisibility(false);
        }

        /// <summary>
        /// Rebuilds the mapping panel for one group; the panel stays hidden until all elements are
        /// added, and stays hidden if mask analysis fails.
        /// </summary>
        private void ShowCodingInformation(CombiCodingFile selectedFile)
        {
            SetCodingInfoVisibility(false);
            tbLinkedCommissions.ActivateMultiline();
            tbLinkedCommissions.SetText("");
            Update();

            // Anzeige der verketteten Coding Files, wenn dies der Fall ist
            if (selectedFile.attachedFiles.Count > 1)
            {
                // With more than one attached file, their names are listed one per line in the
                // disabled box above the fields.
                string files = "";
                foreach (CodingFile file in selectedFile.attachedFiles)
                {
                    files += file.fileName + "\r\n";
                }
                tbLinkedCommissions.SetText(files);

                pnCommissionLinkContainer.Visible = true;
                Update();
            }
            else
            {
                pnCommissionLinkContainer.Visible = false;
                Update();
            }

            // Old mapping elements are removed before the new analysis.
            pnCodingData.Controls.Clear();
            Update();
            // Coding Analyse für Personalisierungsmaske durchführen
            string code39 = "";
            BigInteger maxCardId = 0;
            bool hasCardId = false;
            // Each attached file is copied into a new CodingFile that shares the original's
            // codingFields list and XML text, so the fields placed on elements are the same
            // objects saved with the group.
            CodingInformation codingInfo = new CodingInformation();
            foreach (CodingFile file in selectedFile.attachedFiles)
            {
                CodingFile addableFile = new CodingFile();
                addableFile.codingFields = file.codingFields;
                addableFile.fileName = file.fileName;
                addableFile.codingSettings.xmlString = file.codingSettings.xmlString;
                codingInfo.codingFiles.Add(addableFile);
            }

            try
            {
                // Fills code39, maxCardId and hasCardId from all masks together; an exception
                // shows its message in the red error label and leaves the panel hidden.
                ENCODER.AnalyzeCodingMasks(codingInfo, ref code39, ref maxCardId, ref hasCardId);
                errLabel.Visible = false;
            }
            catch (Exception ex)
            {
                errLabel.Text = "ERR: " + ex.Message;
                errLabel.Visible = true;
                return;
            }

            // Fills in each copy's variable data areas and transponder type, which the loops below
            // read.
            for (int i = 0; i < codingInfo.codingFiles.Count; i++)
            {
                CodingSettings cSettings = codingInfo.codingFiles[i].codingSettings;
                ENCODER.GetVarDataAndTranstype(ref cSettings);
                codingInfo.codingFiles[i].codingSettings = cSettings;
            }

            // The card-ID element shows the current cardIdField and the highest card ID as text;
            // the local cardIdField hides the field of the same name, so this.cardIdField is used.
            if (hasCardId)
            {
                CodingField cardIdField = new CodingField();
                cardIdField.areaName = LocaleWrapper.GetMsg(localeComponent.CardId);
                cardIdField.id = 0;
                cardIdField.useDbColumn = true;
                cardIdField.value = this.cardIdField;
                codingInfo.maxCardId = maxCardId.ToString();
                codingInfo.cardIdField = cardIdField;

                ucCodingInformation cardIdElement = new ucCodingInformation(dbFields, null, null, codingInfo);
                cardIdElement.Tag = codingInfo.cardIdField;
                cardIdElement.InitElement();
                pnCodingData.Controls.Add(cardIdElement);
            }

            // Transponder type labels are added only when the group has more than one file, and
            // only for files that have variable areas.
            bool seperateElements = false;

            if (codingInfo.codingFiles.Count > 1)
            {
                seperateElements = true;
            }

            foreach (CodingFile file in codingInfo.codingFiles)
            {
                if (seperateElements && file.codingSettings.varDataFields.Count > 0)
                {
                    Label transtypeLabel = new Label();
                    transtypeLabel.Font = new Font("Arial", 8f, FontStyle.Regular);
                    transtypeLabel.ForeColor = Color.DimGray;
                    transtypeLabel.Text = file.codingSettings.transponderType;
                    pnCodingData.Controls.Add(transtypeLabel);
                }

                // A file with no saved mappings gets a blank database-column field for each
                // variable area.
                if (file.codingFields.Count == 0)
                {
                    foreach (VarDataField codingArea in file.codingSettings.varDataFields)
                    {
                        CodingField addCodingField = new CodingField();
                        addCodingField.areaName = codingArea.areaName;
                        addCodingField.id = 0;
                        addCodingField.useDbColumn = true;
                        addCodingField.value = "";

                        ucCodingInformation csElement = new ucCodingInformation(dbFields, codingArea, file);
                        csElement.Tag = addCodingField;
                        csElement.InitElement();
                        pnCodingData.Controls.Add(csElement);
                    }
                }
                else
                {
                    // Each variable area reuses the first saved field with the same area name, and
                    // areas without one get a blank field; saved fields whose area no longer
                    // exists get no element and are dropped on the next save.
                    foreach (VarDataField codingArea in file.codingSettings.varDataFields)
                    {
                        bool found = false;

                        for (int i = 0; i < file.codingFields.Count; i++)
                        {
                            if (file.codingFields[i].areaName.Equals(codingArea.areaName))
                            {
                                ucCodingInformation csElement = new ucCodingInformation(dbFields, codingArea, file);
                                csElement.Tag = file.codingFields[i];
                                csElement.InitElement();
                                pnCodingData.Controls.Add(csElement);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            CodingField addCodingField = new CodingField();
                            addCodingField.areaName = codingArea.areaName;
                            addCodingField.id = 0;
                            addCodingField.useDbColumn = true;
                            addCodingField.value = "";

                            ucCodingInformation csElement = new ucCodingInformation(dbFields, codingArea, file);
                            csElement.Tag = addCodingField;
                            csElement.InitElement();
                            pnCodingData.Controls.Add(csElement);
                        }
                    }
                }
            }

            // Shown only after all elements have been added.
            SetCodingInfoVisibility(true);
        }
        /// <summary>
        /// Update repaints right away so the change shows before further work runs.
        /// </summary>
        private void SetCodingInfoVisibility(bool visible)
        {
            pnCodingInformation.Visible = visible;
            Update();
        }

        /// <summary>
        /// Draws a light gray rounded outline with 10-pixel corner arcs, the right and bottom ones
        /// moved in 2 pixels to stay inside the panel; the last line closes the left edge.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            int radius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, radius, radius, 180, 90);
            gp.AddArc(p.Width - radius - 2, 0, radius, radius, 270, 90);
            gp.AddArc(p.Width - radius - 2, p.Height - radius - 2, radius, radius, 0, 90);
            gp.AddArc(0, p.Height - radius - 2, radius, radius, 90, 90);
            gp.AddLine(0, p.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        /// <summary>
        /// Copies a chosen XML into the coding source folder, replacing a file of the same name,
        /// then clears and rescans the groups; resultFiles is unchanged, so the earlier selection
        /// is checked again if it still matches.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            string directory = frmMainApp.GetSysConfig().codingSourceFolder;
            // The dialog opens in the user's documents folder; directory is used only as the copy
            // target.
            OpenFileDialog ofd = new OpenFileDialog
            {
                Title = "UniC10 XML",
                Filter = "XML (*.xml)|*.xml",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string inputPath = ofd.FileName;
                string targetFolder = directory;
                string fileName = Path.GetFileName(inputPath);
                string targetPath = Path.Combine(targetFolder, fileName);

                try
                {
                    if (!Directory.Exists(targetFolder))
                    {
                        Directory.CreateDirectory(targetFolder);
                    }

                    File.Copy(inputPath, targetPath, true);

                    codingFiles = new List<CombiCodingFile>();
                    flowFiles.Controls.Clear();
                    InitFileNames();
                }
                catch (Exception ex)
                {
                    // A failed folder creation or copy is reported here before the checkbox list
                    // is cleared.
                    MessageBox.Show(ex.Message + "", "UniC10 XML Copy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Pairs a scanned XML coding file with whether any CDF lists it, used while InitFileNames
    /// builds groups.
    /// </summary>
    public class MarkFile
    {
        public CodingFile file;
        public bool inCDF;
    }

    /// <summary>
    /// A group shown as one checkbox: a CDF with its listed files, or a single XML; the constructor
    /// gives each instance an empty attachedFiles list.
    /// </summary>
    public class CombiCodingFile
    {
        public string mainFileName;
        public List<CodingFile> attachedFiles;
        public bool isCdf;

        public CombiCodingFile()
        {
            attachedFiles = new List<CodingFile>();
        }
    }
}
