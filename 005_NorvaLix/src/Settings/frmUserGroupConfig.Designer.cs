namespace NorvaLix.src.Settings
{
    partial class frmUserGroupConfig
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
            this.ucUserGroups1 = new ucUserGroups();
            this.SuspendLayout();
            // 
            // ucUserGroups1
            // 
            this.ucUserGroups1.BackColor = System.Drawing.Color.White;
            this.ucUserGroups1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUserGroups1.Location = new System.Drawing.Point(0, 0);
            this.ucUserGroups1.Name = "ucUserGroups1";
            this.ucUserGroups1.Size = new System.Drawing.Size(733, 634);
            this.ucUserGroups1.TabIndex = 0;
            // 
            // frmUserGroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(733, 634);
            this.Controls.Add(this.ucUserGroups1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserGroupConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmUserGroupConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserGroupConfig_FormClosing);
            this.Load += new System.EventHandler(this.frmUserGroupConfig_Load);
            this.ResumeLayout(false);
        }

        private ucUserGroups ucUserGroups1;
    }
}
