namespace NorvaLix.src.CustomElements
{
    partial class ucLabel
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnTbContainer = new System.Windows.Forms.Panel();
            this.lbDisplayText = new System.Windows.Forms.Label();
            this.lbHint = new System.Windows.Forms.Label();
            this.panel13.SuspendLayout();
            this.pnTbContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel13
            // 
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Controls.Add(this.pnTbContainer);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(4);
            this.panel13.Size = new System.Drawing.Size(224, 42);
            this.panel13.TabIndex = 32;
            // 
            // pnTbContainer
            // 
            this.pnTbContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTbContainer.Controls.Add(this.lbDisplayText);
            this.pnTbContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTbContainer.Location = new System.Drawing.Point(4, 4);
            this.pnTbContainer.Name = "pnTbContainer";
            this.pnTbContainer.Padding = new System.Windows.Forms.Padding(8, 6, 5, 4);
            this.pnTbContainer.Size = new System.Drawing.Size(216, 34);
            this.pnTbContainer.TabIndex = 3;
            this.pnTbContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnTbContainer_Paint);
            // 
            // lbDisplayText
            // 
            this.lbDisplayText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDisplayText.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbDisplayText.ForeColor = System.Drawing.Color.DimGray;
            this.lbDisplayText.Location = new System.Drawing.Point(8, 6);
            this.lbDisplayText.Name = "lbDisplayText";
            this.lbDisplayText.Size = new System.Drawing.Size(203, 24);
            this.lbDisplayText.TabIndex = 0;
            this.lbDisplayText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHint
            // 
            this.lbHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.lbHint.AutoSize = true;
            this.lbHint.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lbHint.ForeColor = System.Drawing.Color.DimGray;
            this.lbHint.Location = new System.Drawing.Point(15, 0);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(0, 14);
            this.lbHint.TabIndex = 33;
            this.lbHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.panel13);
            this.Name = "ucLabel";
            this.Size = new System.Drawing.Size(224, 42);
            this.panel13.ResumeLayout(false);
            this.pnTbContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel pnTbContainer;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Label lbDisplayText;
    }
}
