/*
 * Lays out the paging bar as a white 40-pixel strip docked at the bottom. It holds first,
 * previous, next and last icon panels, each inside a container padded by 10, plus a selection
 * label and a right-docked info label with a page-size combo box, and it wires their click and
 * mouse events to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucPageInfo : UserControl
    {
        System.ComponentModel.IContainer components;

        private Panel pnPages;
        private ComboBox cbNumOfPages;
        private Panel pnFirstPage;
        private Panel pnSpacer;
        private Panel pnComboSubContainer;
        private Panel pnComboContainer;
        private Panel pnFirstPageContainer;
        private Panel pnPrevPageContainer;
        private Panel pnPrevPage;
        private Panel pnNextPageContainer;
        private Panel pnNextPage;
        private Panel pnLastPageContainer;
        private Panel pnLastPage;
        private Label lbCurrentSelection;
        private Label lbShowInfo;

        /// <summary>
        /// The combo box's preset items are replaced right after this runs, when the constructor
        /// calls SetDisplaySteps.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnPages = new Panel();
            this.lbShowInfo = new System.Windows.Forms.Label();
            this.pnComboContainer = new Panel();
            this.pnComboSubContainer = new Panel();
            this.cbNumOfPages = new ComboBox();
            this.lbCurrentSelection = new Label();
            this.pnLastPageContainer = new Panel();
            this.pnLastPage = new Panel();
            this.pnNextPageContainer = new Panel();
            this.pnNextPage = new Panel();
            this.pnPrevPageContainer = new Panel();
            this.pnPrevPage = new Panel();
            this.pnFirstPageContainer = new Panel();
            this.pnFirstPage = new Panel();
            this.pnSpacer = new Panel();
            this.pnPages.SuspendLayout();
            this.pnComboContainer.SuspendLayout();
            this.pnComboSubContainer.SuspendLayout();
            this.pnLastPageContainer.SuspendLayout();
            this.pnNextPageContainer.SuspendLayout();
            this.pnPrevPageContainer.SuspendLayout();
            this.pnFirstPageContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPages
            // 
            this.pnPages.BackColor = System.Drawing.Color.White;
            this.pnPages.Controls.Add(this.lbShowInfo);
            this.pnPages.Controls.Add(this.pnComboContainer);
            this.pnPages.Controls.Add(this.lbCurrentSelection);
            this.pnPages.Controls.Add(this.pnLastPageContainer);
            this.pnPages.Controls.Add(this.pnNextPageContainer);
            this.pnPages.Controls.Add(this.pnPrevPageContainer);
            this.pnPages.Controls.Add(this.pnFirstPageContainer);
            this.pnPages.Controls.Add(this.pnSpacer);
            this.pnPages.Dock = DockStyle.Bottom;
            this.pnPages.Location = new System.Drawing.Point(0, 0);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new System.Drawing.Size(1190, 40);
            this.pnPages.TabIndex = 2;
            // 
            // lbShowInfo
            // 
            this.lbShowInfo.Dock = DockStyle.Right;
            this.lbShowInfo.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbShowInfo.Location = new Point(749, 0);
            this.lbShowInfo.Name = "lbShowInfo";
            this.lbShowInfo.Size = new Size(335, 40);
            this.lbShowInfo.TabIndex = 26;
            this.lbShowInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnComboContainer
            // 
            this.pnComboContainer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnComboContainer.Controls.Add(this.pnComboSubContainer);
            this.pnComboContainer.Dock = DockStyle.Right;
            this.pnComboContainer.Location = new Point(1084, 0);
            this.pnComboContainer.Name = "pnComboContainer";
            this.pnComboContainer.Padding = new Padding(4);
            this.pnComboContainer.Size = new Size(106, 40);
            this.pnComboContainer.TabIndex = 4;
            this.pnComboContainer.Visible = false;
            // 
            // pnComboSubContainer
            // 
            this.pnComboSubContainer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnComboSubContainer.Controls.Add(this.cbNumOfPages);
            this.pnComboSubContainer.Dock = DockStyle.Fill;
            this.pnComboSubContainer.Location = new Point(4, 4);
            this.pnComboSubContainer.Name = "pnComboSubContainer";
            this.pnComboSubContainer.Padding = new Padding(5);
            this.pnComboSubContainer.Size = new Size(98, 32);
            this.pnComboSubContainer.TabIndex = 3;
            // 
            // cbNumOfPages
            // 
            this.cbNumOfPages.BackColor = Color.White;
            this.cbNumOfPages.Dock = DockStyle.Fill;
            this.cbNumOfPages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNumOfPages.FlatStyle = FlatStyle.Flat;
            this.cbNumOfPages.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbNumOfPages.FormattingEnabled = true;
            this.cbNumOfPages.Items.AddRange(new object[] {
            "12",
            "24",
            "36"});
            this.cbNumOfPages.Location = new Point(5, 5);
            this.cbNumOfPages.Name = "cbNumOfPages";
            this.cbNumOfPages.Size = new Size(88, 24);
            this.cbNumOfPages.TabIndex = 22;
            // 
            // lbCurrentSelection
            // 
            this.lbCurrentSelection.Dock = DockStyle.Left;
            this.lbCurrentSelection.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCurrentSelection.Location = new Point(170, 0);
            this.lbCurrentSelection.Name = "lbCurrentSelection";
            this.lbCurrentSelection.Size = new Size(195, 40);
            this.lbCurrentSelection.TabIndex = 25;
            this.lbCurrentSelection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnLastPageContainer
            // 
            this.pnLastPageContainer.Controls.Add(this.pnLastPage);
            this.pnLastPageContainer.Location = new Point(130, 0);
            this.pnLastPageContainer.Name = "pnLastPageContainer";
            this.pnLastPageContainer.Padding = new Padding(10);
            this.pnLastPageContainer.Size = new Size(40, 40);
            this.pnLastPageContainer.TabIndex = 22;
            this.pnLastPageContainer.Dock = DockStyle.Left;
            // 
            // pnLastPage
            // 
            this.pnLastPage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnLastPage.Dock = DockStyle.Fill;
            this.pnLastPage.Location = new Point(10, 10);
            this.pnLastPage.Name = "pnLastPage";
            this.pnLastPage.Size = new Size(20, 20);
            this.pnLastPage.TabIndex = 17;
            this.pnLastPage.Click += new EventHandler(pnLastPage_Click);
            this.pnLastPage.MouseEnter += new EventHandler(pnLastPage_MouseEnter);
            this.pnLastPage.MouseLeave += new EventHandler(pnLastPage_MouseLeave);
            this.pnLastPage.MouseHover += new EventHandler(pnLastPage_MouseHover);
            // 
            // pnNextPageContainer
            // 
            this.pnNextPageContainer.Controls.Add(this.pnNextPage);
            this.pnNextPageContainer.Dock = DockStyle.Left;
            this.pnNextPageContainer.Location = new Point(90, 0);
            this.pnNextPageContainer.Name = "pnNextPageContainer";
            this.pnNextPageContainer.Padding = new Padding(10);
            this.pnNextPageContainer.Size = new Size(40, 40);
            this.pnNextPageContainer.TabIndex = 23;
            // 
            // pnNextPage
            // 
            this.pnNextPage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnNextPage.Dock = DockStyle.Fill;
            this.pnNextPage.Location = new Point(10, 10);
            this.pnNextPage.Name = "pnNextPage";
            this.pnNextPage.Size = new Size(20, 20);
            this.pnNextPage.TabIndex = 17;
            this.pnNextPage.Click += new EventHandler(pnNextPage_Click);
            this.pnNextPage.MouseEnter += new EventHandler(pnNextPage_MouseEnter);
            this.pnNextPage.MouseLeave += new EventHandler(pnNextPage_MouseLeave);
            this.pnNextPage.MouseHover += new EventHandler(pnNextPage_MouseHover);
            // 
            // pnPrevPageContainer
            // 
            this.pnPrevPageContainer.Controls.Add(this.pnPrevPage);
            this.pnPrevPageContainer.Dock = DockStyle.Left;
            this.pnPrevPageContainer.Location = new Point(50, 0);
            this.pnPrevPageContainer.Name = "pnPrevPageContainer";
            this.pnPrevPageContainer.Padding = new Padding(10);
            this.pnPrevPageContainer.Size = new Size(40, 40);
            this.pnPrevPageContainer.TabIndex = 24;
            // 
            // pnPrevPage
            // 
            this.pnPrevPage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnPrevPage.Dock = DockStyle.Fill;
            this.pnPrevPage.Location = new Point(10, 10);
            this.pnPrevPage.Name = "pnPrevPage";
            this.pnPrevPage.Size = new Size(20, 20);
            this.pnPrevPage.TabIndex = 17;
            this.pnPrevPage.Click += new EventHandler(pnPrevPage_Click);
            this.pnPrevPage.MouseEnter += new EventHandler(pnPrevPage_MouseEnter);
            this.pnPrevPage.MouseLeave += new EventHandler(pnPrevPage_MouseLeave);
            this.pnPrevPage.MouseHover += new EventHandler(pnPrevPage_MouseHover);
            // 
            // pnFirstPageContainer
            // 
            this.pnFirstPageContainer.Controls.Add(this.pnFirstPage);
            this.pnFirstPageContainer.Dock = DockStyle.Left;
            this.pnFirstPageContainer.Location = new Point(10, 0);
            this.pnFirstPageContainer.Name = "pnFirstPageContainer";
            this.pnFirstPageContainer.Padding = new Padding(10);
            this.pnFirstPageContainer.Size = new Size(40, 40);
            this.pnFirstPageContainer.TabIndex = 18;
            // 
            // pnFirstPage
            // 
            this.pnFirstPage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnFirstPage.Dock = DockStyle.Fill;
            this.pnFirstPage.Location = new Point(10, 10);
            this.pnFirstPage.Name = "pnFirstPage";
            this.pnFirstPage.Size = new Size(20, 20);
            this.pnFirstPage.TabIndex = 17;
            this.pnFirstPage.Click += new EventHandler(pnFirstPage_Click);
            this.pnFirstPage.MouseEnter += new EventHandler(pnFirstPage_MouseEnter);
            this.pnFirstPage.MouseLeave += new EventHandler(pnFirstPage_MouseLeave);
            this.pnFirstPage.MouseHover += new EventHandler(pnFirstPage_MouseHover);
            // 
            // pnSpacer
            // 
            this.pnSpacer.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnSpacer.Dock = DockStyle.Left;
            this.pnSpacer.Location = new Point(0, 0);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new Size(10, 40);
            this.pnSpacer.TabIndex = 12;
            // 
            // ucPageInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnPages);
            this.Name = "ucPageInfo";
            this.Size = new Size(1190, 40);
            this.pnPages.ResumeLayout(false);
            this.pnComboContainer.ResumeLayout(false);
            this.pnComboSubContainer.ResumeLayout(false);
            this.pnLastPageContainer.ResumeLayout(false);
            this.pnNextPageContainer.ResumeLayout(false);
            this.pnPrevPageContainer.ResumeLayout(false);
            this.pnFirstPageContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
