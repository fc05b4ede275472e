namespace NorvaLix.src.Cardtypes
{
    partial class ucLayoutPreview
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
            this.cardLayoutFront = new System.Windows.Forms.Panel();
            this.pnPreviewFront = new System.Windows.Forms.Panel();
            this.lbFront = new System.Windows.Forms.Label();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.cardLayoutFront.SuspendLayout();
            this.pnContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cardLayoutFront
            // 
            this.cardLayoutFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cardLayoutFront.Controls.Add(this.pnPreviewFront);
            this.cardLayoutFront.Controls.Add(this.lbFront);
            this.cardLayoutFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardLayoutFront.Location = new System.Drawing.Point(0, 0);
            this.cardLayoutFront.Name = "cardLayoutFront";
            this.cardLayoutFront.Size = new System.Drawing.Size(257, 201);
            this.cardLayoutFront.TabIndex = 17;
            // 
            // pnPreviewFront
            // 
            this.pnPreviewFront.BackColor = System.Drawing.Color.White;
            this.pnPreviewFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnPreviewFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewFront.Location = new System.Drawing.Point(0, 0);
            this.pnPreviewFront.Margin = new System.Windows.Forms.Padding(0);
            this.pnPreviewFront.Name = "pnPreviewFront";
            this.pnPreviewFront.Size = new System.Drawing.Size(257, 166);
            this.pnPreviewFront.TabIndex = 0;
            // 
            // lbFront
            // 
            this.lbFront.BackColor = System.Drawing.Color.Transparent;
            this.lbFront.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbFront.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFront.ForeColor = System.Drawing.Color.Black;
            this.lbFront.Location = new System.Drawing.Point(0, 166);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(257, 35);
            this.lbFront.TabIndex = 1;
            this.lbFront.Text = "Vorderseite";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnContainer
            // 
            this.pnContainer.BackColor = System.Drawing.Color.White;
            this.pnContainer.Controls.Add(this.cardLayoutFront);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(5, 5);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(257, 201);
            this.pnContainer.TabIndex = 0;
            // 
            // ucLayoutPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContainer);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "ucLayoutPreview";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(267, 211);
            this.SizeChanged += new System.EventHandler(this.ucLayoutPreview_SizeChanged);
            this.cardLayoutFront.ResumeLayout(false);
            this.pnContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel cardLayoutFront;
        private System.Windows.Forms.Label lbFront;
        private System.Windows.Forms.Panel pnPreviewFront;
        private System.Windows.Forms.Panel pnContainer;
    }
}
