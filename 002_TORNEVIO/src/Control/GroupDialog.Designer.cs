namespace TORNEVIO.Control
{
    partial class GroupDialog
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
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpGroupInfo = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblParentGroup = new System.Windows.Forms.Label();
            this.txtParentGroup = new System.Windows.Forms.TextBox();
            this.grpGroupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(103, 94);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "&Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(184, 94);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "&No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // grpGroupInfo
            // 
            this.grpGroupInfo.Controls.Add(this.txtParentGroup);
            this.grpGroupInfo.Controls.Add(this.lblParentGroup);
            this.grpGroupInfo.Controls.Add(this.txtRemark);
            this.grpGroupInfo.Controls.Add(this.lblRemark);
            this.grpGroupInfo.Controls.Add(this.txtGroupName);
            this.grpGroupInfo.Controls.Add(this.lblGroupName);
            this.grpGroupInfo.Location = new System.Drawing.Point(8, 8);
            this.grpGroupInfo.Name = "grpGroupInfo";
            this.grpGroupInfo.Size = new System.Drawing.Size(296, 80);
            this.grpGroupInfo.TabIndex = 0;
            this.grpGroupInfo.TabStop = false;
            this.grpGroupInfo.Text = "GroupInfo";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(71, 47);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(215, 21);
            this.txtRemark.TabIndex = 6;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(6, 50);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(59, 12);
            this.lblRemark.TabIndex = 5;
            this.lblRemark.Text = "Remark";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(71, 20);
            this.txtGroupName.MaxLength = 20;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(72, 21);
            this.txtGroupName.TabIndex = 3;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(6, 23);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(59, 12);
            this.lblGroupName.TabIndex = 2;
            this.lblGroupName.Text = "GroupName";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblParentGroup
            // 
            this.lblParentGroup.Location = new System.Drawing.Point(149, 23);
            this.lblParentGroup.Name = "lblParentGroup";
            this.lblParentGroup.Size = new System.Drawing.Size(59, 12);
            this.lblParentGroup.TabIndex = 7;
            this.lblParentGroup.Text = "Parent";
            this.lblParentGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtParentGroup
            // 
            this.txtParentGroup.Location = new System.Drawing.Point(214, 20);
            this.txtParentGroup.MaxLength = 20;
            this.txtParentGroup.Name = "txtParentGroup";
            this.txtParentGroup.ReadOnly = true;
            this.txtParentGroup.Size = new System.Drawing.Size(72, 21);
            this.txtParentGroup.TabIndex = 8;
            // 
            // GroupDialog
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(313, 134);
            this.ControlBox = false;
            this.Controls.Add(this.grpGroupInfo);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupDialog";
            this.grpGroupInfo.ResumeLayout(false);
            this.grpGroupInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.GroupBox grpGroupInfo;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.TextBox txtParentGroup;
        private System.Windows.Forms.Label lblParentGroup;
    }
}
