using System.Windows.Forms;
using NorvaLix.src.CustomElements;

namespace NorvaLix.src.CustomerData
{
    partial class ucAddNewCustomer
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

#if false
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnOverview = new global::System.Windows.Forms.Panel();
            this.pnAddNewCard = new global::System.Windows.Forms.Panel();
            this.pnSpacer = new global::System.Windows.Forms.Panel();
            this.pnNavContent = new global::System.Windows.Forms.Panel();
            this.lbCurrentMode = new global::System.Windows.Forms.Label();
            this.lbArrow = new global::System.Windows.Forms.Label();
            this.lbMainControl = new global::System.Windows.Forms.Label();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.pnSwitchToCards = new global::System.Windows.Forms.Panel();
            this.pnSpacerCardsList = new global::System.Windows.Forms.Panel();
            this.pnSwitchToListView = new global::System.Windows.Forms.Panel();
            this.pnSpacerNavigation = new global::System.Windows.Forms.Panel();
            this.pnDataContainer = new global::System.Windows.Forms.Panel();
            this.pnCardType = new global::System.Windows.Forms.Panel();
            this.pnLayoutControlContainer = new global::System.Windows.Forms.Panel();
            this.pnPreviewContent = new global::System.Windows.Forms.Panel();
            this.panel18 = new global::System.Windows.Forms.Panel();
            this.MagicButtonPanel = new global::System.Windows.Forms.FlowLayoutPanel();
            this.MagicButton1 = new global::System.Windows.Forms.Button();
            this.MagicButton2 = new global::System.Windows.Forms.Button();
            this.MagicButton3 = new global::System.Windows.Forms.Button();
            this.MagicButton4 = new global::System.Windows.Forms.Button();
            this.panel9 = new global::System.Windows.Forms.Panel();
            this.pbLayoutBack = new global::System.Windows.Forms.PictureBox();
            this.lbBackPreview = new global::System.Windows.Forms.Label();
            this.panel6 = new global::System.Windows.Forms.Panel();
            this.panel7 = new global::System.Windows.Forms.Panel();
            this.pbLayoutFront = new global::System.Windows.Forms.PictureBox();
            this.lbFrontPreview = new global::System.Windows.Forms.Label();
            this.pnCustomerData = new global::System.Windows.Forms.Panel();
            this.pnDataOutline = new global::System.Windows.Forms.Panel();
            this.pnBorder = new global::System.Windows.Forms.Panel();
            this.pnOutlineBorder = new global::System.Windows.Forms.Panel();
            this.pnPicture = new global::System.Windows.Forms.Panel();
            this.pnImageMain = new global::System.Windows.Forms.Panel();
            this.btnEditImage = new global::System.Windows.Forms.Button();
            this.panel14 = new global::System.Windows.Forms.Panel();
            this.panel12 = new global::System.Windows.Forms.Panel();
            this.tabControl1 = new global::System.Windows.Forms.TabControl();
            this.tab_SysImage = new global::System.Windows.Forms.TabPage();
            this.pnPicFrame = new global::System.Windows.Forms.Panel();
            this.pbCustomerPicture = new global::System.Windows.Forms.PictureBox();
            this.tabPage2 = new global::System.Windows.Forms.TabPage();
            this.pnSigMain = new global::System.Windows.Forms.Panel();
            this.lbSignature = new global::System.Windows.Forms.Label();
            this.pnSigContainer = new global::System.Windows.Forms.Panel();
            this.pbSignature = new global::System.Windows.Forms.PictureBox();
            this.btnAddSig = new global::System.Windows.Forms.Button();
            this.btnDelSig = new global::System.Windows.Forms.Button();
            this.btnDeletePhoto = new global::System.Windows.Forms.Button();
            this.btnAddPhotoAlt = new global::System.Windows.Forms.Button();
            this.pnImageContainer = new global::System.Windows.Forms.Panel();
            this.btnAddPhoto = new global::System.Windows.Forms.Button();
            this.pnCardtypeCtrl = new System.Windows.Forms.Panel();
            this.pnSelectedCardtypes = new System.Windows.Forms.Panel();
            this.pnFilterElements = new System.Windows.Forms.FlowLayoutPanel();
            this.pnCardtypeSel = new System.Windows.Forms.Panel();
            this.pnAddLayout = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCArdtype = new System.Windows.Forms.Label();
            this.pnCbContainer = new global::System.Windows.Forms.Panel();
            this.pnComboSubContainer = new global::System.Windows.Forms.Panel();
            this.cbLayoutNames = new global::System.Windows.Forms.ComboBox();
            this.pnData = new global::System.Windows.Forms.Panel();
            this.pnPrioFieldsContainer = new global::System.Windows.Forms.Panel();
            this.flowPrioFields = new global::System.Windows.Forms.FlowLayoutPanel();
            this.pnPrioData = new global::System.Windows.Forms.Panel();
            this.lbPrioData = new global::System.Windows.Forms.Label();
            this.pnCardDataContainer = new global::System.Windows.Forms.Panel();
            this.flowCarddata = new global::System.Windows.Forms.FlowLayoutPanel();
            this.pnCarddataHeader = new global::System.Windows.Forms.Panel();
            this.lbCarddata = new global::System.Windows.Forms.Label();
            this.pnDataNavigation = new global::System.Windows.Forms.Panel();
            this.lbRequiredField = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.pnShowAllDataContainer = new global::System.Windows.Forms.Panel();
            this.lbShowAllData = new global::System.Windows.Forms.Label();
            this.pnShowAllData = new global::System.Windows.Forms.Panel();
            this.pnNavigation = new global::System.Windows.Forms.Panel();
            this.ucPageInfoDockLeft1 = new global::NorvaLix.src.CustomElements.ucPageInfoDockLeft();
            this.panel5 = new global::System.Windows.Forms.Panel();
            this.pnNavigationOverview = new global::System.Windows.Forms.Panel();
            this.panel10 = new global::System.Windows.Forms.Panel();
            this.pnWallet = new global::System.Windows.Forms.Panel();
            this.btnWallet = new global::System.Windows.Forms.Button();
            this.panel11 = new global::System.Windows.Forms.Panel();
            this.pnOnlinePicture = new global::System.Windows.Forms.Panel();
            this.btnOnlinePicture = new global::System.Windows.Forms.Button();
            this.panel13 = new global::System.Windows.Forms.Panel();
            this.pnGetCardID = new global::System.Windows.Forms.Panel();
            this.btnGetCardID = new global::System.Windows.Forms.Button();
            this.pnGetCardIDSeparator = new global::System.Windows.Forms.Panel();
            this.pnEncode = new global::System.Windows.Forms.Panel();
            this.btnEncode = new global::System.Windows.Forms.Button();
            this.pnEncodeSeparator = new global::System.Windows.Forms.Panel();
            this.pnPrint = new global::System.Windows.Forms.Panel();
            this.btnPrintData = new global::System.Windows.Forms.Button();
            this.panel8 = new global::System.Windows.Forms.Panel();
            this.pnSave = new global::System.Windows.Forms.Panel();
            this.btnSave = new global::System.Windows.Forms.Button();
            this.panel4 = new global::System.Windows.Forms.Panel();
            this.panelAddNew = new global::System.Windows.Forms.Panel();
            this.btnAddNew = new global::System.Windows.Forms.Button();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.panel15 = new global::System.Windows.Forms.Panel();
            this.btnGoBack = new global::System.Windows.Forms.Button();
            this.panel17 = new global::System.Windows.Forms.Panel();
            this.pnOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.pnDataContainer.SuspendLayout();
            this.pnCardType.SuspendLayout();
            this.pnLayoutControlContainer.SuspendLayout();
            this.pnPreviewContent.SuspendLayout();
            this.panel18.SuspendLayout();
            this.MagicButtonPanel.SuspendLayout();
            this.panel9.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLayoutBack)).BeginInit();
            this.panel7.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLayoutFront)).BeginInit();
            this.pnCustomerData.SuspendLayout();
            this.pnDataOutline.SuspendLayout();
            this.pnBorder.SuspendLayout();
            this.pnOutlineBorder.SuspendLayout();
            this.pnPicture.SuspendLayout();
            this.pnImageMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_SysImage.SuspendLayout();
            this.pnPicFrame.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbCustomerPicture)).BeginInit();
            this.pnSigMain.SuspendLayout();
            this.pnSigContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbSignature)).BeginInit();
            this.pnCardtypeCtrl.SuspendLayout();
            this.pnSelectedCardtypes.SuspendLayout();
            this.pnCardtypeSel.SuspendLayout();
            this.pnCbContainer.SuspendLayout();
            this.pnComboSubContainer.SuspendLayout();
            this.pnData.SuspendLayout();
            this.pnPrioFieldsContainer.SuspendLayout();
            this.pnPrioData.SuspendLayout();
            this.pnCardDataContainer.SuspendLayout();
            this.pnCarddataHeader.SuspendLayout();
            this.pnDataNavigation.SuspendLayout();
            this.pnShowAllDataContainer.SuspendLayout();
            this.pnNavigation.SuspendLayout();
            this.pnNavigationOverview.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnWallet.SuspendLayout();
            this.pnOnlinePicture.SuspendLayout();
            this.pnGetCardID.SuspendLayout();
            this.pnEncode.SuspendLayout();
            this.pnPrint.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.panelAddNew.SuspendLayout();
            this.panel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnOverview
            // 
            this.pnOverview.BackColor = global::System.Drawing.Color.White;
            this.pnOverview.Controls.Add(this.pnAddNewCard);
            this.pnOverview.Controls.Add(this.pnSpacer);
            this.pnOverview.Controls.Add(this.pnNavContent);
            this.pnOverview.Controls.Add(this.pnSwitchToCards);
            this.pnOverview.Controls.Add(this.pnSpacerCardsList);
            this.pnOverview.Controls.Add(this.pnSwitchToListView);
            this.pnOverview.Controls.Add(this.pnSpacerNavigation);
            this.pnOverview.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnOverview.Location = new global::System.Drawing.Point(0, 46);
            this.pnOverview.Name = "pnOverview";
            this.pnOverview.Padding = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnOverview.Size = new global::System.Drawing.Size(1584, 19);
            this.pnOverview.TabIndex = 6;
            // 
            // pnAddNewCard
            // 
            this.pnAddNewCard.BackColor = global::System.Drawing.Color.Transparent;
            this.pnAddNewCard.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNewCard.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnAddNewCard.Location = new global::System.Drawing.Point(1455, 10);
            this.pnAddNewCard.Name = "pnAddNewCard";
            this.pnAddNewCard.Size = new global::System.Drawing.Size(40, 9);
            this.pnAddNewCard.TabIndex = 6;
            this.pnAddNewCard.Visible = false;
            // 
            // pnSpacer
            // 
            this.pnSpacer.BackColor = global::System.Drawing.Color.Transparent;
            this.pnSpacer.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnSpacer.Location = new global::System.Drawing.Point(1495, 10);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new global::System.Drawing.Size(10, 9);
            this.pnSpacer.TabIndex = 7;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = global::System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.lbCurrentMode);
            this.pnNavContent.Controls.Add(this.lbArrow);
            this.pnNavContent.Controls.Add(this.lbMainControl);
            this.pnNavContent.Controls.Add(this.panel3);
            this.pnNavContent.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new global::System.Drawing.Point(0, 10);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Size = new global::System.Drawing.Size(1505, 9);
            this.pnNavContent.TabIndex = 6;
            // 
            // lbCurrentMode
            // 
            this.lbCurrentMode.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.lbCurrentMode.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentMode.Location = new global::System.Drawing.Point(110, 0);
            this.lbCurrentMode.Name = "lbCurrentMode";
            this.lbCurrentMode.Size = new global::System.Drawing.Size(222, 9);
            this.lbCurrentMode.TabIndex = 12;
            this.lbCurrentMode.Text = "Stammdaten bearbeiten";
            this.lbCurrentMode.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurrentMode.Visible = false;
            // 
            // lbArrow
            // 
            this.lbArrow.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.lbArrow.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArrow.Location = new global::System.Drawing.Point(94, 0);
            this.lbArrow.Name = "lbArrow";
            this.lbArrow.Size = new global::System.Drawing.Size(16, 9);
            this.lbArrow.TabIndex = 13;
            this.lbArrow.Text = ">";
            this.lbArrow.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lbArrow.Visible = false;
            // 
            // lbMainControl
            // 
            this.lbMainControl.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.lbMainControl.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainControl.Location = new global::System.Drawing.Point(10, 0);
            this.lbMainControl.Name = "lbMainControl";
            this.lbMainControl.Size = new global::System.Drawing.Size(84, 9);
            this.lbMainControl.TabIndex = 10;
            this.lbMainControl.Text = "Stammdaten";
            this.lbMainControl.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMainControl.Visible = false;
            this.lbMainControl.Click += new global::System.EventHandler(this.lbMainControl_Click);
            this.lbMainControl.MouseEnter += new global::System.EventHandler(this.lbMainControl_MouseEnter);
            this.lbMainControl.MouseLeave += new global::System.EventHandler(this.lbMainControl_MouseLeave);
            this.lbMainControl.MouseHover += new global::System.EventHandler(this.lbMainControl_MouseHover);
            // 
            // panel3
            // 
            this.panel3.BackColor = global::System.Drawing.Color.Transparent;
            this.panel3.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new global::System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new global::System.Drawing.Size(10, 9);
            this.panel3.TabIndex = 11;
            // 
            // pnSwitchToCards
            // 
            this.pnSwitchToCards.BackColor = global::System.Drawing.Color.Transparent;
            this.pnSwitchToCards.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToCards.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnSwitchToCards.Location = new global::System.Drawing.Point(1505, 10);
            this.pnSwitchToCards.Name = "pnSwitchToCards";
            this.pnSwitchToCards.Size = new global::System.Drawing.Size(25, 9);
            this.pnSwitchToCards.TabIndex = 5;
            this.pnSwitchToCards.Visible = false;
            // 
            // pnSpacerCardsList
            // 
            this.pnSpacerCardsList.BackColor = global::System.Drawing.Color.Transparent;
            this.pnSpacerCardsList.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnSpacerCardsList.Location = new global::System.Drawing.Point(1530, 10);
            this.pnSpacerCardsList.Name = "pnSpacerCardsList";
            this.pnSpacerCardsList.Size = new global::System.Drawing.Size(10, 9);
            this.pnSpacerCardsList.TabIndex = 8;
            // 
            // pnSwitchToListView
            // 
            this.pnSwitchToListView.BackColor = global::System.Drawing.Color.Transparent;
            this.pnSwitchToListView.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToListView.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnSwitchToListView.Location = new global::System.Drawing.Point(1540, 10);
            this.pnSwitchToListView.Name = "pnSwitchToListView";
            this.pnSwitchToListView.Size = new global::System.Drawing.Size(24, 9);
            this.pnSwitchToListView.TabIndex = 3;
            this.pnSwitchToListView.Visible = false;
            // 
            // pnSpacerNavigation
            // 
            this.pnSpacerNavigation.BackColor = global::System.Drawing.Color.Transparent;
            this.pnSpacerNavigation.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnSpacerNavigation.Location = new global::System.Drawing.Point(1564, 10);
            this.pnSpacerNavigation.Name = "pnSpacerNavigation";
            this.pnSpacerNavigation.Size = new global::System.Drawing.Size(20, 9);
            this.pnSpacerNavigation.TabIndex = 4;
            // 
            // pnDataContainer
            // 
            this.pnDataContainer.AutoScroll = true;
            this.pnDataContainer.Controls.Add(this.pnCardType);
            this.pnDataContainer.Controls.Add(this.pnCustomerData);
            this.pnDataContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnDataContainer.Location = new global::System.Drawing.Point(0, 70);
            this.pnDataContainer.Name = "pnDataContainer";
            this.pnDataContainer.Padding = new global::System.Windows.Forms.Padding(10, 10, 10, 20);
            this.pnDataContainer.Size = new global::System.Drawing.Size(1584, 747);
            this.pnDataContainer.TabIndex = 7;
            // 
            // pnCardType
            // 
            this.pnCardType.AutoScroll = true;
            this.pnCardType.BackColor = global::System.Drawing.Color.White;
            this.pnCardType.Controls.Add(this.pnLayoutControlContainer);
            this.pnCardType.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnCardType.Location = new global::System.Drawing.Point(1033, 10);
            this.pnCardType.Name = "pnCardType";
            this.pnCardType.Size = new global::System.Drawing.Size(520, 717);
            this.pnCardType.TabIndex = 2;
            // 
            // pnLayoutControlContainer
            // 
            this.pnLayoutControlContainer.AutoScroll = true;
            this.pnLayoutControlContainer.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnLayoutControlContainer.Controls.Add(this.pnPreviewContent);
            this.pnLayoutControlContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnLayoutControlContainer.Location = new global::System.Drawing.Point(0, 0);
            this.pnLayoutControlContainer.Name = "pnLayoutControlContainer";
            this.pnLayoutControlContainer.Padding = new global::System.Windows.Forms.Padding(10, 0, 180, 0);
            this.pnLayoutControlContainer.Size = new global::System.Drawing.Size(520, 717);
            this.pnLayoutControlContainer.TabIndex = 3;
            // 
            // pnPreviewContent
            // 
            this.pnPreviewContent.AutoScroll = true;
            this.pnPreviewContent.Controls.Add(this.panel18);
            this.pnPreviewContent.Controls.Add(this.panel9);
            this.pnPreviewContent.Controls.Add(this.lbBackPreview);
            this.pnPreviewContent.Controls.Add(this.panel6);
            this.pnPreviewContent.Controls.Add(this.panel7);
            this.pnPreviewContent.Controls.Add(this.lbFrontPreview);
            this.pnPreviewContent.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContent.Location = new global::System.Drawing.Point(10, 0);
            this.pnPreviewContent.Name = "pnPreviewContent";
            this.pnPreviewContent.Size = new global::System.Drawing.Size(330, 717);
            this.pnPreviewContent.TabIndex = 1;
            // 
            // panel18
            // 
            this.panel18.BackColor = global::System.Drawing.Color.White;
            this.panel18.Controls.Add(this.MagicButtonPanel);
            this.panel18.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new global::System.Drawing.Point(0, 502);
            this.panel18.Name = "panel18";
            this.panel18.Size = new global::System.Drawing.Size(330, 138);
            this.panel18.TabIndex = 6;
            // 
            // MagicButtonPanel
            // 
            this.MagicButtonPanel.BackColor = global::System.Drawing.Color.White;
            this.MagicButtonPanel.Controls.Add(this.MagicButton1);
            this.MagicButtonPanel.Controls.Add(this.MagicButton2);
            this.MagicButtonPanel.Controls.Add(this.MagicButton3);
            this.MagicButtonPanel.Controls.Add(this.MagicButton4);
            this.MagicButtonPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.MagicButtonPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
            this.MagicButtonPanel.Location = new global::System.Drawing.Point(0, 0);
            this.MagicButtonPanel.Name = "MagicButtonPanel";
            this.MagicButtonPanel.Padding = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.MagicButtonPanel.Size = new global::System.Drawing.Size(330, 138);
            this.MagicButtonPanel.TabIndex = 0;
            // 
            // MagicButton1
            // 
            this.MagicButton1.Location = new global::System.Drawing.Point(13, 13);
            this.MagicButton1.Name = "MagicButton1";
            this.MagicButton1.Size = new global::System.Drawing.Size(301, 23);
            this.MagicButton1.TabIndex = 0;
            this.MagicButton1.Text = "button1";
            this.MagicButton1.UseVisualStyleBackColor = true;
            this.MagicButton1.Click += new global::System.EventHandler(this.MagicButton1_Click);
            // 
            // MagicButton2
            // 
            this.MagicButton2.Location = new global::System.Drawing.Point(13, 42);
            this.MagicButton2.Name = "MagicButton2";
            this.MagicButton2.Size = new global::System.Drawing.Size(301, 23);
            this.MagicButton2.TabIndex = 1;
            this.MagicButton2.Text = "button2";
            this.MagicButton2.UseVisualStyleBackColor = true;
            this.MagicButton2.Click += new global::System.EventHandler(this.MagicButton1_Click);
            // 
            // MagicButton3
            // 
            this.MagicButton3.Location = new global::System.Drawing.Point(13, 71);
            this.MagicButton3.Name = "MagicButton3";
            this.MagicButton3.Size = new global::System.Drawing.Size(301, 23);
            this.MagicButton3.TabIndex = 2;
            this.MagicButton3.Text = "button3";
            this.MagicButton3.UseVisualStyleBackColor = true;
            this.MagicButton3.Click += new global::System.EventHandler(this.MagicButton1_Click);
            // 
            // MagicButton4
            // 
            this.MagicButton4.Location = new global::System.Drawing.Point(13, 100);
            this.MagicButton4.Name = "MagicButton4";
            this.MagicButton4.Size = new global::System.Drawing.Size(301, 23);
            this.MagicButton4.TabIndex = 3;
            this.MagicButton4.Text = "button4";
            this.MagicButton4.UseVisualStyleBackColor = true;
            this.MagicButton4.Click += new global::System.EventHandler(this.MagicButton1_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = global::System.Drawing.Color.White;
            this.panel9.Controls.Add(this.pbLayoutBack);
            this.panel9.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new global::System.Drawing.Point(0, 277);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel9.Size = new global::System.Drawing.Size(330, 225);
            this.panel9.TabIndex = 4;
            // 
            // pbLayoutBack
            // 
            this.pbLayoutBack.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pbLayoutBack.Location = new global::System.Drawing.Point(0, 5);
            this.pbLayoutBack.Name = "pbLayoutBack";
            this.pbLayoutBack.Size = new global::System.Drawing.Size(330, 220);
            this.pbLayoutBack.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayoutBack.TabIndex = 0;
            this.pbLayoutBack.TabStop = false;
            this.pbLayoutBack.Click += new global::System.EventHandler(this.pbLayoutBack_Click);
            this.pbLayoutBack.MouseEnter += new global::System.EventHandler(this.pbLayoutBack_MouseEnter);
            this.pbLayoutBack.MouseLeave += new global::System.EventHandler(this.pbLayoutBack_MouseLeave);
            this.pbLayoutBack.MouseHover += new global::System.EventHandler(this.pbLayoutBack_MouseHover);
            // 
            // lbBackPreview
            // 
            this.lbBackPreview.AutoSize = true;
            this.lbBackPreview.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.lbBackPreview.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackPreview.Location = new global::System.Drawing.Point(0, 261);
            this.lbBackPreview.Name = "lbBackPreview";
            this.lbBackPreview.Size = new global::System.Drawing.Size(76, 16);
            this.lbBackPreview.TabIndex = 3;
            this.lbBackPreview.Text = "  Rückseite";
            // 
            // panel6
            // 
            this.panel6.BackColor = global::System.Drawing.Color.White;
            this.panel6.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new global::System.Drawing.Point(0, 241);
            this.panel6.Name = "panel6";
            this.panel6.Size = new global::System.Drawing.Size(330, 20);
            this.panel6.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.BackColor = global::System.Drawing.Color.White;
            this.panel7.Controls.Add(this.pbLayoutFront);
            this.panel7.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new global::System.Drawing.Point(0, 16);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel7.Size = new global::System.Drawing.Size(330, 225);
            this.panel7.TabIndex = 1;
            // 
            // pbLayoutFront
            // 
            this.pbLayoutFront.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pbLayoutFront.Location = new global::System.Drawing.Point(0, 5);
            this.pbLayoutFront.Name = "pbLayoutFront";
            this.pbLayoutFront.Size = new global::System.Drawing.Size(330, 220);
            this.pbLayoutFront.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayoutFront.TabIndex = 0;
            this.pbLayoutFront.TabStop = false;
            this.pbLayoutFront.Click += new global::System.EventHandler(this.pbLayoutFront_Click);
            this.pbLayoutFront.MouseEnter += new global::System.EventHandler(this.pbLayoutFront_MouseEnter);
            this.pbLayoutFront.MouseLeave += new global::System.EventHandler(this.pbLayoutFront_MouseLeave);
            this.pbLayoutFront.MouseHover += new global::System.EventHandler(this.pbLayoutFront_MouseHover);
            // 
            // lbFrontPreview
            // 
            this.lbFrontPreview.AutoSize = true;
            this.lbFrontPreview.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.lbFrontPreview.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFrontPreview.Location = new global::System.Drawing.Point(0, 0);
            this.lbFrontPreview.Name = "lbFrontPreview";
            this.lbFrontPreview.Size = new global::System.Drawing.Size(87, 16);
            this.lbFrontPreview.TabIndex = 0;
            this.lbFrontPreview.Text = "  Vorderseite";
            // 
            // pnCustomerData
            // 
            this.pnCustomerData.AutoScroll = true;
            this.pnCustomerData.BackColor = global::System.Drawing.Color.LightGray;
            this.pnCustomerData.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pnCustomerData.Controls.Add(this.pnDataOutline);
            this.pnCustomerData.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnCustomerData.Location = new global::System.Drawing.Point(10, 10);
            this.pnCustomerData.Name = "pnCustomerData";
            this.pnCustomerData.Size = new global::System.Drawing.Size(1023, 717);
            this.pnCustomerData.TabIndex = 3;
            // 
            // pnDataOutline
            // 
            this.pnDataOutline.BackColor = global::System.Drawing.Color.White;
            this.pnDataOutline.Controls.Add(this.pnBorder);
            this.pnDataOutline.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnDataOutline.Location = new global::System.Drawing.Point(0, 0);
            this.pnDataOutline.Name = "pnDataOutline";
            this.pnDataOutline.Padding = new global::System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnDataOutline.Size = new global::System.Drawing.Size(1023, 717);
            this.pnDataOutline.TabIndex = 55;
            // 
            // pnBorder
            // 
            this.pnBorder.BackColor = global::System.Drawing.Color.White;
            this.pnBorder.Controls.Add(this.pnOutlineBorder);
            this.pnBorder.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnBorder.Location = new global::System.Drawing.Point(20, 0);
            this.pnBorder.Name = "pnBorder";
            this.pnBorder.Padding = new global::System.Windows.Forms.Padding(1, 1, 5, 5);
            this.pnBorder.Size = new global::System.Drawing.Size(983, 717);
            this.pnBorder.TabIndex = 0;
            this.pnBorder.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnBorder_Paint);
            // 
            // pnOutlineBorder
            // 
            this.pnOutlineBorder.BackColor = global::System.Drawing.Color.White;
            this.pnOutlineBorder.Controls.Add(this.pnPicture);
            this.pnOutlineBorder.Controls.Add(this.pnData);
            this.pnOutlineBorder.Controls.Add(this.pnNavigation);
            this.pnOutlineBorder.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnOutlineBorder.Location = new global::System.Drawing.Point(1, 1);
            this.pnOutlineBorder.Name = "pnOutlineBorder";
            this.pnOutlineBorder.Padding = new global::System.Windows.Forms.Padding(5);
            this.pnOutlineBorder.Size = new global::System.Drawing.Size(977, 711);
            this.pnOutlineBorder.TabIndex = 55;
            this.pnOutlineBorder.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnOutlineBorder_Paint);
            // 
            // pnPicture
            // 
            this.pnPicture.Controls.Add(this.pnImageMain);
            this.pnPicture.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnPicture.Location = new global::System.Drawing.Point(598, 5);
            this.pnPicture.Name = "pnPicture";
            this.pnPicture.Size = new global::System.Drawing.Size(374, 660);
            this.pnPicture.TabIndex = 1;
            // 
            // pnImageMain
            // 
            this.pnImageMain.Controls.Add(this.btnEditImage);
            this.pnImageMain.Controls.Add(this.panel14);
            this.pnImageMain.Controls.Add(this.panel12);
            this.pnImageMain.Controls.Add(this.tabControl1);
            this.pnImageMain.Controls.Add(this.pnSigMain);
            this.pnImageMain.Controls.Add(this.btnDeletePhoto);
            this.pnImageMain.Controls.Add(this.btnAddPhotoAlt);
            this.pnImageMain.Controls.Add(this.pnImageContainer);
            this.pnImageMain.Controls.Add(this.btnAddPhoto);
            this.pnImageMain.Controls.Add(this.pnCardtypeCtrl);
            this.pnImageMain.Location = new global::System.Drawing.Point(14, 18);
            this.pnImageMain.Name = "pnImageMain";
            this.pnImageMain.Size = new global::System.Drawing.Size(363, 615);
            this.pnImageMain.TabIndex = 55;
            this.pnImageMain.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnImageMain_Paint);
            // 
            // btnEditImage
            // 
            this.btnEditImage.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditImage.FlatAppearance.BorderSize = 0;
            this.btnEditImage.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnEditImage.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnEditImage.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditImage.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnEditImage.Location = new global::System.Drawing.Point(315, 254);
            this.btnEditImage.Name = "btnEditImage";
            this.btnEditImage.Size = new global::System.Drawing.Size(40, 40);
            this.btnEditImage.TabIndex = 63;
            this.btnEditImage.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditImage.UseVisualStyleBackColor = true;
            this.btnEditImage.Click += new global::System.EventHandler(this.btnEditImage_Click);
            this.btnEditImage.MouseEnter += new global::System.EventHandler(this.btnEditImage_MouseEnter);
            this.btnEditImage.MouseLeave += new global::System.EventHandler(this.btnEditImage_MouseLeave);
            this.btnEditImage.MouseHover += new global::System.EventHandler(this.btnEditImage_MouseHover);
            // 
            // panel14
            // 
            this.panel14.Location = new global::System.Drawing.Point(21, 348);
            this.panel14.Name = "panel14";
            this.panel14.Size = new global::System.Drawing.Size(287, 10);
            this.panel14.TabIndex = 62;
            // 
            // panel12
            // 
            this.panel12.Location = new global::System.Drawing.Point(298, 90);
            this.panel12.Name = "panel12";
            this.panel12.Size = new global::System.Drawing.Size(10, 265);
            this.panel12.TabIndex = 61;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_SysImage);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new global::System.Drawing.Point(19, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new global::System.Drawing.Size(290, 293);
            this.tabControl1.TabIndex = 56;
            // 
            // tab_SysImage
            // 
            this.tab_SysImage.BackColor = global::System.Drawing.Color.White;
            this.tab_SysImage.Controls.Add(this.pnPicFrame);
            this.tab_SysImage.Location = new global::System.Drawing.Point(4, 24);
            this.tab_SysImage.Name = "tab_SysImage";
            this.tab_SysImage.Padding = new global::System.Windows.Forms.Padding(3);
            this.tab_SysImage.Size = new global::System.Drawing.Size(282, 265);
            this.tab_SysImage.TabIndex = 0;
            this.tab_SysImage.Text = "Sys_Bild";
            this.tab_SysImage.Paint += new global::System.Windows.Forms.PaintEventHandler(this.tabPage1_Paint);
            // 
            // pnPicFrame
            // 
            this.pnPicFrame.BackColor = global::System.Drawing.Color.White;
            this.pnPicFrame.Controls.Add(this.pbCustomerPicture);
            this.pnPicFrame.Location = new global::System.Drawing.Point(50, 13);
            this.pnPicFrame.Name = "pnPicFrame";
            this.pnPicFrame.Padding = new global::System.Windows.Forms.Padding(5);
            this.pnPicFrame.Size = new global::System.Drawing.Size(180, 240);
            this.pnPicFrame.TabIndex = 55;
            this.pnPicFrame.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnPicFrame_Paint);
            // 
            // pbCustomerPicture
            // 
            this.pbCustomerPicture.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pbCustomerPicture.Location = new global::System.Drawing.Point(5, 5);
            this.pbCustomerPicture.Name = "pbCustomerPicture";
            this.pbCustomerPicture.Size = new global::System.Drawing.Size(170, 230);
            this.pbCustomerPicture.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCustomerPicture.TabIndex = 0;
            this.pbCustomerPicture.TabStop = false;
            this.pbCustomerPicture.DoubleClick += new global::System.EventHandler(this.btnAddNewPicture_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = global::System.Drawing.Color.White;
            this.tabPage2.Location = new global::System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new global::System.Drawing.Size(282, 265);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // pnSigMain
            // 
            this.pnSigMain.Controls.Add(this.lbSignature);
            this.pnSigMain.Controls.Add(this.pnSigContainer);
            this.pnSigMain.Controls.Add(this.btnAddSig);
            this.pnSigMain.Controls.Add(this.btnDelSig);
            this.pnSigMain.Location = new global::System.Drawing.Point(8, 371);
            this.pnSigMain.Name = "pnSigMain";
            this.pnSigMain.Size = new global::System.Drawing.Size(355, 123);
            this.pnSigMain.TabIndex = 60;
            this.pnSigMain.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnSigMain_Paint);
            // 
            // lbSignature
            // 
            this.lbSignature.AutoSize = true;
            this.lbSignature.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSignature.Location = new global::System.Drawing.Point(20, 6);
            this.lbSignature.Name = "lbSignature";
            this.lbSignature.Size = new global::System.Drawing.Size(64, 14);
            this.lbSignature.TabIndex = 59;
            this.lbSignature.Text = "Unterschrift";
            // 
            // pnSigContainer
            // 
            this.pnSigContainer.BackColor = global::System.Drawing.Color.White;
            this.pnSigContainer.Controls.Add(this.pbSignature);
            this.pnSigContainer.Location = new global::System.Drawing.Point(9, 14);
            this.pnSigContainer.Name = "pnSigContainer";
            this.pnSigContainer.Padding = new global::System.Windows.Forms.Padding(5);
            this.pnSigContainer.Size = new global::System.Drawing.Size(290, 92);
            this.pnSigContainer.TabIndex = 56;
            this.pnSigContainer.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnPicFrame_Paint);
            // 
            // pbSignature
            // 
            this.pbSignature.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pbSignature.Location = new global::System.Drawing.Point(5, 5);
            this.pbSignature.Name = "pbSignature";
            this.pbSignature.Size = new global::System.Drawing.Size(280, 82);
            this.pbSignature.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSignature.TabIndex = 0;
            this.pbSignature.TabStop = false;
            this.pbSignature.DoubleClick += new global::System.EventHandler(this.btnAddSig_Click);
            // 
            // btnAddSig
            // 
            this.btnAddSig.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddSig.FlatAppearance.BorderSize = 0;
            this.btnAddSig.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddSig.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSig.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSig.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnAddSig.Location = new global::System.Drawing.Point(312, 14);
            this.btnAddSig.Name = "btnAddSig";
            this.btnAddSig.Size = new global::System.Drawing.Size(30, 30);
            this.btnAddSig.TabIndex = 57;
            this.btnAddSig.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddSig.UseVisualStyleBackColor = true;
            this.btnAddSig.Click += new global::System.EventHandler(this.btnAddSig_Click);
            this.btnAddSig.MouseEnter += new global::System.EventHandler(this.btnAddSig_MouseEnter);
            this.btnAddSig.MouseLeave += new global::System.EventHandler(this.btnAddSig_MouseLeave);
            this.btnAddSig.MouseHover += new global::System.EventHandler(this.btnAddSig_MouseHover);
            // 
            // btnDelSig
            // 
            this.btnDelSig.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelSig.FlatAppearance.BorderSize = 0;
            this.btnDelSig.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnDelSig.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnDelSig.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelSig.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnDelSig.Location = new global::System.Drawing.Point(312, 53);
            this.btnDelSig.Name = "btnDelSig";
            this.btnDelSig.Size = new global::System.Drawing.Size(30, 30);
            this.btnDelSig.TabIndex = 58;
            this.btnDelSig.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelSig.UseVisualStyleBackColor = true;
            this.btnDelSig.Click += new global::System.EventHandler(this.btnDelSig_Click);
            this.btnDelSig.MouseEnter += new global::System.EventHandler(this.btnDelSig_MouseEnter);
            this.btnDelSig.MouseLeave += new global::System.EventHandler(this.btnDelSig_MouseLeave);
            this.btnDelSig.MouseHover += new global::System.EventHandler(this.btnDelSig_MouseHover);
            // 
            // btnDeletePhoto
            // 
            this.btnDeletePhoto.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeletePhoto.FlatAppearance.BorderSize = 0;
            this.btnDeletePhoto.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnDeletePhoto.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletePhoto.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeletePhoto.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnDeletePhoto.Location = new global::System.Drawing.Point(315, 303);
            this.btnDeletePhoto.Name = "btnDeletePhoto";
            this.btnDeletePhoto.Size = new global::System.Drawing.Size(40, 40);
            this.btnDeletePhoto.TabIndex = 2;
            this.btnDeletePhoto.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeletePhoto.UseVisualStyleBackColor = true;
            this.btnDeletePhoto.Click += new global::System.EventHandler(this.btnDeletePicture_Click);
            this.btnDeletePhoto.MouseEnter += new global::System.EventHandler(this.btnDeletePhoto_MouseEnter);
            this.btnDeletePhoto.MouseLeave += new global::System.EventHandler(this.btnDeletePhoto_MouseLeave);
            this.btnDeletePhoto.MouseHover += new global::System.EventHandler(this.btnDeletePhoto_MouseHover);
            // 
            // btnAddPhotoAlt
            // 
            this.btnAddPhotoAlt.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPhotoAlt.FlatAppearance.BorderSize = 0;
            this.btnAddPhotoAlt.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddPhotoAlt.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPhotoAlt.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPhotoAlt.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnAddPhotoAlt.Location = new global::System.Drawing.Point(315, 136);
            this.btnAddPhotoAlt.Name = "btnAddPhotoAlt";
            this.btnAddPhotoAlt.Size = new global::System.Drawing.Size(40, 40);
            this.btnAddPhotoAlt.TabIndex = 1;
            this.btnAddPhotoAlt.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPhotoAlt.UseVisualStyleBackColor = true;
            this.btnAddPhotoAlt.Click += new global::System.EventHandler(this.btnAddPhotoAlt_Click);
            this.btnAddPhotoAlt.MouseEnter += new global::System.EventHandler(this.btnAddPhotoAlt_MouseEnter);
            this.btnAddPhotoAlt.MouseLeave += new global::System.EventHandler(this.btnAddPhotoAlt_MouseLeave);
            this.btnAddPhotoAlt.MouseHover += new global::System.EventHandler(this.btnAddPhotoAlt_MouseHover);
            // 
            // pnImageContainer
            // 
            this.pnImageContainer.Location = new global::System.Drawing.Point(8, 623);
            this.pnImageContainer.Name = "pnImageContainer";
            this.pnImageContainer.Size = new global::System.Drawing.Size(290, 41);
            this.pnImageContainer.TabIndex = 0;
            this.pnImageContainer.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnImageContainer_Paint);
            // 
            // btnAddPhoto
            // 
            this.btnAddPhoto.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPhoto.FlatAppearance.BorderSize = 0;
            this.btnAddPhoto.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddPhoto.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPhoto.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPhoto.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnAddPhoto.Location = new global::System.Drawing.Point(315, 93);
            this.btnAddPhoto.Name = "btnAddPhoto";
            this.btnAddPhoto.Size = new global::System.Drawing.Size(40, 40);
            this.btnAddPhoto.TabIndex = 0;
            this.btnAddPhoto.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPhoto.UseVisualStyleBackColor = true;
            this.btnAddPhoto.Click += new global::System.EventHandler(this.btnAddNewPicture_Click);
            this.btnAddPhoto.MouseEnter += new global::System.EventHandler(this.btnAddPhoto_MouseEnter);
            this.btnAddPhoto.MouseLeave += new global::System.EventHandler(this.btnAddPhoto_MouseLeave);
            this.btnAddPhoto.MouseHover += new global::System.EventHandler(this.btnAddPhoto_MouseHover);
            // 
            // pnCardtypeCtrl
            // 
            this.pnCardtypeCtrl.Controls.Add(this.pnSelectedCardtypes);
            this.pnCardtypeCtrl.Controls.Add(this.pnCardtypeSel);
            this.pnCardtypeCtrl.Location = new global::System.Drawing.Point(12, 0);
            this.pnCardtypeCtrl.Name = "pnCardtypeCtrl";
            this.pnCardtypeCtrl.Size = new global::System.Drawing.Size(323, 58);
            this.pnCardtypeCtrl.TabIndex = 54;
            // 
            // pnSelectedCardtypes
            // 
            this.pnSelectedCardtypes.Controls.Add(this.pnFilterElements);
            this.pnSelectedCardtypes.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnSelectedCardtypes.Location = new global::System.Drawing.Point(0, 49);
            this.pnSelectedCardtypes.Name = "pnSelectedCardtypes";
            this.pnSelectedCardtypes.Size = new global::System.Drawing.Size(323, 9);
            this.pnSelectedCardtypes.TabIndex = 7;
            // 
            // pnFilterElements
            // 
            this.pnFilterElements.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
            this.pnFilterElements.Location = new global::System.Drawing.Point(0, 6);
            this.pnFilterElements.Name = "pnFilterElements";
            this.pnFilterElements.Size = new global::System.Drawing.Size(190, 254);
            this.pnFilterElements.TabIndex = 0;
            // 
            // pnCardtypeSel
            // 
            this.pnCardtypeSel.BackColor = global::System.Drawing.Color.White;
            this.pnCardtypeSel.Controls.Add(this.pnAddLayout);
            this.pnCardtypeSel.Controls.Add(this.panel1);
            this.pnCardtypeSel.Controls.Add(this.lbCArdtype);
            this.pnCardtypeSel.Controls.Add(this.pnCbContainer);
            this.pnCardtypeSel.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeSel.Location = new global::System.Drawing.Point(0, 0);
            this.pnCardtypeSel.Name = "pnCardtypeSel";
            this.pnCardtypeSel.Size = new global::System.Drawing.Size(323, 49);
            this.pnCardtypeSel.TabIndex = 6;
            // 
            // pnAddLayout
            // 
            this.pnAddLayout.BackColor = global::System.Drawing.Color.White;
            this.pnAddLayout.BackgroundImage = global::NorvaLix.Properties.Resources.add_plus_button;
            this.pnAddLayout.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddLayout.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnAddLayout.Location = new global::System.Drawing.Point(315, 0);
            this.pnAddLayout.Name = "pnAddLayout";
            this.pnAddLayout.Size = new global::System.Drawing.Size(20, 49);
            this.pnAddLayout.TabIndex = 1;
            this.pnAddLayout.Visible = false;
            this.pnAddLayout.Click += new global::System.EventHandler(this.pnAddLayout_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.Color.White;
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new global::System.Drawing.Point(305, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(10, 49);
            this.panel1.TabIndex = 6;
            // 
            // lbCArdtype
            // 
            this.lbCArdtype.AutoSize = true;
            this.lbCArdtype.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCArdtype.Location = new global::System.Drawing.Point(13, 0);
            this.lbCArdtype.Name = "lbCArdtype";
            this.lbCArdtype.Size = new global::System.Drawing.Size(66, 14);
            this.lbCArdtype.TabIndex = 23;
            this.lbCArdtype.Text = "Ausweistyp";
            // 
            // pnCbContainer
            // 
            this.pnCbContainer.BackColor = global::System.Drawing.Color.White;
            this.pnCbContainer.Controls.Add(this.pnComboSubContainer);
            this.pnCbContainer.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnCbContainer.Location = new global::System.Drawing.Point(0, 0);
            this.pnCbContainer.Margin = new global::System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pnCbContainer.Name = "pnCbContainer";
            this.pnCbContainer.Padding = new global::System.Windows.Forms.Padding(5, 6, 5, 5);
            this.pnCbContainer.Size = new global::System.Drawing.Size(305, 49);
            this.pnCbContainer.TabIndex = 2;
            // 
            // pnComboSubContainer
            // 
            this.pnComboSubContainer.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pnComboSubContainer.Controls.Add(this.cbLayoutNames);
            this.pnComboSubContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnComboSubContainer.Location = new global::System.Drawing.Point(5, 6);
            this.pnComboSubContainer.Name = "pnComboSubContainer";
            this.pnComboSubContainer.Padding = new global::System.Windows.Forms.Padding(5, 7, 5, 5);
            this.pnComboSubContainer.Size = new global::System.Drawing.Size(295, 38);
            this.pnComboSubContainer.TabIndex = 4;
            this.pnComboSubContainer.Paint += new global::System.Windows.Forms.PaintEventHandler(this.pnComboSubContainer_Paint);
            // 
            // cbLayoutNames
            // 
            this.cbLayoutNames.BackColor = global::System.Drawing.Color.White;
            this.cbLayoutNames.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.cbLayoutNames.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayoutNames.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cbLayoutNames.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLayoutNames.FormattingEnabled = true;
            this.cbLayoutNames.Items.AddRange(new object[] {
            "Mitarbeiter",
            "Parkausweis",
            "Sonst noch was"});
            this.cbLayoutNames.Location = new global::System.Drawing.Point(5, 7);
            this.cbLayoutNames.Name = "cbLayoutNames";
            this.cbLayoutNames.Size = new global::System.Drawing.Size(285, 24);
            this.cbLayoutNames.TabIndex = 22;
            this.cbLayoutNames.SelectedIndexChanged += new global::System.EventHandler(this.cbLayoutNames_SelectedIndexChanged);
            // 
            // pnData
            // 
            this.pnData.Controls.Add(this.pnPrioFieldsContainer);
            this.pnData.Controls.Add(this.pnCardDataContainer);
            this.pnData.Controls.Add(this.pnDataNavigation);
            this.pnData.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnData.Location = new global::System.Drawing.Point(5, 5);
            this.pnData.Name = "pnData";
            this.pnData.Padding = new global::System.Windows.Forms.Padding(25, 0, 0, 0);
            this.pnData.Size = new global::System.Drawing.Size(593, 660);
            this.pnData.TabIndex = 0;
            // 
            // pnPrioFieldsContainer
            // 
            this.pnPrioFieldsContainer.BackColor = global::System.Drawing.Color.White;
            this.pnPrioFieldsContainer.Controls.Add(this.flowPrioFields);
            this.pnPrioFieldsContainer.Controls.Add(this.pnPrioData);
            this.pnPrioFieldsContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnPrioFieldsContainer.Location = new global::System.Drawing.Point(25, 230);
            this.pnPrioFieldsContainer.Name = "pnPrioFieldsContainer";
            this.pnPrioFieldsContainer.Size = new global::System.Drawing.Size(568, 394);
            this.pnPrioFieldsContainer.TabIndex = 54;
            this.pnPrioFieldsContainer.Visible = false;
            // 
            // flowPrioFields
            // 
            this.flowPrioFields.AutoScroll = true;
            this.flowPrioFields.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.flowPrioFields.Location = new global::System.Drawing.Point(0, 32);
            this.flowPrioFields.Name = "flowPrioFields";
            this.flowPrioFields.Size = new global::System.Drawing.Size(568, 362);
            this.flowPrioFields.TabIndex = 2;
            // 
            // pnPrioData
            // 
            this.pnPrioData.Controls.Add(this.lbPrioData);
            this.pnPrioData.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnPrioData.Location = new global::System.Drawing.Point(0, 0);
            this.pnPrioData.Name = "pnPrioData";
            this.pnPrioData.Size = new global::System.Drawing.Size(568, 32);
            this.pnPrioData.TabIndex = 3;
            // 
            // lbPrioData
            // 
            this.lbPrioData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lbPrioData.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrioData.Location = new global::System.Drawing.Point(0, 0);
            this.lbPrioData.Name = "lbPrioData";
            this.lbPrioData.Size = new global::System.Drawing.Size(568, 32);
            this.lbPrioData.TabIndex = 11;
            this.lbPrioData.Text = "Stammdaten";
            this.lbPrioData.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCardDataContainer
            // 
            this.pnCardDataContainer.Controls.Add(this.flowCarddata);
            this.pnCardDataContainer.Controls.Add(this.pnCarddataHeader);
            this.pnCardDataContainer.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnCardDataContainer.Location = new global::System.Drawing.Point(25, 0);
            this.pnCardDataContainer.Name = "pnCardDataContainer";
            this.pnCardDataContainer.Size = new global::System.Drawing.Size(568, 230);
            this.pnCardDataContainer.TabIndex = 54;
            this.pnCardDataContainer.Visible = false;
            // 
            // flowCarddata
            // 
            this.flowCarddata.AutoScroll = true;
            this.flowCarddata.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.flowCarddata.Location = new global::System.Drawing.Point(0, 36);
            this.flowCarddata.Name = "flowCarddata";
            this.flowCarddata.Size = new global::System.Drawing.Size(568, 194);
            this.flowCarddata.TabIndex = 0;
            // 
            // pnCarddataHeader
            // 
            this.pnCarddataHeader.Controls.Add(this.lbCarddata);
            this.pnCarddataHeader.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnCarddataHeader.Location = new global::System.Drawing.Point(0, 0);
            this.pnCarddataHeader.Name = "pnCarddataHeader";
            this.pnCarddataHeader.Size = new global::System.Drawing.Size(568, 36);
            this.pnCarddataHeader.TabIndex = 0;
            // 
            // lbCarddata
            // 
            this.lbCarddata.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lbCarddata.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCarddata.Location = new global::System.Drawing.Point(0, 0);
            this.lbCarddata.Name = "lbCarddata";
            this.lbCarddata.Size = new global::System.Drawing.Size(568, 36);
            this.lbCarddata.TabIndex = 11;
            this.lbCarddata.Text = "Ausweisdaten";
            this.lbCarddata.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnDataNavigation
            // 
            this.pnDataNavigation.Controls.Add(this.lbRequiredField);
            this.pnDataNavigation.Controls.Add(this.label1);
            this.pnDataNavigation.Controls.Add(this.pnShowAllDataContainer);
            this.pnDataNavigation.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnDataNavigation.Location = new global::System.Drawing.Point(25, 624);
            this.pnDataNavigation.Name = "pnDataNavigation";
            this.pnDataNavigation.Size = new global::System.Drawing.Size(568, 36);
            this.pnDataNavigation.TabIndex = 1;
            // 
            // lbRequiredField
            // 
            this.lbRequiredField.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lbRequiredField.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRequiredField.Location = new global::System.Drawing.Point(11, 0);
            this.lbRequiredField.Name = "lbRequiredField";
            this.lbRequiredField.Size = new global::System.Drawing.Size(369, 36);
            this.lbRequiredField.TabIndex = 11;
            this.lbRequiredField.Text = "Required Field Text";
            this.lbRequiredField.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = global::System.Drawing.Color.White;
            this.label1.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = global::System.Drawing.Color.Red;
            this.label1.Location = new global::System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(11, 36);
            this.label1.TabIndex = 13;
            this.label1.Text = "*";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnShowAllDataContainer
            // 
            this.pnShowAllDataContainer.Controls.Add(this.lbShowAllData);
            this.pnShowAllDataContainer.Controls.Add(this.pnShowAllData);
            this.pnShowAllDataContainer.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnShowAllDataContainer.Location = new global::System.Drawing.Point(380, 0);
            this.pnShowAllDataContainer.Name = "pnShowAllDataContainer";
            this.pnShowAllDataContainer.Padding = new global::System.Windows.Forms.Padding(8);
            this.pnShowAllDataContainer.Size = new global::System.Drawing.Size(188, 36);
            this.pnShowAllDataContainer.TabIndex = 12;
            this.pnShowAllDataContainer.Visible = false;
            // 
            // lbShowAllData
            // 
            this.lbShowAllData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lbShowAllData.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbShowAllData.Location = new global::System.Drawing.Point(8, 8);
            this.lbShowAllData.Name = "lbShowAllData";
            this.lbShowAllData.Size = new global::System.Drawing.Size(150, 20);
            this.lbShowAllData.TabIndex = 14;
            this.lbShowAllData.Text = "Anzeigen";
            this.lbShowAllData.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnShowAllData
            // 
            this.pnShowAllData.BackgroundImage = global::NorvaLix.Properties.Resources.downwards_arrow_key;
            this.pnShowAllData.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnShowAllData.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.pnShowAllData.Location = new global::System.Drawing.Point(158, 8);
            this.pnShowAllData.Name = "pnShowAllData";
            this.pnShowAllData.Size = new global::System.Drawing.Size(22, 20);
            this.pnShowAllData.TabIndex = 13;
            this.pnShowAllData.Click += new global::System.EventHandler(this.pnShowAllData_Click);
            // 
            // pnNavigation
            // 
            this.pnNavigation.BackColor = global::System.Drawing.Color.LightGray;
            this.pnNavigation.Controls.Add(this.ucPageInfoDockLeft1);
            this.pnNavigation.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnNavigation.Location = new global::System.Drawing.Point(5, 665);
            this.pnNavigation.Name = "pnNavigation";
            this.pnNavigation.Padding = new global::System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnNavigation.Size = new global::System.Drawing.Size(967, 41);
            this.pnNavigation.TabIndex = 5;
            // 
            // ucPageInfoDockLeft1
            // 
            this.ucPageInfoDockLeft1.BackColor = global::System.Drawing.Color.White;
            this.ucPageInfoDockLeft1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ucPageInfoDockLeft1.Location = new global::System.Drawing.Point(0, 1);
            this.ucPageInfoDockLeft1.Name = "ucPageInfoDockLeft1";
            this.ucPageInfoDockLeft1.Size = new global::System.Drawing.Size(967, 40);
            this.ucPageInfoDockLeft1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new global::System.Drawing.Point(0, 65);
            this.panel5.Name = "panel5";
            this.panel5.Size = new global::System.Drawing.Size(1584, 5);
            this.panel5.TabIndex = 15;
            // 
            // pnNavigationOverview
            // 
            this.pnNavigationOverview.BackColor = global::System.Drawing.Color.White;
            this.pnNavigationOverview.Controls.Add(this.panel10);
            this.pnNavigationOverview.Controls.Add(this.panel17);
            this.pnNavigationOverview.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnNavigationOverview.Location = new global::System.Drawing.Point(0, 0);
            this.pnNavigationOverview.Name = "pnNavigationOverview";
            this.pnNavigationOverview.Size = new global::System.Drawing.Size(1584, 46);
            this.pnNavigationOverview.TabIndex = 9;
            // 
            // panel10
            // 
            this.panel10.AutoScroll = true;
            this.panel10.BackColor = global::System.Drawing.Color.White;
            this.panel10.Controls.Add(this.pnWallet);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Controls.Add(this.pnOnlinePicture);
            this.panel10.Controls.Add(this.panel13);
            this.panel10.Controls.Add(this.pnGetCardID);
            this.panel10.Controls.Add(this.pnGetCardIDSeparator);
            this.panel10.Controls.Add(this.pnEncode);
            this.panel10.Controls.Add(this.pnEncodeSeparator);
            this.panel10.Controls.Add(this.pnPrint);
            this.panel10.Controls.Add(this.panel8);
            this.panel10.Controls.Add(this.pnSave);
            this.panel10.Controls.Add(this.panel4);
            this.panel10.Controls.Add(this.panelAddNew);
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Controls.Add(this.panel15);
            this.panel10.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new global::System.Drawing.Point(22, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new global::System.Windows.Forms.Padding(5, 3, 0, 3);
            this.panel10.Size = new global::System.Drawing.Size(1562, 46);
            this.panel10.TabIndex = 6;
            // 
            // pnWallet
            // 
            this.pnWallet.BackColor = global::System.Drawing.Color.White;
            this.pnWallet.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnWallet.Controls.Add(this.btnWallet);
            this.pnWallet.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnWallet.Location = new global::System.Drawing.Point(1030, 3);
            this.pnWallet.Name = "pnWallet";
            this.pnWallet.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnWallet.Size = new global::System.Drawing.Size(137, 40);
            this.pnWallet.TabIndex = 59;
            this.pnWallet.Visible = false;
            this.pnWallet.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnWallet
            // 
            this.btnWallet.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnWallet.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnWallet.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnWallet.FlatAppearance.BorderSize = 0;
            this.btnWallet.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnWallet.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnWallet.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnWallet.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnWallet.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnWallet.Location = new global::System.Drawing.Point(12, 5);
            this.btnWallet.Name = "btnWallet";
            this.btnWallet.Size = new global::System.Drawing.Size(113, 28);
            this.btnWallet.TabIndex = 0;
            this.btnWallet.Text = "  Wallet";
            this.btnWallet.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWallet.UseVisualStyleBackColor = true;
            this.btnWallet.Click += new global::System.EventHandler(this.btnWallet_Click);
            this.btnWallet.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnWallet.MouseEnter += new global::System.EventHandler(this.btnWallet_MouseEnter);
            this.btnWallet.MouseLeave += new global::System.EventHandler(this.btnWallet_MouseLeave);
            this.btnWallet.MouseHover += new global::System.EventHandler(this.btnWallet_MouseHover);
            // 
            // panel11
            // 
            this.panel11.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new global::System.Drawing.Point(1020, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new global::System.Drawing.Size(10, 40);
            this.panel11.TabIndex = 60;
            // 
            // pnOnlinePicture
            // 
            this.pnOnlinePicture.BackColor = global::System.Drawing.Color.White;
            this.pnOnlinePicture.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnOnlinePicture.Controls.Add(this.btnOnlinePicture);
            this.pnOnlinePicture.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnOnlinePicture.Location = new global::System.Drawing.Point(862, 3);
            this.pnOnlinePicture.Name = "pnOnlinePicture";
            this.pnOnlinePicture.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnOnlinePicture.Size = new global::System.Drawing.Size(158, 40);
            this.pnOnlinePicture.TabIndex = 57;
            this.pnOnlinePicture.Visible = false;
            this.pnOnlinePicture.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnOnlinePicture
            // 
            this.btnOnlinePicture.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnlinePicture.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnOnlinePicture.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOnlinePicture.FlatAppearance.BorderSize = 0;
            this.btnOnlinePicture.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnOnlinePicture.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlinePicture.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnOnlinePicture.Location = new global::System.Drawing.Point(12, 5);
            this.btnOnlinePicture.Name = "btnOnlinePicture";
            this.btnOnlinePicture.Size = new global::System.Drawing.Size(134, 28);
            this.btnOnlinePicture.TabIndex = 0;
            this.btnOnlinePicture.Text = "  Bild anfordern";
            this.btnOnlinePicture.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOnlinePicture.UseVisualStyleBackColor = true;
            this.btnOnlinePicture.Click += new global::System.EventHandler(this.btnOnlinePicture_Click);
            this.btnOnlinePicture.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnOnlinePicture.MouseEnter += new global::System.EventHandler(this.btnOnlinePicture_MouseEnter);
            this.btnOnlinePicture.MouseLeave += new global::System.EventHandler(this.btnOnlinePicture_MouseLeave);
            this.btnOnlinePicture.MouseHover += new global::System.EventHandler(this.btnOnlinePicture_MouseHover);
            // 
            // panel13
            // 
            this.panel13.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new global::System.Drawing.Point(852, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new global::System.Drawing.Size(10, 40);
            this.panel13.TabIndex = 58;
            // 
            // pnGetCardID
            // 
            this.pnGetCardID.BackColor = global::System.Drawing.Color.White;
            this.pnGetCardID.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnGetCardID.Controls.Add(this.btnGetCardID);
            this.pnGetCardID.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnGetCardID.Location = new global::System.Drawing.Point(700, 3);
            this.pnGetCardID.Name = "pnGetCardID";
            this.pnGetCardID.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnGetCardID.Size = new global::System.Drawing.Size(152, 40);
            this.pnGetCardID.TabIndex = 63;
            this.pnGetCardID.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnGetCardID
            // 
            this.btnGetCardID.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnGetCardID.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnGetCardID.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnGetCardID.FlatAppearance.BorderSize = 0;
            this.btnGetCardID.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnGetCardID.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnGetCardID.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnGetCardID.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnGetCardID.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetCardID.Location = new global::System.Drawing.Point(12, 5);
            this.btnGetCardID.Name = "btnGetCardID";
            this.btnGetCardID.Size = new global::System.Drawing.Size(128, 28);
            this.btnGetCardID.TabIndex = 0;
            this.btnGetCardID.Text = "  + Ausweisnummer";
            this.btnGetCardID.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGetCardID.UseVisualStyleBackColor = true;
            this.btnGetCardID.Click += new global::System.EventHandler(this.btnGetCardID_Click);
            this.btnGetCardID.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnGetCardID.MouseEnter += new global::System.EventHandler(this.btnGetCardID_MouseEnter);
            this.btnGetCardID.MouseLeave += new global::System.EventHandler(this.btnGetCardID_MouseLeave);
            this.btnGetCardID.MouseHover += new global::System.EventHandler(this.btnGetCardID_MouseHover);
            // 
            // pnGetCardIDSeparator
            // 
            this.pnGetCardIDSeparator.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnGetCardIDSeparator.Location = new global::System.Drawing.Point(690, 3);
            this.pnGetCardIDSeparator.Name = "pnGetCardIDSeparator";
            this.pnGetCardIDSeparator.Size = new global::System.Drawing.Size(10, 40);
            this.pnGetCardIDSeparator.TabIndex = 64;
            // 
            // pnEncode
            // 
            this.pnEncode.BackColor = global::System.Drawing.Color.White;
            this.pnEncode.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnEncode.Controls.Add(this.btnEncode);
            this.pnEncode.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnEncode.Location = new global::System.Drawing.Point(561, 3);
            this.pnEncode.Name = "pnEncode";
            this.pnEncode.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnEncode.Size = new global::System.Drawing.Size(129, 40);
            this.pnEncode.TabIndex = 61;
            this.pnEncode.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnEncode
            // 
            this.btnEncode.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnEncode.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnEncode.FlatAppearance.BorderSize = 0;
            this.btnEncode.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnEncode.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnEncode.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnEncode.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnEncode.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEncode.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnEncode.Location = new global::System.Drawing.Point(12, 5);
            this.btnEncode.Name = "btnEncode";
            this.btnEncode.Size = new global::System.Drawing.Size(105, 28);
            this.btnEncode.TabIndex = 0;
            this.btnEncode.Text = "  Codieren";
            this.btnEncode.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEncode.UseVisualStyleBackColor = true;
            this.btnEncode.Click += new global::System.EventHandler(this.btnEncode_Click);
            this.btnEncode.MouseEnter += new global::System.EventHandler(this.btnEncode_MouseEnter);
            this.btnEncode.MouseLeave += new global::System.EventHandler(this.btnEncode_MouseLeave);
            this.btnEncode.MouseHover += new global::System.EventHandler(this.btnEncode_MouseHover);
            // 
            // pnEncodeSeparator
            // 
            this.pnEncodeSeparator.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnEncodeSeparator.Location = new global::System.Drawing.Point(551, 3);
            this.pnEncodeSeparator.Name = "pnEncodeSeparator";
            this.pnEncodeSeparator.Size = new global::System.Drawing.Size(10, 40);
            this.pnEncodeSeparator.TabIndex = 62;
            // 
            // pnPrint
            // 
            this.pnPrint.BackColor = global::System.Drawing.Color.White;
            this.pnPrint.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnPrint.Controls.Add(this.btnPrintData);
            this.pnPrint.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnPrint.Location = new global::System.Drawing.Point(422, 3);
            this.pnPrint.Name = "pnPrint";
            this.pnPrint.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnPrint.Size = new global::System.Drawing.Size(129, 40);
            this.pnPrint.TabIndex = 49;
            this.pnPrint.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnPrintData
            // 
            this.btnPrintData.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrintData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnPrintData.FlatAppearance.BorderSize = 0;
            this.btnPrintData.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnPrintData.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnPrintData.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnPrintData.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintData.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintData.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnPrintData.Location = new global::System.Drawing.Point(12, 5);
            this.btnPrintData.Name = "btnPrintData";
            this.btnPrintData.Size = new global::System.Drawing.Size(105, 28);
            this.btnPrintData.TabIndex = 0;
            this.btnPrintData.Text = "  Drucken";
            this.btnPrintData.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrintData.UseVisualStyleBackColor = true;
            this.btnPrintData.Click += new global::System.EventHandler(this.btnPrint_Click);
            this.btnPrintData.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnPrintData.MouseEnter += new global::System.EventHandler(this.btnPrintData_MouseEnter);
            this.btnPrintData.MouseLeave += new global::System.EventHandler(this.btnPrintData_MouseLeave);
            this.btnPrintData.MouseHover += new global::System.EventHandler(this.btnPrintData_MouseHover);
            // 
            // panel8
            // 
            this.panel8.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new global::System.Drawing.Point(412, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new global::System.Drawing.Size(10, 40);
            this.panel8.TabIndex = 56;
            // 
            // pnSave
            // 
            this.pnSave.BackColor = global::System.Drawing.Color.White;
            this.pnSave.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.pnSave.Location = new global::System.Drawing.Point(283, 3);
            this.pnSave.Name = "pnSave";
            this.pnSave.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.pnSave.Size = new global::System.Drawing.Size(129, 40);
            this.pnSave.TabIndex = 47;
            this.pnSave.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnSave.Location = new global::System.Drawing.Point(12, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(105, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "  Speichern";
            this.btnSave.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.EnabledChanged += new global::System.EventHandler(this.btnSave_EnabledChanged);
            this.btnSave.Click += new global::System.EventHandler(this.SaveCustomer_Click);
            this.btnSave.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnSave.MouseEnter += new global::System.EventHandler(this.btnSave_MouseEnter);
            this.btnSave.MouseLeave += new global::System.EventHandler(this.btnSave_MouseLeave);
            this.btnSave.MouseHover += new global::System.EventHandler(this.btnSave_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new global::System.Drawing.Point(273, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new global::System.Drawing.Size(10, 40);
            this.panel4.TabIndex = 55;
            // 
            // panelAddNew
            // 
            this.panelAddNew.BackColor = global::System.Drawing.Color.White;
            this.panelAddNew.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.panelAddNew.Controls.Add(this.btnAddNew);
            this.panelAddNew.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panelAddNew.Location = new global::System.Drawing.Point(144, 3);
            this.panelAddNew.Name = "panelAddNew";
            this.panelAddNew.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.panelAddNew.Size = new global::System.Drawing.Size(129, 40);
            this.panelAddNew.TabIndex = 50;
            this.panelAddNew.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnAddNew.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNew.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnAddNew.Location = new global::System.Drawing.Point(12, 5);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new global::System.Drawing.Size(105, 28);
            this.btnAddNew.TabIndex = 0;
            this.btnAddNew.Text = "  Neu";
            this.btnAddNew.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new global::System.EventHandler(this.btnAddNew_Click);
            this.btnAddNew.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnAddNew.MouseEnter += new global::System.EventHandler(this.btnAddNew_MouseEnter);
            this.btnAddNew.MouseLeave += new global::System.EventHandler(this.btnAddNew_MouseLeave);
            this.btnAddNew.MouseHover += new global::System.EventHandler(this.btnAddNew_MouseHover);
            // 
            // panel2
            // 
            this.panel2.BackColor = global::System.Drawing.Color.White;
            this.panel2.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new global::System.Drawing.Point(134, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(10, 40);
            this.panel2.TabIndex = 54;
            // 
            // panel15
            // 
            this.panel15.BackColor = global::System.Drawing.Color.White;
            this.panel15.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.panel15.Controls.Add(this.btnGoBack);
            this.panel15.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new global::System.Drawing.Point(5, 3);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new global::System.Windows.Forms.Padding(12, 5, 12, 7);
            this.panel15.Size = new global::System.Drawing.Size(129, 40);
            this.panel15.TabIndex = 45;
            this.panel15.Paint += new global::System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btnGoBack.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnGoBack.FlatAppearance.BorderSize = 0;
            this.btnGoBack.FlatAppearance.CheckedBackColor = global::System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnGoBack.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnGoBack.Font = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoBack.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnGoBack.Location = new global::System.Drawing.Point(12, 5);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new global::System.Drawing.Size(105, 28);
            this.btnGoBack.TabIndex = 0;
            this.btnGoBack.Text = "  Zurück";
            this.btnGoBack.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoBack.UseVisualStyleBackColor = true;
            this.btnGoBack.Click += new global::System.EventHandler(this.lbMainControl_Click);
            this.btnGoBack.Paint += new global::System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnGoBack.MouseEnter += new global::System.EventHandler(this.btnGoBack_MouseEnter);
            this.btnGoBack.MouseLeave += new global::System.EventHandler(this.btnGoBack_MouseLeave);
            this.btnGoBack.MouseHover += new global::System.EventHandler(this.btnGoBack_MouseHover);
            // 
            // panel17
            // 
            this.panel17.BackColor = global::System.Drawing.Color.Transparent;
            this.panel17.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel17.Location = new global::System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new global::System.Drawing.Size(22, 46);
            this.panel17.TabIndex = 4;
            // 
            // ucAddNewCustomer
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.Controls.Add(this.pnDataContainer);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnOverview);
            this.Controls.Add(this.pnNavigationOverview);
            this.Name = "ucAddNewCustomer";
            this.Size = new global::System.Drawing.Size(1584, 817);
            this.SizeChanged += new global::System.EventHandler(this.ucAddNewCustomer_SizeChanged);
            this.pnOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.pnDataContainer.ResumeLayout(false);
            this.pnCardType.ResumeLayout(false);
            this.pnLayoutControlContainer.ResumeLayout(false);
            this.pnPreviewContent.ResumeLayout(false);
            this.pnPreviewContent.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.MagicButtonPanel.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLayoutBack)).EndInit();
            this.panel7.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLayoutFront)).EndInit();
            this.pnCustomerData.ResumeLayout(false);
            this.pnDataOutline.ResumeLayout(false);
            this.pnBorder.ResumeLayout(false);
            this.pnOutlineBorder.ResumeLayout(false);
            this.pnPicture.ResumeLayout(false);
            this.pnImageMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_SysImage.ResumeLayout(false);
            this.pnPicFrame.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbCustomerPicture)).EndInit();
            this.pnSigMain.ResumeLayout(false);
            this.pnSigMain.PerformLayout();
            this.pnSigContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbSignature)).EndInit();
            this.pnCardtypeCtrl.ResumeLayout(false);
            this.pnSelectedCardtypes.ResumeLayout(false);
            this.pnCardtypeSel.ResumeLayout(false);
            this.pnCardtypeSel.PerformLayout();
            this.pnCbContainer.ResumeLayout(false);
            this.pnComboSubContainer.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.pnPrioFieldsContainer.ResumeLayout(false);
            this.pnPrioData.ResumeLayout(false);
            this.pnCardDataContainer.ResumeLayout(false);
            this.pnCarddataHeader.ResumeLayout(false);
            this.pnDataNavigation.ResumeLayout(false);
            this.pnShowAllDataContainer.ResumeLayout(false);
            this.pnNavigation.ResumeLayout(false);
            this.pnNavigationOverview.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnWallet.ResumeLayout(false);
            this.pnOnlinePicture.ResumeLayout(false);
            this.pnGetCardID.ResumeLayout(false);
            this.pnEncode.ResumeLayout(false);
            this.pnPrint.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.panelAddNew.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnOverview;
        private System.Windows.Forms.Panel pnDataContainer;
        private System.Windows.Forms.Panel pnSwitchToListView;
        private System.Windows.Forms.Panel pnCardType;
        private System.Windows.Forms.Panel pnPreviewContent;
        private System.Windows.Forms.Label lbBackPreview;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pbLayoutFront;
        private System.Windows.Forms.Label lbFrontPreview;
        private System.Windows.Forms.Panel pnSpacerNavigation;
        private System.Windows.Forms.Panel pnCustomerData;
        private System.Windows.Forms.Panel pnDataOutline;
        private System.Windows.Forms.Panel pnBorder;
        private System.Windows.Forms.Panel pnOutlineBorder;
        private System.Windows.Forms.Panel pnPicture;
        private System.Windows.Forms.Panel pnData;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnImageMain;
        private System.Windows.Forms.PictureBox pbCustomerPicture;
        private System.Windows.Forms.Button btnDeletePhoto;
        private System.Windows.Forms.Button btnAddPhoto;
        private System.Windows.Forms.Button btnAddPhotoAlt;
        private System.Windows.Forms.Panel pnPicFrame;
        private System.Windows.Forms.Panel pnNavigation;
        private Panel pnImageContainer;
        private Panel pnNavigationOverview;
        private Panel panel10;
        private Panel panelAddNew;
        private Button btnAddNew;
        private Panel panel2;
        private Panel panel15;
        private Button btnGoBack;
        private Panel panel17;
        private Panel pnSwitchToCards;
        private Panel panel9;
        private PictureBox pbLayoutBack;
        private Panel pnNavContent;
        private Label lbMainControl;
        private Panel panel3;
        private Panel panel18;
        private FlowLayoutPanel MagicButtonPanel;
        private Button MagicButton1;
        private Button MagicButton2;
        private Button MagicButton3;
        private Button MagicButton4;
        private Panel pnPrioFieldsContainer;
        private FlowLayoutPanel flowPrioFields;
        private Panel pnCardDataContainer;
        private FlowLayoutPanel flowCarddata;
        private Panel pnCarddataHeader;
        private Label lbCarddata;
        private Panel pnDataNavigation;
        private Label lbRequiredField;
        private Panel pnCbContainer;
        private Panel pnComboSubContainer;
        private ComboBox cbLayoutNames;
        private Label lbArrow;
        private ucPageInfoDockLeft ucPageInfoDockLeft1;
        private Panel pnSave;
        private Button btnSave;
        private Panel panel4;
        private Panel pnPrint;
        private Button btnPrintData;
        private Panel panel8;
        private Label lbCurrentMode;
        private Panel pnEncode;
        private Button btnEncode;
        private Panel pnEncodeSeparator;
        private Panel pnGetCardID;
        private Button btnGetCardID;
        private Panel pnGetCardIDSeparator;
        private Panel pnOnlinePicture;
        private Button btnOnlinePicture;
        private Panel panel13;
        private Panel pnWallet;
        private Button btnWallet;
        private Panel panel11;
        private Panel pnPrioData;
        private Label lbPrioData;
        private Panel pnShowAllData;
        private Panel pnShowAllDataContainer;
        private Label lbShowAllData;
        private Panel pnSpacerCardsList;
        private Panel panel1;
        private Panel pnAddLayout;
        private Panel pnLayoutControlContainer;
        private Panel pnAddNewCard;
        private Panel pnSpacer;
        private TabControl tabControl1;
        private TabPage tab_SysImage;
        private Panel pnSigContainer;
        private PictureBox pbSignature;
        private Label lbSignature;
        private Button btnAddSig;
        private Button btnDelSig;
        private TabPage tabPage2;
        private Label label1;
        private Button btnEditImage;
        private Panel pnSigMain;
        private Panel panel12;
        private Panel panel14;
        private Label lbCArdtype;
        private Panel pnCardtypeCtrl;
        private Panel pnCardtypeSel;
        private Panel pnSelectedCardtypes;
        private FlowLayoutPanel pnFilterElements;
    }
}
