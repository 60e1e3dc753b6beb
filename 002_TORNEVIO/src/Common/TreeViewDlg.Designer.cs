namespace TORNEVIO.Common
{
    partial class TreeViewDlg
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
            this.tView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tView
            // 
            this.tView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tView.HideSelection = false;
            this.tView.Location = new System.Drawing.Point(0, 0);
            this.tView.Name = "tView";
            this.tView.Size = new System.Drawing.Size(200, 300);
            this.tView.TabIndex = 0;
            // 
            // TreeViewDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(200, 300);
            this.Controls.Add(this.tView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TreeView tView;
    }
}
