namespace TORNEVIO.Default
{
    partial class About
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
            this.grpAbout = new System.Windows.Forms.GroupBox();
            this.lblCompanyInfo = new System.Windows.Forms.Label();
            this.lblProductInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAbout
            // 
            this.grpAbout.Controls.Add(this.lblCompanyInfo);
            this.grpAbout.Controls.Add(this.lblProductInfo);
            this.grpAbout.Location = new System.Drawing.Point(8, 8);
            this.grpAbout.Name = "grpAbout";
            this.grpAbout.Size = new System.Drawing.Size(296, 72);
            this.grpAbout.TabIndex = 0;
            this.grpAbout.TabStop = false;
            this.grpAbout.Text = "About";
            // 
            // lblCompanyInfo
            // 
            this.lblCompanyInfo.Location = new System.Drawing.Point(12, 44);
            this.lblCompanyInfo.Name = "lblCompanyInfo";
            this.lblCompanyInfo.Size = new System.Drawing.Size(272, 16);
            this.lblCompanyInfo.TabIndex = 2;
            // 
            // lblProductInfo
            // 
            this.lblProductInfo.Location = new System.Drawing.Point(12, 20);
            this.lblProductInfo.Name = "lblProductInfo";
            this.lblProductInfo.Size = new System.Drawing.Size(272, 16);
            this.lblProductInfo.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(229, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(313, 120);
            this.Controls.Add(this.grpAbout);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.grpAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAbout;
        private System.Windows.Forms.Label lblCompanyInfo;
        private System.Windows.Forms.Label lblProductInfo;
        private System.Windows.Forms.Button btnOK;
    }
}
