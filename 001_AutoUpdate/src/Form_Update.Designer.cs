namespace AutoUpdate
{
    partial class Form_Update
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
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.Rtb_Message = new System.Windows.Forms.RichTextBox();
            this.pB_Process = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(473, 104);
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
            this.Rtb_Message.Location = new System.Drawing.Point(24, 32);
            this.Rtb_Message.Name = "Rtb_Message";
            this.Rtb_Message.Size = new System.Drawing.Size(524, 28);
            this.Rtb_Message.TabIndex = 2;
            this.Rtb_Message.Text = "";
            // 
            // pB_Process
            // 
            this.pB_Process.Location = new System.Drawing.Point(24, 66);
            this.pB_Process.Name = "pB_Process";
            this.pB_Process.Size = new System.Drawing.Size(524, 23);
            this.pB_Process.TabIndex = 3;
            // 
            // Form_Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 138);
            this.Controls.Add(this.pB_Process);
            this.Controls.Add(this.Rtb_Message);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "Form_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Update";
            this.Shown += new System.EventHandler(this.Form_Update_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.RichTextBox Rtb_Message;
        private System.Windows.Forms.ProgressBar pB_Process;
    }
}
