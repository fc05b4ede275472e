namespace NorvaLix.src.CustomElements
{
    partial class ucCodingInformation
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnSettingElem = new System.Windows.Forms.Panel();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.chbFix = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucLabelMaxLen = new NorvaLix.src.CustomElements.ucLabel();
            this.ucLabelType = new NorvaLix.src.CustomElements.ucLabel();
            this.pnSettingElem.SuspendLayout();
            this.pnContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSettingElem
            // 
            this.pnSettingElem.Controls.Add(this.pnContainer);
            this.pnSettingElem.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSettingElem.Location = new System.Drawing.Point(0, 0);
            this.pnSettingElem.Name = "pnSettingElem";
            this.pnSettingElem.Size = new System.Drawing.Size(222, 44);
            this.pnSettingElem.TabIndex = 2;
            // 
            // pnContainer
            // 
            this.pnContainer.Controls.Add(this.chbFix);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(0, 0);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(222, 44);
            this.pnContainer.TabIndex = 2;
            // 
            // chbFix
            // 
            this.chbFix.AutoSize = true;
            this.chbFix.BackColor = System.Drawing.Color.Transparent;
            this.chbFix.Location = new System.Drawing.Point(155, -1);
            this.chbFix.Name = "chbFix";
            this.chbFix.Size = new System.Drawing.Size(39, 17);
            this.chbFix.TabIndex = 0;
            this.chbFix.Text = "Fix";
            this.chbFix.UseVisualStyleBackColor = false;
            this.chbFix.CheckedChanged += new System.EventHandler(this.chbFix_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucLabelType);
            this.panel1.Controls.Add(this.ucLabelMaxLen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(222, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 44);
            this.panel1.TabIndex = 5;
            // 
            // ucLabelMaxLen
            // 
            this.ucLabelMaxLen.BackColor = System.Drawing.Color.White;
            this.ucLabelMaxLen.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabelMaxLen.Location = new System.Drawing.Point(0, 0);
            this.ucLabelMaxLen.Name = "ucLabelMaxLen";
            this.ucLabelMaxLen.Size = new System.Drawing.Size(141, 44);
            this.ucLabelMaxLen.TabIndex = 4;
            // 
            // ucLabelType
            // 
            this.ucLabelType.BackColor = System.Drawing.Color.White;
            this.ucLabelType.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucLabelType.Location = new System.Drawing.Point(141, 0);
            this.ucLabelType.Name = "ucLabelType";
            this.ucLabelType.Size = new System.Drawing.Size(97, 44);
            this.ucLabelType.TabIndex = 3;
            // 
            // ucCodingInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnSettingElem);
            this.Name = "ucCodingInformation";
            this.Size = new System.Drawing.Size(461, 44);
            this.pnSettingElem.ResumeLayout(false);
            this.pnContainer.ResumeLayout(false);
            this.pnContainer.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnSettingElem;
        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.CheckBox chbFix;
        private System.Windows.Forms.Panel panel1;
        private ucLabel ucLabelMaxLen;
        private ucLabel ucLabelType;
    }
}
