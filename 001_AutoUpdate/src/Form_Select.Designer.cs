namespace AutoUpdate
{
    partial class Form_Select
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
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.Rtb_Message = new System.Windows.Forms.RichTextBox();
            this.cB_NextShow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(150, 150);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 0;
            this.bt_OK.Text = "确定";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(260, 150);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 1;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // Rtb_Message
            // 
            this.Rtb_Message.BackColor = System.Drawing.SystemColors.Control;
            this.Rtb_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Rtb_Message.Location = new System.Drawing.Point(24, 20);
            this.Rtb_Message.Name = "Rtb_Message";
            this.Rtb_Message.ReadOnly = true;
            this.Rtb_Message.Size = new System.Drawing.Size(436, 96);
            this.Rtb_Message.TabIndex = 2;
            this.Rtb_Message.Text = "";
            // 
            // cB_NextShow
            // 
            this.cB_NextShow.AutoSize = true;
            this.cB_NextShow.Location = new System.Drawing.Point(24, 124);
            this.cB_NextShow.Name = "cB_NextShow";
            this.cB_NextShow.Size = new System.Drawing.Size(120, 16);
            this.cB_NextShow.TabIndex = 3;
            this.cB_NextShow.Text = "下次不再显示";
            this.cB_NextShow.UseVisualStyleBackColor = true;
            this.cB_NextShow.Visible = false;
            // 
            // Form_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 188);
            this.Controls.Add(this.cB_NextShow);
            this.Controls.Add(this.Rtb_Message);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Select";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.RichTextBox Rtb_Message;
        private System.Windows.Forms.CheckBox cB_NextShow;
    }
}
