namespace NorvaLix.src.Logging
{
    partial class ucProtocol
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnPageContent = new System.Windows.Forms.Panel();
            this.pnContainerBorder = new System.Windows.Forms.Panel();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.pnDgvContainer = new System.Windows.Forms.Panel();
            this.dgvProtocolData = new System.Windows.Forms.DataGridView();
            this.pnPages = new System.Windows.Forms.Panel();
            this.ucPageInfo = new NorvaLix.src.CustomElements.ucPageInfo();
            this.filterSelection = new NorvaLix.src.CustomerData.ucFilterSelection();
            this.pnDetailContainer = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnDummyDetails = new System.Windows.Forms.Panel();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.flowFilterElements = new System.Windows.Forms.FlowLayoutPanel();
            this.pnSelectFilter = new System.Windows.Forms.Panel();
            this.pnFilterArrow = new System.Windows.Forms.Panel();
            this.pnFilterImg = new System.Windows.Forms.Panel();
            this.pnNavigationOverview = new System.Windows.Forms.Panel();
            this.pnNavContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnDeleteProt = new System.Windows.Forms.Panel();
            this.btnClearProtocol = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.pnSearchBar = new System.Windows.Forms.Panel();
            this.pnSearchBox = new System.Windows.Forms.Panel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnContent.SuspendLayout();
            this.pnPageContent.SuspendLayout();
            this.pnContainerBorder.SuspendLayout();
            this.pnContainer.SuspendLayout();
            this.pnDgvContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocolData)).BeginInit();
            this.pnPages.SuspendLayout();
            this.pnDetailContainer.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnSelectFilter.SuspendLayout();
            this.pnNavigationOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnDeleteProt.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnSearchBar.SuspendLayout();
            this.pnSearchBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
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
            this.pnContent.TabIndex = 3;
            // 
            // pnPageContent
            // 
            this.pnPageContent.BackColor = System.Drawing.Color.White;
            this.pnPageContent.Controls.Add(this.pnContainerBorder);
            this.pnPageContent.Controls.Add(this.filterSelection);
            this.pnPageContent.Controls.Add(this.pnDetailContainer);
            this.pnPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPageContent.Location = new System.Drawing.Point(0, 93);
            this.pnPageContent.Name = "pnPageContent";
            this.pnPageContent.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.pnPageContent.Size = new System.Drawing.Size(1584, 724);
            this.pnPageContent.TabIndex = 5;
            // 
            // pnContainerBorder
            // 
            this.pnContainerBorder.Controls.Add(this.pnContainer);
            this.pnContainerBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainerBorder.Location = new System.Drawing.Point(11, 10);
            this.pnContainerBorder.Name = "pnContainerBorder";
            this.pnContainerBorder.Padding = new System.Windows.Forms.Padding(5);
            this.pnContainerBorder.Size = new System.Drawing.Size(1269, 694);
            this.pnContainerBorder.TabIndex = 5;
            this.pnContainerBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnContainerBorder_Paint);
            // 
            // pnContainer
            // 
            this.pnContainer.Controls.Add(this.pnDgvContainer);
            this.pnContainer.Controls.Add(this.pnPages);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(5, 5);
            this.pnContainer.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnContainer.Size = new System.Drawing.Size(1259, 684);
            this.pnContainer.TabIndex = 5;
            this.pnContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.btnExport_Paint);
            // 
            // pnDgvContainer
            // 
            this.pnDgvContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnDgvContainer.Controls.Add(this.dgvProtocolData);
            this.pnDgvContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDgvContainer.Location = new System.Drawing.Point(5, 5);
            this.pnDgvContainer.Name = "pnDgvContainer";
            this.pnDgvContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnDgvContainer.Size = new System.Drawing.Size(1249, 632);
            this.pnDgvContainer.TabIndex = 5;
            // 
            // dgvProtocolData
            // 
            this.dgvProtocolData.AllowUserToAddRows = false;
            this.dgvProtocolData.AllowUserToDeleteRows = false;
            this.dgvProtocolData.AllowUserToOrderColumns = true;
            this.dgvProtocolData.BackgroundColor = System.Drawing.Color.White;
            this.dgvProtocolData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProtocolData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProtocolData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProtocolData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProtocolData.ColumnHeadersHeight = 30;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProtocolData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProtocolData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProtocolData.EnableHeadersVisualStyles = false;
            this.dgvProtocolData.GridColor = System.Drawing.Color.LightGray;
            this.dgvProtocolData.Location = new System.Drawing.Point(5, 5);
            this.dgvProtocolData.MultiSelect = false;
            this.dgvProtocolData.Name = "dgvProtocolData";
            this.dgvProtocolData.ReadOnly = true;
            this.dgvProtocolData.RowHeadersVisible = false;
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.dgvProtocolData.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvProtocolData.RowTemplate.Height = 30;
            this.dgvProtocolData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProtocolData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocolData.Size = new System.Drawing.Size(1239, 622);
            this.dgvProtocolData.TabIndex = 4;
            this.dgvProtocolData.SelectionChanged += new System.EventHandler(this.dgvProtocolData_SelectionChanged);
            this.dgvProtocolData.SizeChanged += new System.EventHandler(this.dgvProtocolData_SizeChanged);
            // 
            // pnPages
            // 
            this.pnPages.BackColor = System.Drawing.Color.White;
            this.pnPages.Controls.Add(this.ucPageInfo);
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPages.Location = new System.Drawing.Point(5, 637);
            this.pnPages.Name = "pnPages";
            this.pnPages.Padding = new System.Windows.Forms.Padding(2);
            this.pnPages.Size = new System.Drawing.Size(1249, 42);
            this.pnPages.TabIndex = 6;
            // 
            // ucPageInfo
            // 
            this.ucPageInfo.BackColor = System.Drawing.Color.White;
            this.ucPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageInfo.Location = new System.Drawing.Point(2, 2);
            this.ucPageInfo.Name = "ucPageInfo";
            this.ucPageInfo.Size = new System.Drawing.Size(1245, 38);
            this.ucPageInfo.TabIndex = 0;
            // 
            // filterSelection
            // 
            this.filterSelection.BackColor = System.Drawing.Color.White;
            this.filterSelection.Dock = System.Windows.Forms.DockStyle.Left;
            this.filterSelection.Location = new System.Drawing.Point(10, 10);
            this.filterSelection.Name = "filterSelection";
            this.filterSelection.Size = new System.Drawing.Size(1, 694);
            this.filterSelection.TabIndex = 5;
            // 
            // pnDetailContainer
            // 
            this.pnDetailContainer.Controls.Add(this.label1);
            this.pnDetailContainer.Controls.Add(this.pnDummyDetails);
            this.pnDetailContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnDetailContainer.Location = new System.Drawing.Point(1280, 10);
            this.pnDetailContainer.Name = "pnDetailContainer";
            this.pnDetailContainer.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.pnDetailContainer.Size = new System.Drawing.Size(294, 694);
            this.pnDetailContainer.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Details";
            this.label1.Visible = false;
            // 
            // pnDummyDetails
            // 
            this.pnDummyDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDummyDetails.Location = new System.Drawing.Point(5, 5);
            this.pnDummyDetails.Name = "pnDummyDetails";
            this.pnDummyDetails.Padding = new System.Windows.Forms.Padding(10, 20, 5, 5);
            this.pnDummyDetails.Size = new System.Drawing.Size(284, 418);
            this.pnDummyDetails.TabIndex = 6;
            this.pnDummyDetails.Visible = false;
            this.pnDummyDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.pnDummyDetails_Paint);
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
            this.pnFilter.TabIndex = 2;
            // 
            // flowFilterElements
            // 
            this.flowFilterElements.BackColor = System.Drawing.Color.White;
            this.flowFilterElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilterElements.Location = new System.Drawing.Point(56, 0);
            this.flowFilterElements.Name = "flowFilterElements";
            this.flowFilterElements.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowFilterElements.Size = new System.Drawing.Size(1528, 47);
            this.flowFilterElements.TabIndex = 11;
            // 
            // pnSelectFilter
            // 
            this.pnSelectFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnSelectFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSelectFilter.Controls.Add(this.pnFilterArrow);
            this.pnSelectFilter.Controls.Add(this.pnFilterImg);
            this.pnSelectFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSelectFilter.Location = new System.Drawing.Point(0, 0);
            this.pnSelectFilter.Name = "pnSelectFilter";
            this.pnSelectFilter.Padding = new System.Windows.Forms.Padding(10, 5, 5, 12);
            this.pnSelectFilter.Size = new System.Drawing.Size(56, 47);
            this.pnSelectFilter.TabIndex = 10;
            // 
            // pnFilterArrow
            // 
            this.pnFilterArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFilterArrow.Location = new System.Drawing.Point(33, 24);
            this.pnFilterArrow.Name = "pnFilterArrow";
            this.pnFilterArrow.Size = new System.Drawing.Size(15, 15);
            this.pnFilterArrow.TabIndex = 10;
            this.pnFilterArrow.Click += new System.EventHandler(this.pnFilterImg_Click);
            this.pnFilterArrow.MouseEnter += new System.EventHandler(this.pnFilterImg_MouseEnter);
            this.pnFilterArrow.MouseLeave += new System.EventHandler(this.pnFilterImg_MouseLeave);
            this.pnFilterArrow.MouseHover += new System.EventHandler(this.pnFilterImg_MouseHover);
            // 
            // pnFilterImg
            // 
            this.pnFilterImg.BackColor = System.Drawing.Color.Transparent;
            this.pnFilterImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFilterImg.Location = new System.Drawing.Point(14, 6);
            this.pnFilterImg.Name = "pnFilterImg";
            this.pnFilterImg.Size = new System.Drawing.Size(28, 34);
            this.pnFilterImg.TabIndex = 10;
            this.pnFilterImg.Click += new System.EventHandler(this.pnFilterImg_Click);
            this.pnFilterImg.MouseEnter += new System.EventHandler(this.pnFilterImg_MouseEnter);
            this.pnFilterImg.MouseLeave += new System.EventHandler(this.pnFilterImg_MouseLeave);
            this.pnFilterImg.MouseHover += new System.EventHandler(this.pnFilterImg_MouseHover);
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
            this.pnNavigationOverview.TabIndex = 4;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.panel1);
            this.pnNavContent.Controls.Add(this.pnSearchBar);
            this.pnNavContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new System.Drawing.Point(56, 0);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Size = new System.Drawing.Size(1528, 46);
            this.pnNavContent.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnDeleteProt);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(320, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.panel1.Size = new System.Drawing.Size(387, 46);
            this.panel1.TabIndex = 48;
            // 
            // pnDeleteProt
            // 
            this.pnDeleteProt.BackColor = System.Drawing.Color.White;
            this.pnDeleteProt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnDeleteProt.Controls.Add(this.btnClearProtocol);
            this.pnDeleteProt.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDeleteProt.Location = new System.Drawing.Point(144, 5);
            this.pnDeleteProt.Name = "pnDeleteProt";
            this.pnDeleteProt.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnDeleteProt.Size = new System.Drawing.Size(129, 36);
            this.pnDeleteProt.TabIndex = 48;
            this.pnDeleteProt.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // btnClearProtocol
            // 
            this.btnClearProtocol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearProtocol.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnClearProtocol.FlatAppearance.BorderSize = 0;
            this.btnClearProtocol.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClearProtocol.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClearProtocol.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClearProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearProtocol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearProtocol.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnClearProtocol.Location = new System.Drawing.Point(12, 3);
            this.btnClearProtocol.Name = "btnClearProtocol";
            this.btnClearProtocol.Size = new System.Drawing.Size(105, 28);
            this.btnClearProtocol.TabIndex = 0;
            this.btnClearProtocol.Text = "  Clear";
            this.btnClearProtocol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearProtocol.UseVisualStyleBackColor = true;
            this.btnClearProtocol.Click += new System.EventHandler(this.button1_Click);
            this.btnClearProtocol.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.btnClearProtocol.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.btnClearProtocol.MouseHover += new System.EventHandler(this.button1_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(134, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 36);
            this.panel4.TabIndex = 49;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.panel5.Size = new System.Drawing.Size(129, 36);
            this.panel5.TabIndex = 47;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Image = global::NorvaLix.Properties.Resources.databae_1616;
            this.btnExport.Location = new System.Drawing.Point(12, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 28);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "  Export";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnExport_MouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.btnExport_MouseLeave);
            this.btnExport.MouseHover += new System.EventHandler(this.btnExport_MouseHover);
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
            this.pnSearchBar.TabIndex = 39;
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
            this.pnSearchBox.TabIndex = 3;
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
            this.pnSearch.TabIndex = 7;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(110, 26);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // ucProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContent);
            this.Name = "ucProtocol";
            this.Size = new System.Drawing.Size(1584, 817);
            this.pnContent.ResumeLayout(false);
            this.pnPageContent.ResumeLayout(false);
            this.pnContainerBorder.ResumeLayout(false);
            this.pnContainer.ResumeLayout(false);
            this.pnDgvContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocolData)).EndInit();
            this.pnPages.ResumeLayout(false);
            this.pnDetailContainer.ResumeLayout(false);
            this.pnDetailContainer.PerformLayout();
            this.pnFilter.ResumeLayout(false);
            this.pnSelectFilter.ResumeLayout(false);
            this.pnNavigationOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnDeleteProt.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnSearchBar.ResumeLayout(false);
            this.pnSearchBox.ResumeLayout(false);
            this.pnSearchBox.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel pnPageContent;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.FlowLayoutPanel flowFilterElements;
        private System.Windows.Forms.Panel pnSelectFilter;
        private System.Windows.Forms.Panel pnNavigationOverview;
        private System.Windows.Forms.Panel pnSearch;
        private System.Windows.Forms.Panel pnNavContent;
        private System.Windows.Forms.Panel pnSearchBar;
        private System.Windows.Forms.Panel pnSearchBox;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.DataGridView dgvProtocolData;
        private System.Windows.Forms.Panel pnDgvContainer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.Panel pnPages;
        private NorvaLix.src.CustomElements.ucPageInfo ucPageInfo;
        private NorvaLix.src.CustomerData.ucFilterSelection filterSelection;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.Panel pnDummyDetails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnDetailContainer;
        private System.Windows.Forms.Panel pnContainerBorder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnFilterImg;
        private System.Windows.Forms.Panel pnFilterArrow;
        private System.Windows.Forms.Panel pnDeleteProt;
        private System.Windows.Forms.Button btnClearProtocol;
        private System.Windows.Forms.Panel panel4;
    }
}
