using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using NorvaLix.src.Printing;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using IDOPictureCapture;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Record editor: state, opening and closing, the layout preview and the handlers the
    /// designer wires.
    /// </summary>
    public partial class ucAddNewCustomer : UserControl
    {
        frmMainApp mainApp;
        IDO360_DBConfig config;
        SystemConfiguration sysConfig;
        DatabaseWrapper customerDB;
        DatabaseWrapper systemDB;

        MODE mode = MODE.CREATE;

        /// <summary>
        /// Field values of the record on screen: CustomerDBData and SystemDBData entries.
        /// </summary>
        List<object> savedCustomerData = new List<object>();
        /// <summary>
        /// Null while a new record is entered.
        /// </summary>
        public CCustomerData currentSelectedDataset;
        /// <summary>
        /// The records the page bar steps through.
        /// </summary>
        public List<string> customerIDList = new List<string>();
        /// <summary>
        /// Key of the record whose values the fields show; empty while a record is being loaded.
        /// </summary>
        string currentID = "";

        List<object> displayedFields = new List<object>();
        List<object> allFields = new List<object>();
        List<CustomerField> currentCustomerFields = new List<CustomerField>();
        List<CustomerField> allCustomerFields = new List<CustomerField>();
        List<ColumnConfiguration> columnConfigs = new List<ColumnConfiguration>();
        List<CustomerDBData> customerImages = new List<CustomerDBData>();
        List<string> prioFields = new List<string>();

        List<IDO360_CardType> layouts = new List<IDO360_CardType>();
        List<IDO360_CardType> allLayouts = new List<IDO360_CardType>();
        List<IDO360_User> users = new List<IDO360_User>();
        IDO360_CardType currentSelectedLayout;
        /// <summary>
        /// The selected card type with its layout files; layouts holds the card types without them.
        /// </summary>
        IDO360_CardType selectedCardtype;
        /// <summary>
        /// The combobox entry for "no card type"; always at index 0.
        /// </summary>
        string sUseNoLayout = "-";

        /// <summary>
        /// True until the first layout selection after a reset, so that selection always builds the
        /// fields.
        /// </summary>
        bool ControlInit = true;
        bool isInEdit = false;
        bool enter = false;
        bool showAllData = true;

        bool usingPlaceholderImage = true;
        bool PhotoEditedCalled = false;
        byte[] currentImgBytes = null;
        string selectedImgString = "";
        /// <summary>
        /// Picture ratio of the portrait in the selected layout, and one per gallery tab.
        /// </summary>
        ImageRatio currentRatio = new ImageRatio();
        List<ImageRatio> additionalRatios = new List<ImageRatio>();

        frmInfo InfoFrame;

        public ucAddNewCustomer()
        {
            InitializeComponent();
            ucPageInfoDockLeft1.RegisterControl(this);

            // The designer holds placeholder images; the buttons get their icons here.
            btnGoBack_MouseLeave(this, EventArgs.Empty);
            btnAddNew_MouseLeave(this, EventArgs.Empty);
            btnSave_MouseLeave(this, EventArgs.Empty);
            btnPrintData_MouseLeave(this, EventArgs.Empty);
            btnEncode_MouseLeave(this, EventArgs.Empty);
            btnOnlinePicture_MouseLeave(this, EventArgs.Empty);
            btnWallet_MouseLeave(this, EventArgs.Empty);
            btnAddPhoto_MouseLeave(this, EventArgs.Empty);
            btnAddPhotoAlt_MouseLeave(this, EventArgs.Empty);
            btnDeletePhoto_MouseLeave(this, EventArgs.Empty);
            btnEditImage_MouseLeave(this, EventArgs.Empty);
            btnAddSig_MouseLeave(this, EventArgs.Empty);
            btnDelSig_MouseLeave(this, EventArgs.Empty);
        }

        #region opening and closing

        /// <summary>
        /// Called each time the editor is opened: for a new record without IDs, for editing with the
        /// list of records and the one to show first.
        /// </summary>
        public void SetSubscription(frmMainApp app, List<string> customerIDs = null, string currentID = "")
        {
            mainApp = app;
            config = ConfigWrapper.GetConfigData();
            sysConfig = frmMainApp.GetSysConfig();
            users = new DatabaseWrapper(config.systemDBConfig).GetUsers();

            customerIDList = customerIDs ?? new List<string>();
            this.currentID = currentID;

            btnGoBack.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Msg_GoBack);
            btnAddNew.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_New);
            btnSave.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnPrintData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            btnEncode.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Code);
            btnGetCardID.Text = "  + " + LocaleWrapper.GetMsg(localeComponent.CardId);
            lbMainControl.Text = LocaleWrapper.GetMsg(localeComponent.Txt_CustomerData);
            lbPrioData.Text = LocaleWrapper.GetMsg(localeComponent.Txt_CustomerData);
            lbCArdtype.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);
            lbSignature.Text = LocaleWrapper.GetMsg(localeComponent.sys_signature);
            lbFrontPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Back);
            lbRequiredField.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField);
            lbShowAllData.Text = LocaleWrapper.GetMsg(localeComponent.Show);
        }

        /// <summary>
        /// Runs after initEditControl: builds the gallery tabs and the card type list, then the page
        /// bar, which shows the first record through ShowCustomerData.
        /// </summary>
        public void EnterEditMode()
        {
            mode = MODE.EDIT;

            InitTabPages();
            InitLayoutsCombobox();
            SetGetCardIDVisibility();

            ucPageInfoDockLeft1.SetAddNewVisible(true);
            ucPageInfoDockLeft1.SetPageNavVisibility(true);
            ucPageInfoDockLeft1.InitPages(customerIDList, currentID);
        }

        /// <summary>
        /// Loads one record from both databases and shows it with its card type.
        /// </summary>
        public void ShowCustomerData(string customerID)
        {
            // Until the new values are on screen, the fields hold the previous record, which must
            // not be written into the new one (IsCurrentPage).
            currentID = "";

            CCustomerData cData = customerDB.InitCustomerDataObject(sysConfig, systemDB.GetSystemFields());
            DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref cData.systemDataList);
            cData.primaryKeyValue = customerID;
            foreach (CustomerField c in allCustomerFields)
            {
                cData.customerDataList.Add(new CustomerDBData() { column = c });
            }
            customerDB.GetCustomerEntryData(ref cData);
            systemDB.GetSystemEntryData(ref cData);

            DatabaseWrapper.MapCustomerValuesToSystem(ref cData, layouts, users);
            if (cData.cardtype == 0 && sysConfig.useDefaultCardtype)
            {//Set selected value from default if not set
                cData.cardtype = sysConfig.defaultCardtypeId;
            }
            currentSelectedDataset = cData;

            savedCustomerData = new List<object>();
            foreach (SystemDBData data in cData.systemDataList)
            {
                savedCustomerData.Add(data);
            }
            foreach (CustomerDBData data in cData.customerDataList)
            {
                savedCustomerData.Add(data);
            }

            int index = 0;
            foreach (IDO360_CardType item in layouts)
            {
                if (item.cardTypeId == cData.cardtype)
                {
                    index = Math.Max(0, cbLayoutNames.FindStringExact(item.name));
                    break;
                }
            }

            // The selection handler builds the fields for the record's card type, fills them and
            // draws the preview; it is called directly when the card type stays the same.
            ControlInit = true;
            if (cbLayoutNames.SelectedIndex != index)
                cbLayoutNames.SelectedIndex = index;
            else
                cbLayoutNames_SelectedIndexChanged(cbLayoutNames, EventArgs.Empty);

            PhotoEditedCalled = false;
            btnPrintData.Enabled = true;
            btnEncode.Enabled = true;
            btnOnlinePicture.Enabled = true;
            btnWallet.Enabled = true;
            SetBtnSaveActive(false);

            currentID = customerID;
        }

        /// <summary>
        /// Empties the fields, pictures and preview, so that nothing of the previous record is
        /// written into the next one.
        /// </summary>
        public void ResetAllInput()
        {
            flowCarddata.Controls.Clear();
            flowPrioFields.Controls.Clear();
            pnCardDataContainer.Visible = false;
            pnPrioFieldsContainer.Visible = false;

            savedCustomerData = new List<object>();
            currentID = "";
            ControlInit = true;
            currentSelectedLayout = null;
            selectedCardtype = null;

            pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
            usingPlaceholderImage = true;
            currentImgBytes = null;
            selectedImgString = "";
            PhotoEditedCalled = false;
            pbSignature.Image = null;
            pbLayoutFront.Image = null;
            pbLayoutBack.Image = null;

            SetBtnSaveActive(false);
        }

        public void DisconnectDB()
        {
            if (customerDB != null)
                customerDB.Disconnect();
            if (systemDB != null)
                systemDB.Disconnect();
        }

        public bool InEdit()
        {
            return isInEdit;
        }

        public void SetInEdit(bool inEdit)
        {
            SetBtnSaveActive(inEdit);
        }

        /// <summary>
        /// Gives the editor the focus, so that Escape and Ctrl+S reach it.
        /// </summary>
        public void SetActive()
        {
            this.Visible = true;
            this.Focus();
        }

        public void Escape()
        {
            lbMainControl_Click(this, new EventArgs());
        }

        /// <summary>
        /// Production needs a licence and the print right; the online picture and wallet buttons
        /// need their licence options.
        /// </summary>
        public void UpdateLicense(bool licenced)
        {
            bool print = licenced;
            if (licenced && frmMainApp.GetCurrentUser() != null)
            {
                print = frmMainApp.GetCurrentUser().userRole.print;
            }
            pnPrint.Visible = print;
            pnEncode.Visible = print;
            pnEncodeSeparator.Visible = print;
            pnOnlinePicture.Visible = licenced && LicenseWrapper.OnlinePictureServiceActive();
            pnWallet.Visible = licenced && LicenseWrapper.WalletActive();
        }

        /// <summary>
        /// While a new record is entered, the fields always belong to it. In edit mode they belong
        /// to the selected record only once ShowCustomerData has filled them.
        /// </summary>
        private bool IsCurrentPage()
        {
            return mode == MODE.CREATE || (currentSelectedDataset != null && currentSelectedDataset.primaryKeyValue == currentID);
        }

        #endregion

        #region fields and buttons

        /// <summary>
        /// The script buttons follow the stored configuration: Tag holds the button's
        /// ScriptButtonConfig, which MagicButton1_Click runs.
        /// </summary>
        private void InitMagicButtons(List<ScriptButtonConfig> scriptButtons)
        {
            Button[] buttons = new Button[] { MagicButton1, MagicButton2, MagicButton3, MagicButton4 };
            bool anyShown = false;
            for (int i = 0; i < buttons.Length; i++)
            {
                ScriptButtonConfig s = i < scriptButtons.Count ? scriptButtons[i] : new ScriptButtonConfig();
                bool show = s.showButton && LicenseWrapper.MagicButtonActive();
                buttons[i].Tag = s;
                buttons[i].Text = s.buttonText;
                if (!s.buttonColor.IsEmpty)
                    buttons[i].BackColor = s.buttonColor;
                buttons[i].Visible = show;
                anyShown = anyShown || show;
            }
            MagicButtonPanel.Visible = anyShown;
        }

        /// <summary>
        /// The card id can be typed only when numbers are given by hand (trigger MANUAL).
        /// </summary>
        private void SetCardIdEnabledState()
        {
            bool manual = sysConfig.autoNumTrigger == AutoNumTrigger.MANUAL;
            foreach (Control c in flowCarddata.Controls.Cast<Control>().Concat(flowPrioFields.Controls.Cast<Control>()))
            {
                if (c.Tag is SystemField && ((SystemField)c.Tag).systemField == ESystemField.sys_cardId)
                    c.Enabled = manual;
            }
        }

        /// <summary>
        /// "+ card id" is offered when numbers are given by hand and a number range exists, global
        /// or in a card type.
        /// </summary>
        private void SetGetCardIDVisibility()
        {
            bool visible = sysConfig.autoNumTrigger == AutoNumTrigger.MANUAL && (sysConfig.globalAutoNum || layouts.Any(x => x.autoNum));
            pnGetCardID.Visible = visible;
            pnGetCardIDSeparator.Visible = visible;
        }

        /// <summary>
        /// Names of the columns the selected layout prints (front, then back, each once): the
        /// LayoutData columns of a report layout, the database fields of a layout editor layout.
        /// </summary>
        private List<string> GetLayoutDBColumns()
        {
            List<string> columns = new List<string>();
            IDO360_CardType cardtype = GetSelectedCardtype();
            if (cardtype == null)
                return columns;

            foreach (string layout in new string[] { cardtype.layoutFront, cardtype.layoutBack })
            {
                if (string.IsNullOrEmpty(layout))
                    continue;

                foreach (VarFieldDesc desc in LayoutEditorWrapper.GetVarFieldsFromLayout(layout))
                {
                    if (desc.varFieldType != EVarFieldType.EVFT_DB)
                        continue;
                    foreach (VarFieldValueFormat valForm in desc.valFormList)
                    {
                        if (valForm.type == VarFieldValType.DBColumn && !columns.Contains(valForm.columnName))
                            columns.Add(valForm.columnName);
                    }
                }

                foreach (Match match in Regex.Matches(layout, @"LayoutData\.([^\[\]""&<>]+)"))
                {
                    string column = match.Groups[1].Value.Trim();
                    if (!columns.Contains(column))
                        columns.Add(column);
                }
            }
            return columns;
        }

        /// <summary>
        /// The selected card type with its layout files, read once per selection.
        /// </summary>
        private IDO360_CardType GetSelectedCardtype()
        {
            IDO360_CardType selected = GetSelectedLayout();
            if (selected == null)
                return null;
            if (selectedCardtype == null || selectedCardtype.cardTypeId != selected.cardTypeId)
                selectedCardtype = systemDB.GetCardtype(selected.cardTypeId, false, 0, false, true);
            return selectedCardtype;
        }

        /// <summary>
        /// A new card type rebuilds the fields, keeping what was typed. Only a choice made by the
        /// user marks the record as changed.
        /// </summary>
        private void cbLayoutNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LayoutChanged())
            {
                InitInputFields();
                FillControlsWithValues(savedCustomerData);
            }
            if (cbLayoutNames.Focused)
                SetBtnSaveActive();
            DisplayLayoutPreview();
        }

        /// <summary>
        /// Switches the second area between all fields and the prioritised fields only.
        /// </summary>
        private void pnShowAllData_Click(object sender, EventArgs e)
        {
            showAllData = !showAllData;
            if (showAllData)
            {
                SaveCustomerColValues();
                InitPrioFields();
                FillControlsWithValues(savedCustomerData);
            }
            else
            {
                RemoveSpareData();
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (InEdit())
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveCustomer(true);
                }
            }

            // Unlicensed installations may hold a limited number of records.
            bool isDemo = false;
            if (!LicenseWrapper.isLicenced(ref isDemo))
            {
                if (LicenseWrapper.isMaxCustomerReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }
            }

            Cursor.Hide();
            InitUserControl(true);
            Cursor.Show();
        }

        /// <summary>
        /// Prints the saved record with the selected card type.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (pnSave.Enabled)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CustomerDataNotSaved));
                return;
            }
            if (currentSelectedDataset == null || cbLayoutNames.SelectedIndex <= 0)
                return;

            int layoutID = GetSelectedLayoutID();
            IDO360_CardType printLayout = systemDB.GetCardtype(layoutID, false, 0, true, true);
            bool kioskMode = false;
            if (printLayout.prePrintDialog)
            {
                frmPreprintDialog pre = new frmPreprintDialog(printLayout.printFront, printLayout.printBack, printLayout.code);
                if (pre.ShowDialog() != DialogResult.OK)
                    return;
                printLayout.printFront = pre.printF;
                printLayout.printBack = pre.printB;
                printLayout.code = pre.code;
                kioskMode = pre.kioskMode;
            }
            if (printLayout.code && !PrepareCodingWrapper.PrepareCodingFiles(new List<int>() { layoutID }, config, false, this.Handle))
                return;

            List<string> primaryKeys = new List<string> { currentSelectedDataset.primaryKeyValue };
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + primaryKeys.Count.ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                mainApp.StartPrinterThread(primaryKeys, printLayout, kioskMode);
            }
        }

        private void lbMainControl_Click(object sender, EventArgs e)
        {
            mainApp.GoBackToCustomerData();
        }

        private void lbMainControl_MouseEnter(object sender, EventArgs e)
        {
            lbMainControl.ForeColor = ColorCodes.Primary;
        }

        private void lbMainControl_MouseHover(object sender, EventArgs e)
        {
            lbMainControl.ForeColor = ColorCodes.Primary;
        }

        private void lbMainControl_MouseLeave(object sender, EventArgs e)
        {
            lbMainControl.ForeColor = ColorCodes.Black;
        }

        private void btnSave_EnabledChanged(object sender, EventArgs e)
        {
            Color color = btnSave.Enabled ? ColorCodes.Black : ColorCodes.Disabled;
            btnSave.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, color, 20, 0);
            btnSave.ForeColor = color;
        }

        private void ucAddNewCustomer_SizeChanged(object sender, EventArgs e)
        {
            // The outlines and shadows are drawn along the panel edges and have to follow them.
            Refresh();
        }

        #endregion

        #region pictures

        private void btnAddPhoto_MouseEnter(object sender, EventArgs e)
        {
            btnAddPhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhoto_MouseHover(object sender, EventArgs e)
        {
            btnAddPhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhoto_MouseLeave(object sender, EventArgs e)
        {
            btnAddPhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        /// <summary>
        /// Loads the picture of the selected tab from a file, the same way btnAddNewPicture_Click
        /// takes it from the camera.
        /// </summary>
        private async void btnAddPhotoAlt_Click(object sender, EventArgs e)
        {
            await TakePicture(PictureCaptureSettings.CaptureMode.FILE);
        }

        /// <summary>
        /// Removes the picture of the selected tab; the portrait goes back to the placeholder.
        /// </summary>
        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            int index = tabControl1.SelectedIndex;
            if (index == 0)
            {
                pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                usingPlaceholderImage = true;
                currentImgBytes = null;
                selectedImgString = "";
                SaveCustomerImage();
            }
            else
            {
                try
                {
                    (tabControl1.TabPages[index].Controls[0].Controls[0] as PictureBox).Image = null;
                }
                catch (Exception) { }
            }

            if (!pnSave.Enabled)
            {
                pnSave.Enabled = true;
                isInEdit = true;
            }
            DisplayLayoutPreview();
        }

        #endregion

        #region preview

        /// <summary>
        /// Draws both card sides of the selected card type with the values on screen. Without a
        /// card type the blank card is shown.
        /// </summary>
        private void DisplayLayoutPreview()
        {
            if (GetSelectedLayout() == null)
            {
                DisplayBlankLayout();
                return;
            }

            SaveCustomerColValues();

            Image front = Properties.Resources.blank_white;
            Image back = Properties.Resources.blank_white;
            // Index 0 is the portrait, then one per gallery tab.
            ImageRatio[] ratios = new ImageRatio[1 + customerImages.Count];
            try
            {
                IDO360_CardType cardtype = GetSelectedCardtype();

                CCustomerData data = new CCustomerData();
                data.primaryKeyColumn = sysConfig.customerPrimaryKey;
                data.primaryKeyValue = currentSelectedDataset != null ? currentSelectedDataset.primaryKeyValue : "";
                data.cardtype = cardtype.cardTypeId;
                List<object> columns = new List<object>();
                List<object> values = new List<object>();

                byte[] signature = null;
                if (pbSignature.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pbSignature.Image.Save(ms, ImageFormat.Png);
                        signature = ms.ToArray();
                    }
                }

                SystemDBData photo = null;
                foreach (object o in savedCustomerData)
                {
                    if (o is CustomerDBData)
                    {
                        data.customerDataList.Add((CustomerDBData)o);
                        columns.Add(((CustomerDBData)o).column);
                        values.Add(((CustomerDBData)o).value);
                    }
                    else if (o is SystemDBData)
                    {
                        SystemDBData s = (SystemDBData)o;
                        data.systemDataList.Add(s);
                        columns.Add(s.column);
                        values.Add(s.column.systemField == ESystemField.sys_signature ? signature : s.value);
                        if (photo == null && s.column.systemField == ESystemField.sys_pictureData)
                            photo = s;
                    }
                }

                string photoColumn = frmMainApp.useLayoutEditor ? (photo != null ? photo.column.systemFieldName : "") : ESystemField.sys_pictureData.ToString();
                string photoString = (!usingPlaceholderImage && currentImgBytes != null) ? Convert.ToBase64String(currentImgBytes) : "";
                List<string> imageColumns = new List<string>() { photoColumn };
                foreach (CustomerDBData image in customerImages)
                {
                    imageColumns.Add(image.column.name);
                }

                front = RenderLayoutSide(cardtype.layoutFront, columns, values, data, photoColumn, photoString, imageColumns, ratios);
                back = RenderLayoutSide(cardtype.layoutBack, columns, values, data, photoColumn, photoString, imageColumns, ratios);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Layout Preview", ex.Message, LogType.ERROR);
            }

            int radius = frmMainApp.useLayoutEditor ? 25 : 10;
            pbLayoutFront.Image = RoundedImageWrapper.RoundCorners(front, radius, Color.White);
            pbLayoutBack.Image = RoundedImageWrapper.RoundCorners(back, radius, Color.White);

            currentRatio = ratios[0] ?? new ImageRatio();
            additionalRatios = ratios.Skip(1).Select(x => x ?? new ImageRatio()).ToList();
        }

        /// <summary>
        /// Renders one side. An empty side stays blank with the layout editor; the report engine
        /// shows its default card. The picture ratios still missing are taken from this side.
        /// </summary>
        private Image RenderLayoutSide(string layout, List<object> columns, List<object> values, CCustomerData data, string photoColumn, string photoString, List<string> imageColumns, ImageRatio[] ratios)
        {
            Image side = null;
            if (string.IsNullOrEmpty(layout))
            {
                if (!frmMainApp.useLayoutEditor)
                    side = FastReportWrapper.GetPreview(columns, "", null, "");
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                    side = LayoutEditorWrapper.GetPreviewImage(layout, LayoutEditorWrapper.FillVarFieldDescValues(layout, data, photoColumn, photoString));
                else
                    side = FastReportWrapper.GetPreview(columns, layout, values, "");

                for (int i = 0; i < ratios.Length; i++)
                {
                    if (ratios[i] != null || string.IsNullOrEmpty(imageColumns[i]))
                        continue;
                    // Both return 0:0 when the layout has no picture for the column.
                    ImageRatio ratio = frmMainApp.useLayoutEditor ? LayoutEditorWrapper.GetImageRatio(layout, imageColumns[i]) : FastReportWrapper.GetCustomerImageRatio(imageColumns[i]);
                    if (ratio.w != 0 && ratio.h != 0)
                    {
                        if (frmMainApp.useLayoutEditor)
                        {
                            ratio.fWidth = ratio.w;
                            ratio.fHeight = ratio.h;
                            ratio.fRatio = ratio.fWidth / ratio.fHeight;
                        }
                        ratio.found = true;
                        ratios[i] = ratio;
                    }
                }
            }
            return side ?? Properties.Resources.blank_white;
        }

        /// <summary>
        /// Blank card sides for "no card type", rounded like real previews; the pictures are taken
        /// in the default 3:4 ratio.
        /// </summary>
        private void DisplayBlankLayout()
        {
            Image layoutFront = Properties.Resources.blank_white;
            Image layoutBack = Properties.Resources.blank_white;

            if (frmMainApp.useLayoutEditor)
            {
                layoutFront = RoundedImageWrapper.RoundCorners(layoutFront, 25, Color.White);
                layoutBack = RoundedImageWrapper.RoundCorners(layoutBack, 25, Color.White);
            }
            else
            {
                layoutFront = FastReportWrapper.GetPreview(new List<object>(), "", null, "");
                layoutFront = RoundedImageWrapper.RoundCorners(layoutFront, 10, Color.White);
                layoutBack = (Image)layoutFront.Clone();
            }
            pbLayoutFront.Image = layoutFront;
            pbLayoutBack.Image = layoutBack;

            currentRatio = new ImageRatio();
            additionalRatios = customerImages.Select(x => new ImageRatio()).ToList();
        }

        #endregion

        #region painting

        /// <summary>
        /// The button panels get the same shadow as pnBorder: one around each child.
        /// </summary>
        private void PaintShadow(object sender, PaintEventArgs e)
        {
            pnBorder_Paint(sender, e);
        }

        /// <summary>
        /// Same 5-stripe fading shadow as pnSigMain_Paint, drawn around the picture tabs.
        /// </summary>
        private void pnImageMain_Paint(object sender, PaintEventArgs e)
        {
            Color[] colorArray = new Color[]{
                Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225),Color.FromArgb(235, 235, 235)
            };

            using (Pen pen = new Pen(colorArray[2]))
            {
                var point = tabControl1.Location;
                point.Y += tabControl1.Height;
                for (int i = 0; i < 5; ++i)
                {
                    pen.Color = colorArray[i];
                    e.Graphics.DrawLine(pen, point.X + i + 2, point.Y, point.X + tabControl1.Width + i, point.Y);
                    e.Graphics.DrawLine(pen, point.X + i + tabControl1.Width, point.Y - tabControl1.Height + 2, point.X + tabControl1.Width + i, point.Y);
                    point.Y += 1;
                }

                var pth = new GraphicsPath();
                pth.AddArc(tabControl1.Width + tabControl1.Location.X, tabControl1.Height + tabControl1.Location.Y, 15, 15, 0f, -90f);
                pth.AddLine(tabControl1.Location.X + tabControl1.Width, tabControl1.Location.Y + tabControl1.Height + 5, tabControl1.Location.X + tabControl1.Width + 5, tabControl1.Location.Y + tabControl1.Height + 5);
                e.Graphics.FillPath(Brushes.White, pth);
            }
        }

        #endregion
    }
}
