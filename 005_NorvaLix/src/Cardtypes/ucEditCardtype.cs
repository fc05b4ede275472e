/*
 * Edits one card type in a WinForms control: its name, front and back layouts, print switches, UID
 * converters, auto-numbering range, coding commissions, print report, cloud image options and
 * ad-hoc fields. The host calls SetMain, then SetSubscription, then LoadConfiguration.
 * LoadConfiguration starts a background worker that loads field lists and print reports, and in
 * edit mode reloads the card; its completion handler then fills the controls from the card or from
 * defaults. While the user works, switch handlers record differences from the stored card in
 * _settingsChanged, and wasEdited combines these with layout, converter, temp-field and commission
 * comparisons. Saving builds an IDO360_CardType from the controls on the UI thread, then checks
 * and writes it in a second background worker whose completion handler updates card, copycard,
 * isInEdit and cardSaved.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.CustomElements;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Settings;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.SystemFields;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;

namespace NorvaLix.src.Cardtypes
{
    public partial class ucEditCardtype : UserControl
    {
        private System.Windows.Forms.ToolTip importTooltip;
        private System.Windows.Forms.ToolTip exportTooltip;
        public static bool NewCardSaved;
        /// <summary>
        /// When true, wasEdited reports no changes, whatever else has changed. LoadConfiguration
        /// sets it back to false at the start of every load.
        /// </summary>
        public bool RESET;
        /// <summary>
        /// Name handed to the layout editor when a layout is opened. LoadConfiguration sets it to
        /// "CardLayout".
        /// </summary>
        private string layoutName = "";
        /// <summary>
        /// Front layout text currently being edited. An empty string means no front layout.
        /// LayoutsModified compares it with card.layoutFront, and after a successful save it is
        /// written back into the card so the comparison starts clean again.
        /// </summary>
        private string layoutFront = "";
        private string layoutBack = "";
        /// <summary>
        /// Names of the customer columns followed by the system fields, in that order. They fill
        /// the auto-number field combo and are passed to the layout editor. Ad-hoc fields are never
        /// added to this list.
        /// </summary>
        private List<string> dBFields;
        /// <summary>
        /// Same field objects as dBFields, plus the ad-hoc TempField objects. This list goes to
        /// FastReportWrapper, to the custom UID converter dialog and to the layout string
        /// conversion during save. btnConfigureTempFields_Click swaps its TempField entries when
        /// the selection changes.
        /// </summary>
        private List<object> dBFieldObjects;
        /// <summary>
        /// Reports loaded from the system database. GetReportID and GetReportNameFromCardtype
        /// translate between a report's name in the combo and its id on the card.
        /// </summary>
        private List<Database.PrintReport> PrintReports;
        /// <summary>
        /// Combo entries for report selection. Index 0 is always an empty string, so the combo can
        /// show "no report", and GetReportID then yields 0 for it.
        /// </summary>
        private List<string> PrintReportStrings;

        private Configuration.IDO360_DBConfig config;

        /// <summary>
        /// Null while a new card is being created. In edit mode the field worker replaces it with a
        /// fresh copy from the database. After a save it becomes the saved card, or null when the
        /// save came from the card control.
        /// </summary>
        private IDO360_CardType card = null;
        /// <summary>
        /// True when a save should update (or, with copycard, duplicate) an existing card. A
        /// successful first save of a new card sets it to true, so further saves update that record
        /// instead of creating another.
        /// </summary>
        private bool editMode = false;
        private DetailSettingsPage currentSettingsPage;
        private ucCardTypesControl master;
        /// <summary>
        /// In edit mode, a save creates a new card from the edited one instead of updating it.
        /// After a successful save outside the card control it is cleared, so later saves update
        /// the copy.
        /// </summary>
        private bool copycard = false;
        /// <summary>
        /// Placeholder until InitCodingInformation builds the real file-commission control from the
        /// card. Both the save path and wasEdited read its resultFiles and cardIdField.
        /// </summary>
        ucFileCommissions fileCommissions = new ucFileCommissions(null, "cardId");
        /// <summary>
        /// Choices for both UID converter combos. New cards start with "HEX" selected in each.
        /// </summary>
        List<string> converters = new List<string>() { "HEX", "DEC" };
        Timer commissionTimer;
        /// <summary>
        /// Marks work that has not been saved yet. New and copied cards start with it set, and a
        /// layout change sets it for an existing card. wasEdited returns it when no earlier check
        /// decides. A successful save clears it.
        /// </summary>
        public bool isInEdit = false;
        /// <summary>
        /// Remembers whether the current save was started from the card control. The completion
        /// handler then drops card and switches the master to the card list.
        /// </summary>
        private bool saveFromCardControl = false;
        /// <summary>
        /// Set by the validation steps in the save click handler and in BgWorker_DoWork, and
        /// cleared at the start of each background save. The completion handler reads it to choose
        /// between success and showing e.Result as the error text.
        /// </summary>
        public bool saveError = false;
        /// <summary>
        /// Set once a save has completed. wasEdited uses it to tell a card just saved in the
        /// new-card flow apart from one with pending edits.
        /// </summary>
        public bool cardSaved = false;
        /// <summary>
        /// Working copy of the UID converter settings. The save path stores this object on the
        /// card, and wasEdited compares it with card.converterSettings via JSON.
        /// </summary>
        private DRAROTIA.Core.Models.UIDConverterSettings UIDConverterSettings = new DRAROTIA.Core.Models.UIDConverterSettings();
        /// <summary>
        /// Ad-hoc fields selected for this card's layouts. GetCurrentTempFields hands them to the
        /// designer only while chbTempFields is checked.
        /// </summary>
        private List<TempField> LayoutTempFields = new List<TempField>();
        /// <summary>
        /// True while the name text box has focus. pnTbCardtypeName_Paint uses it to draw the
        /// border in the primary color.
        /// </summary>
        private bool enter = false;
        private frmMainApp frmMainApp;

        public ucEditCardtype()
        {
            InitializeComponent();
            // Tooltips exist only for the four import and export buttons. LoadConfiguration
            // decides whether those buttons are shown at all.
            importTooltip = new ToolTip();
            exportTooltip = new ToolTip();
            importTooltip.SetToolTip(btnImportFront, "Import Layout");
            importTooltip.SetToolTip(btnImportBack, "Import Layout");
            exportTooltip.SetToolTip(btnExportFront, "Export Layout");
            exportTooltip.SetToolTip(btnExportBack, "Export Layout");
        }

        public void SetMain(frmMainApp app)
        {
            this.frmMainApp = app;
        }

        /// <summary>
        /// Binds the control to a card (null for a new one) and to its master list, and relabels
        /// the static controls. It must run before LoadConfiguration, whose worker reads
        /// LayoutTempFields and whose completion handler reads card, editMode, copycard and master.
        /// </summary>
        public void SetSubscription(IDO360_CardType card, bool editMode, ucCardTypesControl master, bool copycard = false)
        {
            this.card = card;
            this.editMode = editMode;
            this.master = master;
            this.copycard = copycard;

            // Every tracker starts at false for each new subscription. Without this, differences
            // recorded for a previously shown card would make wasEdited report changes for this
            // one.
            _settingsChanged = Enum.GetValues(typeof(SettingsTracker)).Cast<SettingsTracker>().ToDictionary(s => s, s => false);

            UIDConverterSettings = new UIDConverterSettings();
            if (card != null)
            {
                // The stored converter values are assigned into a fresh settings object, so
                // wasEdited has a separate object to compare against the card's own settings. If
                // reading any of them throws, the remaining values keep the defaults of the new
                // object.
                try
                {
                    UIDConverterSettings.uid1.ConverterID = card.converterSettings.uid1.ConverterID;
                    UIDConverterSettings.uid1.CustomerColumn = card.converterSettings.uid1.CustomerColumn;
                    UIDConverterSettings.uid2.ConverterID = card.converterSettings.uid2.ConverterID;
                    UIDConverterSettings.uid2.CustomerColumn = card.converterSettings.uid2.CustomerColumn;
                }
                catch (Exception)
                {

                }
            }

            LayoutTempFields = new List<TempField>();
            // These fields must exist before LoadConfiguration runs, because its background worker
            // appends them to dBFieldObjects.
            if (card != null) { LayoutTempFields = card.GetTempFields(); }


            lbEnterCardtype.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Name);
            lbPrintFront.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Btn_Print) + " " + src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Front);
            lbPrintBack.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Btn_Print) + " " + src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Back);
            lbCode.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Code);
            lbAutoNum.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.AutoNum);


            cbUID1.SetHint("UID1", false);
            cbUID2.SetHint("UID2", false);

            // The cloud image panel is shown only when the license reports online services as
            // active. The option values are still read and saved when the panel is hidden.
            pnCloudOption.Visible = Licensing.LicenseWrapper.OnlineServicesActive();

            lbServiceAPIBgnd.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.CloudService_RemoveBackground);

            pnBackgroundColor.BackColor = Color.White;
            // The alpha byte is masked off before formatting. White gives ToArgb() = 0xFFFFFFFF,
            // which becomes 0xFFFFFF and then the text "#FFFFFF".
            rbColorBackground.Text = "#" + (Color.White.ToArgb() & 0xFFFFFF).ToString("X6");

            lbUseTempFields.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.AdHocFields_UseForLayout);
            btnConfigureTempFields.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.AdHocFields_Select);
        }

        /// <summary>
        /// Loads a stored cloud option into the check box, the three background radio buttons, the
        /// color swatch with its hex caption, and the background image held in button1.Tag.
        /// </summary>
        private void SetCloudOption(CloudServiceOption option)
        {
            cbServiceAPIBgnd.Checked = option.removeImageBackground;
            rbTransparentBackground.Checked = option.useTransparentBackground;
            rbColorBackground.Checked = option.useBackgroundColorFill;
            rbImageBackground.Checked = option.useBackgroundImage;

            pnBackgroundColor.BackColor = option.backgroundColor;
            rbColorBackground.Text = option.backgroundColorHEX;

            System.Drawing.Image backgroundImage = null;
            if (!string.IsNullOrEmpty(option.backgroundImage))
            {
                try
                {
                    // The stored image is Base64 text. It is decoded, and the pixels are copied
                    // into a new Bitmap so the stream and the decoded image can be disposed. GDI+
                    // images loaded from a stream need that stream to stay open, which the copy
                    // avoids. Text that cannot be decoded leaves the image null.
                    byte[] byteBuffer = Convert.FromBase64String(option.backgroundImage);
                    using (MemoryStream memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length))
                    using (System.Drawing.Image loadedImage = System.Drawing.Image.FromStream(memoryStream))
                    {
                        backgroundImage = new Bitmap(loadedImage);
                    }
                }
                catch (Exception)
                {

                }
            }
            // button1.Tag is the only place the background image lives. GetCloudServiceOption
            // encodes it, and button2_Click displays it.
            button1.Tag = backgroundImage;
        }

        /// <summary>
        /// Creates a CloudServiceOption based on the current values.
        /// </summary>
        /// <returns></returns>
        private CloudServiceOption GetCloudServiceOption()
        {
            CloudServiceOption option = new CloudServiceOption();

            option.removeImageBackground = cbServiceAPIBgnd.Checked;
            option.useTransparentBackground = rbTransparentBackground.Checked;
            option.useBackgroundColorFill = rbColorBackground.Checked;
            option.useBackgroundImage = rbImageBackground.Checked;

            option.backgroundColor = pnBackgroundColor.BackColor;
            // Same masking as elsewhere: a color of (255, 128, 0) gives 0xFF8000 and the text
            // "#FF8000".
            option.backgroundColorHEX = "#" + (option.backgroundColor.ToArgb() & 0xFFFFFF).ToString("X6");

            string base64 = "";

            // The image is encoded as PNG Base64 only when the image background is selected;
            // otherwise the option carries an empty string. With no image in button1.Tag, the Save
            // call throws, the exception is caught, and the empty string is kept.
            if (rbImageBackground.Checked)
            {
                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        ((System.Drawing.Image)button1.Tag).Save(memoryStream, ImageFormat.Png);
                        base64 = Convert.ToBase64String(memoryStream.ToArray());
                    }
                }
                catch (Exception)
                {

                }
            }
            option.backgroundImage = base64;

            return option;
        }

        /// <summary>
        /// One flag for each SettingsTracker value, true when that setting now differs from the
        /// stored card. Switch handlers write it only for an existing card in edit mode outside
        /// copy mode. SetSubscription rebuilds it with every flag false.
        /// </summary>
        Dictionary<SettingsTracker, bool> _settingsChanged = Enum.GetValues(typeof(SettingsTracker)).Cast<SettingsTracker>().ToDictionary(s => s, s => false);
        private bool ChangesInSettingsDetected()
        {
            return _settingsChanged.Any(x => x.Value == true);
        }

        /// <summary>
        /// Decides whether the user has unsaved changes. The checks run in a fixed order, and the
        /// first one that decides wins: the reset flag, the just-saved states, layout changes
        /// (which only set isInEdit), cloud options, tracked switch settings, converter and ad-hoc
        /// field differences, auto-number values, and finally the coding commissions. If none of
        /// these returns, the result is isInEdit.
        /// </summary>
        public bool wasEdited()
        {
            if (RESET) { return false; }
            //  return if we have already saved the card during NEW CARD flow
            if (cardSaved && !isInEdit && !ChangesInSettingsDetected())
            {
                // A pending cardSaved is used up here, so the next call runs the full comparison
                // again. Example: a new card is saved, the completion handler sets cardSaved and
                // clears isInEdit, and with no tracker set this returns false exactly once.
                cardSaved = false;
                return false;
            }

            //  return true if the user saved the curent card during NEW CARD flow
            if ((cardSaved && isInEdit) || (cardSaved && ChangesInSettingsDetected()))
            {
                return true;
            }

            //  existing card was edited.
            //  changes in preview layouts
            if (card != null && editMode && !copycard)
            {
                // A layout change does not return at once. It marks the card as in edit, and that
                // value is returned at the end unless an earlier check returns first.
                if (LayoutsModified())
                {
                    isInEdit = true;
                }
            }

            //  Service API Changes
            if (card != null)
            {
                // The current and stored cloud options are serialized to JSON with the image text
                // blanked on both sides. The switches, color and hex text are compared, but the
                // image content is not.
                CloudServiceOption currentCardOption = GetCloudServiceOption();
                currentCardOption.backgroundImage = "";

                CloudServiceOption storedCardOption = new CloudServiceOption();
                storedCardOption.removeImageBackground = card.cloudServiceOption.removeImageBackground;
                storedCardOption.useTransparentBackground = card.cloudServiceOption.useTransparentBackground;
                storedCardOption.useBackgroundColorFill = card.cloudServiceOption.useBackgroundColorFill;
                storedCardOption.useBackgroundImage = card.cloudServiceOption.useBackgroundImage;

                storedCardOption.backgroundColorHEX = card.cloudServiceOption.backgroundColorHEX;
                storedCardOption.backgroundColor = card.cloudServiceOption.backgroundColor;

                storedCardOption.backgroundImage = "";

                var oldJSON = JsonConvert.SerializeObject(currentCardOption);
                var newJSON = JsonConvert.SerializeObject(storedCardOption);
                if (!oldJSON.Equals(newJSON))
                {
                    return true;
                }
            }

            //  other changes if the card was edited.
            if (card != null && editMode && !copycard)
            {
                if (ChangesInSettingsDetected())
                {
                    return true;
                }


                // The detailed comparisons run only when isInEdit is false. When it is true, the
                // final return already reports a change.
                if (!isInEdit)
                {
                    var uidNew = JsonConvert.SerializeObject(card.converterSettings);
                    var uidOld = JsonConvert.SerializeObject(UIDConverterSettings);



                    if (!uidNew.Equals(uidOld))
                    {
                        return true;
                    }

                    //  Temp Fields
                    var storedIDs = card.GetTempFields().Select(x => x.TempFieldId).ToHashSet();
                    var currentIDs = LayoutTempFields.Select(x => x.TempFieldId).ToHashSet();
                    if (!currentIDs.SetEquals(storedIDs))
                    {
                        return true;
                    }

                    if (!card.uid1Converter.Equals(cbUID1.GetText())) { return true; }

                    if (!card.uid2Converter.Equals(cbUID2.GetText())) { return true; }




                    if (card.autoNum)
                    {
                        // Empty From and To fields count as 0, as they do when saving. Otherwise
                        // the text is parsed with BigInteger.Parse and compared with the stored
                        // range and the chosen field.
                        BigInteger num1 = 0;
                        BigInteger num2 = 0;
                        if (!string.IsNullOrEmpty(ucFrom.GetText())) { num1 = BigInteger.Parse(ucFrom.GetText()); }
                        if (!string.IsNullOrEmpty(ucTo.GetText())) { num2 = BigInteger.Parse(ucTo.GetText()); }

                        if (card.numFrom != num1) { return true; }
                        if (card.numTo != num2) { return true; }
                        if (!card.autoNumCol.Equals(ucDbField.GetText())) { return true; }
                    }



                    if (card.code)
                    {
                        // Only the first ucUniC10Commissions in the coding container decides the
                        // result, because every path inside the block returns. Any exception while
                        // reading it counts as "no change".
                        if (frmMainApp.GetSysConfig().useUniC10Webservice)
                        {
                            foreach (Control c in pnCodingSettingsContainer.Controls)
                            {
                                if (c is ucUniC10Commissions)
                                {
                                    try
                                    {
                                        ucUniC10Commissions com = (ucUniC10Commissions)c;
                                        UniC10CodingInformation info = com.GetCurrentCodingInfo();

                                        var codingInformationCurrentLive = JsonConvert.SerializeObject(info);
                                        var codingInformationLoaded = com.loadedJSONString;

                                        if (card.uniC10CodingInfo != null && info == null) { return true; }
                                        if (card.uniC10CodingInfo == null && info != null)
                                        {
                                            // A card with no stored coding info counts as
                                            // unchanged while the control has no saved commission
                                            // (0). Once a commission has been chosen, it counts as
                                            // changed.
                                            if (info.savedCommission == 0)
                                            {
                                                return false;
                                            }
                                            return true;
                                        }
                                        if (card.uniC10CodingInfo == null && info == null)
                                        {
                                            return false;
                                        }
                                        if (card.uniC10CodingInfo != null && info != null)
                                        {
                                            // With both sides present, the batch id, batch name,
                                            // saved commission, commission count and card id
                                            // column are compared first. The full JSON of the live
                                            // info is then compared with the JSON the control
                                            // recorded when it loaded.
                                            if (card.uniC10CodingInfo.codingBatchId != info.codingBatchId) { return true; }
                                            if (!card.uniC10CodingInfo.batchName.Equals(info.batchName)) { return true; }
                                            if (card.uniC10CodingInfo.savedCommission != info.savedCommission) { return true; }
                                            if (card.uniC10CodingInfo.commissions.Count != info.commissions.Count) { return true; }

                                            if (!card.cardIDColumn.Equals(com.cardIdField)) { return true; }
                                            if (!codingInformationCurrentLive.Equals(codingInformationLoaded)) { return true; }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // SaveResultFiles runs first so that resultFiles reflects what the
                            // control currently shows. The comparisons below read that list.
                            fileCommissions.SaveResultFiles();


                            // Coding files are compared by count, then by file name in both
                            // directions. Example: stored {a.txt, b.txt} and current {a.txt,
                            // c.txt} have equal counts, but c.txt is missing from the stored list,
                            // so this reports a change.
                            if (card.codingFiles.Count != fileCommissions.resultFiles.Count) { return true; }
                            if (card.codingFiles.Count == 0 && fileCommissions.resultFiles.Count == 0) { return false; }

                            foreach (CodingFile cf in fileCommissions.resultFiles)
                            {
                                bool contains = false;

                                foreach (CodingFile dbc in card.codingFiles)
                                {
                                    if (cf.fileName.Equals(dbc.fileName))
                                    {
                                        contains = true;
                                        break;
                                    }
                                }

                                if (!contains) { return true; }
                            }

                            foreach (CodingFile dbc in card.codingFiles)
                            {
                                bool contains = false;

                                foreach (CodingFile cf in fileCommissions.resultFiles)
                                {
                                    if (dbc.fileName.Equals(cf.fileName))
                                    {
                                        contains = true;
                                        break;
                                    }
                                }

                                if (!contains) { return true; }
                            }

                            if (!card.cardIDColumn.Equals(fileCommissions.cardIdField)) { return true; }

                            // As a last step, the JSON the file control recorded when it loaded is
                            // compared with the card's stored coding files serialized the same
                            // way.
                            string codingInformationLoadedJSON = fileCommissions.loadedJSONString;
                            var codingInformationCurrentLive = JsonConvert.SerializeObject(card.codingFiles);
                            if (!codingInformationLoadedJSON.Equals(codingInformationCurrentLive)) { return true; }
                        }
                    }
                }
            }

            return isInEdit;
        }

        /// <summary>
        /// Sets up labels, icons and button visibility, then starts the background worker that
        /// loads the database field lists. Everything that depends on the card is done in
        /// DbFieldWorker_RunWorkerCompleted. SetMain must have been called first, because
        /// frmMainApp is read here.
        /// </summary>
        public void LoadConfiguration()
        {
            RESET = false;
            // The first coding page shown depends on the system setting: the UniC10 commissions
            // page when the web service is used, otherwise the file-based coding page.
            if (frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                currentSettingsPage = DetailSettingsPage.P_CODING_UNIC10;
            }
            else
            {
                currentSettingsPage = DetailSettingsPage.P_CODING;
            }

            layoutName = "CardLayout";
            lbEnterCardtype.ForeColor = Color.DimGray;

            SetFrontModeBox("Landscape");
            SetBackModeBox("Landscape");

            ucFrom.SetHint(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.From), false);
            ucTo.SetHint(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.To), false);
            ucDbField.SetHint(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Field), false);

            cbPrintReportSelection.SetHint("", false);
            lbReportPrint.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Txt_UseReport);

            lbFront.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Front);
            lbBack.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Back);
            lbClickFront.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Doubleclick);
            lbClickBack.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Doubleclick);
            btnEditCustomUIDConverter.Text = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Txt_EditUIDConverter);

            btnEditFront.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnDelFront.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnEditBack.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnDelBack.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
            btnExportBack.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 20);
            btnExportFront.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 20);

            // Import and export appear only for FastReport layouts, that is, when the layout
            // editor is not used. In that mode, edit, delete, import and export all follow the
            // user role's editLayout right, and the orientation boxes are shown.
            btnExportFront.Visible = btnExportBack.Visible = btnImportFront.Visible = btnImportBack.Visible = !frmMainApp.useLayoutEditor;
            if (!frmMainApp.useLayoutEditor)
            {
                btnImportBack.Visible = btnImportFront.Visible = btnExportBack.Visible = btnExportFront.Visible = btnEditBack.Visible = btnEditFront.Visible = btnDelBack.Visible = btnDelFront.Visible = frmMainApp.GetCurrentUser().userRole.editLayout;
                layoutModeFront.Visible = layoutModeBack.Visible = true;
            }


            // config must be read before the worker starts, because DbFieldWorker_DoWork opens
            // both databases from it.
            config = Configuration.ConfigWrapper.GetConfigData();
            BackgroundWorker DbFieldWorker = new BackgroundWorker();
            DbFieldWorker.DoWork += new DoWorkEventHandler(DbFieldWorker_DoWork);
            DbFieldWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DbFieldWorker_RunWorkerCompleted);
            DbFieldWorker.RunWorkerAsync();
        }

        private void SetFrontModeBox(string current)
        {
            List<String> combomodes = new List<string>() { "Landscape", "Portrait" };
            layoutModeFront.InitCombobox(combomodes, current);
        }

        private void SetBackModeBox(string current)
        {
            List<String> combomodes = new List<string>() { "Landscape", "Portrait" };
            layoutModeBack.InitCombobox(combomodes, current);
        }

        /// <summary>
        /// Runs on the UI thread after the field lists are loaded. It fills the combos, loads the
        /// card or the new-card defaults, builds the coding page, applies license limits and brings
        /// every dependent panel in line with its switch. Finally it tells the master that the
        /// control is ready.
        /// </summary>
        private void DbFieldWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // init result
            bool result = (bool)e.Result;

            if (!result)
            {
                // A false result means the UniC10 connection test failed. The message is shown,
                // and loading continues with the card as it was passed to SetSubscription.
                MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.ERROR_UniC10Webservice));
            }

            // The auto-number field combo is filled only when at least one field exists, with
            // CustomerId preselected. InitCard and InitCreateNew fill it again afterwards.
            if (dBFields.Count > 0)
            {
                ucDbField.InitCombobox(dBFields, RequiredCustomerFields.CustomerId.ToString());
            }

            cbPrintReportSelection.InitCombobox(PrintReportStrings, 0);

            saveError = false;
            isInEdit = false;

            // A copied card counts as unsaved from the start. A new card is marked the same way in
            // the branch below.
            if (copycard) { isInEdit = true; }

            if (card != null)
            {
                InitCard();
            }
            else
            {
                isInEdit = true;
                InitCreateNew();
                InitEmptyFront();
                InitEmptyBack();
            }
            Cursor.Hide();
            // The coding page is built after InitCard, because it reads card.codingFiles,
            // card.uniC10CodingInfo and card.cardIDColumn.
            InitCodingInformation();
            Cursor.Show();

            // Without a license or without UniC10 encoding, the code switch is disabled and
            // unchecked, even if the loaded card has coding enabled.
            if (Licensing.LicenseWrapper.foundLicense == null || !Licensing.LicenseWrapper.UniC10EncodingActive())
            {
                lbCode.Enabled = false;
                swCode.Enabled = false;
                swCode.Checked = false;
            }

            if (!Licensing.LicenseWrapper.PrintReportActive())
            {
                lbReportPrint.Enabled = swPrintReport.Enabled = false;
            }

            // The handlers are called directly so that enabled panels, visibility and trackers
            // match the values just loaded, since setting Checked programmatically above may not
            // fire them in the needed order.
            swCode_CheckedChanged(this, new EventArgs());
            swPrePrintDialog_CheckedChanged(this, new EventArgs());
            swPrintReport_CheckedChanged(this, new EventArgs());
            cbServiceAPIBgnd_CheckedChanged(this, new EventArgs());
            chbTempFields_CheckedChanged(this, new EventArgs());

            // The front and back print handlers are attached only after the controls are filled.
            // Through these subscriptions, the Checked values set by InitCard or InitCreateNew
            // therefore do not trigger grayscale or preview redraws.
            this.swPrintFront.CheckedChanged += new System.EventHandler(this.swPrintFront_CheckedChanged);
            this.swPrintBack.CheckedChanged += new System.EventHandler(this.swPrintBack_CheckedChanged);
            master.Notify(this);
        }

        /// <summary>
        /// Runs on a worker thread. It collects customer columns, system fields, ad-hoc fields and
        /// print reports into the shared lists, and in edit mode replaces card with a fresh copy
        /// from the system database. It returns true, or false when the required UniC10 connection
        /// fails.
        /// </summary>
        private void DbFieldWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            dBFields = new List<string>();
            dBFieldObjects = new List<object>();

            PrintReports = new List<Database.PrintReport>();

            Database.DatabaseWrapper dbwCustomer = new Database.DatabaseWrapper(config.customerDBConfig);
            List<Database.SystemField> systemFields = dbwCustomer.GetSystemFields();

            List<Database.CustomerField> customerFields = dbwCustomer.GetCustomerColumns(config.customerTable, false);

            Database.DatabaseWrapper dbwSystem = new Database.DatabaseWrapper(config.systemDBConfig);
            PrintReports = dbwSystem.GetPrintReports();

            PrintReportStrings = new List<string>();
            // The leading empty entry lets the report combo show "no report". GetReportID maps it
            // to id 0.
            PrintReportStrings.Add("");
            foreach (Database.PrintReport report in PrintReports)
            {
                PrintReportStrings.Add(report.name);
            }

            foreach (Database.CustomerField cField in customerFields)
            {
                dBFields.Add(cField.name);
                dBFieldObjects.Add(cField);
            }

            foreach (Database.SystemField sField in systemFields)
            {
                dBFields.Add(sField.systemFieldName);
                dBFieldObjects.Add(sField);
            }

            // Ad-hoc fields go only into the object list used by the designer and the converter
            // dialog, not into the name list.
            foreach (TempField tempField in LayoutTempFields)
            {
                dBFieldObjects.Add(tempField);
            }

            // The result is set before the edit-mode reload, so every path that does not hit the
            // failed-connection branch reports success.
            e.Result = true;


            // init data for edit card layout => dBFieldObjects needs to be initialized
            if (editMode)
            {
                Database.DatabaseWrapper dbw = new Database.DatabaseWrapper(config.systemDBConfig);

                if (frmMainApp.GetSysConfig().useUniC10Webservice)
                {
                    UniC10Wrapper unicWrapper = new UniC10Wrapper();
                    // With the web service enabled, the card is reloaded only after a successful
                    // connection test. On failure, card keeps the object given to SetSubscription,
                    // and the completion handler shows the error.
                    if (unicWrapper.TestConnection())
                    {
                        card = dbw.GetCardtype(card.cardTypeId, false, 0, true);
                    }
                    else
                    {
                        e.Result = false;
                        return;
                    }
                }
                else
                {
                    card = dbw.GetCardtype(card.cardTypeId, false, 0, true);
                }
            }
        }

        /// <summary>
        /// Defaults for a new card: print the front only, all other switches off, both converters
        /// on "HEX", empty number range, CustomerId as the auto-number field, and a default cloud
        /// option. Afterwards the caller clears both layouts.
        /// </summary>
        private void InitCreateNew()
        {
            tbCardtypeName.Text = "";
            swPrintFront.Checked = true;
            swPrintBack.Checked = false;
            swPrintReport.Checked = false;
            swCode.Checked = false;
            cbUID1.InitCombobox(converters, "HEX");
            cbUID2.InitCombobox(converters, "HEX");
            swAutoNum.Checked = false;
            swPrePrintDialog.Checked = false;
            chbTempFields.Checked = false;
            ucFrom.SetText("");
            ucTo.SetText("");
            ucDbField.InitCombobox(dBFields, RequiredCustomerFields.CustomerId.ToString());
            SetCloudOption(new CloudServiceOption());
        }

        private void InitCard()
        {
            // A copy starts with an empty name. Saving with the original name would be refused,
            // because the name check in BgWorker_DoWork rejects every existing name in copy mode.
            if (copycard)
            {
                tbCardtypeName.Text = "";
            }
            else
            {
                tbCardtypeName.Text = card.name;
            }

            layoutFront = card.layoutFront;
            layoutBack = card.layoutBack;
            swPrintFront.Checked = card.printFront;
            swPrintBack.Checked = card.printBack;
            swCode.Checked = card.code;
            cbUID1.InitCombobox(converters, card.uid1Converter);
            cbUID2.InitCombobox(converters, card.uid2Converter);

            swAutoNum.Checked = card.autoNum;
            swPrePrintDialog.Checked = card.prePrintDialog;
            swPrintReport.Checked = card.printReport;
            chbTempFields.Checked = card.useTempFields;

            ucFrom.SetText(card.numFrom.ToString());
            ucTo.SetText(card.numTo.ToString());
            // The field combo preselects the stored autoNumCol, CustomerId when none is stored.
            ucDbField.InitCombobox(dBFields, string.IsNullOrEmpty(card.autoNumCol) ? RequiredCustomerFields.CustomerId.ToString() : card.autoNumCol);

            cbPrintReportSelection.InitCombobox(PrintReportStrings, GetReportNameFromCardtype());

            SetCloudOption(card.cloudServiceOption);

            if (!string.IsNullOrEmpty(layoutFront))
            {
                // For FastReport, the layout is loaded into the wrapper first. ReportMode then
                // gives its orientation for the mode box, and ShowFrontPreview renders from that
                // same loaded layout, so the order of these calls matters.
                if (!frmMainApp.useLayoutEditor)
                {
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront, null, "", GetCurrentTempFields());
                    SetFrontModeBox(FastReportWrapper.ReportMode());
                }
                ShowFrontPreview();
            }
            else
            {
                InitEmptyFront();
            }

            if (!string.IsNullOrEmpty(layoutBack))
            {
                if (!frmMainApp.useLayoutEditor)
                {
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack, null, "", GetCurrentTempFields());
                    SetBackModeBox(FastReportWrapper.ReportMode());
                }
                ShowBackPreview();
            }
            else
            {
                InitEmptyBack();
            }
        }

        /// <summary>
        /// Renders the front preview with rounded corners: radius 25 for the layout editor, 10 for
        /// FastReport. In the FastReport case, GetPreview renders whichever layout
        /// FastReportWrapper last loaded through InitDatatable, so callers load layoutFront before
        /// calling this.
        /// </summary>
        private void ShowFrontPreview()
        {
            if (frmMainApp.useLayoutEditor)
            {
                Bitmap image = LayoutEditorWrapper.GetPreviewImage(layoutFront, new List<VarFieldDesc>());
                pbFront.Image = RoundedImageWrapper.RoundCorners(image, 25, Color.White);
            }
            else
            {
                Bitmap image = FastReportWrapper.GetPreview();
                pbFront.Image = RoundedImageWrapper.RoundCorners(image, 10, Color.White);
            }

            // A layout that exists but is not printed is shown in grayscale on top of the freshly
            // rendered preview.
            if (!swPrintFront.Checked && !string.IsNullOrEmpty(layoutFront))
            {
                SetFrontGrayscale();
            }

            lbClickFront.Visible = false;
            // Once a layout exists, its orientation can no longer be chosen here. InitEmptyFront
            // enables the mode box again after the layout is deleted.
            layoutModeFront.Enabled = false;
            btnDelFront.Enabled = true;
        }

        /// <summary>
        /// Mirror of ShowFrontPreview for the back side, using layoutBack, pbBack and the back
        /// controls.
        /// </summary>
        private void ShowBackPreview()
        {
            if (frmMainApp.useLayoutEditor)
            {
                Bitmap image = LayoutEditorWrapper.GetPreviewImage(layoutBack, new List<VarFieldDesc>());
                pbBack.Image = RoundedImageWrapper.RoundCorners(image, 25, Color.White);
            }
            else
            {
                Bitmap image = FastReportWrapper.GetPreview();
                pbBack.Image = RoundedImageWrapper.RoundCorners(image, 10, Color.White);
            }

            lbClickBack.Visible = false;
            layoutModeBack.Enabled = false;
            btnDelBack.Enabled = true;

            if (!swPrintBack.Checked && !string.IsNullOrEmpty(layoutBack))
            {
                SetBackGrayscale();
            }
        }

        private void cardLayoutFront_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditFrontLayout();
        }

        /// <summary>
        /// Opens the front layout for editing, but only for users whose role allows layout editing.
        /// The layout editor edits layoutFront in place. The FastReport designer loads the field
        /// objects, the chosen orientation and the active ad-hoc fields, and its result is read
        /// back from FastReportWrapper.layoutString. An existing card outside copy mode is saved at
        /// once when its layouts differ from the stored ones.
        /// </summary>
        private void EditFrontLayout()
        {
            if (!frmMainApp.GetCurrentUser().userRole.editLayout) { return; }

            if (frmMainApp.useLayoutEditor)
            {
                // The layout editor receives the field names only, never the ad-hoc field objects.
                // The preview is refreshed only when it returns a non-empty layout, so an emptied
                // layout keeps the previous image.
                LayoutEditorWrapper.OpenLayoutEditor(this.frmMainApp.Handle, ref layoutFront, dBFields, layoutName, "", "de");
                if (!string.IsNullOrEmpty(layoutFront))
                {
                    ShowFrontPreview();
                }
            }
            else
            {
                // An information form stays open while the designer is set up and running. The
                // designer's window title comes from the name currently typed in the text box.
                frmInfo f = new frmInfo("Opening Fast Report Designer ...");
                f.ParentFormReference = this.frmMainApp;
                f.Show();
                FastReportWrapper.currentLayoutname = tbCardtypeName.Text;
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront, null, layoutModeFront.GetText(), GetCurrentTempFields());
                FastReportWrapper.OpenFRDesigner();
                f.Close();

                layoutFront = FastReportWrapper.layoutString;
                ShowFrontPreview();
            }

            // Layout edits on an existing card are written right away with fromCardControl false,
            // so the control stays on this page and card takes the saved values.
            if (editMode && LayoutsModified() && !copycard)
            {
                SaveCard(false);
            }
        }

        private void cardLayoutBack_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditBackLayout();
        }

        /// <summary>
        /// Back-side counterpart of EditFrontLayout, with the same role check, editor choice and
        /// immediate save.
        /// </summary>
        private void EditBackLayout()
        {
            if (!frmMainApp.GetCurrentUser().userRole.editLayout) { return; }

            if (frmMainApp.useLayoutEditor)
            {
                LayoutEditorWrapper.OpenLayoutEditor(this.frmMainApp.Handle, ref layoutBack, dBFields, layoutName, "", "de");

                if (!string.IsNullOrEmpty(layoutBack))
                {
                    ShowBackPreview();
                }
            }
            else
            {
                frmInfo f = new frmInfo("Opening Fast Report Designer ...");
                f.ParentFormReference = this.frmMainApp;
                f.Show();
                FastReportWrapper.currentLayoutname = tbCardtypeName.Text;
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack, null, layoutModeBack.GetText(), GetCurrentTempFields());
                FastReportWrapper.OpenFRDesigner();
                f.Close();

                layoutBack = FastReportWrapper.layoutString;
                ShowBackPreview();
            }

            if (editMode && LayoutsModified() && !copycard)
            {
                SaveCard(false);
            }
        }

        /// <summary>
        /// Clears the front layout and re-enables the orientation box and the double-click hint.
        /// The layout editor shows a blank resource image. FastReport loads the empty layout and
        /// renders its preview.
        /// </summary>
        private void InitEmptyFront()
        {
            layoutFront = "";
            btnDelFront.Enabled = false;
            lbClickFront.Visible = true;
            layoutModeFront.Enabled = true;


            if (frmMainApp.useLayoutEditor)
            {
                pbFront.Image = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);
            }
            else
            {
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront, null, "", GetCurrentTempFields());
                Bitmap image = FastReportWrapper.GetPreview();
                pbFront.Image = RoundedImageWrapper.RoundCorners(image, 10, Color.White);
            }
        }

        private void InitEmptyBack()
        {
            layoutBack = "";
            btnDelBack.Enabled = false;
            lbClickBack.Visible = true;
            layoutModeBack.Enabled = true;

            if (frmMainApp.useLayoutEditor)
            {
                pbBack.Image = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);
            }
            else
            {
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack, null, "", GetCurrentTempFields());
                Bitmap image = FastReportWrapper.GetPreview();
                pbBack.Image = RoundedImageWrapper.RoundCorners(image, 10, Color.White);
            }
        }

        private void btnDeleteFront_Click(object sender, EventArgs e)
        {
            InitEmptyFront();
        }

        private void btnDeleteBack_Click(object sender, EventArgs e)
        {
            InitEmptyBack();
        }

        /// <summary>
        /// Entry point for saving from outside. The flag decides whether the completion handler
        /// leaves the page. The save itself runs through the same click handler as the save button.
        /// </summary>
        public void SaveCard(bool fromCardControl)
        {
            saveFromCardControl = fromCardControl;
            btnSaveCardType_Click(this, new EventArgs());
        }

        /// <summary>
        /// True when the front or the back layout text differs from the card's stored text,
        /// compared ordinally. It needs card to be non-null, so callers check editMode or card
        /// first.
        /// </summary>
        private bool LayoutsModified()
        {
            bool result = false;
            bool changedFront = !layoutFront.Equals(card.layoutFront);

            result = !layoutBack.Equals(card.layoutBack);
            bool changedBack = result;

            return changedFront || changedBack;
        }

        /// <summary>
        /// Validates the name, builds a complete IDO360_CardType from the controls on the UI
        /// thread, and hands it to a background worker together with the layout-change flag.
        /// Reading the controls here keeps the worker away from them. An empty name stops the save
        /// with saveError set.
        /// </summary>
        private void btnSaveCardType_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbCardtypeName.Text))
            {
                saveError = true;
                MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.NameEmpty));
                tbCardtypeName.Focus();
                return;
            }

            // cardSaved is cleared until the completion handler confirms the new save.
            cardSaved = false;
            BackgroundWorker BgWorker = new BackgroundWorker();
            BgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
            BgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);

            string cardName = tbCardtypeName.Text;
            bool layoutChange;
            if (editMode)
            {
                try
                {
                    // The layout change is measured before the save and passed on as UpdateAll. It
                    // decides whether the card's version number is raised.
                    layoutChange = LayoutsModified();
                    IDO360_CardType newCard = new IDO360_CardType();
                    {
                        newCard.cardTypeId = card.cardTypeId;
                        newCard.layoutFront = layoutFront;
                        newCard.layoutBack = layoutBack;
                        newCard.name = cardName;
                        newCard.printFront = swPrintFront.Checked;
                        newCard.printBack = swPrintBack.Checked;
                        newCard.code = swCode.Checked;
                        newCard.uid1Converter = cbUID1.GetText();
                        newCard.uid2Converter = cbUID2.GetText();
                        newCard.converterSettings = UIDConverterSettings;
                        newCard.read = false;
                        newCard.autoNum = swAutoNum.Checked;
                        newCard.prePrintDialog = swPrePrintDialog.Checked;
                        newCard.printReport = swPrintReport.Checked;
                        newCard.reportId = GetReportID();

                        // An empty field leaves the default value. Unparsable text falls back to
                        // 0. Example: "12a" gives numFrom = 0, and NumRangeValid then checks the
                        // range starting at 0.
                        if (!string.IsNullOrEmpty(ucFrom.GetText()))
                        {
                            try
                            {
                                newCard.numFrom = BigInteger.Parse(ucFrom.GetText());
                            }
                            catch (Exception)
                            {
                                newCard.numFrom = 0;
                            }
                        }

                        if (!string.IsNullOrEmpty(ucTo.GetText()))
                        {
                            try
                            {
                                newCard.numTo = BigInteger.Parse(ucTo.GetText());
                            }
                            catch (Exception)
                            {
                                newCard.numTo = 0;
                            }
                        }
                        // The chosen field is stored only when auto-numbering is on; otherwise
                        // CustomerId is stored.
                        newCard.autoNumCol = newCard.autoNum ? ucDbField.GetText() : RequiredCustomerFields.CustomerId.ToString();

                        // With categories enabled, the card moves to the currently selected
                        // category; otherwise it keeps its stored category.
                        if (frmMainApp.GetSysConfig().useCategory)
                        {
                            newCard.catId = Properties.Settings.Default.CurrentCat;
                        }
                        else
                        {
                            newCard.catId = card.catId;
                        }


                        // The stored coding info is kept unless a UniC10 commissions control is
                        // present, in which case that control's current info and card id field
                        // replace it.
                        newCard.uniC10CodingInfo = card.uniC10CodingInfo;
                        foreach (Control c in pnCodingSettingsContainer.Controls)
                        {
                            if (c is ucUniC10Commissions)
                            {
                                ucUniC10Commissions com = (ucUniC10Commissions)c;
                                newCard.uniC10CodingInfo = com.GetCurrentCodingInfo();
                                newCard.cardIDColumn = com.cardIdField;



                                // When commissions are selected, a batch name is required. Without
                                // one, the save stops with saveError set before anything is sent
                                // to the worker.
                                if (newCard.uniC10CodingInfo.commissions.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(newCard.uniC10CodingInfo.batchName))
                                    {
                                        saveError = true;
                                        MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.BatchNameMissing));
                                        return;
                                    }


                                    int batchId = 0;
                                    uint comId = (uint)newCard.uniC10CodingInfo.savedCommission;
                                    uint comVersId = 0;
                                    List<uint> versionIDs = new List<uint>();
                                    List<uint> commissionIDs = new List<uint>();

                                    UniC10Wrapper uW = new UniC10Wrapper();
                                    // Every commission returned for the saved commission adds its
                                    // id and version id to the lists. The version of the
                                    // commission whose id equals savedCommission is kept
                                    // separately. If none matches, comVersId stays 0.
                                    foreach (UniC10Commission ucc in uW.GetCommissions(newCard.uniC10CodingInfo.savedCommission))
                                    {
                                        if (ucc.commissionID == comId)
                                        {
                                            comVersId = ucc.commissionVersion.commissionVersionID;
                                        }
                                        versionIDs.Add(ucc.commissionVersion.commissionVersionID);
                                        commissionIDs.Add(ucc.commissionID);
                                    }

                                    // The batch id returned by the UniC10 wrapper for these
                                    // commissions and the batch name is stored on the coding info
                                    // before saving.
                                    batchId = uW.GetCodingBatchId(comId, comVersId, versionIDs, newCard.uniC10CodingInfo.batchName, commissionIDs);
                                    newCard.uniC10CodingInfo.codingBatchId = batchId;

                                }
                            }
                        }

                        // The file commissions are flushed into resultFiles and always stored.
                        // Their card id column wins only when the UniC10 web service is not in
                        // use.
                        fileCommissions.SaveResultFiles();

                        if (!frmMainApp.GetSysConfig().useUniC10Webservice)
                        {
                            newCard.cardIDColumn = fileCommissions.cardIdField;
                        }
                        newCard.codingFiles = fileCommissions.resultFiles;

                        newCard.cloudServiceOption = GetCloudServiceOption();
                        newCard.useTempFields = chbTempFields.Checked;
                        newCard.SetTempFields(LayoutTempFields);
                    }
                    // The worker argument is a two-element list: the card at index 0 and the
                    // UpdateAll flag at index 1. BgWorker_DoWork reads them by these positions.
                    List<object> list = new List<object> { newCard, layoutChange };
                    BgWorker.RunWorkerAsync(list);
                }
                catch (Exception)
                { MessageBox.Show("Error while trying to save card."); }
            }
            else
            {
                try
                {
                    // A new card is assembled from the same controls as in edit mode, except that
                    // it has no id yet and its coding info starts empty.
                    IDO360_CardType newCard = new IDO360_CardType();
                    {
                        newCard.name = cardName;
                        newCard.layoutFront = layoutFront;
                        newCard.layoutBack = layoutBack;
                        newCard.printFront = swPrintFront.Checked;
                        newCard.printBack = swPrintBack.Checked;
                        newCard.code = swCode.Checked;
                        newCard.uid1Converter = cbUID1.GetText();
                        newCard.uid2Converter = cbUID2.GetText();
                        newCard.converterSettings = UIDConverterSettings;
                        newCard.read = false;
                        newCard.autoNum = swAutoNum.Checked;
                        newCard.prePrintDialog = swPrePrintDialog.Checked;
                        newCard.printReport = swPrintReport.Checked;
                        newCard.reportId = GetReportID();
                        newCard.useTempFields = chbTempFields.Checked;
                        newCard.SetTempFields(LayoutTempFields);

                        if (!string.IsNullOrEmpty(ucFrom.GetText()))
                        {
                            try
                            {
                                newCard.numFrom = BigInteger.Parse(ucFrom.GetText());
                            }
                            catch (Exception)
                            {
                                newCard.numFrom = 0;
                            }
                        }

                        if (!string.IsNullOrEmpty(ucTo.GetText()))
                        {
                            try
                            {
                                newCard.numTo = BigInteger.Parse(ucTo.GetText());
                            }
                            catch (Exception)
                            {
                                newCard.numTo = 0;
                            }
                        }
                        newCard.autoNumCol = newCard.autoNum ? ucDbField.GetText() : RequiredCustomerFields.CustomerId.ToString();

                        if (frmMainApp.GetSysConfig().useCategory)
                        {
                            newCard.catId = Properties.Settings.Default.CurrentCat;
                        }
                        else
                        {
                            // Without categories, a new card is stored with category 0.
                            newCard.catId = 0;
                        }



                        foreach (Control c in pnCodingSettingsContainer.Controls)
                        {
                            if (c is ucUniC10Commissions)
                            {
                                ucUniC10Commissions com = (ucUniC10Commissions)c;
                                newCard.uniC10CodingInfo = com.GetCurrentCodingInfo();
                                newCard.cardIDColumn = com.cardIdField;


                                if (newCard.uniC10CodingInfo.commissions.Count > 0)
                                {
                                    if (string.IsNullOrEmpty(newCard.uniC10CodingInfo.batchName))
                                    {
                                        // Here a missing batch name marks the card as still in
                                        // edit rather than setting saveError.
                                        isInEdit = true;
                                        MessageBox.Show(src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.BatchNameMissing));
                                        return;
                                    }

                                    int batchId = 0;
                                    uint comId = (uint)newCard.uniC10CodingInfo.savedCommission;
                                    uint comVersId = 0;
                                    List<uint> versionIDs = new List<uint>();
                                    List<uint> commissionIDs = new List<uint>();

                                    UniC10Wrapper uW = new UniC10Wrapper();
                                    foreach (UniC10Commission ucc in uW.GetCommissions(newCard.uniC10CodingInfo.savedCommission))
                                    {
                                        if (ucc.commissionID == comId)
                                        {
                                            comVersId = ucc.commissionVersion.commissionVersionID;
                                        }
                                        versionIDs.Add(ucc.commissionVersion.commissionVersionID);
                                        commissionIDs.Add(ucc.commissionID);
                                    }

                                    batchId = uW.GetCodingBatchId(comId, comVersId, versionIDs, newCard.uniC10CodingInfo.batchName, commissionIDs);
                                    newCard.uniC10CodingInfo.codingBatchId = batchId;

                                }
                            }
                        }

                        fileCommissions.SaveResultFiles();

                        if (!frmMainApp.GetSysConfig().useUniC10Webservice)
                        {
                            newCard.cardIDColumn = fileCommissions.cardIdField;
                        }
                        newCard.codingFiles = fileCommissions.resultFiles;

                        newCard.cloudServiceOption = GetCloudServiceOption();
                    }
                    // A new card always passes false as UpdateAll. Its version is set to 0 in
                    // BgWorker_DoWork anyway.
                    List<object> list = new List<object> { newCard, false };
                    BgWorker.RunWorkerAsync(list);
                }
                catch (Exception) { MessageBox.Show("Error while trying to save card."); }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the background save. An unhandled exception in the worker
        /// and a validation failure both show a message and keep the page open. On success the
        /// control's state is set so that wasEdited no longer reports the saved changes.
        /// </summary>
        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                saveError = true;
                MessageBox.Show("Error while trying to save card.");
                tbCardtypeName.Focus();
                return;
            }

            if (!saveError)
            {
                isInEdit = false;
                if (saveFromCardControl)
                {
                    // After a save from the card control, the control no longer holds a card. The
                    // master is switched to the card list below.
                    card = null;
                }
                else
                {
                    try
                    {
                        // The card gets the raw editor layout strings rather than the converted
                        // strings that were saved. LayoutsModified then finds no difference until
                        // the next edit.
                        card.layoutFront = layoutFront;
                        card.layoutBack = layoutBack;
                    }
                    catch (Exception) { }
                    // After the copy is saved, further saves update it instead of creating another
                    // copy.
                    copycard = false;
                }
                cardSaved = true;

                if (saveFromCardControl)
                {
                    master.SetPage(CARD_PAGE.CARDS);
                }
            }
            else
            {
                // On a validation failure, BgWorker_DoWork leaves the localized error text in
                // e.Result.
                MessageBox.Show(e.Result as string);
                tbCardtypeName.Focus();
                return;
            }
        }

        /// <summary>
        /// True when from &lt; to and the range [from, to] does not overlap the global auto-number
        /// range (if enabled) or the range of any other auto-numbering card. Example: 100–200
        /// against another card's 150–300 fails, because 200 lies inside it. 100–400 against
        /// 150–300 fails through the enclosure test. 100–140 passes.
        /// </summary>
        private bool NumRangeValid(List<IDO360_CardType> cards, BigInteger from, BigInteger to, int id)
        {
            bool valid = true;

            if (from >= to)
            {
                // An empty or reversed range is refused. 100–100 fails here.
                return false;
            }

            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            if (sysConfig.globalAutoNum)
            {
                if (from >= sysConfig.autoNumFrom && from <= sysConfig.autoNumTo) { return false; }
                if (to >= sysConfig.autoNumFrom && to <= sysConfig.autoNumTo) { return false; }
                if (from <= sysConfig.autoNumFrom && to >= sysConfig.autoNumTo) { return false; }
            }

            foreach (IDO360_CardType c in cards)
            {
                // The card with the given id is skipped, so an existing card may keep its own
                // range. Cards without auto-numbering never conflict.
                if (c.autoNum && c.cardTypeId != id)
                {
                    if (from >= c.numFrom && from <= c.numTo) { return false; }
                    if (to >= c.numFrom && to <= c.numTo) { return false; }
                    if (from <= c.numFrom && to >= c.numTo) { return false; }
                }
            }

            return valid;
        }

        /// <summary>
        /// Runs on a worker thread. It checks the number range and the name, converts both layouts,
        /// then creates or updates the card, its ad-hoc fields and its version row, and writes a
        /// protocol entry in edit mode. Any check failure sets saveError and puts the message in
        /// e.Result for the completion handler.
        /// </summary>
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            saveError = false;
            bool UpdateAll = (bool)(((List<object>)e.Argument)[1]);

            Database.DatabaseWrapper dbw = new Database.DatabaseWrapper(config.systemDBConfig);
            IDO360_CardType newCard = (IDO360_CardType)(((List<object>)e.Argument)[0]);
            string errorMsg = "";

            List<IDO360_CardType> layouts;

            layouts = dbw.GetLayouts(true, false, false);
            // In copy mode the id passed is 0, so the source card's range is checked like any
            // other card's range, and only a card with id 0 would be skipped.
            if (newCard.autoNum && !NumRangeValid(layouts, newCard.numFrom, newCard.numTo, copycard ? 0 : newCard.cardTypeId))
            {
                saveError = true;
                e.Result = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Err_NumRangeConflict);
                return;
            }

            try
            {
                // Both layouts are converted against the field objects before storing. If
                // conversion throws, the layouts that have not been converted yet are stored as
                // they are.
                newCard.layoutFront = FastReportWrapper.GetLayoutString(newCard.layoutFront, dBFieldObjects);
                newCard.layoutBack = FastReportWrapper.GetLayoutString(newCard.layoutBack, dBFieldObjects);
            }
            catch (Exception) { }

            if (editMode)
            {
                // Outside copy mode, keeping the card's current name, in any letter case, is
                // allowed; any other existing name is refused.
                string cardName = newCard.name.ToLower();
                if (dbw.CardTypeExists(newCard.name) && (copycard || !cardName.Equals(card.name.ToLower())))
                {
                    saveError = true;
                    errorMsg = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.NameAlreadyInUse);
                    e.Result = errorMsg;
                    return;
                }

                // When the UniC10 web service is enabled, a failed connection test is passed to
                // the database calls as webServiceErr instead of stopping the save.
                bool webServiceErr = false;
                if (frmMainApp.GetSysConfig().useUniC10Webservice)
                {
                    UniC10Wrapper uniC10 = new UniC10Wrapper();
                    webServiceErr = !uniC10.TestConnection();
                }

                if (copycard)
                {
                    // CreateNewCardType fills in the new card's id through the ref parameter. The
                    // version row and the ad-hoc fields below use that id.
                    dbw.CreateNewCardType(ref newCard, webServiceErr);
                    newCard.versionNumber = 0;
                    try
                    {
                    dbw.UpdateCardTypeVersion(newCard, false);
                    }
                    catch (Exception)
                    {
                    // When the first version row cannot be written, the card just created is
                    // deleted again, so no card without a version row is left behind.
                    dbw.DeleteCardType(newCard);
                    saveError = true;
                    errorMsg = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Err_Layout);
                    e.Result = errorMsg;
                    return;
                }
                }
                else
                {
                    dbw.UpdateCardtype(newCard, webServiceErr);
                }

                // Ad-hoc fields are stored by card id, after the copy or the update has made sure
                // that id exists.
                dbw.SaveLayoutTempFields(newCard.GetTempFields(), newCard.cardTypeId);

                if (!copycard)
                {
                    // A layout change raises the version: stored version 4 becomes 5. Otherwise
                    // the version stays 4, and the second argument of UpdateCardTypeVersion is
                    // true.
                    if (UpdateAll)
                    {
                        newCard.versionNumber = card.versionNumber + 1;
                    }
                    else
                    {
                        newCard.versionNumber = card.versionNumber;
                    }

                    try
                    {
                        dbw.UpdateCardTypeVersion(newCard, !UpdateAll);
                    }
                    catch (Exception)
                    {
                        Cursor.Show();
                        saveError = true;
                        errorMsg = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Err_Layout);
                        e.Result = errorMsg;
                        return;
                    }
                }

                // The protocol records a copy as a card-type creation and any other edit as an
                // edit.
                if (copycard)
                {
                    ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.CREATE_CARDTYPE, DataStructures.ProtocolDesc.None, "", 1, newCard.cardTypeId, null);
                }
                else
                {
                    ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.EDIT_CARDTYPE, DataStructures.ProtocolDesc.None, "", 1, newCard.cardTypeId, null);
                }

                if (saveFromCardControl)
                { }
                else
                {
                    // Outside the card control, the saved card becomes the reference for later
                    // comparisons and saves.
                    card = newCard;
                }
            }
            else
            {
                // A new card's name must not exist at all. A clash also marks the card as still in
                // edit.
                if (dbw.CardTypeExists(newCard.name))
                {
                    isInEdit = true;
                    saveError = true;
                    errorMsg = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.NameAlreadyInUse);
                    e.Result = errorMsg;
                    return;
                }

                bool webServiceErr = false;
                if (frmMainApp.GetSysConfig().useUniC10Webservice)
                {
                    UniC10Wrapper uniC10 = new UniC10Wrapper();
                    webServiceErr = !uniC10.TestConnection();
                }

                // The same order as for a copy: create the card to get its id, store its ad-hoc
                // fields, then write version 0. If writing the version fails, the card is deleted
                // again.
                dbw.CreateNewCardType(ref newCard, webServiceErr);
                dbw.SaveLayoutTempFields(newCard.GetTempFields(), newCard.cardTypeId);
                newCard.versionNumber = 0;
                try
                {
                    dbw.UpdateCardTypeVersion(newCard, false);
                }
                catch (Exception)
                {
                    dbw.DeleteCardType(newCard);
                    saveError = true;
                    errorMsg = src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Err_Layout);
                    e.Result = errorMsg;
                    return;
                }

                if (saveFromCardControl)
                { }
                else
                {
                    card = newCard;
                    // From now on the control edits the card it just created, so the next save
                    // updates it instead of inserting a duplicate.
                    editMode = true;
                }
            }
        }

        #region UI_init
        /// <summary>
        /// The range and field panel is usable only while auto-numbering is on. For an existing
        /// card, the switch is tracked against the stored value.
        /// </summary>
        private void swAutoNum_CheckedChanged(object sender, EventArgs e)
        {
            if (swAutoNum.Checked)
            {
                pnAutoNum.Enabled = true;
            }
            else
            {
                pnAutoNum.Enabled = false;
            }

            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.AutoNum, card.autoNum, swAutoNum.Checked);
            }

        }

        /// <summary>
        /// Records a change only while the value differs from the stored one. Example: stored true,
        /// switched to false gives true; switching back to true gives false again, so toggling back
        /// and forth leaves no change.
        /// </summary>
        private void UpdateSettingsTracker(SettingsTracker value, bool previous, bool current)
        {
            _settingsChanged[value] = previous == current ? false : true;
        }

        /// <summary>
        /// Entering and leaving the name box switch the label color and the enter flag. Refresh
        /// repaints the panel border through pnTbCardtypeName_Paint.
        /// </summary>
        private void tbCardtypeName_Enter(object sender, EventArgs e)
        {
            lbEnterCardtype.ForeColor = ColorCodes.Primary;
            enter = true;
            pnTbCardtypeName.Refresh();
        }

        private void tbCardtypeName_Leave(object sender, EventArgs e)
        {
            lbEnterCardtype.ForeColor = Color.DimGray;
            enter = false;
            pnTbCardtypeName.Refresh();
        }

        /// <summary>
        /// Each page button sets the page and rebuilds the coding container through
        /// InitCodingInformation.
        /// </summary>
        private void btnCodingSettings_Click(object sender, EventArgs e)
        {
            currentSettingsPage = DetailSettingsPage.P_CODING;
            InitCodingInformation();
        }

        private void btnRFIDRead_Click(object sender, EventArgs e)
        {
            currentSettingsPage = DetailSettingsPage.P_RFID_READ;
            InitCodingInformation();
        }

        /// <summary>
        /// Rebuilds the coding container for the current page: it removes any commission controls
        /// and adds a new one built from the card, or from empty values for a new card. On the
        /// UniC10 page, a one-second timer afterwards asks the new control to restore its saved
        /// commission.
        /// </summary>
        private void InitCodingInformation()
        {
            pnCodingSettingsContainer.SuspendLayout();
            foreach (Control c in pnCodingSettingsContainer.Controls)
            {
                if (c is ucUniC10Commissions)
                {
                    pnCodingSettingsContainer.Controls.Remove(c);
                }
                if (c is ucFileCommissions)
                {
                    pnCodingSettingsContainer.Controls.Remove(c);
                }
            }

            if (currentSettingsPage == DetailSettingsPage.P_CODING)
            {
                if (card != null)
                {
                    // The file-coding control starts from the card's stored files and card id
                    // column, or from an empty list and "cardId". This instance replaces
                    // fileCommissions, which save and wasEdited then read.
                    fileCommissions = new ucFileCommissions(card.codingFiles, card.cardIDColumn);
                    fileCommissions.InitComponent();
                }
                else
                {
                    fileCommissions = new ucFileCommissions(new List<CodingFile>(), "cardId");
                    fileCommissions.InitComponent();
                }
                fileCommissions.Dock = DockStyle.Fill;
                fileCommissions.InitFileNames();
                pnCodingSettingsContainer.Controls.Add(fileCommissions);
                pnCodingSettingsContainer.ResumeLayout(false);
                pnCodingSettingsContainer.PerformLayout();
            }
            else if (currentSettingsPage == DetailSettingsPage.P_RFID_READ)
            {
            }
            else if (currentSettingsPage == DetailSettingsPage.P_MAGNET)
            {
            }
            else if (currentSettingsPage == DetailSettingsPage.P_CODING_UNIC10)
            {
                if (card != null)
                {
                    ucUniC10Commissions commissions = new ucUniC10Commissions(card.uniC10CodingInfo, card.cardTypeId, copycard, card.cardIDColumn);
                    commissions.Dock = DockStyle.Fill;
                    pnCodingSettingsContainer.Controls.Add(commissions);
                    pnCodingSettingsContainer.ResumeLayout(false);
                    pnCodingSettingsContainer.PerformLayout();

                    // A new timer is created on each rebuild. CommissionTimer_Tick stops it on its
                    // first tick, so it fires only once, about a second after the control is
                    // added.
                    commissionTimer = new System.Windows.Forms.Timer();
                    commissionTimer.Tick += new EventHandler(CommissionTimer_Tick);
                    commissionTimer.Interval = 1000;
                    commissionTimer.Start();
                }
                else
                {
                    ucUniC10Commissions commissions = new ucUniC10Commissions(null, 0, false, "cardId");
                    commissions.Dock = DockStyle.Fill;
                    pnCodingSettingsContainer.Controls.Add(commissions);
                    pnCodingSettingsContainer.ResumeLayout(false);
                    pnCodingSettingsContainer.PerformLayout();

                    commissionTimer = new System.Windows.Forms.Timer();
                    commissionTimer.Tick += new EventHandler(CommissionTimer_Tick);
                    commissionTimer.Interval = 1000;
                    commissionTimer.Start();
                }
            }
        }

        /// <summary>
        /// Fires once: it stops the timer, then calls SetSavedCommission on the first UniC10
        /// commissions control found in the container.
        /// </summary>
        private void CommissionTimer_Tick(object sender, EventArgs e)
        {
            commissionTimer.Stop();
            foreach (Control c in pnCodingSettingsContainer.Controls)
            {
                if (c is ucUniC10Commissions)
                {
                    ucUniC10Commissions commissions = (ucUniC10Commissions)c;
                    commissions.SetSavedCommission();
                    return;
                }
            }
        }

        /// <summary>
        /// Coding on enables the UID converter panel and shows the coding container. For an
        /// existing card, the switch is tracked.
        /// </summary>
        private void swCode_CheckedChanged(object sender, EventArgs e)
        {
            pnUIDConverter.Enabled = swCode.Checked;
            pnCodingSettingsContainer.Visible = swCode.Checked;

            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.Code, card.code, swCode.Checked);
            }
            Update();
        }

        /// <summary>
        /// Greys the front label and toggles its edit and delete buttons with the print switch. For
        /// an existing card, the switch is tracked. An empty layout only shows or hides its hint
        /// and mode box. An existing layout is greyed when printing is off, and rendered again in
        /// color when it is turned back on.
        /// </summary>
        private void swPrintFront_CheckedChanged(object sender, EventArgs e)
        {
            lbFront.ForeColor = swPrintFront.Checked ? Color.Black : Color.LightGray;
            btnDelFront.Enabled = swPrintFront.Checked;
            btnEditFront.Enabled = swPrintFront.Checked;

            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.PrintFront, card.printFront, swPrintFront.Checked);
            }

            if (string.IsNullOrEmpty(layoutFront))
            {
                lbClickFront.Visible = swPrintFront.Checked;
                layoutModeFront.Enabled = swPrintFront.Checked;
            }

            if (!swPrintFront.Checked && !string.IsNullOrEmpty(layoutFront))
            {
                SetFrontGrayscale();
            }
            else if (swPrintFront.Checked && !string.IsNullOrEmpty(layoutFront))
            {
                ShowFrontPreview();
            }
            Update();
        }

        /// <summary>
        /// Back-side counterpart of swPrintFront_CheckedChanged for the back label, buttons,
        /// tracker and preview.
        /// </summary>
        private void swPrintBack_CheckedChanged(object sender, EventArgs e)
        {
            lbBack.ForeColor = swPrintBack.Checked ? Color.Black : Color.LightGray;
            btnDelBack.Enabled = swPrintBack.Checked;
            btnEditBack.Enabled = swPrintBack.Checked;

            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.PrintBack, card.printBack, swPrintBack.Checked);
            }

            if (string.IsNullOrEmpty(layoutBack))
            {
                lbClickBack.Visible = swPrintBack.Checked;
                layoutModeBack.Enabled = swPrintBack.Checked;
            }

            if (!swPrintBack.Checked && !string.IsNullOrEmpty(layoutBack))
            {
                SetBackGrayscale();
            }
            else if (swPrintBack.Checked && !string.IsNullOrEmpty(layoutBack))
            {
                ShowBackPreview();
            }
            Update();
        }

        /// <summary>
        /// Replaces the back preview with a grayscale copy of the image it currently shows. The
        /// clone is converted, so the original image object is not drawn on.
        /// </summary>
        private void SetBackGrayscale()
        {
            Bitmap emptyBitmap = (Bitmap)pbBack.Image.Clone();
            Bitmap modifiedLabel = GrayScaleImage(emptyBitmap);
            pbBack.Image = modifiedLabel;
        }

        private void SetFrontGrayscale()
        {
            Bitmap emptyBitmap = (Bitmap)pbFront.Image.Clone();
            Bitmap modifiedLabel = GrayScaleImage(emptyBitmap);
            pbFront.Image = modifiedLabel;
        }

        /// <summary>
        /// Draws the original through a color matrix that sets red, green and blue all to 0.3 R +
        /// 0.59 G + 0.11 B and keeps alpha unchanged. Example: a pixel (200, 100, 50) gives 60 + 59
        /// + 5.5 = 124.5 in every channel. If drawing throws, the still-empty bitmap of the same
        /// size is returned.
        /// </summary>
        private Bitmap GrayScaleImage(Bitmap original)
        {
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            try
            {
                using (Graphics g = Graphics.FromImage(newBitmap))
                {
                    //create the grayscale ColorMatrix
                    ColorMatrix colorMatrix = new ColorMatrix(
                       new float[][]
                      {
                     new float[] {.3f, .3f, .3f, 0, 0},
                     new float[] {.59f, .59f, .59f, 0, 0},
                     new float[] {.11f, .11f, .11f, 0, 0},
                     new float[] {0, 0, 0, 1, 0},
                     new float[] {0, 0, 0, 0, 1}
                      });

                    //create some image attributes
                    using (ImageAttributes attributes = new ImageAttributes())
                    {

                        //set the color matrix attribute
                        attributes.SetColorMatrix(colorMatrix);

                        //draw the original image on the new image
                        //using the grayscale color matrix
                        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                    0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

                    }
                }
            }
            catch (Exception)
            {

            }
            return newBitmap;
        }

        /// <summary>
        /// The name is tracked by a case-sensitive comparison with the stored name. Changing only
        /// the letter case therefore counts as a change here, although the name check when saving
        /// accepts it.
        /// </summary>
        private void tbCardtypeName_TextChanged(object sender, EventArgs e)
        {
            if (card != null && editMode && !copycard)
            {
                _settingsChanged[SettingsTracker.Name] = card.name != tbCardtypeName.Text;
            }
        }

        private void CheckForEdit()
        {
        }

        /// <summary>
        /// For an existing card, the pre-print dialog switch is tracked against its stored value.
        /// </summary>
        private void swPrePrintDialog_CheckedChanged(object sender, EventArgs e)
        {
            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.PrePrint, card.prePrintDialog, swPrePrintDialog.Checked);
            }
        }
        #endregion

        #region paintEventhandlers
        /// <summary>
        /// Draws a five-step shadow below and to the right of each child control except
        /// pnCardtypeName, from darker to lighter, one pixel further out per step. Example: a child
        /// at (10, 20) sized 100×30 gets its first lines from (12, 50) to (110, 50) and from (110,
        /// 22) to (110, 50). The next step runs one pixel lower and further right.
        /// </summary>
        private void PaintShadow(Object sender, PaintEventArgs e)
        {
            Color[] shadowColor = new Color[5];
            shadowColor[0] = Color.FromArgb(181, 181, 181);
            shadowColor[1] = Color.FromArgb(195, 195, 195);
            shadowColor[2] = Color.FromArgb(211, 211, 211);
            shadowColor[3] = Color.FromArgb(225, 225, 225);
            shadowColor[4] = Color.FromArgb(235, 235, 235);

            Pen ShadowPen = new Pen(shadowColor[2]);
            using (ShadowPen)
            {
                foreach (Control control in (sender as Control).Controls)
                {
                    if (!control.Name.Equals("pnCardtypeName"))
                    {
                        Point p = control.Location;
                        p.Y += control.Height;

                        for (int i = 0; i < 5; i++)
                        {
                            ShadowPen.Color = shadowColor[i];
                            e.Graphics.DrawLine(ShadowPen, p.X + i + 2, p.Y, p.X + control.Width + i, p.Y);
                            e.Graphics.DrawLine(ShadowPen, p.X + control.Width + i, p.Y - control.Height + 2, p.X + control.Width + i, p.Y);
                            p.Y += 1;
                        }

                        // A small white filled shape is laid over the shadow at the lower right
                        // corner of each child to round it off.
                        GraphicsPath RoundedCorner = new GraphicsPath();
                        RoundedCorner.AddArc(control.Width + control.Location.X, control.Height + control.Location.Y, 15, 15, 0, -90);
                        RoundedCorner.AddLine(control.Location.X + control.Width, control.Location.Y + control.Height + 5, control.Location.X + control.Width + 5, control.Location.Y + control.Height + 5);
                        e.Graphics.FillPath(Brushes.White, RoundedCorner);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a light gray rounded border just inside the sender's client area. Each arc's
        /// bounding box is 10 pixels, so the corner radius is 5. Arcs in one path are joined by
        /// straight lines. Example: a 200×100 panel has its right arcs at x = 188 and its bottom
        /// arcs at y = 88.
        /// </summary>
        private void PaintOutline(Object sender, PaintEventArgs e)
        {
            Control flowLayout = sender as Control;
            int borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath border = new GraphicsPath();
            border.AddArc(0, 0, borderRadius, borderRadius, 180, 90); //Top left Corner
            border.AddArc(flowLayout.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90); //top right Corner
            border.AddArc(flowLayout.Width - borderRadius - 2, flowLayout.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90); // bottom right Corner
            border.AddArc(0, flowLayout.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90); // bottom left Corner
            // The closing line runs up the left edge from the bottom-left arc to y = 5, where the
            // top-left arc starts.
            border.AddLine(0, flowLayout.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new System.Drawing.Pen(Color.LightGray), border);
        }
        #endregion

        private void btnEditFront_Click(object sender, EventArgs e)
        {
            EditFrontLayout();
        }

        /// <summary>
        /// The edit and delete icons are drawn again in the primary color on mouse enter or hover,
        /// and in black on leave, at 22 pixels.
        /// </summary>
        private void btnEditFront_MouseEnter(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
        }

        private void btnEditFront_MouseHover(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
        }

        private void btnEditFront_MouseLeave(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
        }

        private void btnDelFront_MouseEnter(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
        }

        private void btnDelFront_MouseHover(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
        }

        private void btnDelFront_MouseLeave(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Button).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
        }

        private void btnEditBack_Click(object sender, EventArgs e)
        {
            EditBackLayout();
        }

        #region switches
        /// <summary>
        /// Draws a check box as a pill-shaped switch whose height is the box height minus one.
        /// Checked gives a green track with the white knob at the right; unchecked gives an
        /// outline-colored track with the knob at the left. Example: a 50×21 box gives a 20-pixel
        /// end circle at x = 28 and a 16-pixel knob at (30, 2) when checked.
        /// </summary>
        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            var swi = sender as CheckBox;
            int border = swi.Height - 1;

            Rectangle rectL = new Rectangle(0, 0, border, border);
            Rectangle rectR = new Rectangle(swi.Width - border - 2, 0, border, border);

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(rectL, 90, 180);
            gp.AddArc(rectR, 270, 180);
            gp.CloseFigure();
            int ellipsBorder = swi.Height - 5;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.Clear(swi.Parent.BackColor);
            if (swi.Checked)
            {
                e.Graphics.FillPath(new System.Drawing.SolidBrush(ColorCodes.Green), gp);
                e.Graphics.FillEllipse(new System.Drawing.SolidBrush(Color.White), new Rectangle(swi.Width - swi.Height + 1, 2, ellipsBorder, ellipsBorder));
            }
            else
            {
                e.Graphics.FillPath(new System.Drawing.SolidBrush(ColorCodes.Outline), gp);
                e.Graphics.FillEllipse(new System.Drawing.SolidBrush(Color.White), new Rectangle(2, 2, ellipsBorder, ellipsBorder));
            }
        }
        #endregion

        /// <summary>
        /// Draws the same rounded border as PaintOutline, but reaching the full width and height. A
        /// small gray shape is then filled at the bottom right corner.
        /// </summary>
        private void pnCardSettingsContainer_Paint(object sender, PaintEventArgs e)
        {
            Control flowLayout = sender as Control;
            int borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath border = new GraphicsPath();
            border.AddArc(0, 0, borderRadius, borderRadius, 180, 90); //Top left Corner
            border.AddArc(flowLayout.Width - borderRadius, 0, borderRadius, borderRadius, 270, 90); //top right Corner
            border.AddArc(flowLayout.Width - borderRadius, flowLayout.Height - borderRadius, borderRadius, borderRadius, 0, 90); // bottom right Corner
            border.AddArc(0, flowLayout.Height - borderRadius, borderRadius, borderRadius, 90, 90); // bottom left Corner
            border.AddLine(0, flowLayout.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.DrawPath(new System.Drawing.Pen(Color.LightGray), border);

            // bottom right corner
            border = new GraphicsPath();
            border.AddArc(flowLayout.Width - borderRadius, flowLayout.Height - borderRadius, borderRadius, borderRadius, 0, 90); // bottom right Corner
            border.AddLine(flowLayout.Width - borderRadius, flowLayout.Height, flowLayout.Width, flowLayout.Height);
            e.Graphics.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(181, 181, 181)), border);
        }

        /// <summary>
        /// Fills and outlines the name box background with rounded corners. The outline is the
        /// primary color while the box has focus, black when the control is enabled, and nearly
        /// white when it is disabled.
        /// </summary>
        private void pnTbCardtypeName_Paint(object sender, PaintEventArgs e)
        {
            Control flowLayout = sender as Control;
            int borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            Color color = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
            if (enter)
            {
                color = ColorCodes.Primary;
            }

            Color backColor = this.Enabled ? Color.FromArgb(255, 255, 255) : Color.FromArgb(250, 250, 250);


            GraphicsPath border = new GraphicsPath();
            border.AddArc(0, 0, borderRadius, borderRadius, 180, 90); //Top left Corner
            border.AddArc(flowLayout.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90); //top right Corner
            border.AddArc(flowLayout.Width - borderRadius - 2, flowLayout.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90); // bottom right Corner
            border.AddArc(0, flowLayout.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90); // bottom left Corner
            border.AddLine(0, flowLayout.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.FillPath(new System.Drawing.SolidBrush(backColor), border);
            e.Graphics.DrawPath(new System.Drawing.Pen(color), border);
        }

        /// <summary>
        /// The import and export icons follow the same hover pattern as the edit icons: primary
        /// color on enter or hover, black on leave, at 20 pixels.
        /// </summary>
        private void btnImportFront_MouseEnter(object sender, EventArgs e)
        {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnImportFront_MouseHover(object sender, EventArgs e)
        {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnImportFront_MouseLeave(object sender, EventArgs e)
        {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
        }

        private void btnImportBack_MouseEnter(object sender, EventArgs e)
        {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnImportBack_MouseHover(object sender, EventArgs e)
        {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnImportBack_MouseLeave(object sender, EventArgs e)
        {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
        }

        private void btnImportFront_Click(object sender, EventArgs e)
        {
            // Only Fast Report files are offered for import. Cancelling the dialog changes
            // nothing.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Fast Report | *.frx";
            string fileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                try
                {
                    string text = System.IO.File.ReadAllText(fileName, System.Text.Encoding.UTF8);
                    // The file text, read as UTF-8, becomes the layout as is. In edit mode, outside
                    // copy mode, it is saved at once when it differs from the stored layout.
                    layoutFront = text;
                    // The imported layout is loaded into FastReportWrapper before the preview is
                    // drawn, because ShowFrontPreview renders from whatever the wrapper has
                    // loaded. Any read or load error is shown as a message, with layoutFront
                    // already holding the file text.
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront, null, "", GetCurrentTempFields());
                    ShowFrontPreview();

                    if (editMode && LayoutsModified() && !copycard)
                    {
                        SaveCard(false);
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Back-side counterpart of the front import: the file text becomes layoutBack, is loaded
        /// and previewed, and is saved at once for an existing card outside copy mode.
        /// </summary>
        private void btnImportBack_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Fast Report | *.frx";
            string fileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                try
                {
                    string text = System.IO.File.ReadAllText(fileName, System.Text.Encoding.UTF8);
                    layoutBack = text;
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack, null, "", GetCurrentTempFields());
                    ShowBackPreview();

                    if (editMode && LayoutsModified() && !copycard)
                    {
                        SaveCard(false);
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// These changes take effect only while print reports are licensed. The report combo
        /// follows the switch, and for an existing card both the switch and the selected report are
        /// tracked.
        /// </summary>
        private void swPrintReport_CheckedChanged(object sender, EventArgs e)
        {
            if (Licensing.LicenseWrapper.PrintReportActive())
            {
                cbPrintReportSelection.Enabled = swPrintReport.Checked;

                if (card != null && editMode && !copycard)
                {
                    UpdateSettingsTracker(SettingsTracker.PrintReport, card.printReport, swPrintReport.Checked);
                }

                if (card != null && editMode && !copycard)
                {
                    // The report choice is compared only when the switch is on and the stored card
                    // also prints a report. In every other case the PrintReportIndex flag keeps
                    // its previous value.
                    if (swPrintReport.Checked && card.printReport)
                    {
                        _settingsChanged[SettingsTracker.PrintReportIndex] = !(card.reportId == GetReportID());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the id of the first report whose name equals the combo text, or 0 when none
        /// matches. The blank first entry therefore yields 0.
        /// </summary>
        private int GetReportID()
        {
            int reportId = 0;
            string printName = cbPrintReportSelection.GetText();
            foreach (Database.PrintReport report in PrintReports)
            {
                if (report.name.Equals(printName))
                {
                    reportId = report.id;
                    break;
                }
            }
            return reportId;
        }

        /// <summary>
        /// Reverse lookup for preselecting the combo: the name of the first report with the card's
        /// report id, or an empty string when there is no card or no match, which selects the blank
        /// entry.
        /// </summary>
        private string GetReportNameFromCardtype()
        {
            string result = "";
            if (card != null)
            {
                foreach (Database.PrintReport report in PrintReports)
                {
                    if (report.id == card.reportId)
                    {
                        result = report.name;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A picked color updates the swatch and the radio caption, for example "#FF8000" for (255,
        /// 128, 0), and selects the color background option.
        /// </summary>
        private void btnPickBackgroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnBackgroundColor.BackColor = colorDialog1.Color;
                rbColorBackground.Text = "#" + (colorDialog1.Color.ToArgb() & 0xFFFFFF).ToString("X6");

                rbColorBackground.Checked = true;
            }
        }

        /// <summary>
        /// Loads a JPEG or PNG file as the background image into button1.Tag and selects the image
        /// background option. A file that cannot be loaded leaves the previous image and selection
        /// unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image Files (*.jpg;*.jpeg;*.png) | *.jpg;*.jpeg;*.png";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;

                try
                {
                    System.Drawing.Image image = System.Drawing.Image.FromFile(filePath);
                    if (image != null)
                    {
                        rbImageBackground.Checked = true;
                        button1.Tag = image;
                    }
                }
                catch (Exception)
                {

                }

            }
        }

        /// <summary>
        /// The background settings panel is usable only while background removal is checked.
        /// </summary>
        private void cbServiceAPIBgnd_CheckedChanged(object sender, EventArgs e)
        {
            pnRemoveBackgroundSettings.Enabled = cbServiceAPIBgnd.Checked;
        }

        /// <summary>
        /// Shows the current background image in a modal viewer. Nothing happens when no image is
        /// set.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (button1.Tag != null)
            {
                using (frmImageViewer frmImageViewer = new frmImageViewer())
                {
                    frmImageViewer.SetImage((System.Drawing.Image)button1.Tag);
                    frmImageViewer.ShowDialog();
                }
            }
        }

        private void btnExportFront_MouseHover(object sender, EventArgs e)
        {
            btnExportFront.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnExportFront_MouseLeave(object sender, EventArgs e)
        {
            btnExportFront.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 20);
        }

        private void btnExportFront_MouseEnter(object sender, EventArgs e)
        {
            btnExportFront.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnExportBack_MouseEnter(object sender, EventArgs e)
        {
            btnExportBack.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnExportBack_MouseHover(object sender, EventArgs e)
        {
            btnExportBack.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 20);
        }

        private void btnExportBack_MouseLeave(object sender, EventArgs e)
        {
            btnExportBack.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 20);
        }

        private void btnExportFront_Click(object sender, EventArgs e)
        {
            ExportLayoutToFile(layoutFront);
        }

        private void btnExportBack_Click(object sender, EventArgs e)
        {
            ExportLayoutToFile(layoutBack);
        }

        /// <summary>
        /// Writes a layout string to a chosen file as UTF-8. An empty layout opens no dialog, and
        /// an exception while writing ends the method without a message.
        /// </summary>
        private void ExportLayoutToFile(string layoutString)
        {
            if (string.IsNullOrEmpty(layoutString)) { return; }


            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Fast Report | *.frx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog.FileName, layoutString, System.Text.Encoding.UTF8);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Opens the converter dialog with all field objects, including ad-hoc fields, and the
        /// working settings object. No result is read back from the dialog; wasEdited and the save
        /// path use the object that was handed to it.
        /// </summary>
        private void btnEditCustomUIDConverter_Click(object sender, EventArgs e)
        {
            frmCustomUIDConverter frm = new frmCustomUIDConverter();
            frm.InitCustomerFields(dBFieldObjects);
            frm.InitUIDConverter(UIDConverterSettings);
            frm.ShowDialog();
        }

        /// <summary>
        /// Shows help for the print report option. FrmHelpDialog.ShowHelp receives a German and an
        /// English text and uses the localized report management caption as title.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string descDE = "Aktiviert die Quittungsdruck-Option für dieses Layout.\r\n\r\n" +
                            "Das tatsächliche Verhalten (automatischer Druck, Verwendung von Signaturpad) wird in den Quittungseinstellungen festgelegt.\r\n" +
                            "Verwaltung --> Quittungen verwalten.\r\n";

            string descEN = "Enables the option.\r\n\r\n" +
                            "The actual behavior (automatic printing, using signature pad) is configured in the report settings.\r\n" +
                            "Management --> Manage Print Reports.";

            FrmHelpDialog.ShowHelp(this, descDE, descEN, src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.Txt_ManageReports));
        }

        /// <summary>
        /// Shows help for background removal, again with German and English texts, titled with the
        /// localized caption of the option.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string descDE = "Dieses Feature entfernt den Bildhintergrund automatisch per Online-Service (KI). Die Nutzung verbraucht Credits.\r\n" +
                            "\r\n" +
                            "Der Hintergrund wird nur dann freigeschnitten, wenn beim Bearbeiten eines Datensatzes aktiv ein Bild aufgenommen oder aus einer Datei geladen wird, sowie beim Einsatz der Funktion „Externe Bildanforderung“ über unseren Cloud-Service.\r\n" +
                            "Ein automatisches Freischneiden beim Datenimport oder regulären Updates erfolgt nicht.\r\n";
            string descEN = "This feature automatically removes the background of an image using an online AI service. Each use consumes credits.\r\n" +
                            "\r\n" +
                            "Background cutout is applied only when a picture is actively taken or loaded from a file while editing a record, as well as when using the “External Image Request” function via our cloud service.\r\n" +
                            "There is no automatic cutout during data imports or regular updates.\r\n";

            FrmHelpDialog.ShowHelp(this, descDE, descEN, src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.CloudService_RemoveBackground));
        }

        /// <summary>
        /// The field selection button is usable only while ad-hoc fields are enabled. For an
        /// existing card, the switch is tracked.
        /// </summary>
        private void chbTempFields_CheckedChanged(object sender, EventArgs e)
        {
            btnConfigureTempFields.Enabled = chbTempFields.Checked;
            if (card != null && editMode && !copycard)
            {
                UpdateSettingsTracker(SettingsTracker.TempFields, card.useTempFields, chbTempFields.Checked);
            }
        }

        /// <summary>
        /// Shows help for ad-hoc fields. The order it describes matches the code: the designer
        /// receives the fields through GetCurrentTempFields when the layout is opened, so fields
        /// must be selected before editing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string descDE = "Über den Button \"Ad-Hoc Felder auswählen\" verwendete Felder markieren.\r\n" +
                            "\r\n" +
                            "Beim Druckvorgang wird für jeden Datensatz eine Eingabemaske eingeblendet, in der die aktivierten Werte erfasst werden.\r\n" +
                            "\r\n" +
                            "Um Ad-Hoc Felder im Layout zu verwenden: erst Felder wählen, dann das Layout editieren.\r\n" +
                            "\r\n" +
                            "Die Felder sind als Parameter verfügbar. Bei Bildobjekten muss jedoch der exakte Feldname im Bereich \"Tag\" der Eigenschaften eingetragen werden.";

            string descEN = "Use the \"Select ad-hoc fields\" button to define which ad-hoc fields are available.\r\n" +
                            "\r\n" +
                            "During the printing process, an input dialog will appear for each record to capture the values.\r\n" +
                            "\r\n" +
                            "Select the fields first, then edit the layout.\r\n" +
                            "Ad-hoc fields are available as parameters in the \"data\" section. For image objects please specify the exact name in the \"tag\" attribute.";

            FrmHelpDialog.ShowHelp(this, descDE, descEN, src.Language.LocaleWrapper.GetMsg(src.Language.localeComponent.AdHocFields));
        }

        /// <summary>
        /// On OK, the selection returned in the form's Tag replaces LayoutTempFields. Every
        /// TempField is then removed from dBFieldObjects and the new ones appended, so the designer
        /// and converter dialog see the new set. The name list dBFields is left unchanged.
        /// </summary>
        private void btnConfigureTempFields_Click(object sender, EventArgs e)
        {
            Form_LayoutTempFields form = new Form_LayoutTempFields(LayoutTempFields);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                LayoutTempFields = form.Tag as List<TempField>;
                dBFieldObjects.RemoveAll(x => x is TempField);

                foreach (TempField field in LayoutTempFields)
                {
                    dBFieldObjects.Add(field);
                }
            }
        }

        /// <summary>
        /// Ad-hoc fields are handed to FastReport only while the option is checked. Otherwise an
        /// empty list is passed, even when fields are selected.
        /// </summary>
        private List<DRAROTIA.Core.SystemFields.TempField> GetCurrentTempFields()
        {
            if (chbTempFields.Checked) { return LayoutTempFields; }
            return new List<TempField>();
        }
    }
}
