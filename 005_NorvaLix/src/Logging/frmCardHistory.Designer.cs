namespace NorvaLix.src.Logging
{
    partial class frmCardHistory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCardHistory));
            this.pnProtocolContainer = new System.Windows.Forms.Panel();
            this.pnPreviewContainer = new System.Windows.Forms.Panel();
            this.pnPreviewContent = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.lbBackPreview = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.lbFrontPreview = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvProtocolOverview = new System.Windows.Forms.DataGridView();
            this.pnProtocolContainer.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.pnPreviewContent.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocolOverview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnProtocolContainer
            // 
            this.pnProtocolContainer.BackColor = System.Drawing.Color.White;
            this.pnProtocolContainer.Controls.Add(this.pnPreviewContainer);
            this.pnProtocolContainer.Controls.Add(this.panel4);
            this.pnProtocolContainer.Controls.Add(this.panel2);
            this.pnProtocolContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnProtocolContainer.Location = new System.Drawing.Point(0, 0);
            this.pnProtocolContainer.Name = "pnProtocolContainer";
            this.pnProtocolContainer.Padding = new System.Windows.Forms.Padding(20, 10, 20, 20);
            this.pnProtocolContainer.Size = new System.Drawing.Size(920, 555);
            this.pnProtocolContainer.TabIndex = 8;
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.Controls.Add(this.pnPreviewContent);
            this.pnPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContainer.Location = new System.Drawing.Point(510, 10);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnPreviewContainer.Size = new System.Drawing.Size(390, 525);
            this.pnPreviewContainer.TabIndex = 9;
            this.pnPreviewContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnPreviewContainer_Paint);
            // 
            // pnPreviewContent
            // 
            this.pnPreviewContent.Controls.Add(this.panel9);
            this.pnPreviewContent.Controls.Add(this.lbBackPreview);
            this.pnPreviewContent.Controls.Add(this.panel1);
            this.pnPreviewContent.Controls.Add(this.panel3);
            this.pnPreviewContent.Controls.Add(this.lbFrontPreview);
            this.pnPreviewContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContent.Location = new System.Drawing.Point(10, 10);
            this.pnPreviewContent.Name = "pnPreviewContent";
            this.pnPreviewContent.Size = new System.Drawing.Size(370, 505);
            this.pnPreviewContent.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.pbBack);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 280);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel9.Size = new System.Drawing.Size(370, 225);
            this.panel9.TabIndex = 4;
            // 
            // pbBack
            // 
            this.pbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBack.Location = new System.Drawing.Point(0, 5);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(370, 220);
            this.pbBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBack.TabIndex = 0;
            this.pbBack.TabStop = false;
            // 
            // lbBackPreview
            // 
            this.lbBackPreview.AutoSize = true;
            this.lbBackPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBackPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackPreview.Location = new System.Drawing.Point(0, 264);
            this.lbBackPreview.Name = "lbBackPreview";
            this.lbBackPreview.Size = new System.Drawing.Size(76, 16);
            this.lbBackPreview.TabIndex = 3;
            this.lbBackPreview.Text = "  Rückseite";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 241);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 23);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.pbFront);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 16);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel3.Size = new System.Drawing.Size(370, 225);
            this.panel3.TabIndex = 1;
            // 
            // pbFront
            // 
            this.pbFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFront.Location = new System.Drawing.Point(0, 5);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(370, 220);
            this.pbFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFront.TabIndex = 0;
            this.pbFront.TabStop = false;
            // 
            // lbFrontPreview
            // 
            this.lbFrontPreview.AutoSize = true;
            this.lbFrontPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFrontPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFrontPreview.Location = new System.Drawing.Point(0, 0);
            this.lbFrontPreview.Name = "lbFrontPreview";
            this.lbFrontPreview.Size = new System.Drawing.Size(87, 16);
            this.lbFrontPreview.TabIndex = 0;
            this.lbFrontPreview.Text = "  Vorderseite";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(500, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 525);
            this.panel4.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvProtocolOverview);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(20, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(480, 525);
            this.panel2.TabIndex = 6;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnPreviewContainer_Paint);
            // 
            // dgvProtocolOverview
            // 
            this.dgvProtocolOverview.AllowUserToAddRows = false;
            this.dgvProtocolOverview.AllowUserToDeleteRows = false;
            this.dgvProtocolOverview.AllowUserToOrderColumns = true;
            this.dgvProtocolOverview.BackgroundColor = System.Drawing.Color.White;
            this.dgvProtocolOverview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProtocolOverview.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProtocolOverview.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(63)))), ((int)(((byte)(73)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(63)))), ((int)(((byte)(73)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProtocolOverview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProtocolOverview.ColumnHeadersHeight = 30;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProtocolOverview.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProtocolOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProtocolOverview.EnableHeadersVisualStyles = false;
            this.dgvProtocolOverview.GridColor = System.Drawing.Color.LightGray;
            this.dgvProtocolOverview.Location = new System.Drawing.Point(5, 5);
            this.dgvProtocolOverview.Name = "dgvProtocolOverview";
            this.dgvProtocolOverview.ReadOnly = true;
            this.dgvProtocolOverview.RowHeadersVisible = false;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvProtocolOverview.RowTemplate.Height = 30;
            this.dgvProtocolOverview.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProtocolOverview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocolOverview.Size = new System.Drawing.Size(470, 515);
            this.dgvProtocolOverview.TabIndex = 4;
            // 
            // frmCardHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 555);
            this.Controls.Add(this.pnProtocolContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCardHistory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCardHistory_FormClosing);
            this.Load += new System.EventHandler(this.frmCardHistory_Load);
            this.pnProtocolContainer.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.pnPreviewContent.ResumeLayout(false);
            this.pnPreviewContent.PerformLayout();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocolOverview)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pnProtocolContainer;
        private System.Windows.Forms.Panel pnPreviewContainer;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvProtocolOverview;
        private System.Windows.Forms.Panel pnPreviewContent;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbBackPreview;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbFrontPreview;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.PictureBox pbFront;
    }
}
