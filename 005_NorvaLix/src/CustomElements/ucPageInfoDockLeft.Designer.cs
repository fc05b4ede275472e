namespace NorvaLix.src.CustomElements
{
    partial class ucPageInfoDockLeft
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnPages;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnPages = new System.Windows.Forms.Panel();
            this.pnUploadContainer = new System.Windows.Forms.Panel();
            this.pnUpload = new System.Windows.Forms.Panel();
            this.pnTwoMenContainer = new System.Windows.Forms.Panel();
            this.pnTwoMen = new System.Windows.Forms.Panel();
            this.pnAddNewContainer = new System.Windows.Forms.Panel();
            this.pnAddNew = new System.Windows.Forms.Panel();
            this.lbCurrentSelection = new System.Windows.Forms.Label();
            this.pnLastPageContainer = new System.Windows.Forms.Panel();
            this.pnLastPage = new System.Windows.Forms.Panel();
            this.pnNextPageContainer = new System.Windows.Forms.Panel();
            this.pnNextPage = new System.Windows.Forms.Panel();
            this.pnPrevPageContainer = new System.Windows.Forms.Panel();
            this.pnPrevPage = new System.Windows.Forms.Panel();
            this.pnFirstPageContainer = new System.Windows.Forms.Panel();
            this.pnFirstPage = new System.Windows.Forms.Panel();
            this.pnSpacer = new System.Windows.Forms.Panel();
            this.toolTipNew = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipImport = new System.Windows.Forms.ToolTip(this.components);
            this.pnPages.SuspendLayout();
            this.pnUploadContainer.SuspendLayout();
            this.pnTwoMenContainer.SuspendLayout();
            this.pnAddNewContainer.SuspendLayout();
            this.pnLastPageContainer.SuspendLayout();
            this.pnNextPageContainer.SuspendLayout();
            this.pnPrevPageContainer.SuspendLayout();
            this.pnFirstPageContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPages
            // 
            this.pnPages.BackColor = System.Drawing.Color.White;
            this.pnPages.Controls.Add(this.pnUploadContainer);
            this.pnPages.Controls.Add(this.pnTwoMenContainer);
            this.pnPages.Controls.Add(this.pnAddNewContainer);
            this.pnPages.Controls.Add(this.lbCurrentSelection);
            this.pnPages.Controls.Add(this.pnLastPageContainer);
            this.pnPages.Controls.Add(this.pnNextPageContainer);
            this.pnPages.Controls.Add(this.pnPrevPageContainer);
            this.pnPages.Controls.Add(this.pnFirstPageContainer);
            this.pnPages.Controls.Add(this.pnSpacer);
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPages.Location = new System.Drawing.Point(0, 0);
            this.pnPages.Name = "pnPages";
            this.pnPages.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnPages.Size = new System.Drawing.Size(1190, 40);
            this.pnPages.TabIndex = 3;
            // 
            // pnUploadContainer
            // 
            this.pnUploadContainer.Controls.Add(this.pnUpload);
            this.pnUploadContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnUploadContainer.Location = new System.Drawing.Point(454, 1);
            this.pnUploadContainer.Name = "pnUploadContainer";
            this.pnUploadContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnUploadContainer.Size = new System.Drawing.Size(40, 39);
            this.pnUploadContainer.TabIndex = 28;
            this.pnUploadContainer.Visible = false;
            this.pnUploadContainer.MouseEnter += new System.EventHandler(this.pnUploadContainer_MouseEnter);
            this.pnUploadContainer.MouseLeave += new System.EventHandler(this.pnUploadContainer_MouseLeave);
            this.pnUploadContainer.MouseHover += new System.EventHandler(this.pnUploadContainer_MouseHover);
            // 
            // pnUpload
            // 
            this.pnUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnUpload.Location = new System.Drawing.Point(10, 10);
            this.pnUpload.Name = "pnUpload";
            this.pnUpload.Size = new System.Drawing.Size(20, 19);
            this.pnUpload.TabIndex = 17;
            this.pnUpload.Click += new System.EventHandler(this.pnUpload_Click);
            this.pnUpload.MouseEnter += new System.EventHandler(this.pnUploadContainer_MouseEnter);
            this.pnUpload.MouseLeave += new System.EventHandler(this.pnUploadContainer_MouseLeave);
            this.pnUpload.MouseHover += new System.EventHandler(this.pnUploadContainer_MouseHover);
            // 
            // pnTwoMenContainer
            // 
            this.pnTwoMenContainer.Controls.Add(this.pnTwoMen);
            this.pnTwoMenContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnTwoMenContainer.Location = new System.Drawing.Point(414, 1);
            this.pnTwoMenContainer.Name = "pnTwoMenContainer";
            this.pnTwoMenContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnTwoMenContainer.Size = new System.Drawing.Size(40, 39);
            this.pnTwoMenContainer.TabIndex = 27;
            this.pnTwoMenContainer.Visible = false;
            // 
            // pnTwoMen
            // 
            this.pnTwoMen.BackgroundImage = global::NorvaLix.Properties.Resources._043_group;
            this.pnTwoMen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnTwoMen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTwoMen.Location = new System.Drawing.Point(10, 10);
            this.pnTwoMen.Name = "pnTwoMen";
            this.pnTwoMen.Size = new System.Drawing.Size(20, 19);
            this.pnTwoMen.TabIndex = 17;
            // 
            // pnAddNewContainer
            // 
            this.pnAddNewContainer.Controls.Add(this.pnAddNew);
            this.pnAddNewContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNewContainer.Location = new System.Drawing.Point(300, 1);
            this.pnAddNewContainer.Name = "pnAddNewContainer";
            this.pnAddNewContainer.Size = new System.Drawing.Size(114, 39);
            this.pnAddNewContainer.TabIndex = 26;
            this.pnAddNewContainer.MouseEnter += new System.EventHandler(this.pnAddNewContainer_MouseEnter);
            this.pnAddNewContainer.MouseLeave += new System.EventHandler(this.pnAddNewContainer_MouseLeave);
            this.pnAddNewContainer.MouseHover += new System.EventHandler(this.pnAddNewContainer_MouseHover);
            // 
            // pnAddNew
            // 
            this.pnAddNew.BackgroundImage = global::NorvaLix.Properties.Resources.add_plus_button;
            this.pnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNew.Location = new System.Drawing.Point(0, 0);
            this.pnAddNew.Name = "pnAddNew";
            this.pnAddNew.Size = new System.Drawing.Size(10, 39);
            this.pnAddNew.TabIndex = 17;
            this.pnAddNew.Visible = false;
            this.pnAddNew.Click += new System.EventHandler(this.pnAddNew_Click);
            this.pnAddNew.MouseEnter += new System.EventHandler(this.pnAddNewContainer_MouseEnter);
            this.pnAddNew.MouseLeave += new System.EventHandler(this.pnAddNewContainer_MouseLeave);
            this.pnAddNew.MouseHover += new System.EventHandler(this.pnAddNewContainer_MouseHover);
            // 
            // lbCurrentSelection
            // 
            this.lbCurrentSelection.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbCurrentSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentSelection.Location = new System.Drawing.Point(170, 1);
            this.lbCurrentSelection.Name = "lbCurrentSelection";
            this.lbCurrentSelection.Size = new System.Drawing.Size(130, 39);
            this.lbCurrentSelection.TabIndex = 25;
            this.lbCurrentSelection.Text = "1-12 von 100";
            this.lbCurrentSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnLastPageContainer
            // 
            this.pnLastPageContainer.Controls.Add(this.pnLastPage);
            this.pnLastPageContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLastPageContainer.Location = new System.Drawing.Point(130, 1);
            this.pnLastPageContainer.Name = "pnLastPageContainer";
            this.pnLastPageContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnLastPageContainer.Size = new System.Drawing.Size(40, 39);
            this.pnLastPageContainer.TabIndex = 22;
            // 
            // pnLastPage
            // 
            this.pnLastPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLastPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLastPage.Location = new System.Drawing.Point(10, 10);
            this.pnLastPage.Name = "pnLastPage";
            this.pnLastPage.Size = new System.Drawing.Size(20, 19);
            this.pnLastPage.TabIndex = 17;
            this.pnLastPage.Click += new System.EventHandler(this.pnLastPage_Click);
            this.pnLastPage.MouseEnter += new System.EventHandler(this.pnLastPage_MouseEnter);
            this.pnLastPage.MouseLeave += new System.EventHandler(this.pnLastPage_MouseLeave);
            this.pnLastPage.MouseHover += new System.EventHandler(this.pnLastPage_MouseHover);
            // 
            // pnNextPageContainer
            // 
            this.pnNextPageContainer.Controls.Add(this.pnNextPage);
            this.pnNextPageContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnNextPageContainer.Location = new System.Drawing.Point(90, 1);
            this.pnNextPageContainer.Name = "pnNextPageContainer";
            this.pnNextPageContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnNextPageContainer.Size = new System.Drawing.Size(40, 39);
            this.pnNextPageContainer.TabIndex = 23;
            // 
            // pnNextPage
            // 
            this.pnNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnNextPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNextPage.Location = new System.Drawing.Point(10, 10);
            this.pnNextPage.Name = "pnNextPage";
            this.pnNextPage.Size = new System.Drawing.Size(20, 19);
            this.pnNextPage.TabIndex = 17;
            this.pnNextPage.Click += new System.EventHandler(this.pnNextPage_Click);
            this.pnNextPage.MouseEnter += new System.EventHandler(this.pnNextPage_MouseEnter);
            this.pnNextPage.MouseLeave += new System.EventHandler(this.pnNextPage_MouseLeave);
            this.pnNextPage.MouseHover += new System.EventHandler(this.pnNextPage_MouseHover);
            // 
            // pnPrevPageContainer
            // 
            this.pnPrevPageContainer.Controls.Add(this.pnPrevPage);
            this.pnPrevPageContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnPrevPageContainer.Location = new System.Drawing.Point(50, 1);
            this.pnPrevPageContainer.Name = "pnPrevPageContainer";
            this.pnPrevPageContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnPrevPageContainer.Size = new System.Drawing.Size(40, 39);
            this.pnPrevPageContainer.TabIndex = 24;
            // 
            // pnPrevPage
            // 
            this.pnPrevPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnPrevPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPrevPage.Location = new System.Drawing.Point(10, 10);
            this.pnPrevPage.Name = "pnPrevPage";
            this.pnPrevPage.Size = new System.Drawing.Size(20, 19);
            this.pnPrevPage.TabIndex = 17;
            this.pnPrevPage.Click += new System.EventHandler(this.pnPrevPage_Click);
            this.pnPrevPage.MouseEnter += new System.EventHandler(this.pnPrevPage_MouseEnter);
            this.pnPrevPage.MouseLeave += new System.EventHandler(this.pnPrevPage_MouseLeave);
            this.pnPrevPage.MouseHover += new System.EventHandler(this.pnPrevPage_MouseHover);
            // 
            // pnFirstPageContainer
            // 
            this.pnFirstPageContainer.Controls.Add(this.pnFirstPage);
            this.pnFirstPageContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnFirstPageContainer.Location = new System.Drawing.Point(10, 1);
            this.pnFirstPageContainer.Name = "pnFirstPageContainer";
            this.pnFirstPageContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnFirstPageContainer.Size = new System.Drawing.Size(40, 39);
            this.pnFirstPageContainer.TabIndex = 18;
            // 
            // pnFirstPage
            // 
            this.pnFirstPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnFirstPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFirstPage.Location = new System.Drawing.Point(10, 10);
            this.pnFirstPage.Name = "pnFirstPage";
            this.pnFirstPage.Size = new System.Drawing.Size(20, 19);
            this.pnFirstPage.TabIndex = 17;
            this.pnFirstPage.Click += new System.EventHandler(this.pnFirstPage_Click);
            this.pnFirstPage.MouseEnter += new System.EventHandler(this.pnFirstPage_MouseEnter);
            this.pnFirstPage.MouseLeave += new System.EventHandler(this.pnFirstPage_MouseLeave);
            this.pnFirstPage.MouseHover += new System.EventHandler(this.pnFirstPage_MouseHover);
            // 
            // pnSpacer
            // 
            this.pnSpacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSpacer.Location = new System.Drawing.Point(0, 1);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new System.Drawing.Size(10, 39);
            this.pnSpacer.TabIndex = 12;
            // 
            // toolTipNew
            // 
            this.toolTipNew.AutoPopDelay = 5000;
            this.toolTipNew.InitialDelay = 100;
            this.toolTipNew.ReshowDelay = 100;
            this.toolTipNew.ShowAlways = true;
            // 
            // toolTipImport
            // 
            this.toolTipImport.AutoPopDelay = 5000;
            this.toolTipImport.InitialDelay = 100;
            this.toolTipImport.ReshowDelay = 100;
            this.toolTipImport.ShowAlways = true;
            // 
            // ucPageInfoDockLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnPages);
            this.Name = "ucPageInfoDockLeft";
            this.Size = new System.Drawing.Size(1190, 40);
            this.pnPages.ResumeLayout(false);
            this.pnUploadContainer.ResumeLayout(false);
            this.pnTwoMenContainer.ResumeLayout(false);
            this.pnAddNewContainer.ResumeLayout(false);
            this.pnLastPageContainer.ResumeLayout(false);
            this.pnNextPageContainer.ResumeLayout(false);
            this.pnPrevPageContainer.ResumeLayout(false);
            this.pnFirstPageContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label lbCurrentSelection;
        private System.Windows.Forms.Panel pnFirstPageContainer;
        private System.Windows.Forms.Panel pnFirstPage;
        private System.Windows.Forms.Panel pnPrevPageContainer;
        private System.Windows.Forms.Panel pnPrevPage;
        private System.Windows.Forms.Panel pnNextPageContainer;
        private System.Windows.Forms.Panel pnNextPage;
        private System.Windows.Forms.Panel pnLastPageContainer;
        private System.Windows.Forms.Panel pnLastPage;
        private System.Windows.Forms.Panel pnSpacer;
        private System.Windows.Forms.Panel pnUploadContainer;
        private System.Windows.Forms.Panel pnUpload;
        private System.Windows.Forms.Panel pnTwoMenContainer;
        private System.Windows.Forms.Panel pnTwoMen;
        private System.Windows.Forms.Panel pnAddNewContainer;
        private System.Windows.Forms.Panel pnAddNew;
        private System.Windows.Forms.ToolTip toolTipNew;
        private System.Windows.Forms.ToolTip toolTipImport;
    }
}
