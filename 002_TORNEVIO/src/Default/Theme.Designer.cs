namespace TORNEVIO.Default
{
    partial class Theme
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
            this.grpTheme = new System.Windows.Forms.GroupBox();
            this.lstSkin = new System.Windows.Forms.ListBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpTheme.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTheme
            // 
            this.grpTheme.Controls.Add(this.lstSkin);
            this.grpTheme.Location = new System.Drawing.Point(8, 8);
            this.grpTheme.Name = "grpTheme";
            this.grpTheme.Size = new System.Drawing.Size(216, 150);
            this.grpTheme.TabIndex = 0;
            this.grpTheme.TabStop = false;
            this.grpTheme.Text = "Theme";
            // 
            // lstSkin
            // 
            this.lstSkin.ItemHeight = 12;
            this.lstSkin.Location = new System.Drawing.Point(8, 20);
            this.lstSkin.Name = "lstSkin";
            this.lstSkin.Size = new System.Drawing.Size(200, 124);
            this.lstSkin.TabIndex = 1;
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(68, 164);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "&Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(149, 164);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "&No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // Theme
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(233, 198);
            this.ControlBox = false;
            this.Controls.Add(this.grpTheme);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Theme";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Theme";
            this.grpTheme.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTheme;
        private System.Windows.Forms.ListBox lstSkin;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
    }
}
