namespace NorvaLix
{
    partial class frmMainThread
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
            this.components = new System.ComponentModel.Container();
            this.lbStatus = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lbProgress = new System.Windows.Forms.Label();
            this.lbFailed = new System.Windows.Forms.Label();
            this.lbFailedEntries = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.stopTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.Location = new System.Drawing.Point(12, 12);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(400, 48);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Text = "...";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(15, 66);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(397, 20);
            this.pbProgress.TabIndex = 1;
            // 
            // lbProgress
            // 
            this.lbProgress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgress.Location = new System.Drawing.Point(12, 89);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(400, 18);
            this.lbProgress.TabIndex = 2;
            this.lbProgress.Text = "0 / 0";
            this.lbProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFailed
            // 
            this.lbFailed.AutoSize = true;
            this.lbFailed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFailed.ForeColor = System.Drawing.Color.FromArgb(198, 0, 0);
            this.lbFailed.Location = new System.Drawing.Point(12, 112);
            this.lbFailed.Name = "lbFailed";
            this.lbFailed.Size = new System.Drawing.Size(45, 16);
            this.lbFailed.TabIndex = 3;
            this.lbFailed.Text = "Fehler";
            this.lbFailed.Visible = false;
            // 
            // lbFailedEntries
            // 
            this.lbFailedEntries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFailedEntries.FormattingEnabled = true;
            this.lbFailedEntries.HorizontalScrollbar = true;
            this.lbFailedEntries.IntegralHeight = false;
            this.lbFailedEntries.ItemHeight = 15;
            this.lbFailedEntries.Location = new System.Drawing.Point(15, 131);
            this.lbFailedEntries.Name = "lbFailedEntries";
            this.lbFailedEntries.Size = new System.Drawing.Size(397, 110);
            this.lbFailedEntries.TabIndex = 4;
            this.lbFailedEntries.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(318, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // stopTimer
            // 
            this.stopTimer.Interval = 200;
            this.stopTimer.Tick += new System.EventHandler(this.stopTimer_Tick);
            // 
            // frmMainThread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 289);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbFailedEntries);
            this.Controls.Add(this.lbFailed);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lbStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMainThread";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Druck";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainThread_FormClosing);
            this.Shown += new System.EventHandler(this.frmMainThread_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lbProgress;
        private System.Windows.Forms.Label lbFailed;
        private System.Windows.Forms.ListBox lbFailedEntries;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer stopTimer;
    }
}
