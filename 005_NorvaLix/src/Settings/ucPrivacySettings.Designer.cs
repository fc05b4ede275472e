namespace NorvaLix.src.Settings
{
    partial class ucPrivacySettings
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
            this.pnCardtypeInfo = new System.Windows.Forms.Panel();
            this.lbPrivacy = new System.Windows.Forms.Label();
            this.cbPrivacy = new System.Windows.Forms.CheckBox();
            this.lbPrivacyInfo = new System.Windows.Forms.Label();
            this.pnCardtypeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCardtypeInfo
            // 
            this.pnCardtypeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeInfo.Controls.Add(this.lbPrivacy);
            this.pnCardtypeInfo.Controls.Add(this.cbPrivacy);
            this.pnCardtypeInfo.Location = new System.Drawing.Point(16, 19);
            this.pnCardtypeInfo.Name = "pnCardtypeInfo";
            this.pnCardtypeInfo.Size = new System.Drawing.Size(309, 66);
            this.pnCardtypeInfo.TabIndex = 62;
            this.pnCardtypeInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPrivacySettings_Paint);
            // 
            // lbPrivacy
            // 
            this.lbPrivacy.AutoSize = true;
            this.lbPrivacy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrivacy.Location = new System.Drawing.Point(65, 23);
            this.lbPrivacy.Name = "lbPrivacy";
            this.lbPrivacy.Size = new System.Drawing.Size(139, 16);
            this.lbPrivacy.TabIndex = 67;
            this.lbPrivacy.Text = "Protokolldaten löschen";
            // 
            // cbPrivacy
            // 
            this.cbPrivacy.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPrivacy.FlatAppearance.BorderSize = 0;
            this.cbPrivacy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbPrivacy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbPrivacy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbPrivacy.Location = new System.Drawing.Point(13, 20);
            this.cbPrivacy.Name = "cbPrivacy";
            this.cbPrivacy.Size = new System.Drawing.Size(46, 22);
            this.cbPrivacy.TabIndex = 66;
            this.cbPrivacy.UseVisualStyleBackColor = true;
            this.cbPrivacy.CheckedChanged += new System.EventHandler(this.cbPrivacy_CheckedChanged);
            this.cbPrivacy.Paint += new System.Windows.Forms.PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // lbPrivacyInfo
            // 
            this.lbPrivacyInfo.AutoSize = true;
            this.lbPrivacyInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrivacyInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lbPrivacyInfo.Location = new System.Drawing.Point(26, 12);
            this.lbPrivacyInfo.Name = "lbPrivacyInfo";
            this.lbPrivacyInfo.Size = new System.Drawing.Size(156, 16);
            this.lbPrivacyInfo.TabIndex = 63;
            this.lbPrivacyInfo.Text = "Löschen von Datensätzen";
            // 
            // ucPrivacySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbPrivacyInfo);
            this.Controls.Add(this.pnCardtypeInfo);
            this.Name = "ucPrivacySettings";
            this.Size = new System.Drawing.Size(780, 376);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucPrivacySettings_Paint);
            this.pnCardtypeInfo.ResumeLayout(false);
            this.pnCardtypeInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnCardtypeInfo;
        private System.Windows.Forms.Label lbPrivacy;
        private System.Windows.Forms.CheckBox cbPrivacy;
        private System.Windows.Forms.Label lbPrivacyInfo;
    }
}
