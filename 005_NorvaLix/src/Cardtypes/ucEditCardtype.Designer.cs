namespace NorvaLix.src.Cardtypes
{
    partial class ucEditCardtype
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEditCardtype));
            this.pnCardSettingsContainer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnCodingSettingsContainer = new System.Windows.Forms.Panel();
            this.pnCardtypeSettings = new System.Windows.Forms.Panel();
            this.pnCardlayoutPreview = new System.Windows.Forms.Panel();
            this.pnPreviewContainer = new System.Windows.Forms.Panel();
            this.cardLayoutBack = new System.Windows.Forms.Panel();
            this.lbClickBack = new System.Windows.Forms.Label();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.pnDescBack = new System.Windows.Forms.Panel();
            this.layoutModeBack = new NorvaLix.src.CustomElements.ucCombobox();
            this.btnImportBack = new System.Windows.Forms.Button();
            this.btnExportBack = new System.Windows.Forms.Button();
            this.btnEditBack = new System.Windows.Forms.Button();
            this.btnDelBack = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbBack = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cardLayoutFront = new System.Windows.Forms.Panel();
            this.lbClickFront = new System.Windows.Forms.Label();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.pnDescFront = new System.Windows.Forms.Panel();
            this.layoutModeFront = new NorvaLix.src.CustomElements.ucCombobox();
            this.btnImportFront = new System.Windows.Forms.Button();
            this.btnExportFront = new System.Windows.Forms.Button();
            this.btnEditFront = new System.Windows.Forms.Button();
            this.btnDelFront = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbFront = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnOptionsContainer = new System.Windows.Forms.Panel();
            this.pnCloudOption = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnRemoveBackgroundSettings = new System.Windows.Forms.Panel();
            this.rbTransparentBackground = new System.Windows.Forms.RadioButton();
            this.rbImageBackground = new System.Windows.Forms.RadioButton();
            this.rbColorBackground = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPickBackgroundColor = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnBackgroundColor = new System.Windows.Forms.Panel();
            this.lbServiceAPIBgnd = new System.Windows.Forms.Label();
            this.cbServiceAPIBgnd = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnConfigureTempFields = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.chbTempFields = new System.Windows.Forms.CheckBox();
            this.lbUseTempFields = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.cbPrintReportSelection = new NorvaLix.src.CustomElements.ucCombobox();
            this.swPrintReport = new System.Windows.Forms.CheckBox();
            this.lbReportPrint = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.swPrePrintDialog = new System.Windows.Forms.CheckBox();
            this.lbPrePrintDialog = new System.Windows.Forms.Label();
            this.pnAutoNum = new System.Windows.Forms.Panel();
            this.ucFrom = new NorvaLix.src.CustomElements.ucTextbox();
            this.ucDbField = new NorvaLix.src.CustomElements.ucCombobox();
            this.ucTo = new NorvaLix.src.CustomElements.ucTextbox();
            this.swAutoNum = new System.Windows.Forms.CheckBox();
            this.lbAutoNum = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.swCode = new System.Windows.Forms.CheckBox();
            this.lbCode = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnUIDConverter = new System.Windows.Forms.Panel();
            this.btnEditCustomUIDConverter = new System.Windows.Forms.Button();
            this.cbUID2 = new NorvaLix.src.CustomElements.ucCombobox();
            this.cbUID1 = new NorvaLix.src.CustomElements.ucCombobox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.swPrintBack = new System.Windows.Forms.CheckBox();
            this.lbPrintBack = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.swPrintFront = new System.Windows.Forms.CheckBox();
            this.lbPrintFront = new System.Windows.Forms.Label();
            this.pnCardtypeName = new System.Windows.Forms.Panel();
            this.lbEnterCardtype = new System.Windows.Forms.Label();
            this.pnTbCardtypeName = new System.Windows.Forms.Panel();
            this.tbCardtypeName = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnCardSettingsContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnCardtypeSettings.SuspendLayout();
            this.pnCardlayoutPreview.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.cardLayoutBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            this.pnDescBack.SuspendLayout();
            this.cardLayoutFront.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            this.pnDescFront.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnOptionsContainer.SuspendLayout();
            this.pnCloudOption.SuspendLayout();
            this.pnRemoveBackgroundSettings.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnAutoNum.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnUIDConverter.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnCardtypeName.SuspendLayout();
            this.pnTbCardtypeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCardSettingsContainer
            // 
            this.pnCardSettingsContainer.BackColor = System.Drawing.Color.White;
            this.pnCardSettingsContainer.Controls.Add(this.panel1);
            this.pnCardSettingsContainer.Controls.Add(this.pnCardtypeSettings);
            this.pnCardSettingsContainer.Controls.Add(this.panel2);
            this.pnCardSettingsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardSettingsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnCardSettingsContainer.Name = "pnCardSettingsContainer";
            this.pnCardSettingsContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnCardSettingsContainer.Size = new System.Drawing.Size(1524, 716);
            this.pnCardSettingsContainer.TabIndex = 37;
            this.pnCardSettingsContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardSettingsContainer_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnCodingSettingsContainer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(307, 369);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(1212, 342);
            this.panel1.TabIndex = 51;
            // 
            // pnCodingSettingsContainer
            // 
            this.pnCodingSettingsContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCodingSettingsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCodingSettingsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnCodingSettingsContainer.Name = "pnCodingSettingsContainer";
            this.pnCodingSettingsContainer.Size = new System.Drawing.Size(1192, 322);
            this.pnCodingSettingsContainer.TabIndex = 50;
            // 
            // pnCardtypeSettings
            // 
            this.pnCardtypeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeSettings.Controls.Add(this.pnCardlayoutPreview);
            this.pnCardtypeSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeSettings.Location = new System.Drawing.Point(307, 5);
            this.pnCardtypeSettings.Name = "pnCardtypeSettings";
            this.pnCardtypeSettings.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.pnCardtypeSettings.Size = new System.Drawing.Size(1212, 364);
            this.pnCardtypeSettings.TabIndex = 34;
            // 
            // pnCardlayoutPreview
            // 
            this.pnCardlayoutPreview.BackColor = System.Drawing.Color.White;
            this.pnCardlayoutPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardlayoutPreview.Controls.Add(this.pnPreviewContainer);
            this.pnCardlayoutPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardlayoutPreview.Location = new System.Drawing.Point(5, 10);
            this.pnCardlayoutPreview.Name = "pnCardlayoutPreview";
            this.pnCardlayoutPreview.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnCardlayoutPreview.Size = new System.Drawing.Size(1197, 344);
            this.pnCardlayoutPreview.TabIndex = 35;
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnPreviewContainer.Controls.Add(this.cardLayoutBack);
            this.pnPreviewContainer.Controls.Add(this.panel3);
            this.pnPreviewContainer.Controls.Add(this.cardLayoutFront);
            this.pnPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContainer.Location = new System.Drawing.Point(5, 0);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.pnPreviewContainer.Size = new System.Drawing.Size(1187, 344);
            this.pnPreviewContainer.TabIndex = 27;
            this.pnPreviewContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintOutline);
            // 
            // cardLayoutBack
            // 
            this.cardLayoutBack.Controls.Add(this.lbClickBack);
            this.cardLayoutBack.Controls.Add(this.pbBack);
            this.cardLayoutBack.Controls.Add(this.pnDescBack);
            this.cardLayoutBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.cardLayoutBack.Location = new System.Drawing.Point(523, 5);
            this.cardLayoutBack.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cardLayoutBack.Name = "cardLayoutBack";
            this.cardLayoutBack.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.cardLayoutBack.Size = new System.Drawing.Size(490, 334);
            this.cardLayoutBack.TabIndex = 26;
            // 
            // lbClickBack
            // 
            this.lbClickBack.BackColor = System.Drawing.Color.Transparent;
            this.lbClickBack.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickBack.ForeColor = System.Drawing.Color.DimGray;
            this.lbClickBack.Location = new System.Drawing.Point(136, 156);
            this.lbClickBack.Name = "lbClickBack";
            this.lbClickBack.Size = new System.Drawing.Size(221, 19);
            this.lbClickBack.TabIndex = 1;
            this.lbClickBack.Text = "Hinzufügen durch Doppelklick";
            this.lbClickBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbClickBack.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutBack_MouseDoubleClick);
            // 
            // pbBack
            // 
            this.pbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBack.Location = new System.Drawing.Point(0, 50);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(480, 274);
            this.pbBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBack.TabIndex = 35;
            this.pbBack.TabStop = false;
            this.pbBack.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutBack_MouseDoubleClick);
            // 
            // pnDescBack
            // 
            this.pnDescBack.Controls.Add(this.layoutModeBack);
            this.pnDescBack.Controls.Add(this.btnImportBack);
            this.pnDescBack.Controls.Add(this.btnExportBack);
            this.pnDescBack.Controls.Add(this.btnEditBack);
            this.pnDescBack.Controls.Add(this.btnDelBack);
            this.pnDescBack.Controls.Add(this.label2);
            this.pnDescBack.Controls.Add(this.lbBack);
            this.pnDescBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDescBack.Location = new System.Drawing.Point(0, 0);
            this.pnDescBack.Name = "pnDescBack";
            this.pnDescBack.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnDescBack.Size = new System.Drawing.Size(480, 50);
            this.pnDescBack.TabIndex = 34;
            // 
            // layoutModeBack
            // 
            this.layoutModeBack.BackColor = System.Drawing.Color.White;
            this.layoutModeBack.Location = new System.Drawing.Point(123, -1);
            this.layoutModeBack.Name = "layoutModeBack";
            this.layoutModeBack.Size = new System.Drawing.Size(160, 42);
            this.layoutModeBack.TabIndex = 41;
            this.layoutModeBack.Visible = false;
            // 
            // btnImportBack
            // 
            this.btnImportBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportBack.FlatAppearance.BorderSize = 0;
            this.btnImportBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportBack.Location = new System.Drawing.Point(305, 0);
            this.btnImportBack.Name = "btnImportBack";
            this.btnImportBack.Size = new System.Drawing.Size(40, 40);
            this.btnImportBack.TabIndex = 40;
            this.btnImportBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportBack.UseVisualStyleBackColor = true;
            this.btnImportBack.Click += new System.EventHandler(this.btnImportBack_Click);
            this.btnImportBack.MouseEnter += new System.EventHandler(this.btnImportBack_MouseEnter);
            this.btnImportBack.MouseLeave += new System.EventHandler(this.btnImportBack_MouseLeave);
            this.btnImportBack.MouseHover += new System.EventHandler(this.btnImportBack_MouseHover);
            // 
            // btnExportBack
            // 
            this.btnExportBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportBack.FlatAppearance.BorderSize = 0;
            this.btnExportBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnExportBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExportBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExportBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportBack.Location = new System.Drawing.Point(345, 0);
            this.btnExportBack.Name = "btnExportBack";
            this.btnExportBack.Size = new System.Drawing.Size(40, 40);
            this.btnExportBack.TabIndex = 42;
            this.btnExportBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportBack.UseVisualStyleBackColor = true;
            this.btnExportBack.Click += new System.EventHandler(this.btnExportBack_Click);
            this.btnExportBack.MouseEnter += new System.EventHandler(this.btnExportBack_MouseEnter);
            this.btnExportBack.MouseLeave += new System.EventHandler(this.btnExportBack_MouseLeave);
            this.btnExportBack.MouseHover += new System.EventHandler(this.btnExportBack_MouseHover);
            // 
            // btnEditBack
            // 
            this.btnEditBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditBack.FlatAppearance.BorderSize = 0;
            this.btnEditBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditBack.Image = ((System.Drawing.Image)(resources.GetObject("btnEditBack.Image")));
            this.btnEditBack.Location = new System.Drawing.Point(385, 0);
            this.btnEditBack.Name = "btnEditBack";
            this.btnEditBack.Size = new System.Drawing.Size(40, 40);
            this.btnEditBack.TabIndex = 38;
            this.btnEditBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditBack.UseVisualStyleBackColor = true;
            this.btnEditBack.Click += new System.EventHandler(this.btnEditBack_Click);
            this.btnEditBack.MouseEnter += new System.EventHandler(this.btnEditFront_MouseEnter);
            this.btnEditBack.MouseLeave += new System.EventHandler(this.btnEditFront_MouseLeave);
            this.btnEditBack.MouseHover += new System.EventHandler(this.btnEditFront_MouseHover);
            // 
            // btnDelBack
            // 
            this.btnDelBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelBack.FlatAppearance.BorderSize = 0;
            this.btnDelBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelBack.Image = ((System.Drawing.Image)(resources.GetObject("btnDelBack.Image")));
            this.btnDelBack.Location = new System.Drawing.Point(425, 0);
            this.btnDelBack.Name = "btnDelBack";
            this.btnDelBack.Size = new System.Drawing.Size(40, 40);
            this.btnDelBack.TabIndex = 39;
            this.btnDelBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelBack.UseVisualStyleBackColor = true;
            this.btnDelBack.Click += new System.EventHandler(this.btnDeleteBack_Click);
            this.btnDelBack.MouseEnter += new System.EventHandler(this.btnDelFront_MouseEnter);
            this.btnDelBack.MouseLeave += new System.EventHandler(this.btnDelFront_MouseLeave);
            this.btnDelBack.MouseHover += new System.EventHandler(this.btnDelFront_MouseHover);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(105, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(9, 40);
            this.label2.TabIndex = 32;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBack
            // 
            this.lbBack.BackColor = System.Drawing.Color.Transparent;
            this.lbBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBack.ForeColor = System.Drawing.Color.Black;
            this.lbBack.Location = new System.Drawing.Point(15, 0);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(90, 40);
            this.lbBack.TabIndex = 1;
            this.lbBack.Text = "Rückseite";
            this.lbBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(505, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(18, 334);
            this.panel3.TabIndex = 27;
            // 
            // cardLayoutFront
            // 
            this.cardLayoutFront.Controls.Add(this.lbClickFront);
            this.cardLayoutFront.Controls.Add(this.pbFront);
            this.cardLayoutFront.Controls.Add(this.pnDescFront);
            this.cardLayoutFront.Dock = System.Windows.Forms.DockStyle.Left;
            this.cardLayoutFront.Location = new System.Drawing.Point(15, 5);
            this.cardLayoutFront.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cardLayoutFront.Name = "cardLayoutFront";
            this.cardLayoutFront.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.cardLayoutFront.Size = new System.Drawing.Size(490, 334);
            this.cardLayoutFront.TabIndex = 25;
            // 
            // lbClickFront
            // 
            this.lbClickFront.BackColor = System.Drawing.Color.Transparent;
            this.lbClickFront.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickFront.ForeColor = System.Drawing.Color.DimGray;
            this.lbClickFront.Location = new System.Drawing.Point(130, 156);
            this.lbClickFront.Name = "lbClickFront";
            this.lbClickFront.Size = new System.Drawing.Size(221, 19);
            this.lbClickFront.TabIndex = 0;
            this.lbClickFront.Text = "Hinzufügen durch Doppelklick";
            this.lbClickFront.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbClickFront.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutFront_MouseDoubleClick);
            // 
            // pbFront
            // 
            this.pbFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFront.Location = new System.Drawing.Point(0, 50);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(480, 274);
            this.pbFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFront.TabIndex = 36;
            this.pbFront.TabStop = false;
            this.pbFront.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutFront_MouseDoubleClick);
            // 
            // pnDescFront
            // 
            this.pnDescFront.Controls.Add(this.layoutModeFront);
            this.pnDescFront.Controls.Add(this.btnImportFront);
            this.pnDescFront.Controls.Add(this.btnExportFront);
            this.pnDescFront.Controls.Add(this.btnEditFront);
            this.pnDescFront.Controls.Add(this.btnDelFront);
            this.pnDescFront.Controls.Add(this.label1);
            this.pnDescFront.Controls.Add(this.lbFront);
            this.pnDescFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDescFront.Location = new System.Drawing.Point(0, 0);
            this.pnDescFront.Name = "pnDescFront";
            this.pnDescFront.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnDescFront.Size = new System.Drawing.Size(480, 50);
            this.pnDescFront.TabIndex = 35;
            // 
            // layoutModeFront
            // 
            this.layoutModeFront.BackColor = System.Drawing.Color.White;
            this.layoutModeFront.Location = new System.Drawing.Point(119, -2);
            this.layoutModeFront.Name = "layoutModeFront";
            this.layoutModeFront.Size = new System.Drawing.Size(160, 42);
            this.layoutModeFront.TabIndex = 39;
            this.layoutModeFront.Visible = false;
            // 
            // btnImportFront
            // 
            this.btnImportFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportFront.FlatAppearance.BorderSize = 0;
            this.btnImportFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFront.Location = new System.Drawing.Point(305, 0);
            this.btnImportFront.Name = "btnImportFront";
            this.btnImportFront.Size = new System.Drawing.Size(40, 40);
            this.btnImportFront.TabIndex = 38;
            this.btnImportFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportFront.UseVisualStyleBackColor = true;
            this.btnImportFront.Click += new System.EventHandler(this.btnImportFront_Click);
            this.btnImportFront.MouseEnter += new System.EventHandler(this.btnImportFront_MouseEnter);
            this.btnImportFront.MouseLeave += new System.EventHandler(this.btnImportFront_MouseLeave);
            this.btnImportFront.MouseHover += new System.EventHandler(this.btnImportFront_MouseHover);
            // 
            // btnExportFront
            // 
            this.btnExportFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExportFront.FlatAppearance.BorderSize = 0;
            this.btnExportFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnExportFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExportFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExportFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportFront.Location = new System.Drawing.Point(345, 0);
            this.btnExportFront.Name = "btnExportFront";
            this.btnExportFront.Size = new System.Drawing.Size(40, 40);
            this.btnExportFront.TabIndex = 43;
            this.btnExportFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportFront.UseVisualStyleBackColor = true;
            this.btnExportFront.Click += new System.EventHandler(this.btnExportFront_Click);
            this.btnExportFront.MouseEnter += new System.EventHandler(this.btnExportFront_MouseEnter);
            this.btnExportFront.MouseLeave += new System.EventHandler(this.btnExportFront_MouseLeave);
            this.btnExportFront.MouseHover += new System.EventHandler(this.btnExportFront_MouseHover);
            // 
            // btnEditFront
            // 
            this.btnEditFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditFront.FlatAppearance.BorderSize = 0;
            this.btnEditFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditFront.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFront.Image")));
            this.btnEditFront.Location = new System.Drawing.Point(385, 0);
            this.btnEditFront.Name = "btnEditFront";
            this.btnEditFront.Size = new System.Drawing.Size(40, 40);
            this.btnEditFront.TabIndex = 36;
            this.btnEditFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditFront.UseVisualStyleBackColor = true;
            this.btnEditFront.Click += new System.EventHandler(this.btnEditFront_Click);
            this.btnEditFront.MouseEnter += new System.EventHandler(this.btnEditFront_MouseEnter);
            this.btnEditFront.MouseLeave += new System.EventHandler(this.btnEditFront_MouseLeave);
            this.btnEditFront.MouseHover += new System.EventHandler(this.btnEditFront_MouseHover);
            // 
            // btnDelFront
            // 
            this.btnDelFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelFront.FlatAppearance.BorderSize = 0;
            this.btnDelFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelFront.Image = ((System.Drawing.Image)(resources.GetObject("btnDelFront.Image")));
            this.btnDelFront.Location = new System.Drawing.Point(425, 0);
            this.btnDelFront.Name = "btnDelFront";
            this.btnDelFront.Size = new System.Drawing.Size(40, 40);
            this.btnDelFront.TabIndex = 37;
            this.btnDelFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelFront.UseVisualStyleBackColor = true;
            this.btnDelFront.Click += new System.EventHandler(this.btnDeleteFront_Click);
            this.btnDelFront.MouseEnter += new System.EventHandler(this.btnDelFront_MouseEnter);
            this.btnDelFront.MouseLeave += new System.EventHandler(this.btnDelFront_MouseLeave);
            this.btnDelFront.MouseHover += new System.EventHandler(this.btnDelFront_MouseHover);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(111, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(9, 40);
            this.label1.TabIndex = 31;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFront
            // 
            this.lbFront.BackColor = System.Drawing.Color.Transparent;
            this.lbFront.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFront.ForeColor = System.Drawing.Color.Black;
            this.lbFront.Location = new System.Drawing.Point(15, 0);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(96, 40);
            this.lbFront.TabIndex = 1;
            this.lbFront.Text = "Vorderseite";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnOptionsContainer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.panel2.Size = new System.Drawing.Size(302, 706);
            this.panel2.TabIndex = 52;
            // 
            // pnOptionsContainer
            // 
            this.pnOptionsContainer.AutoScroll = true;
            this.pnOptionsContainer.Controls.Add(this.pnCloudOption);
            this.pnOptionsContainer.Controls.Add(this.panel8);
            this.pnOptionsContainer.Controls.Add(this.panel13);
            this.pnOptionsContainer.Controls.Add(this.panel11);
            this.pnOptionsContainer.Controls.Add(this.panel9);
            this.pnOptionsContainer.Controls.Add(this.panel10);
            this.pnOptionsContainer.Controls.Add(this.panel7);
            this.pnOptionsContainer.Controls.Add(this.pnCardtypeName);
            this.pnOptionsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOptionsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnOptionsContainer.Name = "pnOptionsContainer";
            this.pnOptionsContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnOptionsContainer.Size = new System.Drawing.Size(287, 686);
            this.pnOptionsContainer.TabIndex = 52;
            this.pnOptionsContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintOutline);
            // 
            // pnCloudOption
            // 
            this.pnCloudOption.Controls.Add(this.button4);
            this.pnCloudOption.Controls.Add(this.panel5);
            this.pnCloudOption.Controls.Add(this.pnRemoveBackgroundSettings);
            this.pnCloudOption.Controls.Add(this.lbServiceAPIBgnd);
            this.pnCloudOption.Controls.Add(this.cbServiceAPIBgnd);
            this.pnCloudOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCloudOption.Location = new System.Drawing.Point(5, 512);
            this.pnCloudOption.Name = "pnCloudOption";
            this.pnCloudOption.Size = new System.Drawing.Size(277, 135);
            this.pnCloudOption.TabIndex = 60;
            this.pnCloudOption.Visible = false;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.White;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new System.Drawing.Point(252, 10);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(20, 20);
            this.button4.TabIndex = 93;
            this.button4.Text = "?";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gray;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(277, 1);
            this.panel5.TabIndex = 61;
            // 
            // pnRemoveBackgroundSettings
            // 
            this.pnRemoveBackgroundSettings.Controls.Add(this.rbTransparentBackground);
            this.pnRemoveBackgroundSettings.Controls.Add(this.rbImageBackground);
            this.pnRemoveBackgroundSettings.Controls.Add(this.rbColorBackground);
            this.pnRemoveBackgroundSettings.Controls.Add(this.button2);
            this.pnRemoveBackgroundSettings.Controls.Add(this.button1);
            this.pnRemoveBackgroundSettings.Controls.Add(this.btnPickBackgroundColor);
            this.pnRemoveBackgroundSettings.Controls.Add(this.panel4);
            this.pnRemoveBackgroundSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnRemoveBackgroundSettings.Location = new System.Drawing.Point(0, 40);
            this.pnRemoveBackgroundSettings.Name = "pnRemoveBackgroundSettings";
            this.pnRemoveBackgroundSettings.Size = new System.Drawing.Size(277, 95);
            this.pnRemoveBackgroundSettings.TabIndex = 60;
            // 
            // rbTransparentBackground
            // 
            this.rbTransparentBackground.AutoSize = true;
            this.rbTransparentBackground.Checked = true;
            this.rbTransparentBackground.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbTransparentBackground.Location = new System.Drawing.Point(9, 7);
            this.rbTransparentBackground.Name = "rbTransparentBackground";
            this.rbTransparentBackground.Size = new System.Drawing.Size(93, 20);
            this.rbTransparentBackground.TabIndex = 66;
            this.rbTransparentBackground.TabStop = true;
            this.rbTransparentBackground.Text = "Transparent";
            this.rbTransparentBackground.UseVisualStyleBackColor = true;
            // 
            // rbImageBackground
            // 
            this.rbImageBackground.AutoSize = true;
            this.rbImageBackground.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbImageBackground.Location = new System.Drawing.Point(9, 67);
            this.rbImageBackground.Name = "rbImageBackground";
            this.rbImageBackground.Size = new System.Drawing.Size(60, 20);
            this.rbImageBackground.TabIndex = 64;
            this.rbImageBackground.Text = "Image";
            this.rbImageBackground.UseVisualStyleBackColor = true;
            // 
            // rbColorBackground
            // 
            this.rbColorBackground.AutoSize = true;
            this.rbColorBackground.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbColorBackground.Location = new System.Drawing.Point(9, 37);
            this.rbColorBackground.Name = "rbColorBackground";
            this.rbColorBackground.Size = new System.Drawing.Size(93, 20);
            this.rbColorBackground.TabIndex = 63;
            this.rbColorBackground.Text = "Transparent";
            this.rbColorBackground.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.Location = new System.Drawing.Point(140, 66);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(25, 25);
            this.button2.TabIndex = 62;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Location = new System.Drawing.Point(108, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 25);
            this.button1.TabIndex = 60;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPickBackgroundColor
            // 
            this.btnPickBackgroundColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPickBackgroundColor.BackgroundImage")));
            this.btnPickBackgroundColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPickBackgroundColor.Location = new System.Drawing.Point(140, 34);
            this.btnPickBackgroundColor.Name = "btnPickBackgroundColor";
            this.btnPickBackgroundColor.Size = new System.Drawing.Size(25, 25);
            this.btnPickBackgroundColor.TabIndex = 58;
            this.btnPickBackgroundColor.UseVisualStyleBackColor = true;
            this.btnPickBackgroundColor.Click += new System.EventHandler(this.btnPickBackgroundColor_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pnBackgroundColor);
            this.panel4.Location = new System.Drawing.Point(109, 35);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(23, 23);
            this.panel4.TabIndex = 57;
            // 
            // pnBackgroundColor
            // 
            this.pnBackgroundColor.BackColor = System.Drawing.Color.Transparent;
            this.pnBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBackgroundColor.Location = new System.Drawing.Point(3, 3);
            this.pnBackgroundColor.Name = "pnBackgroundColor";
            this.pnBackgroundColor.Size = new System.Drawing.Size(15, 15);
            this.pnBackgroundColor.TabIndex = 0;
            // 
            // lbServiceAPIBgnd
            // 
            this.lbServiceAPIBgnd.AutoSize = true;
            this.lbServiceAPIBgnd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServiceAPIBgnd.Location = new System.Drawing.Point(54, 11);
            this.lbServiceAPIBgnd.Name = "lbServiceAPIBgnd";
            this.lbServiceAPIBgnd.Size = new System.Drawing.Size(167, 16);
            this.lbServiceAPIBgnd.TabIndex = 56;
            this.lbServiceAPIBgnd.Text = "Cloud: Remove Background";
            // 
            // cbServiceAPIBgnd
            // 
            this.cbServiceAPIBgnd.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbServiceAPIBgnd.FlatAppearance.BorderSize = 0;
            this.cbServiceAPIBgnd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbServiceAPIBgnd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbServiceAPIBgnd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbServiceAPIBgnd.Location = new System.Drawing.Point(3, 8);
            this.cbServiceAPIBgnd.Name = "cbServiceAPIBgnd";
            this.cbServiceAPIBgnd.Size = new System.Drawing.Size(46, 22);
            this.cbServiceAPIBgnd.TabIndex = 55;
            this.cbServiceAPIBgnd.UseVisualStyleBackColor = true;
            this.cbServiceAPIBgnd.CheckedChanged += new System.EventHandler(this.cbServiceAPIBgnd_CheckedChanged);
            this.cbServiceAPIBgnd.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.panel14);
            this.panel8.Controls.Add(this.btnConfigureTempFields);
            this.panel8.Controls.Add(this.button5);
            this.panel8.Controls.Add(this.chbTempFields);
            this.panel8.Controls.Add(this.lbUseTempFields);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(5, 437);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(277, 75);
            this.panel8.TabIndex = 70;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Gray;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(277, 1);
            this.panel14.TabIndex = 94;
            // 
            // btnConfigureTempFields
            // 
            this.btnConfigureTempFields.Location = new System.Drawing.Point(4, 39);
            this.btnConfigureTempFields.Name = "btnConfigureTempFields";
            this.btnConfigureTempFields.Size = new System.Drawing.Size(248, 23);
            this.btnConfigureTempFields.TabIndex = 93;
            this.btnConfigureTempFields.Text = "Zusätzliche Converter bearbeiten";
            this.btnConfigureTempFields.UseVisualStyleBackColor = true;
            this.btnConfigureTempFields.Click += new System.EventHandler(this.btnConfigureTempFields_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new System.Drawing.Point(252, 10);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(20, 20);
            this.button5.TabIndex = 92;
            this.button5.Text = "?";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // chbTempFields
            // 
            this.chbTempFields.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbTempFields.FlatAppearance.BorderSize = 0;
            this.chbTempFields.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbTempFields.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbTempFields.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbTempFields.Location = new System.Drawing.Point(4, 8);
            this.chbTempFields.Name = "chbTempFields";
            this.chbTempFields.Size = new System.Drawing.Size(46, 22);
            this.chbTempFields.TabIndex = 52;
            this.chbTempFields.UseVisualStyleBackColor = true;
            this.chbTempFields.CheckedChanged += new System.EventHandler(this.chbTempFields_CheckedChanged);
            this.chbTempFields.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbUseTempFields
            // 
            this.lbUseTempFields.AutoSize = true;
            this.lbUseTempFields.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUseTempFields.Location = new System.Drawing.Point(55, 11);
            this.lbUseTempFields.Name = "lbUseTempFields";
            this.lbUseTempFields.Size = new System.Drawing.Size(126, 16);
            this.lbUseTempFields.TabIndex = 53;
            this.lbUseTempFields.Text = "Bestätigung drucken";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.button3);
            this.panel13.Controls.Add(this.cbPrintReportSelection);
            this.panel13.Controls.Add(this.swPrintReport);
            this.panel13.Controls.Add(this.lbReportPrint);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(5, 353);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(277, 84);
            this.panel13.TabIndex = 69;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(252, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(20, 20);
            this.button3.TabIndex = 92;
            this.button3.Text = "?";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // cbPrintReportSelection
            // 
            this.cbPrintReportSelection.BackColor = System.Drawing.Color.White;
            this.cbPrintReportSelection.Enabled = false;
            this.cbPrintReportSelection.Location = new System.Drawing.Point(-1, 36);
            this.cbPrintReportSelection.Name = "cbPrintReportSelection";
            this.cbPrintReportSelection.Size = new System.Drawing.Size(257, 42);
            this.cbPrintReportSelection.TabIndex = 54;
            // 
            // swPrintReport
            // 
            this.swPrintReport.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintReport.FlatAppearance.BorderSize = 0;
            this.swPrintReport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintReport.Location = new System.Drawing.Point(4, 8);
            this.swPrintReport.Name = "swPrintReport";
            this.swPrintReport.Size = new System.Drawing.Size(46, 22);
            this.swPrintReport.TabIndex = 52;
            this.swPrintReport.UseVisualStyleBackColor = true;
            this.swPrintReport.CheckedChanged += new System.EventHandler(this.swPrintReport_CheckedChanged);
            this.swPrintReport.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbReportPrint
            // 
            this.lbReportPrint.AutoSize = true;
            this.lbReportPrint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReportPrint.Location = new System.Drawing.Point(55, 11);
            this.lbReportPrint.Name = "lbReportPrint";
            this.lbReportPrint.Size = new System.Drawing.Size(126, 16);
            this.lbReportPrint.TabIndex = 53;
            this.lbReportPrint.Text = "Bestätigung drucken";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.swPrePrintDialog);
            this.panel11.Controls.Add(this.lbPrePrintDialog);
            this.panel11.Controls.Add(this.pnAutoNum);
            this.panel11.Controls.Add(this.swAutoNum);
            this.panel11.Controls.Add(this.lbAutoNum);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(5, 237);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(277, 116);
            this.panel11.TabIndex = 68;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Gray;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 115);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(277, 1);
            this.panel12.TabIndex = 63;
            // 
            // swPrePrintDialog
            // 
            this.swPrePrintDialog.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrePrintDialog.FlatAppearance.BorderSize = 0;
            this.swPrePrintDialog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.Location = new System.Drawing.Point(4, 7);
            this.swPrePrintDialog.Name = "swPrePrintDialog";
            this.swPrePrintDialog.Size = new System.Drawing.Size(46, 22);
            this.swPrePrintDialog.TabIndex = 48;
            this.swPrePrintDialog.UseVisualStyleBackColor = true;
            this.swPrePrintDialog.CheckedChanged += new System.EventHandler(this.swPrePrintDialog_CheckedChanged);
            this.swPrePrintDialog.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrePrintDialog
            // 
            this.lbPrePrintDialog.AutoSize = true;
            this.lbPrePrintDialog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrePrintDialog.Location = new System.Drawing.Point(58, 10);
            this.lbPrePrintDialog.Name = "lbPrePrintDialog";
            this.lbPrePrintDialog.Size = new System.Drawing.Size(98, 16);
            this.lbPrePrintDialog.TabIndex = 49;
            this.lbPrePrintDialog.Text = "Pre-Print Dialog";
            // 
            // pnAutoNum
            // 
            this.pnAutoNum.Controls.Add(this.ucFrom);
            this.pnAutoNum.Controls.Add(this.ucDbField);
            this.pnAutoNum.Controls.Add(this.ucTo);
            this.pnAutoNum.Enabled = false;
            this.pnAutoNum.Location = new System.Drawing.Point(-3, 65);
            this.pnAutoNum.Name = "pnAutoNum";
            this.pnAutoNum.Size = new System.Drawing.Size(265, 46);
            this.pnAutoNum.TabIndex = 39;
            // 
            // ucFrom
            // 
            this.ucFrom.BackColor = System.Drawing.Color.White;
            this.ucFrom.Location = new System.Drawing.Point(2, 3);
            this.ucFrom.Name = "ucFrom";
            this.ucFrom.Size = new System.Drawing.Size(125, 42);
            this.ucFrom.TabIndex = 0;
            // 
            // ucDbField
            // 
            this.ucDbField.BackColor = System.Drawing.Color.White;
            this.ucDbField.Location = new System.Drawing.Point(2, 51);
            this.ucDbField.Name = "ucDbField";
            this.ucDbField.Size = new System.Drawing.Size(190, 42);
            this.ucDbField.TabIndex = 2;
            this.ucDbField.Visible = false;
            // 
            // ucTo
            // 
            this.ucTo.BackColor = System.Drawing.Color.White;
            this.ucTo.Location = new System.Drawing.Point(134, 3);
            this.ucTo.Name = "ucTo";
            this.ucTo.Size = new System.Drawing.Size(125, 42);
            this.ucTo.TabIndex = 1;
            // 
            // swAutoNum
            // 
            this.swAutoNum.Appearance = System.Windows.Forms.Appearance.Button;
            this.swAutoNum.FlatAppearance.BorderSize = 0;
            this.swAutoNum.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.Location = new System.Drawing.Point(4, 36);
            this.swAutoNum.Name = "swAutoNum";
            this.swAutoNum.Size = new System.Drawing.Size(46, 22);
            this.swAutoNum.TabIndex = 50;
            this.swAutoNum.UseVisualStyleBackColor = true;
            this.swAutoNum.CheckedChanged += new System.EventHandler(this.swAutoNum_CheckedChanged);
            this.swAutoNum.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbAutoNum
            // 
            this.lbAutoNum.AutoSize = true;
            this.lbAutoNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutoNum.Location = new System.Drawing.Point(58, 39);
            this.lbAutoNum.Name = "lbAutoNum";
            this.lbAutoNum.Size = new System.Drawing.Size(122, 16);
            this.lbAutoNum.TabIndex = 51;
            this.lbAutoNum.Text = "Auto Nummerierung";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.swCode);
            this.panel9.Controls.Add(this.lbCode);
            this.panel9.Controls.Add(this.panel6);
            this.panel9.Controls.Add(this.pnUIDConverter);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(5, 115);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(277, 122);
            this.panel9.TabIndex = 67;
            // 
            // swCode
            // 
            this.swCode.Appearance = System.Windows.Forms.Appearance.Button;
            this.swCode.FlatAppearance.BorderSize = 0;
            this.swCode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swCode.Location = new System.Drawing.Point(4, 4);
            this.swCode.Name = "swCode";
            this.swCode.Size = new System.Drawing.Size(46, 22);
            this.swCode.TabIndex = 46;
            this.swCode.UseVisualStyleBackColor = true;
            this.swCode.CheckedChanged += new System.EventHandler(this.swCode_CheckedChanged);
            this.swCode.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCode.Location = new System.Drawing.Point(58, 6);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(58, 16);
            this.lbCode.TabIndex = 47;
            this.lbCode.Text = "Codieren";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gray;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 121);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(277, 1);
            this.panel6.TabIndex = 62;
            // 
            // pnUIDConverter
            // 
            this.pnUIDConverter.Controls.Add(this.btnEditCustomUIDConverter);
            this.pnUIDConverter.Controls.Add(this.cbUID2);
            this.pnUIDConverter.Controls.Add(this.cbUID1);
            this.pnUIDConverter.Enabled = false;
            this.pnUIDConverter.Location = new System.Drawing.Point(-3, 33);
            this.pnUIDConverter.Name = "pnUIDConverter";
            this.pnUIDConverter.Size = new System.Drawing.Size(265, 82);
            this.pnUIDConverter.TabIndex = 61;
            // 
            // btnEditCustomUIDConverter
            // 
            this.btnEditCustomUIDConverter.Location = new System.Drawing.Point(6, 53);
            this.btnEditCustomUIDConverter.Name = "btnEditCustomUIDConverter";
            this.btnEditCustomUIDConverter.Size = new System.Drawing.Size(248, 23);
            this.btnEditCustomUIDConverter.TabIndex = 63;
            this.btnEditCustomUIDConverter.Text = "Zusätzliche Converter bearbeiten";
            this.btnEditCustomUIDConverter.UseVisualStyleBackColor = true;
            this.btnEditCustomUIDConverter.Click += new System.EventHandler(this.btnEditCustomUIDConverter_Click);
            // 
            // cbUID2
            // 
            this.cbUID2.BackColor = System.Drawing.Color.White;
            this.cbUID2.Location = new System.Drawing.Point(134, 3);
            this.cbUID2.Name = "cbUID2";
            this.cbUID2.Size = new System.Drawing.Size(124, 42);
            this.cbUID2.TabIndex = 56;
            // 
            // cbUID1
            // 
            this.cbUID1.BackColor = System.Drawing.Color.White;
            this.cbUID1.Location = new System.Drawing.Point(3, 3);
            this.cbUID1.Name = "cbUID1";
            this.cbUID1.Size = new System.Drawing.Size(124, 42);
            this.cbUID1.TabIndex = 55;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.swPrintBack);
            this.panel10.Controls.Add(this.lbPrintBack);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(5, 85);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(277, 30);
            this.panel10.TabIndex = 66;
            // 
            // swPrintBack
            // 
            this.swPrintBack.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintBack.FlatAppearance.BorderSize = 0;
            this.swPrintBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.Location = new System.Drawing.Point(4, 4);
            this.swPrintBack.Name = "swPrintBack";
            this.swPrintBack.Size = new System.Drawing.Size(46, 22);
            this.swPrintBack.TabIndex = 44;
            this.swPrintBack.UseVisualStyleBackColor = true;
            this.swPrintBack.CheckedChanged += new System.EventHandler(this.swPrintBack_CheckedChanged);
            this.swPrintBack.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintBack
            // 
            this.lbPrintBack.AutoSize = true;
            this.lbPrintBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintBack.Location = new System.Drawing.Point(58, 7);
            this.lbPrintBack.Name = "lbPrintBack";
            this.lbPrintBack.Size = new System.Drawing.Size(103, 16);
            this.lbPrintBack.TabIndex = 45;
            this.lbPrintBack.Text = "Druck Rückseite";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.swPrintFront);
            this.panel7.Controls.Add(this.lbPrintFront);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(5, 55);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(277, 30);
            this.panel7.TabIndex = 63;
            // 
            // swPrintFront
            // 
            this.swPrintFront.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintFront.FlatAppearance.BorderSize = 0;
            this.swPrintFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.Location = new System.Drawing.Point(4, 4);
            this.swPrintFront.Name = "swPrintFront";
            this.swPrintFront.Size = new System.Drawing.Size(46, 22);
            this.swPrintFront.TabIndex = 42;
            this.swPrintFront.UseVisualStyleBackColor = true;
            this.swPrintFront.CheckedChanged += new System.EventHandler(this.swPrintFront_CheckedChanged);
            this.swPrintFront.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintFront
            // 
            this.lbPrintFront.AutoSize = true;
            this.lbPrintFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintFront.Location = new System.Drawing.Point(58, 7);
            this.lbPrintFront.Name = "lbPrintFront";
            this.lbPrintFront.Size = new System.Drawing.Size(110, 16);
            this.lbPrintFront.TabIndex = 43;
            this.lbPrintFront.Text = "Druck Vorderseite";
            // 
            // pnCardtypeName
            // 
            this.pnCardtypeName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeName.Controls.Add(this.lbEnterCardtype);
            this.pnCardtypeName.Controls.Add(this.pnTbCardtypeName);
            this.pnCardtypeName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeName.Location = new System.Drawing.Point(5, 5);
            this.pnCardtypeName.Name = "pnCardtypeName";
            this.pnCardtypeName.Padding = new System.Windows.Forms.Padding(4);
            this.pnCardtypeName.Size = new System.Drawing.Size(277, 50);
            this.pnCardtypeName.TabIndex = 38;
            // 
            // lbEnterCardtype
            // 
            this.lbEnterCardtype.AutoSize = true;
            this.lbEnterCardtype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEnterCardtype.ForeColor = System.Drawing.Color.DimGray;
            this.lbEnterCardtype.Location = new System.Drawing.Point(17, -1);
            this.lbEnterCardtype.Name = "lbEnterCardtype";
            this.lbEnterCardtype.Size = new System.Drawing.Size(104, 14);
            this.lbEnterCardtype.TabIndex = 39;
            this.lbEnterCardtype.Text = "Name (Ausweistyp)";
            this.lbEnterCardtype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTbCardtypeName
            // 
            this.pnTbCardtypeName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTbCardtypeName.Controls.Add(this.tbCardtypeName);
            this.pnTbCardtypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTbCardtypeName.Location = new System.Drawing.Point(4, 4);
            this.pnTbCardtypeName.Name = "pnTbCardtypeName";
            this.pnTbCardtypeName.Padding = new System.Windows.Forms.Padding(10, 13, 5, 0);
            this.pnTbCardtypeName.Size = new System.Drawing.Size(269, 42);
            this.pnTbCardtypeName.TabIndex = 3;
            this.pnTbCardtypeName.Paint += new System.Windows.Forms.PaintEventHandler(this.pnTbCardtypeName_Paint);
            // 
            // tbCardtypeName
            // 
            this.tbCardtypeName.BackColor = System.Drawing.Color.White;
            this.tbCardtypeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCardtypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCardtypeName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCardtypeName.Location = new System.Drawing.Point(10, 13);
            this.tbCardtypeName.Name = "tbCardtypeName";
            this.tbCardtypeName.Size = new System.Drawing.Size(254, 18);
            this.tbCardtypeName.TabIndex = 0;
            this.tbCardtypeName.TextChanged += new System.EventHandler(this.tbCardtypeName_TextChanged);
            this.tbCardtypeName.Enter += new System.EventHandler(this.tbCardtypeName_Enter);
            this.tbCardtypeName.Leave += new System.EventHandler(this.tbCardtypeName_Leave);
            // 
            // ucEditCardtype
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnCardSettingsContainer);
            this.Name = "ucEditCardtype";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(1544, 736);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            this.pnCardSettingsContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnCardtypeSettings.ResumeLayout(false);
            this.pnCardlayoutPreview.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.cardLayoutBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            this.pnDescBack.ResumeLayout(false);
            this.cardLayoutFront.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            this.pnDescFront.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnOptionsContainer.ResumeLayout(false);
            this.pnCloudOption.ResumeLayout(false);
            this.pnCloudOption.PerformLayout();
            this.pnRemoveBackgroundSettings.ResumeLayout(false);
            this.pnRemoveBackgroundSettings.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnAutoNum.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnUIDConverter.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnCardtypeName.ResumeLayout(false);
            this.pnCardtypeName.PerformLayout();
            this.pnTbCardtypeName.ResumeLayout(false);
            this.pnTbCardtypeName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnCardlayoutPreview;
        private System.Windows.Forms.Panel cardLayoutFront;
        private System.Windows.Forms.Label lbFront;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel cardLayoutBack;
        private System.Windows.Forms.Label lbBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnCardtypeSettings;
        private System.Windows.Forms.Label lbEnterCardtype;
        private System.Windows.Forms.Panel pnCardtypeName;
        private System.Windows.Forms.Panel pnTbCardtypeName;
        private System.Windows.Forms.TextBox tbCardtypeName;
        private NorvaLix.src.CustomElements.ucTextbox ucFrom;
        private NorvaLix.src.CustomElements.ucTextbox ucTo;
        private NorvaLix.src.CustomElements.ucCombobox ucDbField;
        private System.Windows.Forms.Panel pnCardSettingsContainer;
        private System.Windows.Forms.Panel pnDescBack;
        private System.Windows.Forms.Panel pnDescFront;
        private System.Windows.Forms.Panel pnAutoNum;
        private System.Windows.Forms.Panel pnCodingSettingsContainer;
        private System.Windows.Forms.Panel pnPreviewContainer;
        private System.Windows.Forms.Button btnDelFront;
        private System.Windows.Forms.Button btnEditFront;
        private System.Windows.Forms.Button btnEditBack;
        private System.Windows.Forms.Button btnDelBack;
        private System.Windows.Forms.CheckBox swPrintFront;
        private System.Windows.Forms.Label lbPrintFront;
        private System.Windows.Forms.Label lbAutoNum;
        private System.Windows.Forms.CheckBox swAutoNum;
        private System.Windows.Forms.Label lbPrePrintDialog;
        private System.Windows.Forms.CheckBox swPrePrintDialog;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.CheckBox swCode;
        private System.Windows.Forms.Label lbPrintBack;
        private System.Windows.Forms.CheckBox swPrintBack;
        private System.Windows.Forms.Panel pnOptionsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.Label lbClickBack;
        private System.Windows.Forms.PictureBox pbFront;
        private System.Windows.Forms.Label lbClickFront;
        private System.Windows.Forms.Button btnImportFront;
        private System.Windows.Forms.Button btnImportBack;
        private System.Windows.Forms.Label lbReportPrint;
        private System.Windows.Forms.CheckBox swPrintReport;
        private NorvaLix.src.CustomElements.ucCombobox cbPrintReportSelection;
        private NorvaLix.src.CustomElements.ucCombobox layoutModeFront;
        private NorvaLix.src.CustomElements.ucCombobox layoutModeBack;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbServiceAPIBgnd;
        private System.Windows.Forms.Label lbServiceAPIBgnd;
        private System.Windows.Forms.Button btnPickBackgroundColor;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnBackgroundColor;
        private System.Windows.Forms.Panel pnCloudOption;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel pnRemoveBackgroundSettings;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton rbColorBackground;
        private System.Windows.Forms.RadioButton rbImageBackground;
        private System.Windows.Forms.RadioButton rbTransparentBackground;
        private System.Windows.Forms.Panel pnUIDConverter;
        private NorvaLix.src.CustomElements.ucCombobox cbUID2;
        private NorvaLix.src.CustomElements.ucCombobox cbUID1;
        private System.Windows.Forms.Button btnExportBack;
        private System.Windows.Forms.Button btnExportFront;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnEditCustomUIDConverter;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox chbTempFields;
        private System.Windows.Forms.Label lbUseTempFields;
        private System.Windows.Forms.Button btnConfigureTempFields;
        private System.Windows.Forms.Panel panel14;
    }
}
