namespace NorvaLix.src.Settings
{
    partial class ucSystemSettings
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
            this.btnAddImgPath = new System.Windows.Forms.Button();
            this.btnConfigPath = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnSplash = new System.Windows.Forms.Panel();
            this.btnSearchSplash = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbDomainPassword = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbDomainUser = new NorvaLix.src.CustomElements.ucTextbox();
            this.button2 = new System.Windows.Forms.Button();
            this.tbADGroup = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbDomain = new NorvaLix.src.CustomElements.ucTextbox();
            this.lbEthernet = new System.Windows.Forms.Label();
            this.chbUseAD = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabLanguage = new System.Windows.Forms.TabPage();
            this.cbLang = new NorvaLix.src.CustomElements.ucCombobox();
            this.tabSources = new System.Windows.Forms.TabPage();
            this.lbConfigPath = new NorvaLix.src.CustomElements.ucTextbox();
            this.lbImgPath = new NorvaLix.src.CustomElements.ucTextbox();
            this.tabAD = new System.Windows.Forms.TabPage();
            this.tabProxy = new System.Windows.Forms.TabPage();
            this.tbPassword = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUser = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbPort = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbServer = new NorvaLix.src.CustomElements.ucTextbox();
            this.lbProxy = new System.Windows.Forms.Label();
            this.cbUseProxy = new System.Windows.Forms.CheckBox();
            this.lbFileName = new NorvaLix.src.CustomElements.ucLabel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabLanguage.SuspendLayout();
            this.tabSources.SuspendLayout();
            this.tabAD.SuspendLayout();
            this.tabProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddImgPath
            // 
            this.btnAddImgPath.BackgroundImage = global::NorvaLix.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnAddImgPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddImgPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImgPath.Location = new System.Drawing.Point(369, 19);
            this.btnAddImgPath.Name = "btnAddImgPath";
            this.btnAddImgPath.Size = new System.Drawing.Size(30, 30);
            this.btnAddImgPath.TabIndex = 70;
            this.btnAddImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddImgPath.UseVisualStyleBackColor = true;
            this.btnAddImgPath.Click += new System.EventHandler(this.btnAddImgPath_Click);
            // 
            // btnConfigPath
            // 
            this.btnConfigPath.BackgroundImage = global::NorvaLix.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnConfigPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConfigPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigPath.Location = new System.Drawing.Point(369, 74);
            this.btnConfigPath.Name = "btnConfigPath";
            this.btnConfigPath.Size = new System.Drawing.Size(30, 30);
            this.btnConfigPath.TabIndex = 72;
            this.btnConfigPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigPath.UseVisualStyleBackColor = true;
            this.btnConfigPath.Visible = false;
            this.btnConfigPath.Click += new System.EventHandler(this.btnConfigPath_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::NorvaLix.Properties.Resources.Delete_forever;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(557, 451);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 30);
            this.button1.TabIndex = 72;
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnSplash
            // 
            this.pnSplash.BackgroundImage = global::NorvaLix.Properties.Resources.Sky_Splash;
            this.pnSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSplash.Location = new System.Drawing.Point(314, 494);
            this.pnSplash.Name = "pnSplash";
            this.pnSplash.Size = new System.Drawing.Size(279, 170);
            this.pnSplash.TabIndex = 0;
            this.pnSplash.Visible = false;
            // 
            // btnSearchSplash
            // 
            this.btnSearchSplash.BackgroundImage = global::NorvaLix.Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48img;
            this.btnSearchSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchSplash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchSplash.Location = new System.Drawing.Point(521, 451);
            this.btnSearchSplash.Name = "btnSearchSplash";
            this.btnSearchSplash.Size = new System.Drawing.Size(30, 30);
            this.btnSearchSplash.TabIndex = 71;
            this.btnSearchSplash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchSplash.UseVisualStyleBackColor = true;
            this.btnSearchSplash.Visible = false;
            this.btnSearchSplash.Click += new System.EventHandler(this.btnSearchSplash_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbDomainPassword);
            this.panel1.Controls.Add(this.tbDomainUser);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.tbADGroup);
            this.panel1.Controls.Add(this.tbDomain);
            this.panel1.Controls.Add(this.lbEthernet);
            this.panel1.Controls.Add(this.chbUseAD);
            this.panel1.Location = new System.Drawing.Point(14, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 285);
            this.panel1.TabIndex = 73;
            // 
            // tbDomainPassword
            // 
            this.tbDomainPassword.BackColor = System.Drawing.Color.White;
            this.tbDomainPassword.Location = new System.Drawing.Point(174, 165);
            this.tbDomainPassword.Name = "tbDomainPassword";
            this.tbDomainPassword.Size = new System.Drawing.Size(172, 42);
            this.tbDomainPassword.TabIndex = 77;
            // 
            // tbDomainUser
            // 
            this.tbDomainUser.BackColor = System.Drawing.Color.White;
            this.tbDomainUser.Location = new System.Drawing.Point(5, 165);
            this.tbDomainUser.Name = "tbDomainUser";
            this.tbDomainUser.Size = new System.Drawing.Size(163, 42);
            this.tbDomainUser.TabIndex = 76;
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::NorvaLix.Properties.Resources.search_normal;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(349, 89);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(30, 30);
            this.button2.TabIndex = 74;
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbADGroup
            // 
            this.tbADGroup.BackColor = System.Drawing.Color.White;
            this.tbADGroup.Location = new System.Drawing.Point(5, 84);
            this.tbADGroup.Name = "tbADGroup";
            this.tbADGroup.Size = new System.Drawing.Size(341, 75);
            this.tbADGroup.TabIndex = 75;
            // 
            // tbDomain
            // 
            this.tbDomain.BackColor = System.Drawing.Color.White;
            this.tbDomain.Location = new System.Drawing.Point(5, 42);
            this.tbDomain.Name = "tbDomain";
            this.tbDomain.Size = new System.Drawing.Size(341, 42);
            this.tbDomain.TabIndex = 74;
            // 
            // lbEthernet
            // 
            this.lbEthernet.AutoSize = true;
            this.lbEthernet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthernet.Location = new System.Drawing.Point(62, 14);
            this.lbEthernet.Name = "lbEthernet";
            this.lbEthernet.Size = new System.Drawing.Size(133, 16);
            this.lbEthernet.TabIndex = 73;
            this.lbEthernet.Text = "Active Directory Login";
            // 
            // chbUseAD
            // 
            this.chbUseAD.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbUseAD.FlatAppearance.BorderSize = 0;
            this.chbUseAD.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.Location = new System.Drawing.Point(10, 11);
            this.chbUseAD.Name = "chbUseAD";
            this.chbUseAD.Size = new System.Drawing.Size(46, 22);
            this.chbUseAD.TabIndex = 72;
            this.chbUseAD.UseVisualStyleBackColor = true;
            this.chbUseAD.CheckedChanged += new System.EventHandler(this.chbUseAD_CheckedChanged);
            this.chbUseAD.Paint += new System.Windows.Forms.PaintEventHandler(this.chbUseAD_Paint);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabLanguage);
            this.tabControl1.Controls.Add(this.tabSources);
            this.tabControl1.Controls.Add(this.tabAD);
            this.tabControl1.Controls.Add(this.tabProxy);
            this.tabControl1.Location = new System.Drawing.Point(18, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(607, 417);
            this.tabControl1.TabIndex = 74;
            // 
            // tabLanguage
            // 
            this.tabLanguage.BackColor = System.Drawing.Color.White;
            this.tabLanguage.Controls.Add(this.cbLang);
            this.tabLanguage.Location = new System.Drawing.Point(4, 22);
            this.tabLanguage.Name = "tabLanguage";
            this.tabLanguage.Padding = new System.Windows.Forms.Padding(3);
            this.tabLanguage.Size = new System.Drawing.Size(599, 391);
            this.tabLanguage.TabIndex = 0;
            this.tabLanguage.Text = "tabPage1";
            // 
            // cbLang
            // 
            this.cbLang.BackColor = System.Drawing.Color.White;
            this.cbLang.Location = new System.Drawing.Point(15, 14);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(113, 42);
            this.cbLang.TabIndex = 23;
            this.cbLang.Enter += new System.EventHandler(this.cbLang_Enter);
            // 
            // tabSources
            // 
            this.tabSources.BackColor = System.Drawing.Color.White;
            this.tabSources.Controls.Add(this.lbConfigPath);
            this.tabSources.Controls.Add(this.btnConfigPath);
            this.tabSources.Controls.Add(this.btnAddImgPath);
            this.tabSources.Controls.Add(this.lbImgPath);
            this.tabSources.Location = new System.Drawing.Point(4, 22);
            this.tabSources.Name = "tabSources";
            this.tabSources.Padding = new System.Windows.Forms.Padding(3);
            this.tabSources.Size = new System.Drawing.Size(599, 391);
            this.tabSources.TabIndex = 1;
            this.tabSources.Text = "tabPage2";
            // 
            // lbConfigPath
            // 
            this.lbConfigPath.BackColor = System.Drawing.Color.White;
            this.lbConfigPath.Location = new System.Drawing.Point(15, 69);
            this.lbConfigPath.Name = "lbConfigPath";
            this.lbConfigPath.Size = new System.Drawing.Size(350, 54);
            this.lbConfigPath.TabIndex = 65;
            this.lbConfigPath.Visible = false;
            // 
            // lbImgPath
            // 
            this.lbImgPath.BackColor = System.Drawing.Color.White;
            this.lbImgPath.Location = new System.Drawing.Point(15, 14);
            this.lbImgPath.Name = "lbImgPath";
            this.lbImgPath.Size = new System.Drawing.Size(350, 54);
            this.lbImgPath.TabIndex = 65;
            // 
            // tabAD
            // 
            this.tabAD.BackColor = System.Drawing.Color.White;
            this.tabAD.Controls.Add(this.panel1);
            this.tabAD.Location = new System.Drawing.Point(4, 22);
            this.tabAD.Name = "tabAD";
            this.tabAD.Padding = new System.Windows.Forms.Padding(3);
            this.tabAD.Size = new System.Drawing.Size(599, 391);
            this.tabAD.TabIndex = 2;
            this.tabAD.Text = "tabPage1";
            // 
            // tabProxy
            // 
            this.tabProxy.BackColor = System.Drawing.Color.White;
            this.tabProxy.Controls.Add(this.tbPassword);
            this.tabProxy.Controls.Add(this.tbUser);
            this.tabProxy.Controls.Add(this.tbPort);
            this.tabProxy.Controls.Add(this.tbServer);
            this.tabProxy.Controls.Add(this.lbProxy);
            this.tabProxy.Controls.Add(this.cbUseProxy);
            this.tabProxy.Location = new System.Drawing.Point(4, 22);
            this.tabProxy.Name = "tabProxy";
            this.tabProxy.Padding = new System.Windows.Forms.Padding(3);
            this.tabProxy.Size = new System.Drawing.Size(599, 391);
            this.tabProxy.TabIndex = 3;
            this.tabProxy.Text = "tabPage2";
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.White;
            this.tbPassword.Location = new System.Drawing.Point(188, 97);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(172, 42);
            this.tbPassword.TabIndex = 80;
            // 
            // tbUser
            // 
            this.tbUser.BackColor = System.Drawing.Color.White;
            this.tbUser.Location = new System.Drawing.Point(19, 97);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(163, 42);
            this.tbUser.TabIndex = 79;
            // 
            // tbPort
            // 
            this.tbPort.BackColor = System.Drawing.Color.White;
            this.tbPort.Location = new System.Drawing.Point(366, 49);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(80, 42);
            this.tbPort.TabIndex = 78;
            // 
            // tbServer
            // 
            this.tbServer.BackColor = System.Drawing.Color.White;
            this.tbServer.Location = new System.Drawing.Point(19, 49);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(341, 42);
            this.tbServer.TabIndex = 77;
            // 
            // lbProxy
            // 
            this.lbProxy.AutoSize = true;
            this.lbProxy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProxy.Location = new System.Drawing.Point(76, 21);
            this.lbProxy.Name = "lbProxy";
            this.lbProxy.Size = new System.Drawing.Size(133, 16);
            this.lbProxy.TabIndex = 76;
            this.lbProxy.Text = "Active Directory Login";
            // 
            // cbUseProxy
            // 
            this.cbUseProxy.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbUseProxy.FlatAppearance.BorderSize = 0;
            this.cbUseProxy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbUseProxy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbUseProxy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbUseProxy.Location = new System.Drawing.Point(24, 18);
            this.cbUseProxy.Name = "cbUseProxy";
            this.cbUseProxy.Size = new System.Drawing.Size(46, 22);
            this.cbUseProxy.TabIndex = 75;
            this.cbUseProxy.UseVisualStyleBackColor = true;
            this.cbUseProxy.CheckedChanged += new System.EventHandler(this.cbUseProxy_CheckedChanged);
            this.cbUseProxy.Paint += new System.Windows.Forms.PaintEventHandler(this.chbUseAD_Paint);
            // 
            // lbFileName
            // 
            this.lbFileName.BackColor = System.Drawing.Color.White;
            this.lbFileName.Location = new System.Drawing.Point(166, 446);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(349, 42);
            this.lbFileName.TabIndex = 0;
            this.lbFileName.Visible = false;
            // 
            // ucSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnSplash);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSearchSplash);
            this.Controls.Add(this.lbFileName);
            this.Name = "ucSystemSettings";
            this.Size = new System.Drawing.Size(772, 451);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnInfo_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabLanguage.ResumeLayout(false);
            this.tabSources.ResumeLayout(false);
            this.tabAD.ResumeLayout(false);
            this.tabProxy.ResumeLayout(false);
            this.tabProxy.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnSplash;
        private NorvaLix.src.CustomElements.ucCombobox cbLang;
        private NorvaLix.src.CustomElements.ucLabel lbFileName;
        private NorvaLix.src.CustomElements.ucTextbox lbConfigPath;
        private NorvaLix.src.CustomElements.ucTextbox lbImgPath;
        private System.Windows.Forms.Button btnAddImgPath;
        private System.Windows.Forms.Button btnConfigPath;
        private System.Windows.Forms.Button btnSearchSplash;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbEthernet;
        private System.Windows.Forms.CheckBox chbUseAD;
        private NorvaLix.src.CustomElements.ucTextbox tbDomain;
        private NorvaLix.src.CustomElements.ucTextbox tbADGroup;
        private System.Windows.Forms.Button button2;
        private NorvaLix.src.CustomElements.ucTextbox tbDomainUser;
        private NorvaLix.src.CustomElements.ucTextbox tbDomainPassword;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabLanguage;
        private System.Windows.Forms.TabPage tabSources;
        private System.Windows.Forms.TabPage tabAD;
        private System.Windows.Forms.TabPage tabProxy;
        private NorvaLix.src.CustomElements.ucTextbox tbPassword;
        private NorvaLix.src.CustomElements.ucTextbox tbUser;
        private NorvaLix.src.CustomElements.ucTextbox tbPort;
        private NorvaLix.src.CustomElements.ucTextbox tbServer;
        private System.Windows.Forms.Label lbProxy;
        private System.Windows.Forms.CheckBox cbUseProxy;
    }
}
