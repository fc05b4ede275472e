namespace NorvaLix.src.Settings
{
    partial class ucCodingSourceSettings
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
            this.pnSelectSource = new System.Windows.Forms.Panel();
            this.tbServerUser = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUniC10Port = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUniC10ServerPw = new NorvaLix.src.CustomElements.ucTextbox();
            this.rbSourceUniC10 = new System.Windows.Forms.RadioButton();
            this.lbFileSys = new System.Windows.Forms.Label();
            this.btnTestUser = new System.Windows.Forms.Button();
            this.rbSourceFolder = new System.Windows.Forms.RadioButton();
            this.btnSearchFolder = new System.Windows.Forms.Button();
            this.lbUnic = new System.Windows.Forms.Label();
            this.tbFolderPath = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUniC10Connection = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbUniC10Pw = new NorvaLix.src.CustomElements.ucTextbox();
            this.ucUniC10User = new NorvaLix.src.CustomElements.ucCombobox();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.pnSelectSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSelectSource
            // 
            this.pnSelectSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSelectSource.Controls.Add(this.tbServerUser);
            this.pnSelectSource.Controls.Add(this.tbUniC10Port);
            this.pnSelectSource.Controls.Add(this.tbUniC10ServerPw);
            this.pnSelectSource.Controls.Add(this.rbSourceUniC10);
            this.pnSelectSource.Controls.Add(this.lbFileSys);
            this.pnSelectSource.Controls.Add(this.btnTestUser);
            this.pnSelectSource.Controls.Add(this.rbSourceFolder);
            this.pnSelectSource.Controls.Add(this.btnSearchFolder);
            this.pnSelectSource.Controls.Add(this.lbUnic);
            this.pnSelectSource.Controls.Add(this.tbFolderPath);
            this.pnSelectSource.Controls.Add(this.tbUniC10Connection);
            this.pnSelectSource.Controls.Add(this.tbUniC10Pw);
            this.pnSelectSource.Controls.Add(this.ucUniC10User);
            this.pnSelectSource.Controls.Add(this.btnTestConnection);
            this.pnSelectSource.Location = new System.Drawing.Point(16, 19);
            this.pnSelectSource.Name = "pnSelectSource";
            this.pnSelectSource.Size = new System.Drawing.Size(499, 342);
            this.pnSelectSource.TabIndex = 41;
            this.pnSelectSource.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSelectSource_Paint);
            // 
            // tbServerUser
            // 
            this.tbServerUser.BackColor = System.Drawing.Color.White;
            this.tbServerUser.Location = new System.Drawing.Point(98, 191);
            this.tbServerUser.Name = "tbServerUser";
            this.tbServerUser.Size = new System.Drawing.Size(104, 42);
            this.tbServerUser.TabIndex = 82;
            // 
            // tbUniC10Port
            // 
            this.tbUniC10Port.BackColor = System.Drawing.Color.White;
            this.tbUniC10Port.Location = new System.Drawing.Point(10, 191);
            this.tbUniC10Port.Name = "tbUniC10Port";
            this.tbUniC10Port.Size = new System.Drawing.Size(90, 42);
            this.tbUniC10Port.TabIndex = 81;
            // 
            // tbUniC10ServerPw
            // 
            this.tbUniC10ServerPw.BackColor = System.Drawing.Color.White;
            this.tbUniC10ServerPw.Location = new System.Drawing.Point(200, 191);
            this.tbUniC10ServerPw.Name = "tbUniC10ServerPw";
            this.tbUniC10ServerPw.Size = new System.Drawing.Size(178, 42);
            this.tbUniC10ServerPw.TabIndex = 80;
            // 
            // rbSourceUniC10
            // 
            this.rbSourceUniC10.Location = new System.Drawing.Point(16, 115);
            this.rbSourceUniC10.Name = "rbSourceUniC10";
            this.rbSourceUniC10.Size = new System.Drawing.Size(40, 20);
            this.rbSourceUniC10.TabIndex = 79;
            this.rbSourceUniC10.TabStop = true;
            this.rbSourceUniC10.UseVisualStyleBackColor = true;
            this.rbSourceUniC10.CheckedChanged += new System.EventHandler(this.rbSourceUniC10_CheckedChanged);
            this.rbSourceUniC10.Paint += new System.Windows.Forms.PaintEventHandler(this.radioButton1_Paint);
            // 
            // lbFileSys
            // 
            this.lbFileSys.AutoSize = true;
            this.lbFileSys.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileSys.Location = new System.Drawing.Point(67, 14);
            this.lbFileSys.Name = "lbFileSys";
            this.lbFileSys.Size = new System.Drawing.Size(74, 16);
            this.lbFileSys.TabIndex = 75;
            this.lbFileSys.Text = "Verzeichnis";
            // 
            // btnTestUser
            // 
            this.btnTestUser.Location = new System.Drawing.Point(384, 267);
            this.btnTestUser.Name = "btnTestUser";
            this.btnTestUser.Size = new System.Drawing.Size(71, 30);
            this.btnTestUser.TabIndex = 73;
            this.btnTestUser.Text = "Test";
            this.btnTestUser.UseVisualStyleBackColor = true;
            this.btnTestUser.Click += new System.EventHandler(this.btnTestUser_Click);
            // 
            // rbSourceFolder
            // 
            this.rbSourceFolder.Location = new System.Drawing.Point(16, 11);
            this.rbSourceFolder.Name = "rbSourceFolder";
            this.rbSourceFolder.Size = new System.Drawing.Size(40, 20);
            this.rbSourceFolder.TabIndex = 78;
            this.rbSourceFolder.TabStop = true;
            this.rbSourceFolder.UseVisualStyleBackColor = true;
            this.rbSourceFolder.CheckedChanged += new System.EventHandler(this.rbSourceFolder_CheckedChanged);
            this.rbSourceFolder.Paint += new System.Windows.Forms.PaintEventHandler(this.radioButton1_Paint);
            // 
            // btnSearchFolder
            // 
            this.btnSearchFolder.BackgroundImage = global::NorvaLix.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnSearchFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchFolder.Location = new System.Drawing.Point(425, 46);
            this.btnSearchFolder.Name = "btnSearchFolder";
            this.btnSearchFolder.Size = new System.Drawing.Size(30, 30);
            this.btnSearchFolder.TabIndex = 71;
            this.btnSearchFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchFolder.UseVisualStyleBackColor = true;
            this.btnSearchFolder.Click += new System.EventHandler(this.btnSearchFolder_Click);
            // 
            // lbUnic
            // 
            this.lbUnic.AutoSize = true;
            this.lbUnic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnic.Location = new System.Drawing.Point(67, 118);
            this.lbUnic.Name = "lbUnic";
            this.lbUnic.Size = new System.Drawing.Size(49, 16);
            this.lbUnic.TabIndex = 77;
            this.lbUnic.Text = "UniC10";
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.BackColor = System.Drawing.Color.White;
            this.tbFolderPath.Enabled = false;
            this.tbFolderPath.Location = new System.Drawing.Point(10, 41);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(409, 56);
            this.tbFolderPath.TabIndex = 18;
            // 
            // tbUniC10Connection
            // 
            this.tbUniC10Connection.BackColor = System.Drawing.Color.White;
            this.tbUniC10Connection.Location = new System.Drawing.Point(10, 143);
            this.tbUniC10Connection.Name = "tbUniC10Connection";
            this.tbUniC10Connection.Size = new System.Drawing.Size(370, 42);
            this.tbUniC10Connection.TabIndex = 39;
            this.tbUniC10Connection.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // tbUniC10Pw
            // 
            this.tbUniC10Pw.BackColor = System.Drawing.Color.White;
            this.tbUniC10Pw.Location = new System.Drawing.Point(201, 261);
            this.tbUniC10Pw.Name = "tbUniC10Pw";
            this.tbUniC10Pw.Size = new System.Drawing.Size(178, 42);
            this.tbUniC10Pw.TabIndex = 44;
            this.tbUniC10Pw.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // ucUniC10User
            // 
            this.ucUniC10User.BackColor = System.Drawing.Color.White;
            this.ucUniC10User.Location = new System.Drawing.Point(10, 261);
            this.ucUniC10User.Name = "ucUniC10User";
            this.ucUniC10User.Size = new System.Drawing.Size(185, 42);
            this.ucUniC10User.TabIndex = 43;
            this.ucUniC10User.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(384, 148);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(71, 30);
            this.btnTestConnection.TabIndex = 72;
            this.btnTestConnection.Text = "Test";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // ucCodingSourceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnSelectSource);
            this.Name = "ucCodingSourceSettings";
            this.Size = new System.Drawing.Size(600, 376);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSelectSource_Paint);
            this.pnSelectSource.ResumeLayout(false);
            this.pnSelectSource.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnSelectSource;
        private CustomElements.ucTextbox tbFolderPath;
        private CustomElements.ucTextbox tbUniC10Connection;
        private CustomElements.ucCombobox ucUniC10User;
        private CustomElements.ucTextbox tbUniC10Pw;
        private System.Windows.Forms.Button btnSearchFolder;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Button btnTestUser;
        private System.Windows.Forms.Label lbFileSys;
        private System.Windows.Forms.Label lbUnic;
        private System.Windows.Forms.RadioButton rbSourceUniC10;
        private System.Windows.Forms.RadioButton rbSourceFolder;
        private CustomElements.ucTextbox tbUniC10Port;
        private CustomElements.ucTextbox tbUniC10ServerPw;
        private CustomElements.ucTextbox tbServerUser;
    }
}
