namespace NorvaLix.src.CustomerData
{
    partial class ucCustomerDataControl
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
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnPageContent = new System.Windows.Forms.Panel();
            this.ucCustomerData1 = new NorvaLix.src.CustomerData.ucCustomerData();
            this.filterSelection = new NorvaLix.src.CustomerData.ucFilterSelection();
            this.pnPreviewContainer = new System.Windows.Forms.Panel();
            this.pnButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnPrint = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pnEncode = new System.Windows.Forms.Panel();
            this.btnEncode = new System.Windows.Forms.Button();
            this.pnHistory = new System.Windows.Forms.Panel();
            this.btnHistory = new System.Windows.Forms.Button();
            this.pnNew = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.pnBackPreview = new System.Windows.Forms.Panel();
            this.lbBack = new System.Windows.Forms.Label();
            this.pnFrontPreview = new System.Windows.Forms.Panel();
            this.lbFront = new System.Windows.Forms.Label();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.flowFilterElements = new System.Windows.Forms.FlowLayoutPanel();
            this.pnSelectFilter = new System.Windows.Forms.Panel();
            this.pnFilterArrow = new System.Windows.Forms.Panel();
            this.pnFilterImg = new System.Windows.Forms.Panel();
            this.pnNavigationOverview = new System.Windows.Forms.Panel();
            this.pnNavContent = new System.Windows.Forms.Panel();
            this.pnSavedFilters = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbSavedFilters = new System.Windows.Forms.ComboBox();
            this.pnSearchBar = new System.Windows.Forms.Panel();
            this.pnSearchBox = new System.Windows.Forms.Panel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.pnContent.SuspendLayout();
            this.pnPageContent.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnPrint.SuspendLayout();
            this.pnEncode.SuspendLayout();
            this.pnHistory.SuspendLayout();
            this.pnNew.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnSelectFilter.SuspendLayout();
            this.pnNavigationOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.pnSavedFilters.SuspendLayout();
            this.pnSearchBar.SuspendLayout();
            this.pnSearchBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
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
            this.pnContent.TabIndex = 0;
            // 
            // pnPageContent
            // 
            this.pnPageContent.BackColor = System.Drawing.Color.White;
            this.pnPageContent.Controls.Add(this.ucCustomerData1);
            this.pnPageContent.Controls.Add(this.filterSelection);
            this.pnPageContent.Controls.Add(this.pnPreviewContainer);
            this.pnPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPageContent.Location = new System.Drawing.Point(0, 93);
            this.pnPageContent.Name = "pnPageContent";
            this.pnPageContent.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.pnPageContent.Size = new System.Drawing.Size(1584, 724);
            this.pnPageContent.TabIndex = 2;
            // 
            // ucCustomerData1
            // 
            this.ucCustomerData1.BackColor = System.Drawing.Color.White;
            this.ucCustomerData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCustomerData1.Location = new System.Drawing.Point(11, 10);
            this.ucCustomerData1.Name = "ucCustomerData1";
            this.ucCustomerData1.Size = new System.Drawing.Size(1253, 694);
            this.ucCustomerData1.TabIndex = 0;
            // 
            // filterSelection
            // 
            this.filterSelection.BackColor = System.Drawing.Color.White;
            this.filterSelection.Dock = System.Windows.Forms.DockStyle.Left;
            this.filterSelection.Location = new System.Drawing.Point(10, 10);
            this.filterSelection.Name = "filterSelection";
            this.filterSelection.Size = new System.Drawing.Size(1, 694);
            this.filterSelection.TabIndex = 1;
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.Controls.Add(this.pnButtons);
            this.pnPreviewContainer.Controls.Add(this.pnBackPreview);
            this.pnPreviewContainer.Controls.Add(this.lbBack);
            this.pnPreviewContainer.Controls.Add(this.pnFrontPreview);
            this.pnPreviewContainer.Controls.Add(this.lbFront);
            this.pnPreviewContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPreviewContainer.Location = new System.Drawing.Point(1264, 10);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnPreviewContainer.Size = new System.Drawing.Size(310, 694);
            this.pnPreviewContainer.TabIndex = 2;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.pnEdit);
            this.pnButtons.Controls.Add(this.pnPrint);
            this.pnButtons.Controls.Add(this.pnEncode);
            this.pnButtons.Controls.Add(this.pnHistory);
            this.pnButtons.Controls.Add(this.pnNew);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnButtons.Location = new System.Drawing.Point(10, 424);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(300, 138);
            this.pnButtons.TabIndex = 4;
            // 
            // pnEdit
            // 
            this.pnEdit.Controls.Add(this.btnEdit);
            this.pnEdit.Location = new System.Drawing.Point(3, 3);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnEdit.Size = new System.Drawing.Size(140, 36);
            this.pnEdit.TabIndex = 0;
            this.pnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.pnButton_Paint);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(12, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(116, 28);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "  Bearbeiten";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pnPrint
            // 
            this.pnPrint.Controls.Add(this.btnPrint);
            this.pnPrint.Location = new System.Drawing.Point(149, 3);
            this.pnPrint.Name = "pnPrint";
            this.pnPrint.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnPrint.Size = new System.Drawing.Size(140, 36);
            this.pnPrint.TabIndex = 1;
            this.pnPrint.Paint += new System.Windows.Forms.PaintEventHandler(this.pnButton_Paint);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(12, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(116, 28);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "  Drucken";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnEncode
            // 
            this.pnEncode.Controls.Add(this.btnEncode);
            this.pnEncode.Location = new System.Drawing.Point(3, 45);
            this.pnEncode.Name = "pnEncode";
            this.pnEncode.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnEncode.Size = new System.Drawing.Size(140, 36);
            this.pnEncode.TabIndex = 2;
            this.pnEncode.Paint += new System.Windows.Forms.PaintEventHandler(this.pnButton_Paint);
            // 
            // btnEncode
            // 
            this.btnEncode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEncode.FlatAppearance.BorderSize = 0;
            this.btnEncode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEncode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEncode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEncode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEncode.Location = new System.Drawing.Point(12, 3);
            this.btnEncode.Name = "btnEncode";
            this.btnEncode.Size = new System.Drawing.Size(116, 28);
            this.btnEncode.TabIndex = 0;
            this.btnEncode.Text = "  Kodieren";
            this.btnEncode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEncode.UseVisualStyleBackColor = true;
            this.btnEncode.Click += new System.EventHandler(this.btnEncode_Click);
            // 
            // pnHistory
            // 
            this.pnHistory.Controls.Add(this.btnHistory);
            this.pnHistory.Location = new System.Drawing.Point(149, 45);
            this.pnHistory.Name = "pnHistory";
            this.pnHistory.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnHistory.Size = new System.Drawing.Size(140, 36);
            this.pnHistory.TabIndex = 3;
            this.pnHistory.Paint += new System.Windows.Forms.PaintEventHandler(this.pnButton_Paint);
            // 
            // btnHistory
            // 
            this.btnHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHistory.FlatAppearance.BorderSize = 0;
            this.btnHistory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHistory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.Location = new System.Drawing.Point(12, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(116, 28);
            this.btnHistory.TabIndex = 0;
            this.btnHistory.Text = "  Protokoll";
            this.btnHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // pnNew
            // 
            this.pnNew.Controls.Add(this.btnNew);
            this.pnNew.Location = new System.Drawing.Point(3, 87);
            this.pnNew.Name = "pnNew";
            this.pnNew.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnNew.Size = new System.Drawing.Size(140, 36);
            this.pnNew.TabIndex = 4;
            this.pnNew.Paint += new System.Windows.Forms.PaintEventHandler(this.pnButton_Paint);
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(12, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(116, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "  Neu";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pnBackPreview
            // 
            this.pnBackPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnBackPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBackPreview.Location = new System.Drawing.Point(10, 224);
            this.pnBackPreview.Name = "pnBackPreview";
            this.pnBackPreview.Size = new System.Drawing.Size(300, 200);
            this.pnBackPreview.TabIndex = 3;
            // 
            // lbBack
            // 
            this.lbBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBack.Location = new System.Drawing.Point(10, 202);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(300, 22);
            this.lbBack.TabIndex = 2;
            this.lbBack.Text = "Rückseite";
            this.lbBack.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnFrontPreview
            // 
            this.pnFrontPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFrontPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFrontPreview.Location = new System.Drawing.Point(10, 22);
            this.pnFrontPreview.Name = "pnFrontPreview";
            this.pnFrontPreview.Size = new System.Drawing.Size(300, 180);
            this.pnFrontPreview.TabIndex = 1;
            // 
            // lbFront
            // 
            this.lbFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFront.Location = new System.Drawing.Point(10, 0);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(300, 22);
            this.lbFront.TabIndex = 0;
            this.lbFront.Text = "Vorderseite";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnFilter
            // 
            this.pnFilter.BackColor = System.Drawing.Color.White;
            this.pnFilter.Controls.Add(this.flowFilterElements);
            this.pnFilter.Controls.Add(this.pnSelectFilter);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Location = new System.Drawing.Point(0, 46);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(1584, 47);
            this.pnFilter.TabIndex = 1;
            // 
            // flowFilterElements
            // 
            this.flowFilterElements.BackColor = System.Drawing.Color.White;
            this.flowFilterElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilterElements.Location = new System.Drawing.Point(56, 0);
            this.flowFilterElements.Name = "flowFilterElements";
            this.flowFilterElements.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowFilterElements.Size = new System.Drawing.Size(1528, 47);
            this.flowFilterElements.TabIndex = 1;
            // 
            // pnSelectFilter
            // 
            this.pnSelectFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnSelectFilter.Controls.Add(this.pnFilterArrow);
            this.pnSelectFilter.Controls.Add(this.pnFilterImg);
            this.pnSelectFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSelectFilter.Location = new System.Drawing.Point(0, 0);
            this.pnSelectFilter.Name = "pnSelectFilter";
            this.pnSelectFilter.Padding = new System.Windows.Forms.Padding(10, 5, 5, 12);
            this.pnSelectFilter.Size = new System.Drawing.Size(56, 47);
            this.pnSelectFilter.TabIndex = 0;
            // 
            // pnFilterArrow
            // 
            this.pnFilterArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFilterArrow.Location = new System.Drawing.Point(33, 24);
            this.pnFilterArrow.Name = "pnFilterArrow";
            this.pnFilterArrow.Size = new System.Drawing.Size(15, 15);
            this.pnFilterArrow.TabIndex = 1;
            this.pnFilterArrow.Click += new System.EventHandler(this.pnFilterImg_Click);
            // 
            // pnFilterImg
            // 
            this.pnFilterImg.BackColor = System.Drawing.Color.Transparent;
            this.pnFilterImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFilterImg.Location = new System.Drawing.Point(14, 6);
            this.pnFilterImg.Name = "pnFilterImg";
            this.pnFilterImg.Size = new System.Drawing.Size(28, 34);
            this.pnFilterImg.TabIndex = 0;
            this.pnFilterImg.Click += new System.EventHandler(this.pnFilterImg_Click);
            // 
            // pnNavigationOverview
            // 
            this.pnNavigationOverview.BackColor = System.Drawing.Color.White;
            this.pnNavigationOverview.Controls.Add(this.pnNavContent);
            this.pnNavigationOverview.Controls.Add(this.panel3);
            this.pnNavigationOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnNavigationOverview.Location = new System.Drawing.Point(0, 0);
            this.pnNavigationOverview.Name = "pnNavigationOverview";
            this.pnNavigationOverview.Size = new System.Drawing.Size(1584, 46);
            this.pnNavigationOverview.TabIndex = 0;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.pnSavedFilters);
            this.pnNavContent.Controls.Add(this.pnSearchBar);
            this.pnNavContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new System.Drawing.Point(56, 0);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Size = new System.Drawing.Size(1528, 46);
            this.pnNavContent.TabIndex = 1;
            // 
            // pnSavedFilters
            // 
            this.pnSavedFilters.Controls.Add(this.btnRefresh);
            this.pnSavedFilters.Controls.Add(this.cbSavedFilters);
            this.pnSavedFilters.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSavedFilters.Location = new System.Drawing.Point(320, 0);
            this.pnSavedFilters.Name = "pnSavedFilters";
            this.pnSavedFilters.Size = new System.Drawing.Size(300, 46);
            this.pnSavedFilters.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::NorvaLix.Properties.Resources.refresh_button_1;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(230, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(28, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbSavedFilters
            // 
            this.cbSavedFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSavedFilters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSavedFilters.FormattingEnabled = true;
            this.cbSavedFilters.Location = new System.Drawing.Point(10, 11);
            this.cbSavedFilters.Name = "cbSavedFilters";
            this.cbSavedFilters.Size = new System.Drawing.Size(210, 24);
            this.cbSavedFilters.TabIndex = 0;
            this.cbSavedFilters.SelectedIndexChanged += new System.EventHandler(this.cbSavedFilters_SelectedIndexChanged);
            // 
            // pnSearchBar
            // 
            this.pnSearchBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSearchBar.Controls.Add(this.pnSearchBox);
            this.pnSearchBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSearchBar.Location = new System.Drawing.Point(0, 0);
            this.pnSearchBar.Name = "pnSearchBar";
            this.pnSearchBar.Padding = new System.Windows.Forms.Padding(6);
            this.pnSearchBar.Size = new System.Drawing.Size(320, 46);
            this.pnSearchBar.TabIndex = 0;
            // 
            // pnSearchBox
            // 
            this.pnSearchBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSearchBox.Controls.Add(this.tbSearch);
            this.pnSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSearchBox.Location = new System.Drawing.Point(6, 6);
            this.pnSearchBox.Name = "pnSearchBox";
            this.pnSearchBox.Padding = new System.Windows.Forms.Padding(8, 9, 5, 0);
            this.pnSearchBox.Size = new System.Drawing.Size(308, 34);
            this.pnSearchBox.TabIndex = 0;
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.Color.White;
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearch.Location = new System.Drawing.Point(8, 9);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(295, 19);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            this.tbSearch.Leave += new System.EventHandler(this.tbSearch_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10, 10, 5, 8);
            this.panel3.Size = new System.Drawing.Size(56, 46);
            this.panel3.TabIndex = 0;
            // 
            // pnSearch
            // 
            this.pnSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnSearch.BackgroundImage = global::NorvaLix.Properties.Resources.search_normal;
            this.pnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSearch.Location = new System.Drawing.Point(10, 10);
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.pnSearch.Size = new System.Drawing.Size(41, 28);
            this.pnSearch.TabIndex = 0;
            // 
            // ucCustomerDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContent);
            this.Name = "ucCustomerDataControl";
            this.Size = new System.Drawing.Size(1584, 817);
            this.pnContent.ResumeLayout(false);
            this.pnPageContent.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnPrint.ResumeLayout(false);
            this.pnEncode.ResumeLayout(false);
            this.pnHistory.ResumeLayout(false);
            this.pnNew.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnSelectFilter.ResumeLayout(false);
            this.pnNavigationOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.pnSavedFilters.ResumeLayout(false);
            this.pnSearchBar.ResumeLayout(false);
            this.pnSearchBox.ResumeLayout(false);
            this.pnSearchBox.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel pnPageContent;
        private NorvaLix.src.CustomerData.ucCustomerData ucCustomerData1;
        private NorvaLix.src.CustomerData.ucFilterSelection filterSelection;
        private System.Windows.Forms.Panel pnPreviewContainer;
        private System.Windows.Forms.FlowLayoutPanel pnButtons;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel pnPrint;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Panel pnEncode;
        private System.Windows.Forms.Button btnEncode;
        private System.Windows.Forms.Panel pnHistory;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Panel pnNew;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Panel pnBackPreview;
        private System.Windows.Forms.Label lbBack;
        private System.Windows.Forms.Panel pnFrontPreview;
        private System.Windows.Forms.Label lbFront;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.FlowLayoutPanel flowFilterElements;
        private System.Windows.Forms.Panel pnSelectFilter;
        private System.Windows.Forms.Panel pnFilterArrow;
        private System.Windows.Forms.Panel pnFilterImg;
        private System.Windows.Forms.Panel pnNavigationOverview;
        private System.Windows.Forms.Panel pnNavContent;
        private System.Windows.Forms.Panel pnSavedFilters;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cbSavedFilters;
        private System.Windows.Forms.Panel pnSearchBar;
        private System.Windows.Forms.Panel pnSearchBox;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnSearch;
    }
}
