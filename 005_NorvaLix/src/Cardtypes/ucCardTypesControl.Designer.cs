using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvaLix.src.Colors;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using NorvaLix.src.Licensing;

namespace NorvaLix.src.Cardtypes
{
    public class ucCardTypesControl : UserControl
    {
        public PAGE_STATE state;
        private Configuration.IDO360_DBConfig config;
        private CARD_PAGE page;

        private bool editMode;
        private bool copyCard;

        private DRAROTIA.Core.Models.IDO360_CardType selectedCardtype;

        private frmMainApp mainApp;

        Size pnListNotSelected = new Size(24, 46);
        Size pnCardsNotSelected = new Size(25, 46);
        Size pnAddNewNotSelected = new Size(52, 46);

        SystemField cardtypeField = new SystemField();

        public ucCardTypesControl()
        {
            InitializeComponent();
        }
        public void UpdateUserRights()
        {
            this.pnAddNew.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype;
            this.pnSave.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype || frmMainApp.GetCurrentUser().userRole.editCardtype;
            this.pnEdit.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            this.pnCopy.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype;
            this.pnDelete.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
        }

        public void SetSaveBtnActive(bool active)
        {
            this.btnSave.Enabled = active;
            this.Update();
        }

        public void InitControl(frmMainApp app)
        {
            this.mainApp = app;

            page = CARD_PAGE.CARDS;
            btnSave.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnAddNew.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_New);
            btnGoBack.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Msg_GoBack);
            btnCopy.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Copy );
            btnDelete.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            btnSetDefault.Text = "  "+"Default";
            btnEdit.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            btnShowData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Data_plural);
            btnShowLog.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_History);

            btnQuickEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black, 20, 0);
            btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Black, 18, 0);
            btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 20, 0);

            btnShowData.Font = LocaleWrapper.GetButtonFont();

            DatabaseWrapper db = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().systemDBConfig);
            foreach (SystemField s in db.GetSystemFields())
            {
                if (s.systemField == DRAROTIA.Core.Enums.ESystemField.sys_cardTypeId)
                {
                    this.cardtypeField = s; break;
                }
            }
        }


        public void LoadConfiguration()
        {
            config = Configuration.ConfigWrapper.GetConfigData();

            SetPage(page, true);
        }


        public void SetPage(CARD_PAGE page, bool loadConfig = false)
        {
            this.page = page;

            if (loadConfig && (pnPageContent.Controls.Count == 1 && pnPageContent.Controls[0] is ucEditCardtype))
            { return; }

            switch (page)
            {
                case CARD_PAGE.CARDS: state = PAGE_STATE.NONE;
                    this.createNewCardType.cardSaved = false;
                    this.createNewCardType.isInEdit = false;
                    this.createNewCardType.saveError = false;
                    this.pnCbContainer.Visible = true;
                    this.showCardTypes.SetSubscription(this); this.showCardTypes.LoadCardTypes(); break;
                case CARD_PAGE.EDIT:
                    if (editMode)
                    {
                        this.state = copyCard ? PAGE_STATE.COPY : PAGE_STATE.EDIT;
                        this.createNewCardType.SetSubscription(this.selectedCardtype, true, this, copyCard);
                        this.createNewCardType.SetMain(this.mainApp);
                    }
                    else
                    {
                        this.state = PAGE_STATE.CREATE_NEW;
                        this.createNewCardType.SetSubscription(null, false, this);
                        this.createNewCardType.SetMain(this.mainApp);
                    }
                    this.pnCbContainer.Visible = false;
                    this.createNewCardType.LoadConfiguration(); break;
            }

        }


        public void SetCardtypeNamesList(System.Collections.Generic.List<string> cards)
        {
            this.cbCardtypeNames.Items.Clear();
            try 
            {
                cards.Sort();
                this.cbCardtypeNames.Items.AddRange(cards.ToArray());
            }
            catch (System.Exception)
            {
            }
        }

        public void Notify(UserControl control)
        {
            if (control is ucCardtypesCards)
            {
                this.pnGoBack.Width = 0; this.pnSave.Width = 0; this.pnAddNew.Width = 129; this.pnEdit.Width = 129;
                this.pnCopy.Width = 129; this.pnDelete.Width = 129; this.pnAsDefault.Width = 129; this.pnData.Width = LocaleWrapper.GetPanelSize(); this.pnLog.Width = 129;
       
                this.pnAddNewCard.Visible = true;
                this.pnBackNav.Visible = false;
                this.pnSaveCardtype.Visible = false;
                this.panel6.Visible = false;
            }
            else
            {
                this.pnAddNewCard.Visible = false;
                this.pnBackNav.Visible = true;
                this.pnSaveCardtype.Visible = true;
                this.panel6.Visible = true;

                this.pnGoBack.Width = 129; this.pnSave.Width = 129; this.pnAddNew.Width = 0; this.pnEdit.Width = 0;
                this.pnCopy.Width = 0; this.pnDelete.Width = 0; this.pnAsDefault.Width = 0; this.pnData.Width = 0; this.pnLog.Width = 0;
            }
            control.BringToFront();
            if (mainApp.currentNav == NAVIGATION.CARDTYPES)
            {
                mainApp.Notify_Cardtypes();
            }
            mainApp.EnableTopMenu(true);                
        }

        public void ActionEditCard(DRAROTIA.Core.Models.IDO360_CardType selected, bool copy = false)
        {
            if (selected == null) return;

            this.editMode = true;
            this.selectedCardtype = selected;
            this.copyCard = copy;
            SetPage(CARD_PAGE.EDIT, false);
        }

        public void ActionDeleteCard()
        {
            this.editMode = false;
            LoadConfiguration();
        }

        public void ShowCardtypeData(DRAROTIA.Core.Models.IDO360_CardType card)
        {
            if (card == null) { return; }
            DbFilterElement dbFilter = new DbFilterElement();
            dbFilter.filterType = DbFilterElementType.CARDTYPE;
            dbFilter.condition = DbFilterCondition.VALUE;
            dbFilter.cardTypeIds.Add(card.cardTypeId);
            dbFilter.systemColumn = this.cardtypeField;
            mainApp.ShowCardtype(dbFilter);
        }
        public void ShowCardtypeProtocol(DRAROTIA.Core.Models.IDO360_CardType card)
        {
            mainApp.ShowCardtypeProtocol(card.cardTypeId);
        }

        #region EVENTHANDLERS
        private void pnSwitchToCards_Click(object sender, EventArgs e)
        {
            this.editMode = true;
            SetPage(CARD_PAGE.CARDS, false);
        }

        private void pnSwitchToListView_Click(object sender, EventArgs e)
        {
            this.editMode = true;
            SetPage(CARD_PAGE.LIST, false);
        }

        private void pnAddNewCard_Click(object sender, EventArgs e)
        {
            if (!frmMainApp.GetCurrentUser().userRole.createCardtype) return;
            bool isTimeTrial = false;

            if (!LicenseWrapper.isLicenced(ref isTimeTrial))
            {
                if (LicenseWrapper.isMaxLayoutReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                    return;
                }
            }
            else
            {
                if (LicenseWrapper.IsMaxReachedForBasic())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimitBasic));
                    return;
                }
            }
            editMode = false;
            SetPage(CARD_PAGE.EDIT, false);
        }

        private void pnAddNewCard_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnAddNewCard_MouseHover(object sender, EventArgs e)
        {
            this.toolTipCards.Show("Neu", pnAddNewCard);
        }

        private void pnAddNewCard_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnSwitchToCards_MouseEnter(object sender, EventArgs e)
        {
            this.pnSwitchToCards.Size = new Size(this.pnCardsNotSelected.Width + 2, this.pnCardsNotSelected.Height);
        }

        private void pnSwitchToCards_MouseHover(object sender, EventArgs e)
        {
            this.pnSwitchToCards.Size = new Size(this.pnCardsNotSelected.Width + 2, this.pnCardsNotSelected.Height);
            this.toolTipCards.Show("Kachelansicht", pnSwitchToCards);
        }

        private void pnSwitchToCards_MouseLeave(object sender, EventArgs e)
        {
            this.pnSwitchToCards.Size = this.pnCardsNotSelected;
        }

        private void pnSwitchToListView_MouseEnter(object sender, EventArgs e)
        {
            this.pnSwitchToListView.Size = new Size(this.pnListNotSelected.Width + 2, this.pnListNotSelected.Height);
        }

        private void pnSwitchToListView_MouseHover(object sender, EventArgs e)
        {
            this.pnSwitchToListView.Size = new Size(this.pnListNotSelected.Width + 2, this.pnListNotSelected.Height);
            this.toolTipCards.Show(LocaleWrapper.GetMsg(localeComponent.Display_List), pnSwitchToListView);
        }

        private void pnSwitchToListView_MouseLeave(object sender, EventArgs e)
        {
            this.pnSwitchToListView.Size = this.pnListNotSelected;
        }

        private void lbMainNavigation_Click(object sender, EventArgs e)
        {
            if (page == CARD_PAGE.EDIT)
            {
                if (createNewCardType.wasEdited())
                {
                    if (System.Windows.Forms.MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "",
                        System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnSaveCardType_Click(this, new EventArgs());
                        createNewCardType.isInEdit = false;
                        createNewCardType.saveError = false;
                        return;
                    }
                    else 
                    {
                        createNewCardType.RESET = true;
                    }
                }
                else
                {
                    createNewCardType.RESET = true;
                }
                
            }
            if (page == CARD_PAGE.EDIT)
            {
                SetPage(CARD_PAGE.CARDS, false);
            }
        }

        public void Escape()
        {
            lbMainNavigation_Click(this, new EventArgs());
        }

        private void btnBackNav_Click(object sender, EventArgs e)
        {
            lbMainNavigation_Click(this, new EventArgs());
        }

        public bool isInEdit()
        {
            return createNewCardType.wasEdited();
        }

        public void ResetInEdit()
        {
            this.createNewCardType.RESET = true;
        }

        #endregion
        #region KEYBOARD

        public void SaveCard()
        {
            if (page == CARD_PAGE.EDIT && createNewCardType != null)
            {
                this.createNewCardType.SaveCard(false);
                if (!createNewCardType.saveError)
                {
                    createNewCardType.isInEdit = false;
                }
                return;
            }
        }

        private void btnSaveCardType_Click(object sender, EventArgs e)
        {
            if (page == CARD_PAGE.EDIT && createNewCardType != null)
            {
                this.createNewCardType.SaveCard(true);
                return;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnBackNav_Click(this, new EventArgs());
                return true;
            }
            if (msg.Msg == 0x100)
            {
                if (keyData == (Keys.S | Keys.Control))
                {
                    btnSaveCardType_Click(this, new EventArgs());
                    return true;
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region GUI SHADOW

        private void PaintShadow(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int cornerRadius = control.Height - 2;
            Rectangle leftArc = new Rectangle(2, 0, cornerRadius, cornerRadius);
            Rectangle rightArc = new Rectangle(control.Width - cornerRadius - 3, 0, cornerRadius, cornerRadius);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Draw shadow
            using (GraphicsPath shadowPath = new GraphicsPath())
            {
                shadowPath.StartFigure();
                shadowPath.AddArc(new Rectangle(leftArc.X + 1, leftArc.Y + 1, cornerRadius, cornerRadius), 90, 180);
                shadowPath.AddArc(new Rectangle(rightArc.X + 1, rightArc.Y + 1, cornerRadius, cornerRadius), 270, 180);
                shadowPath.CloseFigure();

                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(60, Color.Black)))
                {
                    e.Graphics.FillPath(shadowBrush, shadowPath);
                }
            }

            // Draw main button
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(leftArc, 90, 180);
            path.AddArc(rightArc, 270, 180);
            path.CloseFigure();
            e.Graphics.FillPath(new SolidBrush(Color.White), path);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        private void PaintButton(object sender, PaintEventArgs e)
        {
            return;
        }

        private void BtnMouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Primary;
            switch ((sender as Button).Name)
            {
                case "btnGoBack": btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Primary, 20,0); break;
                case "btnSave": btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnSetDefault": btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Primary, 18,0); break;
                case "btnAddNew": btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22,0); break;
                case "btnDelete": btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnCopy": btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnEdit": btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnShowLog": btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22,0); break;
                case "btnShowData": btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 20,0); break;
            }
        }
        private void BtnMouseHover(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Primary;
            switch ((sender as Button).Name)
            {
                case "btnGoBack": btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Primary, 20,0); break;
                case "btnSave": btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnSetDefault": btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Primary, 18,0); break;
                case "btnAddNew": btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22,0); break;
                case "btnDelete": btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnCopy": btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnEdit": btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20,0); break;
                case "btnShowLog": btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22,0); break;
                case "btnShowData": btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 20,0); break;
            }
        }
        private void BtnMouseLeave(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Black;
            switch ((sender as Button).Name)
            {
                case "btnGoBack": btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black, 20,0); break;
                case "btnSave": btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20,0); break;
                case "btnSetDefault": btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Black, 18,0); break;
                case "btnAddNew": btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22,0); break;
                case "btnDelete": btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20,0); break;
                case "btnCopy": btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20,0); break;
                case "btnEdit": btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20,0); break;
                case "btnShowLog": btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22,0); break;
                case "btnShowData": btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 20,0); break;
            }
        }
        #endregion
        #region ACTIONS
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.showCardTypes.GetSelectedCard() == null) return;
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
                ActionEditCard(this.showCardTypes.GetSelectedCard());
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (this.showCardTypes.GetSelectedCard() == null) return;
            bool isTimeTrial = false;

            if (!LicenseWrapper.isLicenced(ref isTimeTrial))
            {
                if (LicenseWrapper.isMaxLayoutReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                    return;
                }
            }
            else
            {
                if (LicenseWrapper.IsMaxReachedForBasic())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimitBasic));
                    return;
                }
            }
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
                ActionEditCard(this.showCardTypes.GetSelectedCard(), true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.showCardTypes.GetSelectedCard() == null) return;
            if (!frmMainApp.GetCurrentUser().userRole.editCardtype) return;

            int counter = this.showCardTypes.GetSelectedCardCounter();
			
			var dbWrapper = new DatabaseWrapper(this.config.customerDBConfig);

            DialogResult result;
            if (counter == 0)
            {
                result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", LocaleWrapper.GetMsg(localeComponent.Txt_Info), MessageBoxButtons.YesNo);
            }
            else
            {
                result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardtypesLinked), LocaleWrapper.GetMsg(localeComponent.Txt_Info),
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            if (result == DialogResult.Yes)
            {
                System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += DeleteCard_DoWork;
                worker.RunWorkerCompleted += DeleteCard_RunWorkerCompleted;
                worker.RunWorkerAsync(this.showCardTypes.GetSelectedCard());
            }
        }

        private void DeleteCard_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ActionDeleteCard();
        }

        private void DeleteCard_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var card = e.Argument as DRAROTIA.Core.Models.IDO360_CardType;
            DatabaseWrapper dbWrapper = new DatabaseWrapper(this.config.systemDBConfig);
            dbWrapper.DeleteCardType(card);
        }

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            int currentDefault = frmMainApp.GetSysConfig().defaultCardtypeId;
            int newDefault = this.showCardTypes.GetSelectedCard().cardTypeId;
            var sysConfig = frmMainApp.GetSysConfig();
            if (newDefault != currentDefault)
            {
                sysConfig.useDefaultCardtype = true;
                sysConfig.defaultCardtypeId = newDefault;
            }
            else
            {
                sysConfig.useDefaultCardtype = false;
                sysConfig.defaultCardtypeId = 0;
            }

            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += UpdateConfig_DoWork;
            worker.RunWorkerCompleted += UpdateConfig_RunWorkerCompleted;
            worker.RunWorkerAsync(sysConfig);
        }
        private void UpdateConfig_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.showCardTypes.CheckStandardCardtype();
        }
        private void UpdateConfig_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var sysConfig = e.Argument as DRAROTIA.Core.Models.SystemConfiguration;
            DatabaseWrapper dbWrapper = new DatabaseWrapper(this.config.systemDBConfig);
            dbWrapper.SaveSystemConfig(sysConfig);

            frmMainApp.SetSysConfig(sysConfig);
        }

        private void btnShowData_Click(object sender, EventArgs e)
        {
            ShowCardtypeData(this.showCardTypes.GetSelectedCard());
        }

        private void btnShowLog_Click(object sender, EventArgs e)
        {
            if (this.showCardTypes.GetSelectedCard() == null) return;
            mainApp.Blur();
            frmCardHistory frm = null;
            try
            {
                frm = new frmCardHistory(this.showCardTypes.GetSelectedCard().cardTypeId, this);
                frm.InitBackground();
            }
            catch { mainApp.Unblur(); }
        }

        public void Notify_frm(Form form)
        {
            form.ShowDialog();
            mainApp.Unblur();
        }

        private void btnQuickEdit_MouseEnter(object sender, EventArgs e)
        {
            btnQuickEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0); 
        }

        private void btnQuickEdit_MouseHover(object sender, EventArgs e)
        {
            btnQuickEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);

        }

        private void btnQuickEdit_MouseLeave(object sender, EventArgs e)
        {
            btnQuickEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
        }

        private void pnComboSubContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int cornerRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            Color borderColor = Color.DarkGray;
            Color backgroundColor = Color.White;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90); // Top left
            path.AddArc(control.Width - cornerRadius - 2, 0, cornerRadius, cornerRadius, 270, 90); // Top right
            path.AddArc(control.Width - cornerRadius - 2, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 0, 90); // Bottom right
            path.AddArc(0, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 90, 90); // Bottom left
            path.AddLine(0, control.Height - cornerRadius, 0, cornerRadius / 2); // Left line

            // Fill the path with a brush
            e.Graphics.FillPath(new SolidBrush(backgroundColor), path);

            // Draw the path with a pen for the border
            e.Graphics.DrawPath(new Pen(borderColor, 1), path);
        }

        private void btnQuickEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.page == CARD_PAGE.CARDS)
                {
                    string cardname = this.cbCardtypeNames.Text;
                    if (!String.IsNullOrEmpty(cardname))
                    {
                        this.showCardTypes.FindCardtype(cardname);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void ChangeLayoutIndex(string name)
        {
            this.cbCardtypeNames.SelectedIndexChanged -= cbCardtypeNames_SelectedIndexChanged;
            try
            {
                this.cbCardtypeNames.SelectedIndex = this.cbCardtypeNames.FindStringExact(name);
            }
            catch (Exception)
            {
            }
            this.cbCardtypeNames.SelectedIndexChanged += cbCardtypeNames_SelectedIndexChanged;
        }

        private void cbCardtypeNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.page == CARD_PAGE.CARDS)
                {
                    string cardname = this.cbCardtypeNames.Text;
                    if (!String.IsNullOrEmpty(cardname))
                    {
                        this.showCardTypes.FindCardtype(cardname);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnNavigationOverview = new System.Windows.Forms.Panel();
            this.pnNavContent = new System.Windows.Forms.Panel();
            this.pnCbContainer = new System.Windows.Forms.Panel();
            this.pnComboSubContainer = new System.Windows.Forms.Panel();
            this.cbCardtypeNames = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnQuickEdit = new System.Windows.Forms.Panel();
            this.btnQuickEdit = new System.Windows.Forms.Button();
            this.pnLog = new System.Windows.Forms.Panel();
            this.btnShowLog = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnData = new System.Windows.Forms.Panel();
            this.btnShowData = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnAsDefault = new System.Windows.Forms.Panel();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.pnDelete = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnCopy = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnAddNew = new System.Windows.Forms.Panel();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnGoBack = new System.Windows.Forms.Panel();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnSpacerNavigation = new System.Windows.Forms.Panel();
            this.pnAddNewCard = new System.Windows.Forms.Panel();
            this.pnPageContent = new System.Windows.Forms.Panel();
            this.showCardTypes = new ucCardtypesCards();
            this.createNewCardType = new ucEditCardtype();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.pnSwitchToListView = new System.Windows.Forms.Panel();
            this.pnSwitchToCards = new System.Windows.Forms.Panel();
            this.pnSaveCardtype = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnBackNav = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnContent = new System.Windows.Forms.Panel();
            this.toolTipCards = new System.Windows.Forms.ToolTip(this.components);
            this.pnNavigationOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.pnCbContainer.SuspendLayout();
            this.pnComboSubContainer.SuspendLayout();
            this.pnQuickEdit.SuspendLayout();
            this.pnLog.SuspendLayout();
            this.pnData.SuspendLayout();
            this.pnAsDefault.SuspendLayout();
            this.pnDelete.SuspendLayout();
            this.pnCopy.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnAddNew.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.pnGoBack.SuspendLayout();
            this.pnPageContent.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnNavigationOverview
            // 
            this.pnNavigationOverview.BackColor = System.Drawing.Color.White;
            this.pnNavigationOverview.Controls.Add(this.pnNavContent);
            this.pnNavigationOverview.Controls.Add(this.pnSpacerNavigation);
            this.pnNavigationOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnNavigationOverview.Location = new System.Drawing.Point(0, 0);
            this.pnNavigationOverview.Name = "pnNavigationOverview";
            this.pnNavigationOverview.Size = new System.Drawing.Size(1584, 51);
            this.pnNavigationOverview.TabIndex = 4;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.pnCbContainer);
            this.pnNavContent.Controls.Add(this.panel5);
            this.pnNavContent.Controls.Add(this.pnQuickEdit);
            this.pnNavContent.Controls.Add(this.pnLog);
            this.pnNavContent.Controls.Add(this.panel10);
            this.pnNavContent.Controls.Add(this.pnData);
            this.pnNavContent.Controls.Add(this.panel9);
            this.pnNavContent.Controls.Add(this.pnAsDefault);
            this.pnNavContent.Controls.Add(this.pnDelete);
            this.pnNavContent.Controls.Add(this.panel8);
            this.pnNavContent.Controls.Add(this.pnCopy);
            this.pnNavContent.Controls.Add(this.panel7);
            this.pnNavContent.Controls.Add(this.pnEdit);
            this.pnNavContent.Controls.Add(this.panel4);
            this.pnNavContent.Controls.Add(this.pnAddNew);
            this.pnNavContent.Controls.Add(this.pnSave);
            this.pnNavContent.Controls.Add(this.panel6);
            this.pnNavContent.Controls.Add(this.pnGoBack);
            this.pnNavContent.Controls.Add(this.panel1);
            this.pnNavContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new System.Drawing.Point(0, 0);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnNavContent.Size = new System.Drawing.Size(1574, 51);
            this.pnNavContent.TabIndex = 6;
            // 
            // pnCbContainer
            // 
            this.pnCbContainer.BackColor = System.Drawing.Color.White;
            this.pnCbContainer.Controls.Add(this.pnComboSubContainer);
            this.pnCbContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCbContainer.Location = new System.Drawing.Point(1302, 5);
            this.pnCbContainer.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pnCbContainer.Name = "pnCbContainer";
            this.pnCbContainer.Padding = new System.Windows.Forms.Padding(5, 8, 5, 2);
            this.pnCbContainer.Size = new System.Drawing.Size(209, 41);
            this.pnCbContainer.TabIndex = 68;
            // 
            // pnComboSubContainer
            // 
            this.pnComboSubContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnComboSubContainer.Controls.Add(this.cbCardtypeNames);
            this.pnComboSubContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnComboSubContainer.Location = new System.Drawing.Point(5, 8);
            this.pnComboSubContainer.Name = "pnComboSubContainer";
            this.pnComboSubContainer.Padding = new System.Windows.Forms.Padding(3);
            this.pnComboSubContainer.Size = new System.Drawing.Size(199, 31);
            this.pnComboSubContainer.TabIndex = 4;
            this.pnComboSubContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnComboSubContainer_Paint);
            // 
            // cbCardtypeNames
            // 
            this.cbCardtypeNames.BackColor = System.Drawing.Color.White;
            this.cbCardtypeNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCardtypeNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardtypeNames.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCardtypeNames.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCardtypeNames.FormattingEnabled = true;
            this.cbCardtypeNames.Location = new System.Drawing.Point(3, 3);
            this.cbCardtypeNames.Name = "cbCardtypeNames";
            this.cbCardtypeNames.Size = new System.Drawing.Size(193, 23);
            this.cbCardtypeNames.TabIndex = 22;
            this.cbCardtypeNames.SelectedIndexChanged += new System.EventHandler(this.cbCardtypeNames_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(1511, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(12, 41);
            this.panel5.TabIndex = 69;
            // 
            // pnQuickEdit
            // 
            this.pnQuickEdit.BackColor = System.Drawing.Color.White;
            this.pnQuickEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnQuickEdit.Controls.Add(this.btnQuickEdit);
            this.pnQuickEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnQuickEdit.Location = new System.Drawing.Point(1523, 5);
            this.pnQuickEdit.Name = "pnQuickEdit";
            this.pnQuickEdit.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnQuickEdit.Size = new System.Drawing.Size(51, 41);
            this.pnQuickEdit.TabIndex = 67;
            this.pnQuickEdit.Visible = false;
            this.pnQuickEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnQuickEdit
            // 
            this.btnQuickEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnQuickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuickEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnQuickEdit.FlatAppearance.BorderSize = 0;
            this.btnQuickEdit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnQuickEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnQuickEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnQuickEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickEdit.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnQuickEdit.Location = new System.Drawing.Point(12, 3);
            this.btnQuickEdit.Name = "btnQuickEdit";
            this.btnQuickEdit.Size = new System.Drawing.Size(27, 33);
            this.btnQuickEdit.TabIndex = 0;
            this.btnQuickEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuickEdit.UseVisualStyleBackColor = true;
            this.btnQuickEdit.Click += new System.EventHandler(this.btnQuickEdit_Click);
            this.btnQuickEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnQuickEdit.MouseEnter += new System.EventHandler(this.btnQuickEdit_MouseEnter);
            this.btnQuickEdit.MouseLeave += new System.EventHandler(this.btnQuickEdit_MouseLeave);
            this.btnQuickEdit.MouseHover += new System.EventHandler(this.btnQuickEdit_MouseHover);
            // 
            // pnLog
            // 
            this.pnLog.BackColor = System.Drawing.Color.White;
            this.pnLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLog.Controls.Add(this.btnShowLog);
            this.pnLog.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLog.Location = new System.Drawing.Point(1017, 5);
            this.pnLog.Name = "pnLog";
            this.pnLog.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnLog.Size = new System.Drawing.Size(129, 41);
            this.pnLog.TabIndex = 59;
            this.pnLog.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnShowLog
            // 
            this.btnShowLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShowLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowLog.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShowLog.FlatAppearance.BorderSize = 0;
            this.btnShowLog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowLog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowLog.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnShowLog.Location = new System.Drawing.Point(12, 4);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(105, 31);
            this.btnShowLog.TabIndex = 0;
            this.btnShowLog.Text = "  Historie";
            this.btnShowLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowLog.UseVisualStyleBackColor = true;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            this.btnShowLog.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnShowLog.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnShowLog.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnShowLog.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(1007, 5);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 41);
            this.panel10.TabIndex = 66;
            // 
            // pnData
            // 
            this.pnData.BackColor = System.Drawing.Color.White;
            this.pnData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnData.Controls.Add(this.btnShowData);
            this.pnData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnData.Location = new System.Drawing.Point(852, 5);
            this.pnData.Name = "pnData";
            this.pnData.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnData.Size = new System.Drawing.Size(155, 41);
            this.pnData.TabIndex = 58;
            this.pnData.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnShowData
            // 
            this.btnShowData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShowData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShowData.FlatAppearance.BorderSize = 0;
            this.btnShowData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowData.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnShowData.Location = new System.Drawing.Point(12, 4);
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.Size = new System.Drawing.Size(131, 31);
            this.btnShowData.TabIndex = 0;
            this.btnShowData.Text = "  Datensätze";
            this.btnShowData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowData.UseVisualStyleBackColor = true;
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            this.btnShowData.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnShowData.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnShowData.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnShowData.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(842, 5);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 41);
            this.panel9.TabIndex = 65;
            // 
            // pnAsDefault
            // 
            this.pnAsDefault.BackColor = System.Drawing.Color.White;
            this.pnAsDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAsDefault.Controls.Add(this.btnSetDefault);
            this.pnAsDefault.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAsDefault.Location = new System.Drawing.Point(842, 5);
            this.pnAsDefault.Name = "pnAsDefault";
            this.pnAsDefault.Padding = new System.Windows.Forms.Padding(5);
            this.pnAsDefault.Size = new System.Drawing.Size(0, 41);
            this.pnAsDefault.TabIndex = 53;
            this.pnAsDefault.Visible = false;
            this.pnAsDefault.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetDefault.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSetDefault.FlatAppearance.BorderSize = 0;
            this.btnSetDefault.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDefault.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDefault.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnSetDefault.Location = new System.Drawing.Point(7, 5);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(113, 32);
            this.btnSetDefault.TabIndex = 0;
            this.btnSetDefault.Text = "  Als Standard";
            this.btnSetDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            this.btnSetDefault.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnSetDefault.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnSetDefault.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnSetDefault.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // pnDelete
            // 
            this.pnDelete.BackColor = System.Drawing.Color.White;
            this.pnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnDelete.Controls.Add(this.btnDelete);
            this.pnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDelete.Location = new System.Drawing.Point(713, 5);
            this.pnDelete.Name = "pnDelete";
            this.pnDelete.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnDelete.Size = new System.Drawing.Size(129, 41);
            this.pnDelete.TabIndex = 56;
            this.pnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnDelete.Location = new System.Drawing.Point(12, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(105, 31);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "  Löschen";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnDelete.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnDelete.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(703, 5);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 41);
            this.panel8.TabIndex = 64;
            // 
            // pnCopy
            // 
            this.pnCopy.BackColor = System.Drawing.Color.White;
            this.pnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCopy.Controls.Add(this.btnCopy);
            this.pnCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCopy.Location = new System.Drawing.Point(574, 5);
            this.pnCopy.Name = "pnCopy";
            this.pnCopy.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnCopy.Size = new System.Drawing.Size(129, 41);
            this.pnCopy.TabIndex = 55;
            this.pnCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopy.FlatAppearance.BorderSize = 0;
            this.btnCopy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnCopy.Location = new System.Drawing.Point(12, 4);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(105, 31);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "  Kopieren";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnCopy.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnCopy.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnCopy.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(564, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 41);
            this.panel7.TabIndex = 63;
            // 
            // pnEdit
            // 
            this.pnEdit.BackColor = System.Drawing.Color.White;
            this.pnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnEdit.Controls.Add(this.btnEdit);
            this.pnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnEdit.Location = new System.Drawing.Point(435, 5);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnEdit.Size = new System.Drawing.Size(129, 41);
            this.pnEdit.TabIndex = 57;
            this.pnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnEdit.Location = new System.Drawing.Point(12, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(105, 31);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "  Bearbeiten";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnEdit.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnEdit.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnEdit.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(425, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 41);
            this.panel4.TabIndex = 61;
            // 
            // pnAddNew
            // 
            this.pnAddNew.BackColor = System.Drawing.Color.White;
            this.pnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNew.Controls.Add(this.btnAddNew);
            this.pnAddNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNew.Location = new System.Drawing.Point(296, 5);
            this.pnAddNew.Name = "pnAddNew";
            this.pnAddNew.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnAddNew.Size = new System.Drawing.Size(129, 41);
            this.pnAddNew.TabIndex = 54;
            this.pnAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddNew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNew.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnAddNew.Location = new System.Drawing.Point(12, 4);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(105, 31);
            this.btnAddNew.TabIndex = 0;
            this.btnAddNew.Text = "  Neu";
            this.btnAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.pnAddNewCard_Click);
            this.btnAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnAddNew.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnAddNew.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnAddNew.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // pnSave
            // 
            this.pnSave.BackColor = System.Drawing.Color.White;
            this.pnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSave.Location = new System.Drawing.Point(167, 5);
            this.pnSave.Name = "pnSave";
            this.pnSave.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnSave.Size = new System.Drawing.Size(129, 41);
            this.pnSave.TabIndex = 52;
            this.pnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnSave.Location = new System.Drawing.Point(12, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 31);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "  Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSaveCardType_Click);
            this.btnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnSave.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnSave.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(157, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 41);
            this.panel6.TabIndex = 60;
            // 
            // pnGoBack
            // 
            this.pnGoBack.BackColor = System.Drawing.Color.White;
            this.pnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnGoBack.Controls.Add(this.btnGoBack);
            this.pnGoBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnGoBack.Location = new System.Drawing.Point(28, 5);
            this.pnGoBack.Name = "pnGoBack";
            this.pnGoBack.Padding = new System.Windows.Forms.Padding(12, 4, 12, 6);
            this.pnGoBack.Size = new System.Drawing.Size(129, 41);
            this.pnGoBack.TabIndex = 51;
            this.pnGoBack.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGoBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGoBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnGoBack.FlatAppearance.BorderSize = 0;
            this.btnGoBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoBack.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnGoBack.Location = new System.Drawing.Point(12, 4);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(105, 31);
            this.btnGoBack.TabIndex = 0;
            this.btnGoBack.Text = "  Zurück";
            this.btnGoBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoBack.UseVisualStyleBackColor = true;
            this.btnGoBack.Click += new System.EventHandler(this.btnBackNav_Click);
            this.btnGoBack.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnGoBack.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnGoBack.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnGoBack.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(23, 41);
            this.panel1.TabIndex = 9;
            // 
            // pnSpacerNavigation
            // 
            this.pnSpacerNavigation.BackColor = System.Drawing.Color.Transparent;
            this.pnSpacerNavigation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSpacerNavigation.Location = new System.Drawing.Point(1574, 0);
            this.pnSpacerNavigation.Name = "pnSpacerNavigation";
            this.pnSpacerNavigation.Size = new System.Drawing.Size(10, 51);
            this.pnSpacerNavigation.TabIndex = 4;
            // 
            // pnAddNewCard
            // 
            this.pnAddNewCard.BackColor = System.Drawing.Color.White;
            this.pnAddNewCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNewCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNewCard.Location = new System.Drawing.Point(20, 0);
            this.pnAddNewCard.Name = "pnAddNewCard";
            this.pnAddNewCard.Size = new System.Drawing.Size(83, 0);
            this.pnAddNewCard.TabIndex = 6;
            this.pnAddNewCard.Visible = false;
            this.pnAddNewCard.Click += new System.EventHandler(this.pnAddNewCard_Click);
            this.pnAddNewCard.MouseEnter += new System.EventHandler(this.pnAddNewCard_MouseEnter);
            this.pnAddNewCard.MouseLeave += new System.EventHandler(this.pnAddNewCard_MouseLeave);
            this.pnAddNewCard.MouseHover += new System.EventHandler(this.pnAddNewCard_MouseHover);
            // 
            // pnPageContent
            // 
            this.pnPageContent.BackColor = System.Drawing.Color.White;
            this.pnPageContent.Controls.Add(this.showCardTypes);
            this.pnPageContent.Controls.Add(this.createNewCardType);
            this.pnPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPageContent.Location = new System.Drawing.Point(0, 51);
            this.pnPageContent.Name = "pnPageContent";
            this.pnPageContent.Padding = new System.Windows.Forms.Padding(20, 10, 20, 20);
            this.pnPageContent.Size = new System.Drawing.Size(1584, 766);
            this.pnPageContent.TabIndex = 5;
            // 
            // showCardTypes
            // 
            this.showCardTypes.BackColor = System.Drawing.Color.White;
            this.showCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showCardTypes.Location = new System.Drawing.Point(20, 10);
            this.showCardTypes.Name = "showCardTypes";
            this.showCardTypes.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.showCardTypes.Size = new System.Drawing.Size(1544, 736);
            this.showCardTypes.TabIndex = 0;
            // 
            // createNewCardType
            // 
            this.createNewCardType.BackColor = System.Drawing.Color.White;
            this.createNewCardType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createNewCardType.Location = new System.Drawing.Point(20, 10);
            this.createNewCardType.Name = "createNewCardType";
            this.createNewCardType.Padding = new System.Windows.Forms.Padding(10);
            this.createNewCardType.Size = new System.Drawing.Size(1544, 736);
            this.createNewCardType.TabIndex = 2;
            // 
            // pnFilter
            // 
            this.pnFilter.BackColor = System.Drawing.Color.White;
            this.pnFilter.Controls.Add(this.pnSwitchToListView);
            this.pnFilter.Controls.Add(this.pnSwitchToCards);
            this.pnFilter.Controls.Add(this.pnSaveCardtype);
            this.pnFilter.Controls.Add(this.panel3);
            this.pnFilter.Controls.Add(this.pnBackNav);
            this.pnFilter.Controls.Add(this.pnAddNewCard);
            this.pnFilter.Controls.Add(this.panel2);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Location = new System.Drawing.Point(0, 51);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(1584, 0);
            this.pnFilter.TabIndex = 2;
            // 
            // pnSwitchToListView
            // 
            this.pnSwitchToListView.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToListView.BackgroundImage = global::NorvaLix.Properties.Resources._012_list_2;
            this.pnSwitchToListView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSwitchToListView.Location = new System.Drawing.Point(369, 0);
            this.pnSwitchToListView.Name = "pnSwitchToListView";
            this.pnSwitchToListView.Size = new System.Drawing.Size(24, 0);
            this.pnSwitchToListView.TabIndex = 3;
            this.pnSwitchToListView.Visible = false;
            this.pnSwitchToListView.Click += new System.EventHandler(this.pnSwitchToListView_Click);
            this.pnSwitchToListView.MouseEnter += new System.EventHandler(this.pnSwitchToListView_MouseEnter);
            this.pnSwitchToListView.MouseLeave += new System.EventHandler(this.pnSwitchToListView_MouseLeave);
            this.pnSwitchToListView.MouseHover += new System.EventHandler(this.pnSwitchToListView_MouseHover);
            // 
            // pnSwitchToCards
            // 
            this.pnSwitchToCards.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToCards.BackgroundImage = global::NorvaLix.Properties.Resources._011_squares;
            this.pnSwitchToCards.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToCards.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSwitchToCards.Location = new System.Drawing.Point(344, 0);
            this.pnSwitchToCards.Name = "pnSwitchToCards";
            this.pnSwitchToCards.Size = new System.Drawing.Size(25, 0);
            this.pnSwitchToCards.TabIndex = 5;
            this.pnSwitchToCards.Visible = false;
            this.pnSwitchToCards.Click += new System.EventHandler(this.pnSwitchToCards_Click);
            this.pnSwitchToCards.MouseEnter += new System.EventHandler(this.pnSwitchToCards_MouseEnter);
            this.pnSwitchToCards.MouseLeave += new System.EventHandler(this.pnSwitchToCards_MouseLeave);
            this.pnSwitchToCards.MouseHover += new System.EventHandler(this.pnSwitchToCards_MouseHover);
            // 
            // pnSaveCardtype
            // 
            this.pnSaveCardtype.BackColor = System.Drawing.Color.White;
            this.pnSaveCardtype.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSaveCardtype.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSaveCardtype.Location = new System.Drawing.Point(216, 0);
            this.pnSaveCardtype.Name = "pnSaveCardtype";
            this.pnSaveCardtype.Size = new System.Drawing.Size(128, 0);
            this.pnSaveCardtype.TabIndex = 13;
            this.pnSaveCardtype.Visible = false;
            this.pnSaveCardtype.Click += new System.EventHandler(this.btnSaveCardType_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(206, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 0);
            this.panel3.TabIndex = 11;
            // 
            // pnBackNav
            // 
            this.pnBackNav.BackColor = System.Drawing.Color.White;
            this.pnBackNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnBackNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnBackNav.Location = new System.Drawing.Point(103, 0);
            this.pnBackNav.Name = "pnBackNav";
            this.pnBackNav.Size = new System.Drawing.Size(103, 0);
            this.pnBackNav.TabIndex = 12;
            this.pnBackNav.Visible = false;
            this.pnBackNav.Click += new System.EventHandler(this.btnBackNav_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 0);
            this.panel2.TabIndex = 10;
            // 
            // pnContent
            // 
            this.pnContent.BackColor = System.Drawing.Color.White;
            this.pnContent.Controls.Add(this.pnPageContent);
            this.pnContent.Controls.Add(this.pnFilter);
            this.pnContent.Controls.Add(this.pnNavigationOverview);
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(1584, 817);
            this.pnContent.TabIndex = 1;
            // 
            // ucCardTypesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContent);
            this.Name = "ucCardTypesControl";
            this.Size = new System.Drawing.Size(1584, 817);
            this.pnNavigationOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.pnCbContainer.ResumeLayout(false);
            this.pnComboSubContainer.ResumeLayout(false);
            this.pnQuickEdit.ResumeLayout(false);
            this.pnLog.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.pnAsDefault.ResumeLayout(false);
            this.pnDelete.ResumeLayout(false);
            this.pnCopy.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnAddNew.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.pnGoBack.ResumeLayout(false);
            this.pnPageContent.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Control-containers
        private System.ComponentModel.IContainer components;
        private Panel pnNavigationOverview;
        private Panel pnAddNewCard;
        private Panel pnNavContent;
        private Panel pnSwitchToCards;
        private Panel pnSwitchToListView;
        private Panel pnSpacerNavigation;
        private Panel pnPageContent;
        private Panel pnFilter;
        private Panel pnContent;
        private Panel panel1;
        private ToolTip toolTipCards;
        private Panel panel2;
        private Panel panel3;
        private Panel pnBackNav;
        private Panel pnSaveCardtype;

        private ucCardtypesCards showCardTypes;
        private ucEditCardtype createNewCardType;
        #endregion
        #region Navigation-Elements
        private Panel pnAsDefault;
        private Button btnSetDefault;
        private Panel pnSave;
        private Button btnSave;
        private Panel pnAddNew;
        private Button btnAddNew;
        private Panel pnGoBack;
        private Button btnGoBack;
        private Panel pnCopy;
        private Button btnCopy;
        private Panel pnDelete;
        private Button btnDelete;
        private Panel pnEdit;
        private Button btnEdit;
        private Panel pnData;
        private Button btnShowData;
        private Panel pnLog;
        private Button btnShowLog;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;
        private Panel panel4;
        private Panel panel6;
        #endregion
        #region Quickinput-Elements
        private Panel pnQuickEdit;
        private Button btnQuickEdit;
        private Panel pnCbContainer;
        private Panel pnComboSubContainer;
        private ComboBox cbCardtypeNames;
        private Panel panel5;
        #endregion

    }
}
