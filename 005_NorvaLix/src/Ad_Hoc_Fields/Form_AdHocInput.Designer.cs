namespace NorvaLix.src.Ad_Hoc_Fields
{
    partial class Form_AdHocInput
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnAdHocFieldContainer = new System.Windows.Forms.Panel();
            this.pnAdHocFieldInput = new System.Windows.Forms.FlowLayoutPanel();
            this.pnButtonSection = new System.Windows.Forms.Panel();
            this.pnButtonContainer = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnBtnSeparator = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnBtnSectionSeparator = new System.Windows.Forms.Panel();
            this.pnRecordInfo = new System.Windows.Forms.Panel();
            this.lbRecordInfo = new System.Windows.Forms.Label();
            this.lbRecordIntro = new System.Windows.Forms.Label();
            this.pnRecordInfoSeparator = new System.Windows.Forms.Panel();
            this.pnContent.SuspendLayout();
            this.pnAdHocFieldContainer.SuspendLayout();
            this.pnButtonSection.SuspendLayout();
            this.pnButtonContainer.SuspendLayout();
            this.pnRecordInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContent
            // 
            this.pnContent.Controls.Add(this.pnAdHocFieldContainer);
            this.pnContent.Controls.Add(this.pnButtonSection);
            this.pnContent.Controls.Add(this.pnRecordInfo);
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(10, 10);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(377, 463);
            this.pnContent.TabIndex = 0;
            // 
            // pnAdHocFieldContainer
            // 
            this.pnAdHocFieldContainer.Controls.Add(this.pnAdHocFieldInput);
            this.pnAdHocFieldContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAdHocFieldContainer.Location = new System.Drawing.Point(0, 44);
            this.pnAdHocFieldContainer.Name = "pnAdHocFieldContainer";
            this.pnAdHocFieldContainer.Size = new System.Drawing.Size(377, 379);
            this.pnAdHocFieldContainer.TabIndex = 2;
            // 
            // pnAdHocFieldInput
            // 
            this.pnAdHocFieldInput.AutoScroll = true;
            this.pnAdHocFieldInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAdHocFieldInput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnAdHocFieldInput.Location = new System.Drawing.Point(0, 0);
            this.pnAdHocFieldInput.Name = "pnAdHocFieldInput";
            this.pnAdHocFieldInput.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnAdHocFieldInput.Size = new System.Drawing.Size(377, 379);
            this.pnAdHocFieldInput.TabIndex = 0;
            this.pnAdHocFieldInput.WrapContents = false;
            // 
            // pnButtonSection
            // 
            this.pnButtonSection.Controls.Add(this.pnButtonContainer);
            this.pnButtonSection.Controls.Add(this.pnBtnSectionSeparator);
            this.pnButtonSection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtonSection.Location = new System.Drawing.Point(0, 423);
            this.pnButtonSection.Name = "pnButtonSection";
            this.pnButtonSection.Size = new System.Drawing.Size(377, 40);
            this.pnButtonSection.TabIndex = 1;
            // 
            // pnButtonContainer
            // 
            this.pnButtonContainer.Controls.Add(this.btnCancel);
            this.pnButtonContainer.Controls.Add(this.pnBtnSeparator);
            this.pnButtonContainer.Controls.Add(this.btnOK);
            this.pnButtonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnButtonContainer.Location = new System.Drawing.Point(0, 1);
            this.pnButtonContainer.Name = "pnButtonContainer";
            this.pnButtonContainer.Padding = new System.Windows.Forms.Padding(8);
            this.pnButtonContainer.Size = new System.Drawing.Size(377, 39);
            this.pnButtonContainer.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(214, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnBtnSeparator
            // 
            this.pnBtnSeparator.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnBtnSeparator.Location = new System.Drawing.Point(289, 8);
            this.pnBtnSeparator.Name = "pnBtnSeparator";
            this.pnBtnSeparator.Size = new System.Drawing.Size(5, 23);
            this.pnBtnSeparator.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(294, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnBtnSectionSeparator
            // 
            this.pnBtnSectionSeparator.BackColor = System.Drawing.Color.DimGray;
            this.pnBtnSectionSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBtnSectionSeparator.Location = new System.Drawing.Point(0, 0);
            this.pnBtnSectionSeparator.Name = "pnBtnSectionSeparator";
            this.pnBtnSectionSeparator.Size = new System.Drawing.Size(377, 1);
            this.pnBtnSectionSeparator.TabIndex = 2;
            // 
            // pnRecordInfo
            // 
            this.pnRecordInfo.Controls.Add(this.lbRecordInfo);
            this.pnRecordInfo.Controls.Add(this.lbRecordIntro);
            this.pnRecordInfo.Controls.Add(this.pnRecordInfoSeparator);
            this.pnRecordInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnRecordInfo.Location = new System.Drawing.Point(0, 0);
            this.pnRecordInfo.Name = "pnRecordInfo";
            this.pnRecordInfo.Size = new System.Drawing.Size(377, 44);
            this.pnRecordInfo.TabIndex = 0;
            // 
            // lbRecordInfo
            // 
            this.lbRecordInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRecordInfo.Location = new System.Drawing.Point(28, 0);
            this.lbRecordInfo.Name = "lbRecordInfo";
            this.lbRecordInfo.Size = new System.Drawing.Size(349, 43);
            this.lbRecordInfo.TabIndex = 1;
            this.lbRecordInfo.Text = "label2";
            this.lbRecordInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRecordIntro
            // 
            this.lbRecordIntro.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbRecordIntro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRecordIntro.Location = new System.Drawing.Point(0, 0);
            this.lbRecordIntro.Name = "lbRecordIntro";
            this.lbRecordIntro.Size = new System.Drawing.Size(28, 43);
            this.lbRecordIntro.TabIndex = 0;
            this.lbRecordIntro.Text = "ID:";
            this.lbRecordIntro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnRecordInfoSeparator
            // 
            this.pnRecordInfoSeparator.BackColor = System.Drawing.Color.DimGray;
            this.pnRecordInfoSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnRecordInfoSeparator.Location = new System.Drawing.Point(0, 43);
            this.pnRecordInfoSeparator.Name = "pnRecordInfoSeparator";
            this.pnRecordInfoSeparator.Size = new System.Drawing.Size(377, 1);
            this.pnRecordInfoSeparator.TabIndex = 1;
            // 
            // Form_AdHocInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(397, 483);
            this.Controls.Add(this.pnContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_AdHocInput";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_AdHocInput";
            this.pnContent.ResumeLayout(false);
            this.pnAdHocFieldContainer.ResumeLayout(false);
            this.pnButtonSection.ResumeLayout(false);
            this.pnButtonContainer.ResumeLayout(false);
            this.pnRecordInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel pnRecordInfo;
        private System.Windows.Forms.Label lbRecordInfo;
        private System.Windows.Forms.Label lbRecordIntro;
        private System.Windows.Forms.Panel pnButtonSection;
        private System.Windows.Forms.Panel pnRecordInfoSeparator;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnBtnSectionSeparator;
        private System.Windows.Forms.Panel pnButtonContainer;
        private System.Windows.Forms.Panel pnBtnSeparator;
        private System.Windows.Forms.Panel pnAdHocFieldContainer;
        private System.Windows.Forms.FlowLayoutPanel pnAdHocFieldInput;
    }
}
