namespace TORNEVIO.Default
{
    partial class FrmChangePWD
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
            this.grpPassword = new System.Windows.Forms.GroupBox();
            this.txtRePWD = new System.Windows.Forms.TextBox();
            this.lblRePWD = new System.Windows.Forms.Label();
            this.txtNewPWD = new System.Windows.Forms.TextBox();
            this.lblNewPWD = new System.Windows.Forms.Label();
            this.txtOldPWD = new System.Windows.Forms.TextBox();
            this.lblOldPWD = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPassword
            // 
            this.grpPassword.Controls.Add(this.txtRePWD);
            this.grpPassword.Controls.Add(this.lblRePWD);
            this.grpPassword.Controls.Add(this.txtNewPWD);
            this.grpPassword.Controls.Add(this.lblNewPWD);
            this.grpPassword.Controls.Add(this.txtOldPWD);
            this.grpPassword.Controls.Add(this.lblOldPWD);
            this.grpPassword.Location = new System.Drawing.Point(8, 8);
            this.grpPassword.Name = "grpPassword";
            this.grpPassword.Size = new System.Drawing.Size(256, 107);
            this.grpPassword.TabIndex = 0;
            this.grpPassword.TabStop = false;
            this.grpPassword.Text = "Password";
            // 
            // txtRePWD
            // 
            this.txtRePWD.Location = new System.Drawing.Point(103, 74);
            this.txtRePWD.MaxLength = 20;
            this.txtRePWD.Name = "txtRePWD";
            this.txtRePWD.PasswordChar = '*';
            this.txtRePWD.Size = new System.Drawing.Size(139, 21);
            this.txtRePWD.TabIndex = 6;
            // 
            // lblRePWD
            // 
            this.lblRePWD.Location = new System.Drawing.Point(6, 77);
            this.lblRePWD.Name = "lblRePWD";
            this.lblRePWD.Size = new System.Drawing.Size(91, 15);
            this.lblRePWD.TabIndex = 5;
            this.lblRePWD.Text = "Confirm";
            this.lblRePWD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNewPWD
            // 
            this.txtNewPWD.Location = new System.Drawing.Point(103, 47);
            this.txtNewPWD.MaxLength = 20;
            this.txtNewPWD.Name = "txtNewPWD";
            this.txtNewPWD.PasswordChar = '*';
            this.txtNewPWD.Size = new System.Drawing.Size(139, 21);
            this.txtNewPWD.TabIndex = 4;
            // 
            // lblNewPWD
            // 
            this.lblNewPWD.Location = new System.Drawing.Point(6, 50);
            this.lblNewPWD.Name = "lblNewPWD";
            this.lblNewPWD.Size = new System.Drawing.Size(91, 15);
            this.lblNewPWD.TabIndex = 3;
            this.lblNewPWD.Text = "New password";
            this.lblNewPWD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOldPWD
            // 
            this.txtOldPWD.Location = new System.Drawing.Point(103, 20);
            this.txtOldPWD.MaxLength = 20;
            this.txtOldPWD.Name = "txtOldPWD";
            this.txtOldPWD.PasswordChar = '*';
            this.txtOldPWD.Size = new System.Drawing.Size(139, 21);
            this.txtOldPWD.TabIndex = 2;
            // 
            // lblOldPWD
            // 
            this.lblOldPWD.Location = new System.Drawing.Point(6, 23);
            this.lblOldPWD.Name = "lblOldPWD";
            this.lblOldPWD.Size = new System.Drawing.Size(91, 15);
            this.lblOldPWD.TabIndex = 1;
            this.lblOldPWD.Text = "Old password";
            this.lblOldPWD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(108, 121);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "&Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(189, 121);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "&No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // FrmChangePWD
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(273, 155);
            this.ControlBox = false;
            this.Controls.Add(this.grpPassword);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangePWD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change password";
            this.grpPassword.ResumeLayout(false);
            this.grpPassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPassword;
        private System.Windows.Forms.TextBox txtRePWD;
        private System.Windows.Forms.Label lblRePWD;
        private System.Windows.Forms.TextBox txtNewPWD;
        private System.Windows.Forms.Label lblNewPWD;
        private System.Windows.Forms.TextBox txtOldPWD;
        private System.Windows.Forms.Label lblOldPWD;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
