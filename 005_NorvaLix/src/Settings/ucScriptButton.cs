/*
 * Edits the settings of one script button: caption, colour, visibility, whether it runs on
 * selected records, whether it updates the record on click, its SQL script and its output field
 * list. InitButtonSettings sets localized captions, copies a ScriptButtonConfig into the controls
 * and fills the field drop-down with column names. GetScriptButtonConfig reads the controls back
 * into a new ScriptButtonConfig, so the controls themselves hold all state between the two calls.
 * The event handlers change that state: the colour picker sets the swatch panel, import loads a
 * script from a JSON file, the plus button appends fields to the output list, and the
 * question-mark buttons open FrmHelpDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management.Instrumentation;
using System.Text;
using System.Windows.Forms;

using NorvaLix.src.Language;

using DRAROTIA.Core.Utility;
using DRAROTIA.Core.Models;


using Newtonsoft.Json;


namespace NorvaLix.src.Settings
{
    public partial class ucScriptButton : UserControl
    {
        /// <summary>
        /// Builds the controls only; captions and values keep their designer text until
        /// InitButtonSettings runs.
        /// </summary>
        public ucScriptButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each call builds a new object from the current control values, so later edits in the
        /// control do not alter a config already returned.
        /// </summary>
        public ScriptButtonConfig GetScriptButtonConfig()
        {
            return GetButtonConfig();
        }
        /// <summary>
        /// Sets captions first, then values, then the field list; allColumns is only read. A null
        /// allColumns throws inside the try after Clear has run, leaving the drop-down empty.
        /// </summary>
        public void InitButtonSettings(ScriptButtonConfig scriptButtonConfig, List<string> allColumns)
        { 
            // languages
            LoadLocaleTexts();

            // custom setting
            tbButtontext.Text = scriptButtonConfig.buttonText;
            // The colour lives only as the swatch panel's BackColor, which GetButtonConfig reads
            // back.
            pnButtonColor.BackColor = scriptButtonConfig.buttonColor;
            chbActive.Checked = scriptButtonConfig.showButton;
            chbOnSelectedRecords.Checked = scriptButtonConfig.useSelectedRecords;
            chbUpdateDB.Checked = scriptButtonConfig.updateRecordOnClick;
            // The script box is read-only in the designer, so besides this line only the JSON
            // import changes its text.
            tbScript.Text = scriptButtonConfig.scriptText;
            tbOutputFields.Text = scriptButtonConfig.outputFields;

            // output fields
            try
            {
                // Clearing before AddRange keeps repeated calls from stacking duplicate column
                // names.
                cbFields.Items.Clear();
                cbFields.Items.AddRange(allColumns.ToArray());
            }
            catch (Exception) { }
        }

        #region private methods

        /// <summary>
        /// Each caption comes from LocaleWrapper.GetMsg keyed by a localeComponent value; the
        /// import button, the output label and the help and plus buttons keep their designer text.
        /// </summary>
        private void LoadLocaleTexts()
        {
            lbGeneral.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_General);
            chbActive.Text = LocaleWrapper.GetMsg(localeComponent.Status_Active);
            lbButtonText.Text = LocaleWrapper.GetMsg(localeComponent.magicButton_Text);
            lbButtonColor.Text = LocaleWrapper.GetMsg(localeComponent.magicButton_Color);

            lbAdvanced.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_Advanced);
            chbOnSelectedRecords.Text = LocaleWrapper.GetMsg(localeComponent.magicButton_OnSelectedRecords);
            chbUpdateDB.Text = LocaleWrapper.GetMsg(localeComponent.magicButton_UpdateOnClick);

            lbScript.Text = LocaleWrapper.GetMsg(localeComponent.magicButton_Script);
        }
        /// <summary>
        /// Maps each config field from the same control InitButtonSettings loads it into, so the
        /// two methods stay symmetric.
        /// </summary>
        private ScriptButtonConfig GetButtonConfig()
        {
            return new ScriptButtonConfig()
            {
                buttonText = tbButtontext.Text,
                buttonColor = pnButtonColor.BackColor,
                showButton = chbActive.Checked,
                useSelectedRecords = chbOnSelectedRecords.Checked,
                updateRecordOnClick = chbUpdateDB.Checked,
                scriptText = tbScript.Text,
                outputFields = tbOutputFields.Text
            };
        }

        #endregion

        #region Event Handler

        private void btnPickColor_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces the swatch colour; Cancel leaves it unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnButtonColor.BackColor = colorDialog1.Color;
            }
        }
        /// <summary>
        /// Lets the user pick a JSON file, reads it as UTF-8, deserializes it into a ScriptPackage
        /// and, if ScriptButtonWrapper.IsValid accepts it, copies only its ScriptText into the
        /// script box. Errors while reading or parsing show an "Open file error" message; the outer
        /// catch covers failures in creating or showing the file dialog.
        /// </summary>
        private void btnImportScript_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Script Import";
                    openFileDialog.Filter = "JSON (*.json)|*.json";

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string path = openFileDialog.FileName;
                        try // to open file
                        {
                            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                            string content = File.ReadAllText(path, encoding);


                            // Malformed JSON throws into the inner catch; what counts as valid is
                            // left to ScriptButtonWrapper.IsValid.
                            var data = JsonConvert.DeserializeObject<ScriptPackage>(content);

                            if (ScriptButtonWrapper.IsValid(data))
                                tbScript.Text = data.ScriptText;
                            else
                                MessageBox.Show("Invalid script file.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Open file error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Explains the two advanced check boxes, on selected records and update on click, in
        /// German and English through FrmHelpDialog owned by this control.
        /// </summary>
        private void helpHauptpfad_Click(object sender, EventArgs e)
        {
            string helpTextDE = "Markierte Datensätze übergeben:" + Environment.NewLine +
                               "- Stammdatenansicht: alle IDs markierter Datensätze übergeben" + Environment.NewLine +
                               "- Detailansicht: ID des aktiven Datensatzes wird übergeben" + Environment.NewLine +
                               "--> Skript wird pro Datensatz durchlaufen" + Environment.NewLine +
                               "--> Regel: Für allgemeine SQL Statements ohne Datensätze nicht aktivieren" + Environment.NewLine + Environment.NewLine +
                               "Sofort speichern (Detailansicht):" + Environment.NewLine +
                               "Aktivieren, um Änderungen sofort in der Datenbank zu speichern." + Environment.NewLine +
                               "Stammdatenansicht: Änderungen werden immer sofort auf Datenbankebene übernommen – die Option spielt hier keine Rolle." + Environment.NewLine +
                               "Detailansicht: Standardmäßig werden Rückgabeparameter nur in die Ansicht übernommen. Die tatsächliche Datenbankaktualisierung erfolgt erst, wenn der Speicher-Button geklickt wird." + Environment.NewLine +
                               "Mit aktivierter Option werden auch in der Detailansicht Änderungen sofort gespeichert.";

            string helpTextEN = "On selected records:" + Environment.NewLine +
                                "- Main view: script will be executed iterating selected records" + Environment.NewLine +
                                "- Detail view: script executed with the ID of the active record" + Environment.NewLine +
                                "--> If using statements that involve selected records, check this box" + Environment.NewLine +
                                "--> If running general scrips with no records involved, leave this unchecked" + Environment.NewLine +
                                Environment.NewLine +
                               "Update in database on click:" + Environment.NewLine +
                               "If your script has return values, the record will be updated immediately when called in the main view." + Environment.NewLine +
                               "If you run the script from the detail view, if unchecked, the return value will only be added to the UI. Clicking the save button will then update the record." + Environment.NewLine +
                               "By checking this option, the save button will be triggered in the detail view when executing the script." + Environment.NewLine;

            FrmHelpDialog.ShowHelp(this, helpTextDE, helpTextEN, "Script Buttons");
        }

        /// <summary>
        /// Appends the chosen drop-down column to the output list, so the order of clicks sets the
        /// order of fields, which the help text says must match the order of the script's return
        /// values.
        /// </summary>
        private void btnAddField_Click(object sender, EventArgs e)
        {
            try
            {
                // With a drop-down list style, Text is empty while nothing is selected, so a click
                // then adds nothing.
                if (!string.IsNullOrEmpty(cbFields.Text))
                {
                    // Each field gets a trailing semicolon and duplicates are not checked:
                    // starting from "A;", adding B gives "A;B;", and adding A again gives
                    // "A;B;A;".
                    tbOutputFields.Text = tbOutputFields.Text + cbFields.Text + ";";
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Explains the output field list, its semicolon separator and its required order, in both
        /// languages.
        /// </summary>
        private void btnHelpField_Click(object sender, EventArgs e)
        {
            string helpText = "Felder für Rückgabeparameter auswählen." + Environment.NewLine +
                "Mehrere Felder mit einem Semikolon (;) trennen, falls Sie manuell editieren." + Environment.NewLine + Environment.NewLine +
                "Wichtig: Rückgabeparameter in der Reihenfolge der Skript-Rückgabeparameter angeben" + Environment.NewLine;

            string helpTextEN = "Choose fields for return values." + Environment.NewLine +
                "Separate multiple fields with a semicolon (;) if editing manually." + Environment.NewLine + Environment.NewLine +
                "Please note: choose the order according to the return values from the script." + Environment.NewLine;

            FrmHelpDialog.ShowHelp(this, helpText, helpTextEN, "Script Buttons");
        }
        /// <summary>
        /// Shows general help on what a script may contain, in both languages, through the same
        /// dialog.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string helpText = "Bis zu 4 zusätzliche Buttons mit Funktionen belegen." + Environment.NewLine + Environment.NewLine +
                "Skript (von MADA konvertiert) kann enthalten:" + Environment.NewLine +
                "- SQL Statements" + Environment.NewLine +
                "- Aufrufe von Prozeduren (Name muss vorher bekannt sein)" + Environment.NewLine +
                "- Rückgabewerte (durch Select Statements)";

            string helpTextEN = "Customize up to 4 additional buttons." + Environment.NewLine + Environment.NewLine +
                    "Script (converted by MADA) can include:" + Environment.NewLine +
                    "- SQL statements" + Environment.NewLine +
                    "- Procedure calls (name must be known in advance)" + Environment.NewLine +
                    "- Return values (through select statements)";

            FrmHelpDialog.ShowHelp(this, helpText, helpTextEN, "Script Buttons");
        }
        #endregion
    }
}
