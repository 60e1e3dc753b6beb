namespace TORNEVIO.Default
{
    partial class Language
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.rdoEN = new System.Windows.Forms.RadioButton();
            this.rdoCN = new System.Windows.Forms.RadioButton();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLanguage
            // 
            this.grpLanguage.Controls.Add(this.rdoEN);
            this.grpLanguage.Controls.Add(this.rdoCN);
            this.grpLanguage.Location = new System.Drawing.Point(8, 8);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(216, 72);
            this.grpLanguage.TabIndex = 0;
            this.grpLanguage.TabStop = false;
            this.grpLanguage.Text = "Language";
            // 
            // rdoEN
            // 
            this.rdoEN.Location = new System.Drawing.Point(16, 44);
            this.rdoEN.Name = "rdoEN";
            this.rdoEN.Size = new System.Drawing.Size(180, 18);
            this.rdoEN.TabIndex = 2;
            this.rdoEN.Text = "English";
            this.rdoEN.UseVisualStyleBackColor = true;
            // 
            // rdoCN
            // 
            this.rdoCN.Location = new System.Drawing.Point(16, 20);
            this.rdoCN.Name = "rdoCN";
            this.rdoCN.Size = new System.Drawing.Size(180, 18);
            this.rdoCN.TabIndex = 1;
            this.rdoCN.Text = "中文";
            this.rdoCN.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(68, 86);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "&Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(149, 86);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "&No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // Language
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(233, 120);
            this.ControlBox = false;
            this.Controls.Add(this.grpLanguage);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Language";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language";
            this.grpLanguage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLanguage;
        private System.Windows.Forms.RadioButton rdoEN;
        private System.Windows.Forms.RadioButton rdoCN;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
