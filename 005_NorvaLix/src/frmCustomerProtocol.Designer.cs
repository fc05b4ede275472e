namespace NorvaLix.src
{
    partial class frmCustomerProtocol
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvProtocol = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProtocol
            // 
            this.dgvProtocol.AllowUserToAddRows = false;
            this.dgvProtocol.AllowUserToDeleteRows = false;
            this.dgvProtocol.AllowUserToResizeRows = false;
            this.dgvProtocol.BackgroundColor = System.Drawing.Color.White;
            this.dgvProtocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProtocol.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProtocol.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(56, 63, 73);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProtocol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProtocol.ColumnHeadersHeight = 30;
            this.dgvProtocol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(220, 235, 250);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProtocol.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProtocol.EnableHeadersVisualStyles = false;
            this.dgvProtocol.GridColor = System.Drawing.Color.LightGray;
            this.dgvProtocol.Location = new System.Drawing.Point(10, 10);
            this.dgvProtocol.MultiSelect = false;
            this.dgvProtocol.Name = "dgvProtocol";
            this.dgvProtocol.ReadOnly = true;
            this.dgvProtocol.RowHeadersVisible = false;
            this.dgvProtocol.RowTemplate.Height = 30;
            this.dgvProtocol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocol.Size = new System.Drawing.Size(764, 441);
            this.dgvProtocol.TabIndex = 0;
            // 
            // frmCustomerProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dgvProtocol);
            this.MinimizeBox = false;
            this.Name = "frmCustomerProtocol";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protokoll";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvProtocol;
    }
}
