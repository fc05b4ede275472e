namespace NorvaLix
{
    partial class frmDBSpeedtest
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
            this.btnStart = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDBConnect = new System.Windows.Forms.Label();
            this.lbGetColumns = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbGetData = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pn1 = new System.Windows.Forms.Panel();
            this.pn2 = new System.Windows.Forms.Panel();
            this.pn3 = new System.Windows.Forms.Panel();
            this.pn4 = new System.Windows.Forms.Panel();
            this.lbGetSysData = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(236, 139);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(78, 27);
            this.btnStart.TabIndex = 75;
            this.btnStart.Text = "Start!";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "DB Connect :";
            // 
            // lbDBConnect
            // 
            this.lbDBConnect.Location = new System.Drawing.Point(104, 16);
            this.lbDBConnect.Name = "lbDBConnect";
            this.lbDBConnect.Size = new System.Drawing.Size(199, 13);
            this.lbDBConnect.TabIndex = 77;
            this.lbDBConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGetColumns
            // 
            this.lbGetColumns.Location = new System.Drawing.Point(104, 47);
            this.lbGetColumns.Name = "lbGetColumns";
            this.lbGetColumns.Size = new System.Drawing.Size(199, 13);
            this.lbGetColumns.TabIndex = 79;
            this.lbGetColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "Get Columns:";
            // 
            // lbGetData
            // 
            this.lbGetData.Location = new System.Drawing.Point(104, 77);
            this.lbGetData.Name = "lbGetData";
            this.lbGetData.Size = new System.Drawing.Size(199, 13);
            this.lbGetData.TabIndex = 81;
            this.lbGetData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 80;
            this.label6.Text = "Get Data (Top 100) :";
            // 
            // pn1
            // 
            this.pn1.BackgroundImage = global::NorvaLix.Properties.Resources._016_right_chevron;
            this.pn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pn1.Location = new System.Drawing.Point(12, 14);
            this.pn1.Name = "pn1";
            this.pn1.Size = new System.Drawing.Size(12, 17);
            this.pn1.TabIndex = 82;
            this.pn1.Visible = false;
            // 
            // pn2
            // 
            this.pn2.BackgroundImage = global::NorvaLix.Properties.Resources._016_right_chevron;
            this.pn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pn2.Location = new System.Drawing.Point(12, 45);
            this.pn2.Name = "pn2";
            this.pn2.Size = new System.Drawing.Size(12, 17);
            this.pn2.TabIndex = 83;
            this.pn2.Visible = false;
            // 
            // pn3
            // 
            this.pn3.BackgroundImage = global::NorvaLix.Properties.Resources._016_right_chevron;
            this.pn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pn3.Location = new System.Drawing.Point(12, 75);
            this.pn3.Name = "pn3";
            this.pn3.Size = new System.Drawing.Size(12, 17);
            this.pn3.TabIndex = 84;
            this.pn3.Visible = false;
            // 
            // pn4
            // 
            this.pn4.BackgroundImage = global::NorvaLix.Properties.Resources._016_right_chevron;
            this.pn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pn4.Location = new System.Drawing.Point(12, 104);
            this.pn4.Name = "pn4";
            this.pn4.Size = new System.Drawing.Size(12, 17);
            this.pn4.TabIndex = 87;
            this.pn4.Visible = false;
            // 
            // lbGetSysData
            // 
            this.lbGetSysData.Location = new System.Drawing.Point(104, 106);
            this.lbGetSysData.Name = "lbGetSysData";
            this.lbGetSysData.Size = new System.Drawing.Size(199, 13);
            this.lbGetSysData.TabIndex = 86;
            this.lbGetSysData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "Get Sys Data (Top 100):";
            // 
            // frmDBSpeedtest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(326, 178);
            this.Controls.Add(this.pn4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbGetSysData);
            this.Controls.Add(this.pn3);
            this.Controls.Add(this.pn2);
            this.Controls.Add(this.pn1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbGetData);
            this.Controls.Add(this.lbGetColumns);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbDBConnect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBSpeedtest";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DB Speedtest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbDBConnect;
        private System.Windows.Forms.Label lbGetColumns;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbGetData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pn1;
        private System.Windows.Forms.Panel pn2;
        private System.Windows.Forms.Panel pn3;
        private System.Windows.Forms.Panel pn4;
        private System.Windows.Forms.Label lbGetSysData;
        private System.Windows.Forms.Label label3;
    }
}
