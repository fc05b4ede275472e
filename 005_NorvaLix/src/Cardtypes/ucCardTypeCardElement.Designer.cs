namespace NorvaLix.src.Cardtypes
{
    partial class ucCardTypeCardElement
    {
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components = null;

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
            this.contextShowMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.anzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCardtype = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protokollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alsStandardSetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnCardHolder = new System.Windows.Forms.Panel();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.pnImgContainer = new System.Windows.Forms.Panel();
            this.pbLayout = new System.Windows.Forms.PictureBox();
            this.pnInfoMainContainer = new System.Windows.Forms.Panel();
            this.pnName = new System.Windows.Forms.Panel();
            this.lbLayoutName = new System.Windows.Forms.Label();
            this.pnStandard = new System.Windows.Forms.Panel();
            this.pnShowMore = new System.Windows.Forms.Panel();
            this.pnInfoContainer = new System.Windows.Forms.Panel();
            this.lbDataCount = new System.Windows.Forms.Label();
            this.pnSeparator = new System.Windows.Forms.Panel();
            this.contextShowMore.SuspendLayout();
            this.pnCardHolder.SuspendLayout();
            this.pnContainer.SuspendLayout();
            this.pnImgContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLayout)).BeginInit();
            this.pnInfoMainContainer.SuspendLayout();
            this.pnName.SuspendLayout();
            this.pnInfoContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextShowMore
            // 
            this.contextShowMore.BackColor = System.Drawing.Color.White;
            this.contextShowMore.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextShowMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anzeigenToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.copyCardtype,
            this.löschenToolStripMenuItem,
            this.protokollToolStripMenuItem,
            this.alsStandardSetzenToolStripMenuItem});
            this.contextShowMore.Name = "contextMenuStrip1";
            this.contextShowMore.ShowCheckMargin = true;
            this.contextShowMore.ShowImageMargin = false;
            this.contextShowMore.Size = new System.Drawing.Size(141, 136);
            // 
            // anzeigenToolStripMenuItem
            // 
            this.anzeigenToolStripMenuItem.Name = "anzeigenToolStripMenuItem";
            this.anzeigenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.anzeigenToolStripMenuItem.Text = "Datensätze";
            this.anzeigenToolStripMenuItem.Click += new System.EventHandler(this.anzeigenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            // 
            // copyCardtype
            // 
            this.copyCardtype.Name = "copyCardtype";
            this.copyCardtype.Size = new System.Drawing.Size(140, 22);
            this.copyCardtype.Text = "Kopieren";
            this.copyCardtype.Click += new System.EventHandler(this.copyCardtype_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // protokollToolStripMenuItem
            // 
            this.protokollToolStripMenuItem.Name = "protokollToolStripMenuItem";
            this.protokollToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.protokollToolStripMenuItem.Text = "Protokoll";
            this.protokollToolStripMenuItem.Click += new System.EventHandler(this.protokollToolStripMenuItem_Click);
            // 
            // alsStandardSetzenToolStripMenuItem
            // 
            this.alsStandardSetzenToolStripMenuItem.CheckOnClick = true;
            this.alsStandardSetzenToolStripMenuItem.Name = "alsStandardSetzenToolStripMenuItem";
            this.alsStandardSetzenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.alsStandardSetzenToolStripMenuItem.Text = "Default";
            this.alsStandardSetzenToolStripMenuItem.Click += new System.EventHandler(this.alsStandardSetzenToolStripMenuItem_Click);
            // 
            // pnCardHolder
            // 
            this.pnCardHolder.BackColor = System.Drawing.Color.White;
            this.pnCardHolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardHolder.Controls.Add(this.pnContainer);
            this.pnCardHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardHolder.Location = new System.Drawing.Point(5, 5);
            this.pnCardHolder.Name = "pnCardHolder";
            this.pnCardHolder.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.pnCardHolder.Size = new System.Drawing.Size(245, 230);
            this.pnCardHolder.TabIndex = 2;
            this.pnCardHolder.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintGrayBorder);
            this.pnCardHolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnContainer
            // 
            this.pnContainer.Controls.Add(this.pnImgContainer);
            this.pnContainer.Controls.Add(this.pnInfoMainContainer);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(10, 5);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(230, 220);
            this.pnContainer.TabIndex = 0;
            // 
            // pnImgContainer
            // 
            this.pnImgContainer.Controls.Add(this.pbLayout);
            this.pnImgContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnImgContainer.Location = new System.Drawing.Point(0, 57);
            this.pnImgContainer.Name = "pnImgContainer";
            this.pnImgContainer.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.pnImgContainer.Size = new System.Drawing.Size(230, 163);
            this.pnImgContainer.TabIndex = 0;
            // 
            // pbLayout
            // 
            this.pbLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLayout.Location = new System.Drawing.Point(15, 10);
            this.pbLayout.Name = "pbLayout";
            this.pbLayout.Size = new System.Drawing.Size(215, 153);
            this.pbLayout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayout.TabIndex = 0;
            this.pbLayout.TabStop = false;
            this.pbLayout.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            this.pbLayout.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnLayoutImage_MouseDoubleClick);
            // 
            // pnInfoMainContainer
            // 
            this.pnInfoMainContainer.BackColor = System.Drawing.Color.White;
            this.pnInfoMainContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnInfoMainContainer.Controls.Add(this.pnName);
            this.pnInfoMainContainer.Controls.Add(this.pnInfoContainer);
            this.pnInfoMainContainer.Controls.Add(this.pnSeparator);
            this.pnInfoMainContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnInfoMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnInfoMainContainer.Name = "pnInfoMainContainer";
            this.pnInfoMainContainer.Padding = new System.Windows.Forms.Padding(15, 0, 5, 1);
            this.pnInfoMainContainer.Size = new System.Drawing.Size(230, 57);
            this.pnInfoMainContainer.TabIndex = 0;
            // 
            // pnName
            // 
            this.pnName.BackColor = System.Drawing.Color.White;
            this.pnName.Controls.Add(this.lbLayoutName);
            this.pnName.Controls.Add(this.pnStandard);
            this.pnName.Controls.Add(this.pnShowMore);
            this.pnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnName.Location = new System.Drawing.Point(15, 0);
            this.pnName.Name = "pnName";
            this.pnName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnName.Size = new System.Drawing.Size(210, 36);
            this.pnName.TabIndex = 1;
            // 
            // lbLayoutName
            // 
            this.lbLayoutName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLayoutName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLayoutName.Location = new System.Drawing.Point(5, 0);
            this.lbLayoutName.Name = "lbLayoutName";
            this.lbLayoutName.Size = new System.Drawing.Size(162, 36);
            this.lbLayoutName.TabIndex = 0;
            this.lbLayoutName.Text = "Layoutname";
            this.lbLayoutName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLayoutName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnStandard
            // 
            this.pnStandard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnStandard.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnStandard.Location = new System.Drawing.Point(167, 0);
            this.pnStandard.Name = "pnStandard";
            this.pnStandard.Size = new System.Drawing.Size(21, 36);
            this.pnStandard.TabIndex = 1;
            // 
            // pnShowMore
            // 
            this.pnShowMore.BackColor = System.Drawing.Color.White;
            this.pnShowMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnShowMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnShowMore.Location = new System.Drawing.Point(188, 0);
            this.pnShowMore.Name = "pnShowMore";
            this.pnShowMore.Size = new System.Drawing.Size(22, 36);
            this.pnShowMore.TabIndex = 0;
            this.pnShowMore.Click += new System.EventHandler(this.pnShowMore_Click);
            this.pnShowMore.MouseEnter += new System.EventHandler(this.pnShowMore_MouseEnter);
            this.pnShowMore.MouseLeave += new System.EventHandler(this.pnShowMore_MouseLeave);
            this.pnShowMore.MouseHover += new System.EventHandler(this.pnShowMore_MouseHover);
            // 
            // pnInfoContainer
            // 
            this.pnInfoContainer.BackColor = System.Drawing.Color.White;
            this.pnInfoContainer.Controls.Add(this.lbDataCount);
            this.pnInfoContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnInfoContainer.Location = new System.Drawing.Point(15, 36);
            this.pnInfoContainer.Name = "pnInfoContainer";
            this.pnInfoContainer.Size = new System.Drawing.Size(210, 19);
            this.pnInfoContainer.TabIndex = 2;
            // 
            // lbDataCount
            // 
            this.lbDataCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDataCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataCount.Location = new System.Drawing.Point(0, 0);
            this.lbDataCount.Name = "lbDataCount";
            this.lbDataCount.Size = new System.Drawing.Size(210, 19);
            this.lbDataCount.TabIndex = 1;
            this.lbDataCount.Text = "125 Datensätze";
            this.lbDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDataCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnSeparator
            // 
            this.pnSeparator.BackColor = System.Drawing.Color.LightGray;
            this.pnSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSeparator.Location = new System.Drawing.Point(15, 55);
            this.pnSeparator.Name = "pnSeparator";
            this.pnSeparator.Size = new System.Drawing.Size(210, 1);
            this.pnSeparator.TabIndex = 3;
            // 
            // ucCardTypeCardElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnCardHolder);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.Name = "ucCardTypeCardElement";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(255, 240);
            this.SizeChanged += new System.EventHandler(this.ucCardTypeCardElement_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucCardTypeCardElement_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            this.contextShowMore.ResumeLayout(false);
            this.pnCardHolder.ResumeLayout(false);
            this.pnContainer.ResumeLayout(false);
            this.pnImgContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLayout)).EndInit();
            this.pnInfoMainContainer.ResumeLayout(false);
            this.pnName.ResumeLayout(false);
            this.pnInfoContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnName;
        private System.Windows.Forms.Panel pnInfoContainer;
        private System.Windows.Forms.Panel pnShowMore;
        private System.Windows.Forms.Label lbLayoutName;
        private System.Windows.Forms.Panel pnCardHolder;
        private System.Windows.Forms.ContextMenuStrip contextShowMore;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anzeigenToolStripMenuItem;
        private System.Windows.Forms.Label lbDataCount;
        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.Panel pnInfoMainContainer;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protokollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCardtype;
        private System.Windows.Forms.Panel pnStandard;
        private System.Windows.Forms.ToolStripMenuItem alsStandardSetzenToolStripMenuItem;
        private System.Windows.Forms.Panel pnImgContainer;
        private System.Windows.Forms.Panel pnSeparator;
        private System.Windows.Forms.PictureBox pbLayout;
    }
}
