namespace NorvaLix
{
    partial class frmGenerateData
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowGeneratedData = new System.Windows.Forms.FlowLayoutPanel();
            this.pnOnlinePicture = new System.Windows.Forms.Panel();
            this.btnOnlinePicture = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddMatch = new System.Windows.Forms.Button();
            this.pnAssistant = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbAmount = new NorvaLix.src.CustomElements.ucTextbox();
            this.cbFields = new NorvaLix.src.CustomElements.ucCombobox();
            this.tbRegex = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbLen = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbFiller = new NorvaLix.src.CustomElements.ucTextbox();
            this.cbCardtypes = new NorvaLix.src.CustomElements.ucCombobox();
            this.pnOnlinePicture.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnAssistant.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowGeneratedData
            // 
            this.flowGeneratedData.AutoScroll = true;
            this.flowGeneratedData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowGeneratedData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowGeneratedData.Location = new System.Drawing.Point(10, 10);
            this.flowGeneratedData.Name = "flowGeneratedData";
            this.flowGeneratedData.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.flowGeneratedData.Size = new System.Drawing.Size(292, 262);
            this.flowGeneratedData.TabIndex = 76;
            this.flowGeneratedData.WrapContents = false;
            // 
            // pnOnlinePicture
            // 
            this.pnOnlinePicture.BackColor = System.Drawing.Color.White;
            this.pnOnlinePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnOnlinePicture.Controls.Add(this.btnOnlinePicture);
            this.pnOnlinePicture.Location = new System.Drawing.Point(213, 14);
            this.pnOnlinePicture.Name = "pnOnlinePicture";
            this.pnOnlinePicture.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnOnlinePicture.Size = new System.Drawing.Size(92, 30);
            this.pnOnlinePicture.TabIndex = 77;
            this.pnOnlinePicture.Paint += new System.Windows.Forms.PaintEventHandler(this.pnOnlinePicture_Paint);
            // 
            // btnOnlinePicture
            // 
            this.btnOnlinePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnlinePicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOnlinePicture.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOnlinePicture.FlatAppearance.BorderSize = 0;
            this.btnOnlinePicture.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnlinePicture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlinePicture.Location = new System.Drawing.Point(12, 3);
            this.btnOnlinePicture.Name = "btnOnlinePicture";
            this.btnOnlinePicture.Size = new System.Drawing.Size(68, 22);
            this.btnOnlinePicture.TabIndex = 0;
            this.btnOnlinePicture.Text = "OK";
            this.btnOnlinePicture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOnlinePicture.UseVisualStyleBackColor = true;
            this.btnOnlinePicture.Click += new System.EventHandler(this.btnOnlinePicture_Click);
            this.btnOnlinePicture.MouseEnter += new System.EventHandler(this.btnOnlinePicture_MouseEnter);
            this.btnOnlinePicture.MouseLeave += new System.EventHandler(this.btnOnlinePicture_MouseLeave);
            this.btnOnlinePicture.MouseHover += new System.EventHandler(this.btnOnlinePicture_MouseHover);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowGeneratedData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 223);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(312, 282);
            this.panel1.TabIndex = 78;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnAddMatch
            // 
            this.btnAddMatch.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddMatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddMatch.Location = new System.Drawing.Point(247, 50);
            this.btnAddMatch.Name = "btnAddMatch";
            this.btnAddMatch.Size = new System.Drawing.Size(30, 30);
            this.btnAddMatch.TabIndex = 87;
            this.btnAddMatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddMatch.UseVisualStyleBackColor = true;
            this.btnAddMatch.Click += new System.EventHandler(this.btnAddMatch_Click);
            // 
            // pnAssistant
            // 
            this.pnAssistant.Controls.Add(this.panel4);
            this.pnAssistant.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAssistant.Location = new System.Drawing.Point(10, 84);
            this.pnAssistant.Name = "pnAssistant";
            this.pnAssistant.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnAssistant.Size = new System.Drawing.Size(312, 139);
            this.pnAssistant.TabIndex = 91;
            this.pnAssistant.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbFields);
            this.panel4.Controls.Add(this.tbRegex);
            this.panel4.Controls.Add(this.tbLen);
            this.panel4.Controls.Add(this.tbFiller);
            this.panel4.Controls.Add(this.btnAddMatch);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(312, 129);
            this.panel4.TabIndex = 91;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 50);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(123, 17);
            this.checkBox1.TabIndex = 92;
            this.checkBox1.Text = "Assistent einblenden";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbCardtypes);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(10, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(312, 74);
            this.panel2.TabIndex = 93;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbAmount);
            this.panel3.Controls.Add(this.pnOnlinePicture);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(10, 505);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(312, 54);
            this.panel3.TabIndex = 94;
            // 
            // tbAmount
            // 
            this.tbAmount.BackColor = System.Drawing.Color.White;
            this.tbAmount.Location = new System.Drawing.Point(44, 8);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(163, 42);
            this.tbAmount.TabIndex = 75;
            // 
            // cbFields
            // 
            this.cbFields.BackColor = System.Drawing.Color.White;
            this.cbFields.Location = new System.Drawing.Point(15, 3);
            this.cbFields.Name = "cbFields";
            this.cbFields.Size = new System.Drawing.Size(266, 42);
            this.cbFields.TabIndex = 86;
            // 
            // tbRegex
            // 
            this.tbRegex.BackColor = System.Drawing.Color.White;
            this.tbRegex.Location = new System.Drawing.Point(15, 84);
            this.tbRegex.Name = "tbRegex";
            this.tbRegex.Size = new System.Drawing.Size(265, 42);
            this.tbRegex.TabIndex = 88;
            // 
            // tbLen
            // 
            this.tbLen.BackColor = System.Drawing.Color.White;
            this.tbLen.Location = new System.Drawing.Point(112, 45);
            this.tbLen.Name = "tbLen";
            this.tbLen.Size = new System.Drawing.Size(67, 42);
            this.tbLen.TabIndex = 89;
            // 
            // tbFiller
            // 
            this.tbFiller.BackColor = System.Drawing.Color.White;
            this.tbFiller.Location = new System.Drawing.Point(178, 45);
            this.tbFiller.Name = "tbFiller";
            this.tbFiller.Size = new System.Drawing.Size(67, 42);
            this.tbFiller.TabIndex = 90;
            // 
            // cbCardtypes
            // 
            this.cbCardtypes.BackColor = System.Drawing.Color.White;
            this.cbCardtypes.Location = new System.Drawing.Point(5, 3);
            this.cbCardtypes.Name = "cbCardtypes";
            this.cbCardtypes.Size = new System.Drawing.Size(288, 42);
            this.cbCardtypes.TabIndex = 74;
            // 
            // frmGenerateData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(332, 569);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnAssistant);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerateData";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmGenerateData_Load);
            this.pnOnlinePicture.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnAssistant.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvaLix.src.CustomElements.ucCombobox cbCardtypes;
        private NorvaLix.src.CustomElements.ucTextbox tbAmount;
        private System.Windows.Forms.FlowLayoutPanel flowGeneratedData;
        private System.Windows.Forms.Panel pnOnlinePicture;
        private System.Windows.Forms.Button btnOnlinePicture;
        private System.Windows.Forms.Panel panel1;
        private NorvaLix.src.CustomElements.ucTextbox tbFiller;
        private NorvaLix.src.CustomElements.ucTextbox tbLen;
        private NorvaLix.src.CustomElements.ucCombobox cbFields;
        private System.Windows.Forms.Button btnAddMatch;
        private NorvaLix.src.CustomElements.ucTextbox tbRegex;
        private System.Windows.Forms.Panel pnAssistant;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
