namespace OnlineServicesLib
{
    partial class ucWalletSettings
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
            this.lbOptions = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbBackText = new System.Windows.Forms.Label();
            this.tbBackText = new System.Windows.Forms.TextBox();
            this.cbInfo4 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbInfo4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbAlias4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbInfo3 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbInfo3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAlias3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbInfo2 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbInfo2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAlias2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbInfo1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbInfo1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAlias1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWalletName = new System.Windows.Forms.TextBox();
            this.lbWalletHeadline = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.pnLogo = new System.Windows.Forms.Panel();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.lbTextColor = new System.Windows.Forms.Label();
            this.lbLabelColor = new System.Windows.Forms.Label();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnBackgroundColor = new System.Windows.Forms.Panel();
            this.btnTextColor = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnTextColor = new System.Windows.Forms.Panel();
            this.btnLabelColor = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnLabelColor = new System.Windows.Forms.Panel();
            this.chbUseOnlinePictureService = new System.Windows.Forms.CheckBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.tbTestMailAddr = new System.Windows.Forms.TextBox();
            this.lbTestMailAddr = new System.Windows.Forms.Label();
            this.cbMailField = new System.Windows.Forms.ComboBox();
            this.lbMailField = new System.Windows.Forms.Label();
            this.lbMail = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.listColumns = new System.Windows.Forms.ListView();
            this.lbDoubleClick = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tbMailBody = new System.Windows.Forms.TextBox();
            this.lbBody = new System.Windows.Forms.Label();
            this.tbMailFrom = new System.Windows.Forms.TextBox();
            this.lbFrom = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lbSubject = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.lbValid = new System.Windows.Forms.Label();
            this.nValidYears = new System.Windows.Forms.NumericUpDown();
            this.panel5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nValidYears)).BeginInit();
            this.SuspendLayout();
            // 
            // lbOptions
            // 
            this.lbOptions.AutoSize = true;
            this.lbOptions.Location = new System.Drawing.Point(15, 6);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(50, 13);
            this.lbOptions.TabIndex = 7;
            this.lbOptions.Text = "Optionen";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.nValidYears);
            this.panel5.Controls.Add(this.lbValid);
            this.panel5.Controls.Add(this.lbBackText);
            this.panel5.Controls.Add(this.tbBackText);
            this.panel5.Controls.Add(this.cbInfo4);
            this.panel5.Controls.Add(this.groupBox4);
            this.panel5.Controls.Add(this.cbInfo3);
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Controls.Add(this.cbInfo2);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.cbInfo1);
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.tbWalletName);
            this.panel5.Controls.Add(this.lbWalletHeadline);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.pnLogo);
            this.panel5.Controls.Add(this.lbBackgroundColor);
            this.panel5.Controls.Add(this.lbTextColor);
            this.panel5.Controls.Add(this.lbLabelColor);
            this.panel5.Controls.Add(this.btnBackgroundColor);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.btnTextColor);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.btnLabelColor);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.chbUseOnlinePictureService);
            this.panel5.Controls.Add(this.btnTestMail);
            this.panel5.Controls.Add(this.tbTestMailAddr);
            this.panel5.Controls.Add(this.lbTestMailAddr);
            this.panel5.Controls.Add(this.cbMailField);
            this.panel5.Controls.Add(this.lbMailField);
            this.panel5.Location = new System.Drawing.Point(3, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(570, 530);
            this.panel5.TabIndex = 6;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // lbBackText
            // 
            this.lbBackText.AutoSize = true;
            this.lbBackText.Location = new System.Drawing.Point(12, 414);
            this.lbBackText.Name = "lbBackText";
            this.lbBackText.Size = new System.Drawing.Size(79, 13);
            this.lbBackText.TabIndex = 58;
            this.lbBackText.Text = "Text Rückseite";
            // 
            // tbBackText
            // 
            this.tbBackText.Location = new System.Drawing.Point(15, 430);
            this.tbBackText.Multiline = true;
            this.tbBackText.Name = "tbBackText";
            this.tbBackText.Size = new System.Drawing.Size(261, 91);
            this.tbBackText.TabIndex = 59;
            this.tbBackText.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // cbInfo4
            // 
            this.cbInfo4.AutoSize = true;
            this.cbInfo4.Location = new System.Drawing.Point(310, 420);
            this.cbInfo4.Name = "cbInfo4";
            this.cbInfo4.Size = new System.Drawing.Size(53, 17);
            this.cbInfo4.TabIndex = 56;
            this.cbInfo4.Text = "Info 4";
            this.cbInfo4.UseVisualStyleBackColor = true;
            this.cbInfo4.CheckedChanged += new System.EventHandler(this.cbInfo1_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbInfo4);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.tbAlias4);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(299, 421);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(261, 100);
            this.groupBox4.TabIndex = 57;
            this.groupBox4.TabStop = false;
            // 
            // tbInfo4
            // 
            this.tbInfo4.Location = new System.Drawing.Point(11, 72);
            this.tbInfo4.Name = "tbInfo4";
            this.tbInfo4.Size = new System.Drawing.Size(244, 20);
            this.tbInfo4.TabIndex = 50;
            this.tbInfo4.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "Alias";
            // 
            // tbAlias4
            // 
            this.tbAlias4.Location = new System.Drawing.Point(11, 34);
            this.tbAlias4.Name = "tbAlias4";
            this.tbAlias4.Size = new System.Drawing.Size(244, 20);
            this.tbAlias4.TabIndex = 48;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "Fixtext | %DB-Spalte%";
            // 
            // cbInfo3
            // 
            this.cbInfo3.AutoSize = true;
            this.cbInfo3.Location = new System.Drawing.Point(310, 314);
            this.cbInfo3.Name = "cbInfo3";
            this.cbInfo3.Size = new System.Drawing.Size(53, 17);
            this.cbInfo3.TabIndex = 54;
            this.cbInfo3.Text = "Info 3";
            this.cbInfo3.UseVisualStyleBackColor = true;
            this.cbInfo3.CheckedChanged += new System.EventHandler(this.cbInfo1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbInfo3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.tbAlias3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(299, 315);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(261, 100);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            // 
            // tbInfo3
            // 
            this.tbInfo3.Location = new System.Drawing.Point(11, 72);
            this.tbInfo3.Name = "tbInfo3";
            this.tbInfo3.Size = new System.Drawing.Size(244, 20);
            this.tbInfo3.TabIndex = 50;
            this.tbInfo3.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Alias";
            // 
            // tbAlias3
            // 
            this.tbAlias3.Location = new System.Drawing.Point(11, 34);
            this.tbAlias3.Name = "tbAlias3";
            this.tbAlias3.Size = new System.Drawing.Size(244, 20);
            this.tbAlias3.TabIndex = 48;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "Fixtext | %DB-Spalte%";
            // 
            // cbInfo2
            // 
            this.cbInfo2.AutoSize = true;
            this.cbInfo2.Location = new System.Drawing.Point(310, 208);
            this.cbInfo2.Name = "cbInfo2";
            this.cbInfo2.Size = new System.Drawing.Size(53, 17);
            this.cbInfo2.TabIndex = 52;
            this.cbInfo2.Text = "Info 2";
            this.cbInfo2.UseVisualStyleBackColor = true;
            this.cbInfo2.CheckedChanged += new System.EventHandler(this.cbInfo1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbInfo2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbAlias2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(299, 209);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 100);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            // 
            // tbInfo2
            // 
            this.tbInfo2.Location = new System.Drawing.Point(11, 72);
            this.tbInfo2.Name = "tbInfo2";
            this.tbInfo2.Size = new System.Drawing.Size(244, 20);
            this.tbInfo2.TabIndex = 50;
            this.tbInfo2.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Alias";
            // 
            // tbAlias2
            // 
            this.tbAlias2.Location = new System.Drawing.Point(11, 34);
            this.tbAlias2.Name = "tbAlias2";
            this.tbAlias2.Size = new System.Drawing.Size(244, 20);
            this.tbAlias2.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Fixtext | %DB-Spalte%";
            // 
            // cbInfo1
            // 
            this.cbInfo1.AutoSize = true;
            this.cbInfo1.Location = new System.Drawing.Point(310, 101);
            this.cbInfo1.Name = "cbInfo1";
            this.cbInfo1.Size = new System.Drawing.Size(53, 17);
            this.cbInfo1.TabIndex = 46;
            this.cbInfo1.Text = "Info 1";
            this.cbInfo1.UseVisualStyleBackColor = true;
            this.cbInfo1.CheckedChanged += new System.EventHandler(this.cbInfo1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbInfo1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbAlias1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(299, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 100);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // tbInfo1
            // 
            this.tbInfo1.Location = new System.Drawing.Point(11, 72);
            this.tbInfo1.Name = "tbInfo1";
            this.tbInfo1.Size = new System.Drawing.Size(244, 20);
            this.tbInfo1.TabIndex = 50;
            this.tbInfo1.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 47;
            this.label7.Text = "Alias";
            // 
            // tbAlias1
            // 
            this.tbAlias1.Location = new System.Drawing.Point(11, 34);
            this.tbAlias1.Name = "tbAlias1";
            this.tbAlias1.Size = new System.Drawing.Size(244, 20);
            this.tbAlias1.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Fixtext | %DB-Spalte%";
            // 
            // tbWalletName
            // 
            this.tbWalletName.Location = new System.Drawing.Point(299, 33);
            this.tbWalletName.Name = "tbWalletName";
            this.tbWalletName.Size = new System.Drawing.Size(261, 20);
            this.tbWalletName.TabIndex = 45;
            // 
            // lbWalletHeadline
            // 
            this.lbWalletHeadline.AutoSize = true;
            this.lbWalletHeadline.Location = new System.Drawing.Point(296, 17);
            this.lbWalletHeadline.Name = "lbWalletHeadline";
            this.lbWalletHeadline.Size = new System.Drawing.Size(61, 13);
            this.lbWalletHeadline.TabIndex = 44;
            this.lbWalletHeadline.Text = "Überschrift:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(24, 253);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Logo";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::OnlineServicesLib.Properties.Resources.search_FILL0_wght400_GRAD0_opsz24;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Location = new System.Drawing.Point(238, 248);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 30);
            this.button1.TabIndex = 42;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnLogo
            // 
            this.pnLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnLogo.Location = new System.Drawing.Point(14, 260);
            this.pnLogo.Name = "pnLogo";
            this.pnLogo.Size = new System.Drawing.Size(262, 147);
            this.pnLogo.TabIndex = 41;
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackgroundColor.Location = new System.Drawing.Point(196, 170);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(96, 23);
            this.lbBackgroundColor.TabIndex = 40;
            this.lbBackgroundColor.Text = "Background";
            this.lbBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTextColor
            // 
            this.lbTextColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTextColor.Location = new System.Drawing.Point(109, 170);
            this.lbTextColor.Name = "lbTextColor";
            this.lbTextColor.Size = new System.Drawing.Size(74, 23);
            this.lbTextColor.TabIndex = 39;
            this.lbTextColor.Text = "Text";
            this.lbTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLabelColor
            // 
            this.lbLabelColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLabelColor.Location = new System.Drawing.Point(12, 170);
            this.lbLabelColor.Name = "lbLabelColor";
            this.lbLabelColor.Size = new System.Drawing.Size(63, 23);
            this.lbLabelColor.TabIndex = 38;
            this.lbLabelColor.Text = "Label";
            this.lbLabelColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.BackgroundImage = global::OnlineServicesLib.Properties.Resources.colorize_FILL0_wght400_GRAD0_opsz24;
            this.btnBackgroundColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBackgroundColor.Location = new System.Drawing.Point(237, 194);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(25, 23);
            this.btnBackgroundColor.TabIndex = 37;
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.pnBackgroundColor);
            this.panel8.Location = new System.Drawing.Point(211, 203);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(3);
            this.panel8.Size = new System.Drawing.Size(42, 32);
            this.panel8.TabIndex = 36;
            // 
            // pnBackgroundColor
            // 
            this.pnBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBackgroundColor.Location = new System.Drawing.Point(3, 3);
            this.pnBackgroundColor.Name = "pnBackgroundColor";
            this.pnBackgroundColor.Size = new System.Drawing.Size(34, 24);
            this.pnBackgroundColor.TabIndex = 0;
            // 
            // btnTextColor
            // 
            this.btnTextColor.BackgroundImage = global::OnlineServicesLib.Properties.Resources.colorize_FILL0_wght400_GRAD0_opsz24;
            this.btnTextColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTextColor.Location = new System.Drawing.Point(138, 194);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(25, 23);
            this.btnTextColor.TabIndex = 35;
            this.btnTextColor.UseVisualStyleBackColor = true;
            this.btnTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pnTextColor);
            this.panel2.Location = new System.Drawing.Point(112, 203);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(42, 32);
            this.panel2.TabIndex = 34;
            // 
            // pnTextColor
            // 
            this.pnTextColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTextColor.Location = new System.Drawing.Point(3, 3);
            this.pnTextColor.Name = "pnTextColor";
            this.pnTextColor.Size = new System.Drawing.Size(34, 24);
            this.pnTextColor.TabIndex = 0;
            // 
            // btnLabelColor
            // 
            this.btnLabelColor.BackgroundImage = global::OnlineServicesLib.Properties.Resources.colorize_FILL0_wght400_GRAD0_opsz24;
            this.btnLabelColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLabelColor.Location = new System.Drawing.Point(40, 194);
            this.btnLabelColor.Name = "btnLabelColor";
            this.btnLabelColor.Size = new System.Drawing.Size(25, 23);
            this.btnLabelColor.TabIndex = 33;
            this.btnLabelColor.UseVisualStyleBackColor = true;
            this.btnLabelColor.Click += new System.EventHandler(this.btnLabelColor_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pnLabelColor);
            this.panel3.Location = new System.Drawing.Point(14, 203);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(42, 32);
            this.panel3.TabIndex = 32;
            // 
            // pnLabelColor
            // 
            this.pnLabelColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLabelColor.Location = new System.Drawing.Point(3, 3);
            this.pnLabelColor.Name = "pnLabelColor";
            this.pnLabelColor.Size = new System.Drawing.Size(34, 24);
            this.pnLabelColor.TabIndex = 0;
            // 
            // chbUseOnlinePictureService
            // 
            this.chbUseOnlinePictureService.AutoSize = true;
            this.chbUseOnlinePictureService.Location = new System.Drawing.Point(15, 23);
            this.chbUseOnlinePictureService.Name = "chbUseOnlinePictureService";
            this.chbUseOnlinePictureService.Size = new System.Drawing.Size(88, 17);
            this.chbUseOnlinePictureService.TabIndex = 23;
            this.chbUseOnlinePictureService.Text = "Feature aktiv";
            this.chbUseOnlinePictureService.UseVisualStyleBackColor = true;
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(14, 134);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(141, 23);
            this.btnTestMail.TabIndex = 22;
            this.btnTestMail.Text = "Test Mail senden";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // tbTestMailAddr
            // 
            this.tbTestMailAddr.Location = new System.Drawing.Point(15, 108);
            this.tbTestMailAddr.Name = "tbTestMailAddr";
            this.tbTestMailAddr.Size = new System.Drawing.Size(261, 20);
            this.tbTestMailAddr.TabIndex = 21;
            // 
            // lbTestMailAddr
            // 
            this.lbTestMailAddr.AutoSize = true;
            this.lbTestMailAddr.Location = new System.Drawing.Point(12, 92);
            this.lbTestMailAddr.Name = "lbTestMailAddr";
            this.lbTestMailAddr.Size = new System.Drawing.Size(90, 13);
            this.lbTestMailAddr.TabIndex = 20;
            this.lbTestMailAddr.Text = "Test-Mailadresse:";
            // 
            // cbMailField
            // 
            this.cbMailField.FormattingEnabled = true;
            this.cbMailField.Location = new System.Drawing.Point(15, 68);
            this.cbMailField.Name = "cbMailField";
            this.cbMailField.Size = new System.Drawing.Size(261, 21);
            this.cbMailField.TabIndex = 19;
            // 
            // lbMailField
            // 
            this.lbMailField.AutoSize = true;
            this.lbMailField.Location = new System.Drawing.Point(12, 53);
            this.lbMailField.Name = "lbMailField";
            this.lbMailField.Size = new System.Drawing.Size(89, 13);
            this.lbMailField.TabIndex = 18;
            this.lbMailField.Text = "Feld Mailadresse:";
            // 
            // lbMail
            // 
            this.lbMail.AutoSize = true;
            this.lbMail.Location = new System.Drawing.Point(598, 8);
            this.lbMail.Name = "lbMail";
            this.lbMail.Size = new System.Drawing.Size(26, 13);
            this.lbMail.TabIndex = 5;
            this.lbMail.Text = "Mail";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.tbMailBody);
            this.panel4.Controls.Add(this.lbBody);
            this.panel4.Controls.Add(this.tbMailFrom);
            this.panel4.Controls.Add(this.lbFrom);
            this.panel4.Controls.Add(this.tbSubject);
            this.panel4.Controls.Add(this.lbSubject);
            this.panel4.Location = new System.Drawing.Point(583, 12);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(513, 530);
            this.panel4.TabIndex = 4;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.listColumns);
            this.panel6.Controls.Add(this.lbDoubleClick);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(311, 5);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(10, 2, 10, 10);
            this.panel6.Size = new System.Drawing.Size(197, 520);
            this.panel6.TabIndex = 24;
            // 
            // listColumns
            // 
            this.listColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listColumns.GridLines = true;
            this.listColumns.HideSelection = false;
            this.listColumns.Location = new System.Drawing.Point(10, 35);
            this.listColumns.MultiSelect = false;
            this.listColumns.Name = "listColumns";
            this.listColumns.Size = new System.Drawing.Size(177, 475);
            this.listColumns.TabIndex = 11;
            this.listColumns.UseCompatibleStateImageBehavior = false;
            this.listColumns.View = System.Windows.Forms.View.List;
            this.listColumns.DoubleClick += new System.EventHandler(this.listColumns_DoubleClick);
            // 
            // lbDoubleClick
            // 
            this.lbDoubleClick.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDoubleClick.Location = new System.Drawing.Point(10, 2);
            this.lbDoubleClick.Name = "lbDoubleClick";
            this.lbDoubleClick.Size = new System.Drawing.Size(177, 33);
            this.lbDoubleClick.TabIndex = 10;
            this.lbDoubleClick.Text = "Doppelklick fügt Platzhalter ein";
            this.lbDoubleClick.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(158, 33);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(118, 20);
            this.textBox1.TabIndex = 23;
            this.textBox1.Text = "@mail-sender.example";
            // 
            // tbMailBody
            // 
            this.tbMailBody.Location = new System.Drawing.Point(15, 157);
            this.tbMailBody.Multiline = true;
            this.tbMailBody.Name = "tbMailBody";
            this.tbMailBody.Size = new System.Drawing.Size(261, 150);
            this.tbMailBody.TabIndex = 22;
            this.tbMailBody.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbBody
            // 
            this.lbBody.AutoSize = true;
            this.lbBody.Location = new System.Drawing.Point(17, 142);
            this.lbBody.Name = "lbBody";
            this.lbBody.Size = new System.Drawing.Size(36, 13);
            this.lbBody.TabIndex = 21;
            this.lbBody.Text = "Inhalt:";
            // 
            // tbMailFrom
            // 
            this.tbMailFrom.Location = new System.Drawing.Point(15, 33);
            this.tbMailFrom.Name = "tbMailFrom";
            this.tbMailFrom.Size = new System.Drawing.Size(145, 20);
            this.tbMailFrom.TabIndex = 20;
            this.tbMailFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMailFrom.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbFrom
            // 
            this.lbFrom.AutoSize = true;
            this.lbFrom.Location = new System.Drawing.Point(17, 18);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(55, 13);
            this.lbFrom.TabIndex = 19;
            this.lbFrom.Text = "Absender:";
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new System.Drawing.Point(15, 80);
            this.tbSubject.Multiline = true;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(261, 49);
            this.tbSubject.TabIndex = 18;
            this.tbSubject.Enter += new System.EventHandler(this.tbMailFrom_Enter);
            // 
            // lbSubject
            // 
            this.lbSubject.AutoSize = true;
            this.lbSubject.Location = new System.Drawing.Point(17, 65);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(41, 13);
            this.lbSubject.TabIndex = 17;
            this.lbSubject.Text = "Betreff:";
            // 
            // lbValid
            // 
            this.lbValid.AutoSize = true;
            this.lbValid.Location = new System.Drawing.Point(299, 71);
            this.lbValid.Name = "lbValid";
            this.lbValid.Size = new System.Drawing.Size(126, 13);
            this.lbValid.TabIndex = 60;
            this.lbValid.Text = "Gültig (Default, in Jahren)";
            // 
            // nValidYears
            // 
            this.nValidYears.Location = new System.Drawing.Point(452, 68);
            this.nValidYears.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nValidYears.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nValidYears.Name = "nValidYears";
            this.nValidYears.Size = new System.Drawing.Size(108, 20);
            this.nValidYears.TabIndex = 61;
            this.nValidYears.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nValidYears.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ucWalletSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbOptions);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.lbMail);
            this.Controls.Add(this.panel4);
            this.Name = "ucWalletSettings";
            this.Size = new System.Drawing.Size(1110, 555);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nValidYears)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbOptions;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox chbUseOnlinePictureService;
        private System.Windows.Forms.Button btnTestMail;
        private System.Windows.Forms.TextBox tbTestMailAddr;
        private System.Windows.Forms.Label lbTestMailAddr;
        private System.Windows.Forms.ComboBox cbMailField;
        private System.Windows.Forms.Label lbMailField;
        private System.Windows.Forms.Label lbMail;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ListView listColumns;
        private System.Windows.Forms.Label lbDoubleClick;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox tbMailBody;
        private System.Windows.Forms.Label lbBody;
        private System.Windows.Forms.TextBox tbMailFrom;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.Label lbSubject;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnBackgroundColor;
        private System.Windows.Forms.Button btnTextColor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnTextColor;
        private System.Windows.Forms.Button btnLabelColor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnLabelColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lbLabelColor;
        private System.Windows.Forms.Label lbTextColor;
        private System.Windows.Forms.Label lbBackgroundColor;
        private System.Windows.Forms.Panel pnLogo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbWalletName;
        private System.Windows.Forms.Label lbWalletHeadline;
        private System.Windows.Forms.TextBox tbInfo1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbAlias1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbInfo1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbInfo4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbInfo4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbAlias4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbInfo3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbInfo3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbAlias3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbInfo2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbInfo2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAlias2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbBackText;
        private System.Windows.Forms.TextBox tbBackText;
        private System.Windows.Forms.Label lbValid;
        private System.Windows.Forms.NumericUpDown nValidYears;
    }
}
