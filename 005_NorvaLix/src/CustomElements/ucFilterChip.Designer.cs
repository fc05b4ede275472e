namespace NorvaLix.src.CustomElements
{
    partial class ucFilterChip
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
            this.pnContainer = new System.Windows.Forms.Panel();
            this.pnCancel = new System.Windows.Forms.Panel();
            this.lbFilterText = new System.Windows.Forms.Label();
            this.pnContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContainer
            // 
            this.pnContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnContainer.Controls.Add(this.pnCancel);
            this.pnContainer.Controls.Add(this.lbFilterText);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(0, 0);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Padding = new System.Windows.Forms.Padding(6, 4, 7, 5);
            this.pnContainer.Size = new System.Drawing.Size(135, 30);
            this.pnContainer.TabIndex = 0;
            this.pnContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnContainer_Paint);
            // 
            // pnCancel
            // 
            this.pnCancel.BackColor = System.Drawing.Color.Transparent;
            this.pnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCancel.Location = new System.Drawing.Point(113, 4);
            this.pnCancel.Name = "pnCancel";
            this.pnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.pnCancel.Size = new System.Drawing.Size(15, 21);
            this.pnCancel.TabIndex = 0;
            this.pnCancel.Click += new System.EventHandler(this.pnCancel_Click);
            this.pnCancel.MouseEnter += new System.EventHandler(this.pnCancel_MouseEnter);
            this.pnCancel.MouseLeave += new System.EventHandler(this.pnCancel_MouseLeave);
            this.pnCancel.MouseHover += new System.EventHandler(this.pnCancel_MouseHover);
            // 
            // lbFilterText
            // 
            this.lbFilterText.BackColor = System.Drawing.Color.Transparent;
            this.lbFilterText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFilterText.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lbFilterText.Location = new System.Drawing.Point(6, 4);
            this.lbFilterText.Name = "lbFilterText";
            this.lbFilterText.Size = new System.Drawing.Size(105, 21);
            this.lbFilterText.TabIndex = 1;
            this.lbFilterText.Text = "Ich bin ein Filter";
            this.lbFilterText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucFilterChip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContainer);
            this.Name = "ucFilterChip";
            this.Size = new System.Drawing.Size(135, 30);
            this.pnContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.Panel pnCancel;
        private System.Windows.Forms.Label lbFilterText;
    }
}
