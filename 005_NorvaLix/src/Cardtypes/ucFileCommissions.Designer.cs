namespace NorvaLix.src.Cardtypes
{
    partial class ucFileCommissions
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnCodingInformation = new System.Windows.Forms.Panel();
            this.pnCodingData = new System.Windows.Forms.FlowLayoutPanel();
            this.pnCommissionLinkContainer = new System.Windows.Forms.Panel();
            this.pnCommissions = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.errLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddFile = new System.Windows.Forms.Button();
            this.tbLinkedCommissions = new NorvaLix.src.CustomElements.ucTextbox();
            this.panel1.SuspendLayout();
            this.pnCodingInformation.SuspendLayout();
            this.pnCommissionLinkContainer.SuspendLayout();
            this.pnCommissions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnCodingInformation);
            this.panel1.Controls.Add(this.pnCommissions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(905, 312);
            this.panel1.TabIndex = 1;
            // 
            // pnCodingInformation
            // 
            this.pnCodingInformation.Controls.Add(this.pnCodingData);
            this.pnCodingInformation.Controls.Add(this.pnCommissionLinkContainer);
            this.pnCodingInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCodingInformation.Location = new System.Drawing.Point(318, 0);
            this.pnCodingInformation.Name = "pnCodingInformation";
            this.pnCodingInformation.Size = new System.Drawing.Size(587, 312);
            this.pnCodingInformation.TabIndex = 1;
            this.pnCodingInformation.Visible = false;
            // 
            // pnCodingData
            // 
            this.pnCodingData.AutoScroll = true;
            this.pnCodingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCodingData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnCodingData.Location = new System.Drawing.Point(0, 56);
            this.pnCodingData.Name = "pnCodingData";
            this.pnCodingData.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnCodingData.Size = new System.Drawing.Size(587, 256);
            this.pnCodingData.TabIndex = 41;
            this.pnCodingData.WrapContents = false;
            // 
            // pnCommissionLinkContainer
            // 
            this.pnCommissionLinkContainer.Controls.Add(this.tbLinkedCommissions);
            this.pnCommissionLinkContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCommissionLinkContainer.Location = new System.Drawing.Point(0, 0);
            this.pnCommissionLinkContainer.Name = "pnCommissionLinkContainer";
            this.pnCommissionLinkContainer.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pnCommissionLinkContainer.Size = new System.Drawing.Size(587, 56);
            this.pnCommissionLinkContainer.TabIndex = 42;
            // 
            // pnCommissions
            // 
            this.pnCommissions.Controls.Add(this.panel2);
            this.pnCommissions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCommissions.Location = new System.Drawing.Point(0, 0);
            this.pnCommissions.Name = "pnCommissions";
            this.pnCommissions.Size = new System.Drawing.Size(318, 312);
            this.pnCommissions.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowFiles);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(318, 312);
            this.panel2.TabIndex = 0;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // flowFiles
            // 
            this.flowFiles.AutoScroll = true;
            this.flowFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFiles.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFiles.Location = new System.Drawing.Point(5, 35);
            this.flowFiles.Name = "flowFiles";
            this.flowFiles.Size = new System.Drawing.Size(308, 272);
            this.flowFiles.TabIndex = 29;
            this.flowFiles.WrapContents = false;
            // 
            // errLabel
            // 
            this.errLabel.AutoSize = true;
            this.errLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errLabel.ForeColor = System.Drawing.Color.Red;
            this.errLabel.Location = new System.Drawing.Point(333, 17);
            this.errLabel.Name = "errLabel";
            this.errLabel.Size = new System.Drawing.Size(33, 16);
            this.errLabel.TabIndex = 41;
            this.errLabel.Text = "ERR";
            this.errLabel.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddFile);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(308, 30);
            this.panel3.TabIndex = 0;
            // 
            // btnAddFile
            // 
            this.btnAddFile.BackgroundImage = global::NorvaLix.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnAddFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddFile.Location = new System.Drawing.Point(276, 3);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(26, 23);
            this.btnAddFile.TabIndex = 0;
            this.btnAddFile.UseVisualStyleBackColor = true;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // tbLinkedCommissions
            // 
            this.tbLinkedCommissions.BackColor = System.Drawing.Color.White;
            this.tbLinkedCommissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLinkedCommissions.Enabled = false;
            this.tbLinkedCommissions.Location = new System.Drawing.Point(8, 0);
            this.tbLinkedCommissions.Name = "tbLinkedCommissions";
            this.tbLinkedCommissions.Size = new System.Drawing.Size(579, 56);
            this.tbLinkedCommissions.TabIndex = 40;
            // 
            // ucFileCommissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.errLabel);
            this.Controls.Add(this.panel1);
            this.Name = "ucFileCommissions";
            this.Size = new System.Drawing.Size(905, 312);
            this.panel1.ResumeLayout(false);
            this.pnCodingInformation.ResumeLayout(false);
            this.pnCommissionLinkContainer.ResumeLayout(false);
            this.pnCommissions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnCodingInformation;
        private System.Windows.Forms.FlowLayoutPanel pnCodingData;
        private System.Windows.Forms.Panel pnCommissionLinkContainer;
        private NorvaLix.src.CustomElements.ucTextbox tbLinkedCommissions;
        private System.Windows.Forms.Panel pnCommissions;
        private System.Windows.Forms.FlowLayoutPanel flowFiles;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label errLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAddFile;
    }
}
