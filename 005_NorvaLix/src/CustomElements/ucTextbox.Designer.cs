namespace NorvaLix.src.CustomElements
{
    partial class ucTextbox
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
            this.pnTbContainer = new System.Windows.Forms.Panel();
            this.tbText = new System.Windows.Forms.TextBox();
            this.lbRequired = new System.Windows.Forms.Label();
            this.panel13.SuspendLayout();
            this.pnTbContainer.SuspendLayout();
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
            this.pnTbContainer.Controls.Add(this.tbText);
            this.pnTbContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTbContainer.Location = new System.Drawing.Point(4, 4);
            this.pnTbContainer.Name = "pnTbContainer";
            this.pnTbContainer.Padding = new System.Windows.Forms.Padding(8, 9, 5, 4);
            this.pnTbContainer.Size = new System.Drawing.Size(216, 34);
            this.pnTbContainer.TabIndex = 3;
            this.pnTbContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnTbContainer_Paint);
            // 
            // tbText
            // 
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbText.Location = new System.Drawing.Point(8, 9);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(203, 15);
            this.tbText.TabIndex = 0;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.Enter += new System.EventHandler(this.tbText_Enter);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            this.tbText.Leave += new System.EventHandler(this.tbText_Leave);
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
            // ucTextbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbRequired);
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.panel13);
            this.Name = "ucTextbox";
            this.Size = new System.Drawing.Size(224, 42);
            this.EnabledChanged += new System.EventHandler(this.ucTextbox_EnabledChanged);
            this.panel13.ResumeLayout(false);
            this.pnTbContainer.ResumeLayout(false);
            this.pnTbContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel pnTbContainer;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.Label lbRequired;
    }
}
