namespace NorvaLix.src.Cardtypes
{
    partial class ucCardtypesCards {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnPages;
        private System.Windows.Forms.Panel pnPagesContainer;
        private System.Windows.Forms.TableLayoutPanel tableCardTypes;
        private System.Windows.Forms.Panel pnSpacer;
        private CustomElements.ucPageInfo ucPageInfo;
        private System.Windows.Forms.Panel pnOutLine;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker getCardtypeSlave;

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
            this.pnPages = new System.Windows.Forms.Panel();
            this.ucPageInfo = new NorvaLix.src.CustomElements.ucPageInfo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnPagesContainer = new System.Windows.Forms.Panel();
            this.tableCardTypes = new System.Windows.Forms.TableLayoutPanel();
            this.pnSpacer = new System.Windows.Forms.Panel();
            this.pnOutLine = new System.Windows.Forms.Panel();
            this.getCardtypeSlave = new System.ComponentModel.BackgroundWorker();
            this.pnPages.SuspendLayout();
            this.pnPagesContainer.SuspendLayout();
            this.pnOutLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPages
            // 
            this.pnPages.BackColor = System.Drawing.Color.White;
            this.pnPages.Controls.Add(this.ucPageInfo);
            this.pnPages.Controls.Add(this.panel1);
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPages.Location = new System.Drawing.Point(0, 0);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new System.Drawing.Size(1170, 41);
            this.pnPages.TabIndex = 2;
            // 
            // ucPageInfo
            // 
            this.ucPageInfo.BackColor = System.Drawing.Color.White;
            this.ucPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageInfo.Location = new System.Drawing.Point(0, 1);
            this.ucPageInfo.Name = "ucPageInfo";
            this.ucPageInfo.Size = new System.Drawing.Size(1170, 40);
            this.ucPageInfo.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1170, 1);
            this.panel1.TabIndex = 1;
            // 
            // pnPagesContainer
            // 
            this.pnPagesContainer.Controls.Add(this.pnPages);
            this.pnPagesContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPagesContainer.Location = new System.Drawing.Point(5, 646);
            this.pnPagesContainer.Name = "pnPagesContainer";
            this.pnPagesContainer.Size = new System.Drawing.Size(1170, 41);
            this.pnPagesContainer.TabIndex = 0;
            // 
            // tableCardTypes
            // 
            this.tableCardTypes.BackColor = System.Drawing.Color.White;
            this.tableCardTypes.ColumnCount = 4;
            this.tableCardTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCardTypes.Location = new System.Drawing.Point(5, 5);
            this.tableCardTypes.Name = "tableCardTypes";
            this.tableCardTypes.RowCount = 2;
            this.tableCardTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCardTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCardTypes.Size = new System.Drawing.Size(1170, 557);
            this.tableCardTypes.TabIndex = 0;
            // 
            // pnSpacer
            // 
            this.pnSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSpacer.Location = new System.Drawing.Point(5, 562);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new System.Drawing.Size(1170, 84);
            this.pnSpacer.TabIndex = 1;
            // 
            // pnOutLine
            // 
            this.pnOutLine.Controls.Add(this.tableCardTypes);
            this.pnOutLine.Controls.Add(this.pnSpacer);
            this.pnOutLine.Controls.Add(this.pnPagesContainer);
            this.pnOutLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOutLine.Location = new System.Drawing.Point(10, 10);
            this.pnOutLine.Name = "pnOutLine";
            this.pnOutLine.Padding = new System.Windows.Forms.Padding(5);
            this.pnOutLine.Size = new System.Drawing.Size(1180, 692);
            this.pnOutLine.TabIndex = 2;
            this.pnOutLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnOutLine_Paint);
            // 
            // getCardtypeSlave
            // 
            this.getCardtypeSlave.WorkerReportsProgress = true;
            this.getCardtypeSlave.WorkerSupportsCancellation = true;
            this.getCardtypeSlave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getCardtypeSlave_DoWork);
            this.getCardtypeSlave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getCardtypeSlave_RunWorkerCompleted);
            // 
            // ucCardtypesCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnOutLine);
            this.Name = "ucCardtypesCards";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.Size = new System.Drawing.Size(1200, 707);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucCardtypesCards_Paint);
            this.pnPages.ResumeLayout(false);
            this.pnPagesContainer.ResumeLayout(false);
            this.pnOutLine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
