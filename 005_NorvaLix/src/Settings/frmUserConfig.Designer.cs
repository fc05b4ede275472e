namespace NorvaLix.src.Settings
{
    partial class frmUserConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserConfig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucUserSettings1 = new ucUserSettings();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucUserSettings1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(905, 563);
            this.panel1.TabIndex = 1;
            // 
            // ucUserSettings1
            // 
            this.ucUserSettings1.BackColor = System.Drawing.Color.White;
            this.ucUserSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUserSettings1.Location = new System.Drawing.Point(0, 0);
            this.ucUserSettings1.Name = "ucUserSettings1";
            this.ucUserSettings1.Size = new System.Drawing.Size(905, 563);
            this.ucUserSettings1.TabIndex = 2;
            // 
            // frmUserConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(905, 563);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmUserConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserConfig_FormClosing);
            this.Load += new System.EventHandler(this.frmUserConfig_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private ucUserSettings ucUserSettings1;
    }
}
