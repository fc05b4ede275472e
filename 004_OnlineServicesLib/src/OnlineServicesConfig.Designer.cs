namespace OnlineServicesLib
{
    partial class OnlineServicesConfig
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
            this.tcServices = new System.Windows.Forms.TabControl();
            this.tpOnlinePicture = new System.Windows.Forms.TabPage();
            this.ucOnlinePicture1 = new OnlineServicesLib.ucOnlinePicture();
            this.tpWallet = new System.Windows.Forms.TabPage();
            this.ucWalletSettings1 = new OnlineServicesLib.ucWalletSettings();
            this.tcServices.SuspendLayout();
            this.tpOnlinePicture.SuspendLayout();
            this.tpWallet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcServices
            // 
            this.tcServices.Controls.Add(this.tpOnlinePicture);
            this.tcServices.Controls.Add(this.tpWallet);
            this.tcServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcServices.Location = new System.Drawing.Point(0, 0);
            this.tcServices.Name = "tcServices";
            this.tcServices.SelectedIndex = 0;
            this.tcServices.Size = new System.Drawing.Size(1116, 590);
            this.tcServices.TabIndex = 0;
            // 
            // tpOnlinePicture
            // 
            this.tpOnlinePicture.AutoScroll = true;
            this.tpOnlinePicture.BackColor = System.Drawing.Color.White;
            this.tpOnlinePicture.Controls.Add(this.ucOnlinePicture1);
            this.tpOnlinePicture.Location = new System.Drawing.Point(4, 22);
            this.tpOnlinePicture.Name = "tpOnlinePicture";
            this.tpOnlinePicture.Size = new System.Drawing.Size(1108, 564);
            this.tpOnlinePicture.TabIndex = 0;
            this.tpOnlinePicture.Text = "Online Picture";
            // 
            // ucOnlinePicture1
            // 
            this.ucOnlinePicture1.BackColor = System.Drawing.Color.White;
            this.ucOnlinePicture1.Location = new System.Drawing.Point(0, 0);
            this.ucOnlinePicture1.Name = "ucOnlinePicture1";
            this.ucOnlinePicture1.Size = new System.Drawing.Size(1110, 555);
            this.ucOnlinePicture1.TabIndex = 0;
            // 
            // tpWallet
            // 
            this.tpWallet.AutoScroll = true;
            this.tpWallet.BackColor = System.Drawing.Color.White;
            this.tpWallet.Controls.Add(this.ucWalletSettings1);
            this.tpWallet.Location = new System.Drawing.Point(4, 22);
            this.tpWallet.Name = "tpWallet";
            this.tpWallet.Size = new System.Drawing.Size(1108, 564);
            this.tpWallet.TabIndex = 1;
            this.tpWallet.Text = "Wallet";
            // 
            // ucWalletSettings1
            // 
            this.ucWalletSettings1.BackColor = System.Drawing.Color.White;
            this.ucWalletSettings1.Location = new System.Drawing.Point(0, 0);
            this.ucWalletSettings1.Name = "ucWalletSettings1";
            this.ucWalletSettings1.Size = new System.Drawing.Size(1110, 555);
            this.ucWalletSettings1.TabIndex = 0;
            // 
            // OnlineServicesConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tcServices);
            this.Name = "OnlineServicesConfig";
            this.Size = new System.Drawing.Size(1116, 590);
            this.tcServices.ResumeLayout(false);
            this.tpOnlinePicture.ResumeLayout(false);
            this.tpWallet.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcServices;
        private System.Windows.Forms.TabPage tpOnlinePicture;
        private System.Windows.Forms.TabPage tpWallet;
        private OnlineServicesLib.ucOnlinePicture ucOnlinePicture1;
        private OnlineServicesLib.ucWalletSettings ucWalletSettings1;
    }
}
