namespace NorvaLix.src.Cardtypes
{
    partial class frmCustomUIDConverter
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSaveConverter = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbUid1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCust1 = new System.Windows.Forms.ComboBox();
            this.lbField1 = new System.Windows.Forms.Label();
            this.lbConv1Info = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbUid2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbCust2 = new System.Windows.Forms.ComboBox();
            this.lbField2 = new System.Windows.Forms.Label();
            this.lbConv2Info = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.LightGray;
            this.panel6.Location = new System.Drawing.Point(12, 228);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(391, 1);
            this.panel6.TabIndex = 63;
            // 
            // btnSaveConverter
            // 
            this.btnSaveConverter.Location = new System.Drawing.Point(328, 237);
            this.btnSaveConverter.Name = "btnSaveConverter";
            this.btnSaveConverter.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConverter.TabIndex = 64;
            this.btnSaveConverter.Text = "OK";
            this.btnSaveConverter.UseVisualStyleBackColor = true;
            this.btnSaveConverter.Click += new System.EventHandler(this.btnSaveConverter_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbUid1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbCust1);
            this.panel1.Controls.Add(this.lbField1);
            this.panel1.Controls.Add(this.lbConv1Info);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 97);
            this.panel1.TabIndex = 65;
            // 
            // cbUid1
            // 
            this.cbUid1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUid1.FormattingEnabled = true;
            this.cbUid1.Location = new System.Drawing.Point(81, 59);
            this.cbUid1.Name = "cbUid1";
            this.cbUid1.Size = new System.Drawing.Size(310, 21);
            this.cbUid1.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 69;
            this.label3.Text = "UID Converter";
            // 
            // cbCust1
            // 
            this.cbCust1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCust1.FormattingEnabled = true;
            this.cbCust1.Location = new System.Drawing.Point(81, 25);
            this.cbCust1.Name = "cbCust1";
            this.cbCust1.Size = new System.Drawing.Size(310, 21);
            this.cbCust1.TabIndex = 68;
            // 
            // lbField1
            // 
            this.lbField1.AutoSize = true;
            this.lbField1.Location = new System.Drawing.Point(3, 28);
            this.lbField1.Name = "lbField1";
            this.lbField1.Size = new System.Drawing.Size(72, 13);
            this.lbField1.TabIndex = 67;
            this.lbField1.Text = "Kundenspalte";
            // 
            // lbConv1Info
            // 
            this.lbConv1Info.AutoSize = true;
            this.lbConv1Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConv1Info.Location = new System.Drawing.Point(3, 3);
            this.lbConv1Info.Name = "lbConv1Info";
            this.lbConv1Info.Size = new System.Drawing.Size(230, 15);
            this.lbConv1Info.TabIndex = 66;
            this.lbConv1Info.Text = "UID1 (Technologie 1 in Codierung)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbUid2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cbCust2);
            this.panel2.Controls.Add(this.lbField2);
            this.panel2.Controls.Add(this.lbConv2Info);
            this.panel2.Location = new System.Drawing.Point(12, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 97);
            this.panel2.TabIndex = 66;
            // 
            // cbUid2
            // 
            this.cbUid2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUid2.FormattingEnabled = true;
            this.cbUid2.Location = new System.Drawing.Point(81, 59);
            this.cbUid2.Name = "cbUid2";
            this.cbUid2.Size = new System.Drawing.Size(310, 21);
            this.cbUid2.TabIndex = 70;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 69;
            this.label4.Text = "UID Converter";
            // 
            // cbCust2
            // 
            this.cbCust2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCust2.FormattingEnabled = true;
            this.cbCust2.Location = new System.Drawing.Point(81, 25);
            this.cbCust2.Name = "cbCust2";
            this.cbCust2.Size = new System.Drawing.Size(310, 21);
            this.cbCust2.TabIndex = 68;
            // 
            // lbField2
            // 
            this.lbField2.AutoSize = true;
            this.lbField2.Location = new System.Drawing.Point(3, 28);
            this.lbField2.Name = "lbField2";
            this.lbField2.Size = new System.Drawing.Size(72, 13);
            this.lbField2.TabIndex = 67;
            this.lbField2.Text = "Kundenspalte";
            // 
            // lbConv2Info
            // 
            this.lbConv2Info.AutoSize = true;
            this.lbConv2Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConv2Info.Location = new System.Drawing.Point(3, 3);
            this.lbConv2Info.Name = "lbConv2Info";
            this.lbConv2Info.Size = new System.Drawing.Size(230, 15);
            this.lbConv2Info.TabIndex = 66;
            this.lbConv2Info.Text = "UID2 (Technologie 2 in Codierung)";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Location = new System.Drawing.Point(12, 113);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(391, 1);
            this.panel3.TabIndex = 67;
            // 
            // frmCustomUIDConverter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(415, 270);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSaveConverter);
            this.Controls.Add(this.panel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomUIDConverter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UID Converter (Ver. X)";
            this.Load += new System.EventHandler(this.frmCustomUIDConverter_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSaveConverter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbConv1Info;
        private System.Windows.Forms.Label lbField1;
        private System.Windows.Forms.ComboBox cbUid1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbCust1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbUid2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbCust2;
        private System.Windows.Forms.Label lbField2;
        private System.Windows.Forms.Label lbConv2Info;
        private System.Windows.Forms.Panel panel3;
    }
}
