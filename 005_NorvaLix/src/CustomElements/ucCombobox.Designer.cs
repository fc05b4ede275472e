namespace NorvaLix.src.CustomElements
{
    partial class ucCombobox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbHint = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnCbContainer = new System.Windows.Forms.Panel();
            this.cbSelection = new System.Windows.Forms.ComboBox();
            this.lbRequired = new System.Windows.Forms.Label();
            this.panel13.SuspendLayout();
            this.pnCbContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHint.ForeColor = System.Drawing.Color.DimGray;
            this.lbHint.Location = new System.Drawing.Point(15, -1);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(0, 14);
            this.lbHint.TabIndex = 33;
            this.lbHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Controls.Add(this.pnCbContainer);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(4);
            this.panel13.Size = new System.Drawing.Size(160, 42);
            this.panel13.TabIndex = 32;
            // 
            // pnCbContainer
            // 
            this.pnCbContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCbContainer.Controls.Add(this.cbSelection);
            this.pnCbContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCbContainer.Location = new System.Drawing.Point(4, 4);
            this.pnCbContainer.Name = "pnCbContainer";
            this.pnCbContainer.Padding = new System.Windows.Forms.Padding(8, 6, 5, 8);
            this.pnCbContainer.Size = new System.Drawing.Size(152, 34);
            this.pnCbContainer.TabIndex = 3;
            this.pnCbContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCbContainer_Paint);
            // 
            // cbSelection
            // 
            this.cbSelection.BackColor = System.Drawing.Color.White;
            this.cbSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSelection.FormattingEnabled = true;
            this.cbSelection.Location = new System.Drawing.Point(8, 6);
            this.cbSelection.Name = "cbSelection";
            this.cbSelection.Size = new System.Drawing.Size(139, 24);
            this.cbSelection.TabIndex = 23;
            this.cbSelection.SelectedIndexChanged += new System.EventHandler(this.cbSelection_SelectedIndexChanged);
            this.cbSelection.TextChanged += new System.EventHandler(this.cbSelection_TextChanged);
            this.cbSelection.Enter += new System.EventHandler(this.cbSelection_Enter);
            this.cbSelection.Leave += new System.EventHandler(this.cbSelection_Leave);
            this.cbSelection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbSelection_MouseClick);
            // 
            // lbRequired
            // 
            this.lbRequired.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRequired.ForeColor = System.Drawing.Color.Red;
            this.lbRequired.Location = new System.Drawing.Point(1, -1);
            this.lbRequired.Name = "lbRequired";
            this.lbRequired.Size = new System.Drawing.Size(10, 10);
            this.lbRequired.TabIndex = 34;
            this.lbRequired.Text = "*";
            this.lbRequired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRequired.Visible = false;
            // 
            // ucCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbRequired);
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.panel13);
            this.Name = "ucCombobox";
            this.Size = new System.Drawing.Size(160, 42);
            this.EnabledChanged += new System.EventHandler(this.ucCombobox_EnabledChanged);
            this.panel13.ResumeLayout(false);
            this.pnCbContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel pnCbContainer;
        private System.Windows.Forms.ComboBox cbSelection;
        private System.Windows.Forms.Label lbRequired;
    }
}
