namespace TORNEVIO.Bll
{
    partial class CmdSend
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmdSend));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.txtName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.menuRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpGroupList = new System.Windows.Forms.GroupBox();
            this.trvGroupTree = new System.Windows.Forms.TreeView();
            this.grpScreenList = new System.Windows.Forms.GroupBox();
            this.dgvScreenList = new TORNEVIO.Common.DataGridViewEx();
            this.colIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGPRS_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGPRS_PHONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsStateW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDevAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.menuRight.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpGroupList.SuspendLayout();
            this.grpScreenList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton9,
            this.toolStripButton11,
            this.toolStripSeparator2,
            this.toolStripButton10,
            this.txtName,
            this.btnSearch,
            this.btnNext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1730, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(66, 36);
            this.toolStripButton8.Text = "刷新";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(66, 36);
            this.toolStripButton1.Text = "校时";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(138, 36);
            this.toolStripButton2.Text = "强制开关机";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(138, 36);
            this.toolStripButton3.Text = "定时开关机";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton4.Text = "设置屏参";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton5.Text = "亮度调整";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton6.Text = "参数回读";
            this.toolStripButton6.Visible = false;
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton7.Text = "固件升级";
            this.toolStripButton7.Visible = false;
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton9.Text = "扫描配置";
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton11.Text = "容量查询";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(114, 36);
            this.toolStripButton10.Text = "更新命令";
            this.toolStripButton10.Visible = false;
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 39);
            this.txtName.TextBox.MinimumSize = new System.Drawing.Size(52, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 36);
            this.btnSearch.Text = "Search";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(73, 36);
            this.btnNext.Text = "Next";
            // 
            // menuRight
            // 
            this.menuRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAllCheck,
            this.toolAllCancel});
            this.menuRight.Name = "menuRight";
            this.menuRight.Size = new System.Drawing.Size(131, 48);
            // 
            // toolAllCheck
            // 
            this.toolAllCheck.Name = "toolAllCheck";
            this.toolAllCheck.Size = new System.Drawing.Size(130, 22);
            this.toolAllCheck.Text = "All Check";
            // 
            // toolAllCancel
            // 
            this.toolAllCancel.Name = "toolAllCancel";
            this.toolAllCancel.Size = new System.Drawing.Size(130, 22);
            this.toolAllCancel.Text = "All Cancel";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(6);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpGroupList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpScreenList);
            this.splitContainer1.Size = new System.Drawing.Size(1730, 927);
            this.splitContainer1.SplitterDistance = 262;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 5;
            // 
            // grpGroupList
            // 
            this.grpGroupList.Controls.Add(this.trvGroupTree);
            this.grpGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupList.Location = new System.Drawing.Point(0, 0);
            this.grpGroupList.Margin = new System.Windows.Forms.Padding(6);
            this.grpGroupList.Name = "grpGroupList";
            this.grpGroupList.Padding = new System.Windows.Forms.Padding(6);
            this.grpGroupList.Size = new System.Drawing.Size(262, 927);
            this.grpGroupList.TabIndex = 9;
            this.grpGroupList.TabStop = false;
            this.grpGroupList.Text = "GroupList";
            // 
            // trvGroupTree
            // 
            this.trvGroupTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvGroupTree.HideSelection = false;
            this.trvGroupTree.Location = new System.Drawing.Point(6, 34);
            this.trvGroupTree.Margin = new System.Windows.Forms.Padding(6);
            this.trvGroupTree.Name = "trvGroupTree";
            this.trvGroupTree.Size = new System.Drawing.Size(250, 887);
            this.trvGroupTree.TabIndex = 1;
            // 
            // grpScreenList
            // 
            this.grpScreenList.Controls.Add(this.dgvScreenList);
            this.grpScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScreenList.Location = new System.Drawing.Point(0, 0);
            this.grpScreenList.Margin = new System.Windows.Forms.Padding(6);
            this.grpScreenList.Name = "grpScreenList";
            this.grpScreenList.Padding = new System.Windows.Forms.Padding(6);
            this.grpScreenList.Size = new System.Drawing.Size(1460, 927);
            this.grpScreenList.TabIndex = 11;
            this.grpScreenList.TabStop = false;
            this.grpScreenList.Text = "ScreenList";
            // 
            // dgvScreenList
            // 
            this.dgvScreenList.AllowUserToAddRows = false;
            this.dgvScreenList.AllowUserToDeleteRows = false;
            this.dgvScreenList.AllowUserToResizeRows = false;
            this.dgvScreenList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScreenList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsCheck,
            this.colScreenName,
            this.colWidth,
            this.colHeight,
            this.colScreenType,
            this.colIPAddress,
            this.colPort,
            this.colGPRS_CODE,
            this.colGPRS_PHONE,
            this.colGprsStateW,
            this.colDevAddress,
            this.colCurLength,
            this.colAllLength});
            this.dgvScreenList.ContextMenuStrip = this.menuRight;
            this.dgvScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScreenList.Location = new System.Drawing.Point(6, 34);
            this.dgvScreenList.Margin = new System.Windows.Forms.Padding(6);
            this.dgvScreenList.MultiSelect = false;
            this.dgvScreenList.Name = "dgvScreenList";
            this.dgvScreenList.ReadOnly = true;
            this.dgvScreenList.RowHeadersVisible = false;
            this.dgvScreenList.RowTemplate.Height = 23;
            this.dgvScreenList.Size = new System.Drawing.Size(1448, 887);
            this.dgvScreenList.TabIndex = 0;
            // 
            // colIsCheck
            // 
            this.colIsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsCheck.DataPropertyName = "IsCheck";
            this.colIsCheck.FalseValue = "0";
            this.colIsCheck.HeaderText = "";
            this.colIsCheck.MinimumWidth = 19;
            this.colIsCheck.Name = "colIsCheck";
            this.colIsCheck.ReadOnly = true;
            this.colIsCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsCheck.TrueValue = "1";
            this.colIsCheck.Width = 19;
            // 
            // colScreenName
            // 
            this.colScreenName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            this.colScreenName.Width = 155;
            // 
            // colWidth
            // 
            this.colWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidth.DataPropertyName = "Width";
            this.colWidth.HeaderText = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.ReadOnly = true;
            this.colWidth.Width = 95;
            // 
            // colHeight
            // 
            this.colHeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeight.DataPropertyName = "Height";
            this.colHeight.HeaderText = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.ReadOnly = true;
            this.colHeight.Width = 107;
            // 
            // colScreenType
            // 
            this.colScreenType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenType.DataPropertyName = "ScreenType";
            this.colScreenType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colScreenType.HeaderText = "ScreenType";
            this.colScreenType.Name = "colScreenType";
            this.colScreenType.ReadOnly = true;
            this.colScreenType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colScreenType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colScreenType.Width = 155;
            // 
            // colIPAddress
            // 
            this.colIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIPAddress.DataPropertyName = "IPAddress";
            this.colIPAddress.HeaderText = "IPAddress";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.ReadOnly = true;
            this.colIPAddress.Width = 143;
            // 
            // colPort
            // 
            this.colPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colPort.DataPropertyName = "Port";
            this.colPort.HeaderText = "Port";
            this.colPort.Name = "colPort";
            this.colPort.ReadOnly = true;
            this.colPort.Width = 83;
            // 
            // colGPRS_CODE
            // 
            this.colGPRS_CODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGPRS_CODE.DataPropertyName = "GPRS_CODE";
            this.colGPRS_CODE.HeaderText = "GPRS_CODE";
            this.colGPRS_CODE.Name = "colGPRS_CODE";
            this.colGPRS_CODE.ReadOnly = true;
            this.colGPRS_CODE.Width = 143;
            // 
            // colGPRS_PHONE
            // 
            this.colGPRS_PHONE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGPRS_PHONE.DataPropertyName = "GPRS_PHONE";
            this.colGPRS_PHONE.HeaderText = "GPRS_PHONE";
            this.colGPRS_PHONE.Name = "colGPRS_PHONE";
            this.colGPRS_PHONE.ReadOnly = true;
            this.colGPRS_PHONE.Width = 155;
            // 
            // colGprsStateW
            // 
            this.colGprsStateW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsStateW.DataPropertyName = "GPRS_STATE";
            this.colGprsStateW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colGprsStateW.HeaderText = "GprsState";
            this.colGprsStateW.Name = "colGprsStateW";
            this.colGprsStateW.ReadOnly = true;
            this.colGprsStateW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGprsStateW.Width = 143;
            // 
            // colDevAddress
            // 
            this.colDevAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDevAddress.DataPropertyName = "DevAddress";
            this.colDevAddress.HeaderText = "DevAddress";
            this.colDevAddress.Name = "colDevAddress";
            this.colDevAddress.ReadOnly = true;
            this.colDevAddress.Width = 155;
            // 
            // colCurLength
            // 
            this.colCurLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCurLength.DataPropertyName = "CurLength";
            this.colCurLength.HeaderText = "CurLength";
            this.colCurLength.Name = "colCurLength";
            this.colCurLength.ReadOnly = true;
            this.colCurLength.Width = 143;
            // 
            // colAllLength
            // 
            this.colAllLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAllLength.DataPropertyName = "AllLength";
            this.colAllLength.HeaderText = "AllLength";
            this.colAllLength.Name = "colAllLength";
            this.colAllLength.ReadOnly = true;
            this.colAllLength.Width = 143;
            // 
            // CmdSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(1730, 966);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(24);
            this.Name = "CmdSend";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuRight.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpGroupList.ResumeLayout(false);
            this.grpScreenList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ContextMenuStrip menuRight;
        private System.Windows.Forms.ToolStripMenuItem toolAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolAllCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpGroupList;
        private System.Windows.Forms.TreeView trvGroupTree;
        private System.Windows.Forms.GroupBox grpScreenList;
        private System.Windows.Forms.ToolStripTextBox txtName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private TORNEVIO.Common.DataGridViewEx dgvScreenList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScreenType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGPRS_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGPRS_PHONE;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGprsStateW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllLength;
    }
}
