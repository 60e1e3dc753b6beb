namespace TORNEVIO.Control
{
    partial class UserDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpUserList = new System.Windows.Forms.GroupBox();
            this.dgvUsersList = new TORNEVIO.Common.DataGridViewEx();
            this.colIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpCmdList = new System.Windows.Forms.GroupBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.btnRefAll = new System.Windows.Forms.Button();
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.grpUserList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsersList)).BeginInit();
            this.grpCmdList.SuspendLayout();
            this.grpTemp.SuspendLayout();
            this.mnuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(10, 20);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "&Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(10, 49);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "&No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // grpUserList
            // 
            this.grpUserList.Controls.Add(this.dgvUsersList);
            this.grpUserList.Location = new System.Drawing.Point(12, 12);
            this.grpUserList.Name = "grpUserList";
            this.grpUserList.Size = new System.Drawing.Size(201, 346);
            this.grpUserList.TabIndex = 3;
            this.grpUserList.TabStop = false;
            this.grpUserList.Text = "UserList";
            // 
            // dgvUsersList
            // 
            this.dgvUsersList.AllowUserToAddRows = false;
            this.dgvUsersList.AllowUserToDeleteRows = false;
            this.dgvUsersList.AllowUserToOrderColumns = true;
            this.dgvUsersList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsersList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsCheck,
            this.colUserID,
            this.colUserName});
            this.dgvUsersList.ContextMenuStrip = this.mnuGrid;
            this.dgvUsersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsersList.Location = new System.Drawing.Point(3, 17);
            this.dgvUsersList.MultiSelect = false;
            this.dgvUsersList.Name = "dgvUsersList";
            this.dgvUsersList.RowHeadersVisible = false;
            this.dgvUsersList.RowTemplate.Height = 23;
            this.dgvUsersList.Size = new System.Drawing.Size(195, 326);
            this.dgvUsersList.TabIndex = 1;
            // 
            // colIsCheck
            // 
            this.colIsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsCheck.HeaderText = "";
            this.colIsCheck.Name = "colIsCheck";
            this.colIsCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIsCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsCheck.Width = 19;
            // 
            // colUserID
            // 
            this.colUserID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUserID.DataPropertyName = "UserID";
            this.colUserID.HeaderText = "UserID";
            this.colUserID.Name = "colUserID";
            this.colUserID.ReadOnly = true;
            this.colUserID.Width = 66;
            // 
            // colUserName
            // 
            this.colUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUserName.DataPropertyName = "UserName";
            this.colUserName.HeaderText = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            this.colUserName.Width = 78;
            // 
            // grpCmdList
            // 
            this.grpCmdList.Controls.Add(this.txtUserName);
            this.grpCmdList.Controls.Add(this.txtUserID);
            this.grpCmdList.Controls.Add(this.btnSearch);
            this.grpCmdList.Controls.Add(this.lblUserName);
            this.grpCmdList.Controls.Add(this.lblUserID);
            this.grpCmdList.Controls.Add(this.btnRefAll);
            this.grpCmdList.Location = new System.Drawing.Point(219, 12);
            this.grpCmdList.Name = "grpCmdList";
            this.grpCmdList.Size = new System.Drawing.Size(97, 255);
            this.grpCmdList.TabIndex = 4;
            this.grpCmdList.TabStop = false;
            this.grpCmdList.Text = "CmdList";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(10, 100);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(75, 21);
            this.txtUserName.TabIndex = 5;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(10, 61);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(75, 21);
            this.txtUserID.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(10, 127);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(8, 85);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "UserName";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(8, 46);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(41, 12);
            this.lblUserID.TabIndex = 1;
            this.lblUserID.Text = "UserID";
            // 
            // btnRefAll
            // 
            this.btnRefAll.Location = new System.Drawing.Point(10, 20);
            this.btnRefAll.Name = "btnRefAll";
            this.btnRefAll.Size = new System.Drawing.Size(75, 23);
            this.btnRefAll.TabIndex = 0;
            this.btnRefAll.Text = "RefAll";
            this.btnRefAll.UseVisualStyleBackColor = true;
            // 
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.btnYes);
            this.grpTemp.Controls.Add(this.btnNo);
            this.grpTemp.Location = new System.Drawing.Point(219, 273);
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.Size = new System.Drawing.Size(97, 85);
            this.grpTemp.TabIndex = 5;
            this.grpTemp.TabStop = false;
            // 
            // mnuGrid
            // 
            this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new System.Drawing.Size(125, 48);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(124, 22);
            this.itemAllCheck.Text = "AllCheck";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(124, 22);
            this.itemAllCancel.Text = "AllCancel";
            // 
            // UserDialog
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(328, 370);
            this.ControlBox = false;
            this.Controls.Add(this.grpTemp);
            this.Controls.Add(this.grpCmdList);
            this.Controls.Add(this.grpUserList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDialog";
            this.grpUserList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsersList)).EndInit();
            this.grpCmdList.ResumeLayout(false);
            this.grpCmdList.PerformLayout();
            this.grpTemp.ResumeLayout(false);
            this.mnuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.GroupBox grpUserList;
        private System.Windows.Forms.DataGridView dgvUsersList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.GroupBox grpCmdList;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Button btnRefAll;
        private System.Windows.Forms.GroupBox grpTemp;
        private System.Windows.Forms.ContextMenuStrip mnuGrid;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel;
    }
}
