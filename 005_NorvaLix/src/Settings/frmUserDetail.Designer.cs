namespace NorvaLix.src.Settings
{
    partial class frmUserDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserDetail));
            this.pnUserSettings = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnUserInformation = new System.Windows.Forms.Panel();
            this.tbNew2 = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbNew = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbOldPW = new NorvaLix.src.CustomElements.ucTextbox();
            this.pnUserSettings.SuspendLayout();
            this.pnUserInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnUserSettings
            // 
            this.pnUserSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnUserSettings.Controls.Add(this.btnSave);
            this.pnUserSettings.Controls.Add(this.pnUserInformation);
            this.pnUserSettings.Location = new System.Drawing.Point(0, -1);
            this.pnUserSettings.Name = "pnUserSettings";
            this.pnUserSettings.Size = new System.Drawing.Size(238, 254);
            this.pnUserSettings.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(144, 212);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(79, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnUserInformation
            // 
            this.pnUserInformation.Controls.Add(this.tbNew2);
            this.pnUserInformation.Controls.Add(this.tbNew);
            this.pnUserInformation.Controls.Add(this.tbOldPW);
            this.pnUserInformation.Location = new System.Drawing.Point(13, 18);
            this.pnUserInformation.Name = "pnUserInformation";
            this.pnUserInformation.Size = new System.Drawing.Size(210, 179);
            this.pnUserInformation.TabIndex = 4;
            this.pnUserInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnUserInformation_Paint);
            // 
            // tbNew2
            // 
            this.tbNew2.BackColor = System.Drawing.Color.White;
            this.tbNew2.Location = new System.Drawing.Point(13, 122);
            this.tbNew2.Name = "tbNew2";
            this.tbNew2.Size = new System.Drawing.Size(184, 42);
            this.tbNew2.TabIndex = 2;
            this.tbNew2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNew2_KeyDown);
            // 
            // tbNew
            // 
            this.tbNew.BackColor = System.Drawing.Color.White;
            this.tbNew.Location = new System.Drawing.Point(12, 70);
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(184, 42);
            this.tbNew.TabIndex = 1;
            this.tbNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNew_KeyDown);
            // 
            // tbOldPW
            // 
            this.tbOldPW.BackColor = System.Drawing.Color.White;
            this.tbOldPW.Location = new System.Drawing.Point(13, 13);
            this.tbOldPW.Name = "tbOldPW";
            this.tbOldPW.Size = new System.Drawing.Size(184, 42);
            this.tbOldPW.TabIndex = 0;
            this.tbOldPW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOldPW_KeyDown);
            // 
            // frmUserDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(236, 251);
            this.Controls.Add(this.pnUserSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserDetail_FormClosing);
            this.Load += new System.EventHandler(this.frmUserDetail_Load);
            this.Shown += new System.EventHandler(this.frmUserDetail_Shown);
            this.pnUserSettings.ResumeLayout(false);
            this.pnUserInformation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnUserSettings;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnUserInformation;
        private NorvaLix.src.CustomElements.ucTextbox tbOldPW;
        private NorvaLix.src.CustomElements.ucTextbox tbNew2;
        private NorvaLix.src.CustomElements.ucTextbox tbNew;
    }
}
