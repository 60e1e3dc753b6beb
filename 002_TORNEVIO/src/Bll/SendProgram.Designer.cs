namespace TORNEVIO.Bll
{
    partial class SendProgram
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendProgram));
            this.menuRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSubSend1 = new System.Windows.Forms.ToolStripButton();
            this.btnCanSend1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.txtName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.grpProgramList = new System.Windows.Forms.GroupBox();
            this.dgvMast = new TORNEVIO.Common.DataGridViewEx();
            this.ColIsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColScreenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSectionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colarea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGPRS_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobDeviceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.menuRight1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.grpSendList = new System.Windows.Forms.GroupBox();
            this.dgvSend = new TORNEVIO.Common.DataGridViewEx();
            this.colIsChecked1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colProgramName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSectionID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArea1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProgramID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGPRS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobDeviceType1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.menuRight.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.grpProgramList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMast)).BeginInit();
            this.menuRight1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpSendList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).BeginInit();
            this.SuspendLayout();
            // 
            // menuRight
            // 
            this.menuRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel});
            this.menuRight.Name = "menuRight";
            this.menuRight.Size = new System.Drawing.Size(107, 48);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(106, 22);
            this.itemAllCheck.Text = "全选";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(106, 22);
            this.itemAllCancel.Text = "全取消";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefAll,
            this.toolStripSeparator2,
            this.btnSubSend1,
            this.btnCanSend1,
            this.toolStripSeparator3,
            this.cmbSearch,
            this.txtName,
            this.btnSearch,
            this.btnNext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1416, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnRefAll
            // 
            this.btnRefAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefAll.Image = ((System.Drawing.Image)(resources.GetObject("btnRefAll.Image")));
            this.btnRefAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefAll.Name = "btnRefAll";
            this.btnRefAll.Size = new System.Drawing.Size(133, 36);
            this.btnRefAll.Text = "Load Data";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnSubSend1
            // 
            this.btnSubSend1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSubSend1.Image = ((System.Drawing.Image)(resources.GetObject("btnSubSend1.Image")));
            this.btnSubSend1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSubSend1.Name = "btnSubSend1";
            this.btnSubSend1.Size = new System.Drawing.Size(76, 36);
            this.btnSubSend1.Text = "Send";
            // 
            // btnCanSend1
            // 
            this.btnCanSend1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCanSend1.Image = ((System.Drawing.Image)(resources.GetObject("btnCanSend1.Image")));
            this.btnCanSend1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCanSend1.Name = "btnCanSend1";
            this.btnCanSend1.Size = new System.Drawing.Size(94, 36);
            this.btnCanSend1.Text = "Cancel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Items.AddRange(new object[] {
            "屏",
            "节目"});
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(238, 39);
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(196, 39);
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
            // grpProgramList
            // 
            this.grpProgramList.Controls.Add(this.dgvMast);
            this.grpProgramList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpProgramList.Location = new System.Drawing.Point(0, 39);
            this.grpProgramList.Margin = new System.Windows.Forms.Padding(6);
            this.grpProgramList.Name = "grpProgramList";
            this.grpProgramList.Padding = new System.Windows.Forms.Padding(6);
            this.grpProgramList.Size = new System.Drawing.Size(1416, 632);
            this.grpProgramList.TabIndex = 4;
            this.grpProgramList.TabStop = false;
            this.grpProgramList.Text = "Program List";
            // 
            // dgvMast
            // 
            this.dgvMast.AllowUserToAddRows = false;
            this.dgvMast.AllowUserToDeleteRows = false;
            this.dgvMast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMast.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIsChecked,
            this.ColProgramName,
            this.ColScreenID,
            this.colScreenName,
            this.ColSectionID,
            this.ColDeviceType,
            this.Colarea,
            this.colProgramID,
            this.ColGPRS_CODE,
            this.ColIPAddress,
            this.cobDeviceType});
            this.dgvMast.ContextMenuStrip = this.menuRight;
            this.dgvMast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMast.Location = new System.Drawing.Point(6, 34);
            this.dgvMast.Margin = new System.Windows.Forms.Padding(6);
            this.dgvMast.MultiSelect = false;
            this.dgvMast.Name = "dgvMast";
            this.dgvMast.ReadOnly = true;
            this.dgvMast.RowHeadersVisible = false;
            this.dgvMast.RowTemplate.Height = 23;
            this.dgvMast.Size = new System.Drawing.Size(1404, 592);
            this.dgvMast.TabIndex = 0;
            // 
            // ColIsChecked
            // 
            this.ColIsChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColIsChecked.HeaderText = "ColIsChecked";
            this.ColIsChecked.Name = "ColIsChecked";
            this.ColIsChecked.ReadOnly = true;
            this.ColIsChecked.Width = 160;
            // 
            // ColProgramName
            // 
            this.ColProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColProgramName.DataPropertyName = "ProgramName";
            this.ColProgramName.HeaderText = "ProgramName";
            this.ColProgramName.Name = "ColProgramName";
            this.ColProgramName.ReadOnly = true;
            this.ColProgramName.Width = 167;
            // 
            // ColScreenID
            // 
            this.ColScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColScreenID.DataPropertyName = "ScreenID";
            this.ColScreenID.HeaderText = "ScreenID";
            this.ColScreenID.Name = "ColScreenID";
            this.ColScreenID.ReadOnly = true;
            this.ColScreenID.Width = 131;
            // 
            // colScreenName
            // 
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            // 
            // ColSectionID
            // 
            this.ColSectionID.DataPropertyName = "SectionID";
            this.ColSectionID.HeaderText = "SectionID";
            this.ColSectionID.Name = "ColSectionID";
            this.ColSectionID.ReadOnly = true;
            // 
            // ColDeviceType
            // 
            this.ColDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColDeviceType.DataPropertyName = "DeviceType";
            this.ColDeviceType.HeaderText = "DeviceType";
            this.ColDeviceType.Name = "ColDeviceType";
            this.ColDeviceType.ReadOnly = true;
            this.ColDeviceType.Visible = false;
            // 
            // Colarea
            // 
            this.Colarea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Colarea.DataPropertyName = "area";
            this.Colarea.HeaderText = "area";
            this.Colarea.Name = "Colarea";
            this.Colarea.ReadOnly = true;
            this.Colarea.Width = 83;
            // 
            // colProgramID
            // 
            this.colProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramID.DataPropertyName = "ProgramID";
            this.colProgramID.HeaderText = "ProgramID";
            this.colProgramID.Name = "colProgramID";
            this.colProgramID.ReadOnly = true;
            this.colProgramID.Width = 143;
            // 
            // ColGPRS_CODE
            // 
            this.ColGPRS_CODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColGPRS_CODE.DataPropertyName = "GPRS_CODE";
            this.ColGPRS_CODE.HeaderText = "GPRS_CODE";
            this.ColGPRS_CODE.Name = "ColGPRS_CODE";
            this.ColGPRS_CODE.ReadOnly = true;
            this.ColGPRS_CODE.Width = 143;
            // 
            // ColIPAddress
            // 
            this.ColIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColIPAddress.DataPropertyName = "IPAddress";
            this.ColIPAddress.HeaderText = "IPAddress";
            this.ColIPAddress.Name = "ColIPAddress";
            this.ColIPAddress.ReadOnly = true;
            this.ColIPAddress.Width = 143;
            // 
            // cobDeviceType
            // 
            this.cobDeviceType.DataPropertyName = "DeviceType";
            this.cobDeviceType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.cobDeviceType.HeaderText = "DeviceType";
            this.cobDeviceType.Name = "cobDeviceType";
            this.cobDeviceType.ReadOnly = true;
            // 
            // menuRight1
            // 
            this.menuRight1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck1,
            this.itemAllCancel1});
            this.menuRight1.Name = "menuRight";
            this.menuRight1.Size = new System.Drawing.Size(107, 48);
            // 
            // itemAllCheck1
            // 
            this.itemAllCheck1.Name = "itemAllCheck1";
            this.itemAllCheck1.Size = new System.Drawing.Size(106, 22);
            this.itemAllCheck1.Text = "全选";
            // 
            // itemAllCancel1
            // 
            this.itemAllCancel1.Name = "itemAllCancel1";
            this.itemAllCancel1.Size = new System.Drawing.Size(106, 22);
            this.itemAllCancel1.Text = "全取消";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnUp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDown, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 671);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1416, 56);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // btnUp
            // 
            this.btnUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUp.Location = new System.Drawing.Point(714, 6);
            this.btnUp.Margin = new System.Windows.Forms.Padding(6);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(46, 44);
            this.btnUp.TabIndex = 12;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDown.Location = new System.Drawing.Point(656, 6);
            this.btnDown.Margin = new System.Windows.Forms.Padding(6);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(46, 44);
            this.btnDown.TabIndex = 11;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // grpSendList
            // 
            this.grpSendList.Controls.Add(this.dgvSend);
            this.grpSendList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSendList.Location = new System.Drawing.Point(0, 727);
            this.grpSendList.Margin = new System.Windows.Forms.Padding(6);
            this.grpSendList.Name = "grpSendList";
            this.grpSendList.Padding = new System.Windows.Forms.Padding(6);
            this.grpSendList.Size = new System.Drawing.Size(1416, 427);
            this.grpSendList.TabIndex = 13;
            this.grpSendList.TabStop = false;
            this.grpSendList.Text = "Send List";
            // 
            // dgvSend
            // 
            this.dgvSend.AllowUserToAddRows = false;
            this.dgvSend.AllowUserToDeleteRows = false;
            this.dgvSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsChecked1,
            this.colProgramName1,
            this.colScreenID1,
            this.colScreenName1,
            this.ColSectionID1,
            this.colDeviceType1,
            this.colArea1,
            this.ColProgramID1,
            this.ColGPRS1,
            this.ColIP1,
            this.cobDeviceType1});
            this.dgvSend.ContextMenuStrip = this.menuRight1;
            this.dgvSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSend.Location = new System.Drawing.Point(6, 34);
            this.dgvSend.Margin = new System.Windows.Forms.Padding(6);
            this.dgvSend.MultiSelect = false;
            this.dgvSend.Name = "dgvSend";
            this.dgvSend.ReadOnly = true;
            this.dgvSend.RowHeadersVisible = false;
            this.dgvSend.RowTemplate.Height = 23;
            this.dgvSend.Size = new System.Drawing.Size(1404, 387);
            this.dgvSend.TabIndex = 0;
            // 
            // colIsChecked1
            // 
            this.colIsChecked1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsChecked1.HeaderText = "is checked";
            this.colIsChecked1.Name = "colIsChecked1";
            this.colIsChecked1.ReadOnly = true;
            this.colIsChecked1.Width = 136;
            // 
            // colProgramName1
            // 
            this.colProgramName1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramName1.DataPropertyName = "ProgramName";
            this.colProgramName1.HeaderText = "ProgramName";
            this.colProgramName1.Name = "colProgramName1";
            this.colProgramName1.ReadOnly = true;
            this.colProgramName1.Width = 167;
            // 
            // colScreenID1
            // 
            this.colScreenID1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenID1.DataPropertyName = "ScreenID";
            this.colScreenID1.HeaderText = "ScreenID";
            this.colScreenID1.Name = "colScreenID1";
            this.colScreenID1.ReadOnly = true;
            this.colScreenID1.Width = 131;
            // 
            // colScreenName1
            // 
            this.colScreenName1.DataPropertyName = "ScreenName";
            this.colScreenName1.HeaderText = "ScreenName";
            this.colScreenName1.Name = "colScreenName1";
            this.colScreenName1.ReadOnly = true;
            // 
            // ColSectionID1
            // 
            this.ColSectionID1.DataPropertyName = "SectionID";
            this.ColSectionID1.HeaderText = "SectionID";
            this.ColSectionID1.Name = "ColSectionID1";
            this.ColSectionID1.ReadOnly = true;
            // 
            // colDeviceType1
            // 
            this.colDeviceType1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceType1.DataPropertyName = "DeviceType";
            this.colDeviceType1.HeaderText = "DeviceType";
            this.colDeviceType1.Name = "colDeviceType1";
            this.colDeviceType1.ReadOnly = true;
            this.colDeviceType1.Visible = false;
            // 
            // colArea1
            // 
            this.colArea1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colArea1.DataPropertyName = "area";
            this.colArea1.HeaderText = "Area";
            this.colArea1.Name = "colArea1";
            this.colArea1.ReadOnly = true;
            this.colArea1.Width = 83;
            // 
            // ColProgramID1
            // 
            this.ColProgramID1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColProgramID1.DataPropertyName = "ProgramID";
            this.ColProgramID1.HeaderText = "ProgramID";
            this.ColProgramID1.Name = "ColProgramID1";
            this.ColProgramID1.ReadOnly = true;
            this.ColProgramID1.Width = 143;
            // 
            // ColGPRS1
            // 
            this.ColGPRS1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColGPRS1.DataPropertyName = "GPRS_CODE";
            this.ColGPRS1.HeaderText = "GPRSCODE";
            this.ColGPRS1.Name = "ColGPRS1";
            this.ColGPRS1.ReadOnly = true;
            this.ColGPRS1.Width = 131;
            // 
            // ColIP1
            // 
            this.ColIP1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColIP1.DataPropertyName = "IPAddress";
            this.ColIP1.HeaderText = "IPAddress";
            this.ColIP1.Name = "ColIP1";
            this.ColIP1.ReadOnly = true;
            this.ColIP1.Width = 143;
            // 
            // cobDeviceType1
            // 
            this.cobDeviceType1.DataPropertyName = "DeviceType";
            this.cobDeviceType1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.cobDeviceType1.HeaderText = "DeviceType";
            this.cobDeviceType1.Name = "cobDeviceType1";
            this.cobDeviceType1.ReadOnly = true;
            // 
            // SendProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(1416, 1154);
            this.Controls.Add(this.grpSendList);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.grpProgramList);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(24, 24, 24, 24);
            this.Name = "SendProgram";
            this.menuRight.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpProgramList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMast)).EndInit();
            this.menuRight1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpSendList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menuRight;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripTextBox txtName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnCanSend1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox cmbSearch;
        private System.Windows.Forms.GroupBox grpProgramList;
        private System.Windows.Forms.ToolStripButton btnSubSend1;

        private System.Windows.Forms.ContextMenuStrip menuRight1;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck1;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColScreenID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSectionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colarea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGPRS_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIPAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn cobDeviceType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpSendList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsChecked1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSectionID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceType1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArea1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProgramID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGPRS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIP1;
        private System.Windows.Forms.DataGridViewComboBoxColumn cobDeviceType1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private Common.DataGridViewEx dgvMast;
        private Common.DataGridViewEx dgvSend;   
    }
}
