namespace NorvaLix.src.Printing
{
    partial class frmPreprintDialog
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

        private void InitializeComponent()
        {
            this.swPrintFront = new System.Windows.Forms.CheckBox();
            this.lbPrintFront = new System.Windows.Forms.Label();
            this.swPrintBack = new System.Windows.Forms.CheckBox();
            this.lbPrintBack = new System.Windows.Forms.Label();
            this.swCode = new System.Windows.Forms.CheckBox();
            this.lbCode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbKioskMode = new System.Windows.Forms.CheckBox();
            this.lbKioskMode = new System.Windows.Forms.Label();
            this.pnOK = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.pnOK.SuspendLayout();
            this.SuspendLayout();
            // 
            // swPrintFront
            // 
            this.swPrintFront.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintFront.FlatAppearance.BorderSize = 0;
            this.swPrintFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.Location = new System.Drawing.Point(13, 12);
            this.swPrintFront.Name = "swPrintFront";
            this.swPrintFront.Size = new System.Drawing.Size(46, 22);
            this.swPrintFront.TabIndex = 75;
            this.swPrintFront.UseVisualStyleBackColor = true;
            this.swPrintFront.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintFront
            // 
            this.lbPrintFront.AutoSize = true;
            this.lbPrintFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintFront.Location = new System.Drawing.Point(65, 15);
            this.lbPrintFront.Name = "lbPrintFront";
            this.lbPrintFront.Size = new System.Drawing.Size(110, 16);
            this.lbPrintFront.TabIndex = 76;
            this.lbPrintFront.Text = "Druck Vorderseite";
            // 
            // swPrintBack
            // 
            this.swPrintBack.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintBack.FlatAppearance.BorderSize = 0;
            this.swPrintBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.Location = new System.Drawing.Point(13, 40);
            this.swPrintBack.Name = "swPrintBack";
            this.swPrintBack.Size = new System.Drawing.Size(46, 22);
            this.swPrintBack.TabIndex = 77;
            this.swPrintBack.UseVisualStyleBackColor = true;
            this.swPrintBack.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintBack
            // 
            this.lbPrintBack.AutoSize = true;
            this.lbPrintBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintBack.Location = new System.Drawing.Point(65, 43);
            this.lbPrintBack.Name = "lbPrintBack";
            this.lbPrintBack.Size = new System.Drawing.Size(110, 16);
            this.lbPrintBack.TabIndex = 78;
            this.lbPrintBack.Text = "Druck Vorderseite";
            // 
            // swCode
            // 
            this.swCode.Appearance = System.Windows.Forms.Appearance.Button;
            this.swCode.FlatAppearance.BorderSize = 0;
            this.swCode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swCode.Location = new System.Drawing.Point(13, 68);
            this.swCode.Name = "swCode";
            this.swCode.Size = new System.Drawing.Size(46, 22);
            this.swCode.TabIndex = 79;
            this.swCode.UseVisualStyleBackColor = true;
            this.swCode.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCode.Location = new System.Drawing.Point(65, 71);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(110, 16);
            this.lbCode.TabIndex = 80;
            this.lbCode.Text = "Druck Vorderseite";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.swPrintFront);
            this.panel1.Controls.Add(this.swCode);
            this.panel1.Controls.Add(this.lbCode);
            this.panel1.Controls.Add(this.lbPrintFront);
            this.panel1.Controls.Add(this.swPrintBack);
            this.panel1.Controls.Add(this.lbPrintBack);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 105);
            this.panel1.TabIndex = 81;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cbKioskMode
            // 
            this.cbKioskMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbKioskMode.FlatAppearance.BorderSize = 0;
            this.cbKioskMode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbKioskMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbKioskMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbKioskMode.Location = new System.Drawing.Point(25, 127);
            this.cbKioskMode.Name = "cbKioskMode";
            this.cbKioskMode.Size = new System.Drawing.Size(46, 22);
            this.cbKioskMode.TabIndex = 81;
            this.cbKioskMode.UseVisualStyleBackColor = true;
            this.cbKioskMode.CheckedChanged += new System.EventHandler(this.cbKioskMode_CheckedChanged);
            this.cbKioskMode.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbKioskMode
            // 
            this.lbKioskMode.AutoSize = true;
            this.lbKioskMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbKioskMode.Location = new System.Drawing.Point(77, 130);
            this.lbKioskMode.Name = "lbKioskMode";
            this.lbKioskMode.Size = new System.Drawing.Size(171, 16);
            this.lbKioskMode.TabIndex = 82;
            this.lbKioskMode.Text = "Nur codieren: Karte auflegen";
            // 
            // pnOK
            // 
            this.pnOK.BackColor = System.Drawing.Color.White;
            this.pnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnOK.Controls.Add(this.btnOK);
            this.pnOK.Location = new System.Drawing.Point(128, 169);
            this.pnOK.Name = "pnOK";
            this.pnOK.Padding = new System.Windows.Forms.Padding(5);
            this.pnOK.Size = new System.Drawing.Size(129, 35);
            this.pnOK.TabIndex = 82;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(44, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 29);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = " OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(72)))), ((int)(((byte)(85)))));
            this.panel2.Location = new System.Drawing.Point(12, 167);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 1);
            this.panel2.TabIndex = 83;
            // 
            // frmPreprintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(270, 215);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnOK);
            this.Controls.Add(this.cbKioskMode);
            this.Controls.Add(this.lbKioskMode);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreprintDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preprint Dialog";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnOK.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox swPrintFront;
        private System.Windows.Forms.Label lbPrintFront;
        private System.Windows.Forms.CheckBox swPrintBack;
        private System.Windows.Forms.Label lbPrintBack;
        private System.Windows.Forms.CheckBox swCode;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnOK;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbKioskMode;
        private System.Windows.Forms.Label lbKioskMode;
        private System.Windows.Forms.Panel panel2;
    }
}
