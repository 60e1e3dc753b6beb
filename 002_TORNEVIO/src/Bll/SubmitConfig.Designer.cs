namespace TORNEVIO.Bll
{
    partial class SubmitConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubmitConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewRow dataGridViewRow1 = new System.Windows.Forms.DataGridViewRow();
            System.Windows.Forms.DataGridViewTopLeftHeaderCell dataGridViewTopLeftHeaderCell1 = new System.Windows.Forms.DataGridViewTopLeftHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timDefault = new System.Windows.Forms.Timer(this.components);
            this.tlsDefault = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSendSingle = new System.Windows.Forms.ToolStripButton();
            this.btnSendAll = new System.Windows.Forms.ToolStripButton();
            this.btnCancelSingle = new System.Windows.Forms.ToolStripButton();
            this.btnCancelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbType = new System.Windows.Forms.ToolStripComboBox();
            this.txtName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.tSP_RecordCount = new System.Windows.Forms.ToolStripLabel();
            this.tSB_PageSelectAll = new System.Windows.Forms.ToolStripButton();
            this.spcDefault = new System.Windows.Forms.SplitContainer();
            this.grpWait = new System.Windows.Forms.GroupBox();
            this.dgvWait = new TORNEVIO.Common.PageDataGridViewEx();
            this.colScreenIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenNameW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramIDW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramNameW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidthW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeightW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceTypeW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIPAddressW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsCodeW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditStateW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSubmitUserW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditUserW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsStateW = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grpSend = new System.Windows.Forms.GroupBox();
            this.dgvSend = new TORNEVIO.Common.DataGridViewEx();
            this.colScreenIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenNameS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramIDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramNameS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidthS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeightS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceTypeS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIPAddressS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGprsCodeS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditStateS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSubmitUserS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuditUserS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlsDefault.SuspendLayout();
            this.spcDefault.Panel1.SuspendLayout();
            this.spcDefault.Panel2.SuspendLayout();
            this.spcDefault.SuspendLayout();
            this.grpWait.SuspendLayout();
            this.grpSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).BeginInit();
            this.SuspendLayout();
            // 
            // timDefault
            // 
            this.timDefault.Enabled = true;
            this.timDefault.Interval = 10000;
            // 
            // tlsDefault
            // 
            this.tlsDefault.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefresh,
            this.toolStripSeparator2,
            this.btnSendSingle,
            this.btnSendAll,
            this.btnCancelSingle,
            this.btnCancelAll,
            this.toolStripSeparator3,
            this.cmbType,
            this.txtName,
            this.btnSearch,
            this.btnNext,
            this.tSP_RecordCount,
            this.tSB_PageSelectAll});
            this.tlsDefault.Location = new System.Drawing.Point(0, 0);
            this.tlsDefault.Name = "tlsDefault";
            this.tlsDefault.Size = new System.Drawing.Size(722, 25);
            this.tlsDefault.TabIndex = 7;
            this.tlsDefault.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnRefresh.Text = "Refresh";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSendSingle
            // 
            this.btnSendSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSendSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnSendSingle.Image")));
            this.btnSendSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendSingle.Name = "btnSendSingle";
            this.btnSendSingle.Size = new System.Drawing.Size(41, 22);
            this.btnSendSingle.Text = "Send";
            // 
            // btnSendAll
            // 
            this.btnSendAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSendAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSendAll.Image")));
            this.btnSendAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendAll.Name = "btnSendAll";
            this.btnSendAll.Size = new System.Drawing.Size(59, 22);
            this.btnSendAll.Text = "All Send";
            // 
            // btnCancelSingle
            // 
            this.btnCancelSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancelSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelSingle.Image")));
            this.btnCancelSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelSingle.Name = "btnCancelSingle";
            this.btnCancelSingle.Size = new System.Drawing.Size(50, 22);
            this.btnCancelSingle.Text = "Cancel";
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelAll.Image")));
            this.btnCancelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(68, 22);
            this.btnCancelAll.Text = "All Cancel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "屏",
            "节目"});
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 25);
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 25);
            this.txtName.TextBox.MinimumSize = new System.Drawing.Size(52, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(51, 22);
            this.btnSearch.Text = "Search";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 22);
            this.btnNext.Text = "Next";
            // 
            // tSP_RecordCount
            // 
            this.tSP_RecordCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSP_RecordCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSP_RecordCount.Name = "tSP_RecordCount";
            this.tSP_RecordCount.Size = new System.Drawing.Size(56, 22);
            this.tSP_RecordCount.Text = "记录数：";
            // 
            // tSB_PageSelectAll
            // 
            this.tSB_PageSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSB_PageSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tSB_PageSelectAll.Image")));
            this.tSB_PageSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_PageSelectAll.Name = "tSB_PageSelectAll";
            this.tSB_PageSelectAll.Size = new System.Drawing.Size(60, 36);
            this.tSB_PageSelectAll.Text = "本页全选";
            this.tSB_PageSelectAll.Click += new System.EventHandler(this.tSB_PageSelectAll_Click);
            // 
            // spcDefault
            // 
            this.spcDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDefault.Location = new System.Drawing.Point(0, 25);
            this.spcDefault.Name = "spcDefault";
            this.spcDefault.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcDefault.Panel1
            // 
            this.spcDefault.Panel1.Controls.Add(this.grpWait);
            // 
            // spcDefault.Panel2
            // 
            this.spcDefault.Panel2.Controls.Add(this.grpSend);
            this.spcDefault.Size = new System.Drawing.Size(722, 415);
            this.spcDefault.SplitterDistance = 203;
            this.spcDefault.SplitterWidth = 5;
            this.spcDefault.TabIndex = 8;
            // 
            // grpWait
            // 
            this.grpWait.Controls.Add(this.dgvWait);
            this.grpWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWait.Location = new System.Drawing.Point(0, 0);
            this.grpWait.Name = "grpWait";
            this.grpWait.Size = new System.Drawing.Size(722, 203);
            this.grpWait.TabIndex = 0;
            this.grpWait.TabStop = false;
            this.grpWait.Text = "waiting";
            // 
            // dgvWait
            // 
            this.dgvWait.AllowUserToAddRows = false;
            this.dgvWait.AllowUserToDeleteRows = false;
            this.dgvWait.AllowUserToOrderColumns = true;
            this.dgvWait.AllowUserToResizeColumns = true;
            this.dgvWait.AllowUserToResizeRows = true;
            this.dgvWait.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWait.AutoGenerateColumns = true;
            this.dgvWait.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgvWait.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dgvWait.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvWait.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.dgvWait.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.dgvWait.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenIDW,
            this.colScreenNameW,
            this.colSectionIDW,
            this.colProgramIDW,
            this.colProgramNameW,
            this.colWidthW,
            this.colHeightW,
            this.colDeviceTypeW,
            this.colIPAddressW,
            this.colGprsCodeW,
            this.colAuditStateW,
            this.colSubmitUserW,
            this.colAuditUserW,
            this.colGprsStateW});
            this.dgvWait.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWait.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvWait.ColumnHeadersHeight = 20;
            this.dgvWait.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWait.ColumnHeadersVisible = true;
            this.dgvWait.CurrentCell = null;
            this.dgvWait.DataMember = "";
            this.dgvWait.DataSource = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWait.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWait.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvWait.EnableHeadersVisualStyles = true;
            this.dgvWait.FirstDisplayedCell = null;
            this.dgvWait.GridColor = System.Drawing.SystemColors.ControlDark;
            this.dgvWait.HorizontalScrollingOffset = 0;
            this.dgvWait.Location = new System.Drawing.Point(3, 17);
            this.dgvWait.MultiSelect = true;
            this.dgvWait.Name = "dgvWait";
            this.dgvWait.ReadOnly = true;
            this.dgvWait.RowCount = 0;
            this.dgvWait.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWait.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvWait.RowHeadersVisible = true;
            this.dgvWait.RowHeadersWidth = 41;
            this.dgvWait.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dgvWait.RowsDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewRow1.Height = 23;
            this.dgvWait.RowTemplate = dataGridViewRow1;
            this.dgvWait.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvWait.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWait.ShowCellErrors = true;
            this.dgvWait.ShowCellToolTips = true;
            this.dgvWait.ShowEditingIcon = true;
            this.dgvWait.ShowRowErrors = true;
            this.dgvWait.Size = new System.Drawing.Size(716, 183);
            this.dgvWait.StandardTab = false;
            this.dgvWait.TabIndex = 0;
            dataGridViewTopLeftHeaderCell1.ErrorText = "";
            dataGridViewTopLeftHeaderCell1.Style = dataGridViewCellStyle7;
            dataGridViewTopLeftHeaderCell1.Value = null;
            dataGridViewTopLeftHeaderCell1.ValueType = typeof(object);
            this.dgvWait.TopLeftHeaderCell = dataGridViewTopLeftHeaderCell1;
            this.dgvWait.VirtualMode = false;
            // 
            // colScreenIDW
            // 
            this.colScreenIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenIDW.DataPropertyName = "ScreenID";
            this.colScreenIDW.HeaderText = "ScreenID";
            this.colScreenIDW.Name = "colScreenIDW";
            this.colScreenIDW.ReadOnly = true;
            this.colScreenIDW.Width = 78;
            // 
            // colScreenNameW
            // 
            this.colScreenNameW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenNameW.DataPropertyName = "ScreenName";
            this.colScreenNameW.HeaderText = "ScreenName";
            this.colScreenNameW.Name = "colScreenNameW";
            this.colScreenNameW.ReadOnly = true;
            this.colScreenNameW.Width = 90;
            // 
            // colSectionIDW
            // 
            this.colSectionIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionIDW.DataPropertyName = "SectionID";
            this.colSectionIDW.HeaderText = "SectionID";
            this.colSectionIDW.Name = "colSectionIDW";
            this.colSectionIDW.ReadOnly = true;
            this.colSectionIDW.Width = 84;
            // 
            // colProgramIDW
            // 
            this.colProgramIDW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramIDW.DataPropertyName = "ProgramID";
            this.colProgramIDW.HeaderText = "ProgramID";
            this.colProgramIDW.Name = "colProgramIDW";
            this.colProgramIDW.ReadOnly = true;
            this.colProgramIDW.Width = 84;
            // 
            // colProgramNameW
            // 
            this.colProgramNameW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramNameW.DataPropertyName = "ProgramName";
            this.colProgramNameW.HeaderText = "ProgramName";
            this.colProgramNameW.Name = "colProgramNameW";
            this.colProgramNameW.ReadOnly = true;
            this.colProgramNameW.Width = 96;
            // 
            // colWidthW
            // 
            this.colWidthW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidthW.DataPropertyName = "Width";
            this.colWidthW.HeaderText = "Width";
            this.colWidthW.Name = "colWidthW";
            this.colWidthW.ReadOnly = true;
            this.colWidthW.Width = 60;
            // 
            // colHeightW
            // 
            this.colHeightW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeightW.DataPropertyName = "Height";
            this.colHeightW.HeaderText = "Height";
            this.colHeightW.Name = "colHeightW";
            this.colHeightW.ReadOnly = true;
            this.colHeightW.Width = 66;
            // 
            // colDeviceTypeW
            // 
            this.colDeviceTypeW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceTypeW.DataPropertyName = "DeviceType";
            this.colDeviceTypeW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceTypeW.HeaderText = "DeviceType";
            this.colDeviceTypeW.Name = "colDeviceTypeW";
            this.colDeviceTypeW.ReadOnly = true;
            this.colDeviceTypeW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceTypeW.Width = 90;
            // 
            // colIPAddressW
            // 
            this.colIPAddressW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIPAddressW.DataPropertyName = "IPAddress";
            this.colIPAddressW.HeaderText = "IPAddress";
            this.colIPAddressW.Name = "colIPAddressW";
            this.colIPAddressW.ReadOnly = true;
            this.colIPAddressW.Width = 84;
            // 
            // colGprsCodeW
            // 
            this.colGprsCodeW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsCodeW.DataPropertyName = "GprsCode";
            this.colGprsCodeW.HeaderText = "GprsCode";
            this.colGprsCodeW.Name = "colGprsCodeW";
            this.colGprsCodeW.ReadOnly = true;
            this.colGprsCodeW.Width = 78;
            // 
            // colAuditStateW
            // 
            this.colAuditStateW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditStateW.DataPropertyName = "AuditState";
            this.colAuditStateW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditStateW.HeaderText = "AuditState";
            this.colAuditStateW.Name = "colAuditStateW";
            this.colAuditStateW.ReadOnly = true;
            this.colAuditStateW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditStateW.Width = 90;
            // 
            // colSubmitUserW
            // 
            this.colSubmitUserW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUserW.DataPropertyName = "SubmitUser";
            this.colSubmitUserW.HeaderText = "SubmitUser";
            this.colSubmitUserW.Name = "colSubmitUserW";
            this.colSubmitUserW.ReadOnly = true;
            this.colSubmitUserW.Width = 90;
            // 
            // colAuditUserW
            // 
            this.colAuditUserW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditUserW.DataPropertyName = "AuditUser";
            this.colAuditUserW.HeaderText = "AuditUser";
            this.colAuditUserW.Name = "colAuditUserW";
            this.colAuditUserW.ReadOnly = true;
            this.colAuditUserW.Width = 84;
            // 
            // colGprsStateW
            // 
            this.colGprsStateW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsStateW.DataPropertyName = "GprsState";
            this.colGprsStateW.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colGprsStateW.HeaderText = "GprsState";
            this.colGprsStateW.Name = "colGprsStateW";
            this.colGprsStateW.ReadOnly = true;
            this.colGprsStateW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGprsStateW.Width = 84;
            // 
            // grpSend
            // 
            this.grpSend.Controls.Add(this.dgvSend);
            this.grpSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSend.Location = new System.Drawing.Point(0, 0);
            this.grpSend.Name = "grpSend";
            this.grpSend.Size = new System.Drawing.Size(722, 207);
            this.grpSend.TabIndex = 2;
            this.grpSend.TabStop = false;
            this.grpSend.Text = "sended";
            // 
            // dgvSend
            // 
            this.dgvSend.AllowUserToAddRows = false;
            this.dgvSend.AllowUserToDeleteRows = false;
            this.dgvSend.AllowUserToOrderColumns = true;
            this.dgvSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenIDS,
            this.colScreenNameS,
            this.colSectionIDS,
            this.colProgramIDS,
            this.colProgramNameS,
            this.colWidthS,
            this.colHeightS,
            this.colDeviceTypeS,
            this.colIPAddressS,
            this.colGprsCodeS,
            this.colAuditStateS,
            this.colSubmitUserS,
            this.colAuditUserS});
            this.dgvSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSend.Location = new System.Drawing.Point(3, 17);
            this.dgvSend.Name = "dgvSend";
            this.dgvSend.ReadOnly = true;
            this.dgvSend.RowTemplate.Height = 23;
            this.dgvSend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSend.Size = new System.Drawing.Size(716, 187);
            this.dgvSend.TabIndex = 2;
            // 
            // colScreenIDS
            // 
            this.colScreenIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenIDS.DataPropertyName = "ScreenID";
            this.colScreenIDS.HeaderText = "ScreenID";
            this.colScreenIDS.Name = "colScreenIDS";
            this.colScreenIDS.ReadOnly = true;
            this.colScreenIDS.Width = 78;
            // 
            // colScreenNameS
            // 
            this.colScreenNameS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenNameS.DataPropertyName = "ScreenName";
            this.colScreenNameS.HeaderText = "ScreenName";
            this.colScreenNameS.Name = "colScreenNameS";
            this.colScreenNameS.ReadOnly = true;
            this.colScreenNameS.Width = 90;
            // 
            // colSectionIDS
            // 
            this.colSectionIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionIDS.DataPropertyName = "SectionID";
            this.colSectionIDS.HeaderText = "SectionID";
            this.colSectionIDS.Name = "colSectionIDS";
            this.colSectionIDS.ReadOnly = true;
            this.colSectionIDS.Width = 84;
            // 
            // colProgramIDS
            // 
            this.colProgramIDS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramIDS.DataPropertyName = "ProgramID";
            this.colProgramIDS.HeaderText = "ProgramID";
            this.colProgramIDS.Name = "colProgramIDS";
            this.colProgramIDS.ReadOnly = true;
            this.colProgramIDS.Width = 84;
            // 
            // colProgramNameS
            // 
            this.colProgramNameS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramNameS.DataPropertyName = "ProgramName";
            this.colProgramNameS.HeaderText = "ProgramName";
            this.colProgramNameS.Name = "colProgramNameS";
            this.colProgramNameS.ReadOnly = true;
            this.colProgramNameS.Width = 96;
            // 
            // colWidthS
            // 
            this.colWidthS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidthS.DataPropertyName = "Width";
            this.colWidthS.HeaderText = "Width";
            this.colWidthS.Name = "colWidthS";
            this.colWidthS.ReadOnly = true;
            this.colWidthS.Width = 60;
            // 
            // colHeightS
            // 
            this.colHeightS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeightS.DataPropertyName = "Height";
            this.colHeightS.HeaderText = "Height";
            this.colHeightS.Name = "colHeightS";
            this.colHeightS.ReadOnly = true;
            this.colHeightS.Width = 66;
            // 
            // colDeviceTypeS
            // 
            this.colDeviceTypeS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceTypeS.DataPropertyName = "DeviceType";
            this.colDeviceTypeS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceTypeS.HeaderText = "DeviceType";
            this.colDeviceTypeS.Name = "colDeviceTypeS";
            this.colDeviceTypeS.ReadOnly = true;
            this.colDeviceTypeS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceTypeS.Width = 90;
            // 
            // colIPAddressS
            // 
            this.colIPAddressS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIPAddressS.DataPropertyName = "IPAddress";
            this.colIPAddressS.HeaderText = "IPAddress";
            this.colIPAddressS.Name = "colIPAddressS";
            this.colIPAddressS.ReadOnly = true;
            this.colIPAddressS.Width = 84;
            // 
            // colGprsCodeS
            // 
            this.colGprsCodeS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGprsCodeS.DataPropertyName = "GprsCode";
            this.colGprsCodeS.HeaderText = "GprsCode";
            this.colGprsCodeS.Name = "colGprsCodeS";
            this.colGprsCodeS.ReadOnly = true;
            this.colGprsCodeS.Width = 78;
            // 
            // colAuditStateS
            // 
            this.colAuditStateS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditStateS.DataPropertyName = "AuditState";
            this.colAuditStateS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditStateS.HeaderText = "AuditState";
            this.colAuditStateS.Name = "colAuditStateS";
            this.colAuditStateS.ReadOnly = true;
            this.colAuditStateS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditStateS.Width = 90;
            // 
            // colSubmitUserS
            // 
            this.colSubmitUserS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUserS.DataPropertyName = "SubmitUser";
            this.colSubmitUserS.HeaderText = "SubmitUser";
            this.colSubmitUserS.Name = "colSubmitUserS";
            this.colSubmitUserS.ReadOnly = true;
            this.colSubmitUserS.Width = 90;
            // 
            // colAuditUserS
            // 
            this.colAuditUserS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditUserS.DataPropertyName = "AuditUser";
            this.colAuditUserS.HeaderText = "AuditUser";
            this.colAuditUserS.Name = "colAuditUserS";
            this.colAuditUserS.ReadOnly = true;
            this.colAuditUserS.Width = 84;
            // 
            // SubmitConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 440);
            this.Controls.Add(this.spcDefault);
            this.Controls.Add(this.tlsDefault);
            this.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
            this.Name = "SubmitConfig";
            this.tlsDefault.ResumeLayout(false);
            this.tlsDefault.PerformLayout();
            this.spcDefault.Panel1.ResumeLayout(false);
            this.spcDefault.Panel2.ResumeLayout(false);
            this.spcDefault.ResumeLayout(false);
            this.grpWait.ResumeLayout(false);
            this.grpSend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timDefault;
        private System.Windows.Forms.ToolStrip tlsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnSendSingle;
        private System.Windows.Forms.ToolStripButton btnSendAll;
        private System.Windows.Forms.ToolStripButton btnCancelSingle;
        private System.Windows.Forms.ToolStripButton btnCancelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox cmbType;
        private System.Windows.Forms.ToolStripTextBox txtName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.SplitContainer spcDefault;
        private System.Windows.Forms.GroupBox grpWait;
        private System.Windows.Forms.GroupBox grpSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenNameS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramIDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramNameS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidthS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeightS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceTypeS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddressS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGprsCodeS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditStateS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitUserS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuditUserS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenNameW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramIDW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramNameW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidthW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeightW;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceTypeW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPAddressW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGprsCodeW;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditStateW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitUserW;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuditUserW;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGprsStateW;
        private TORNEVIO.Common.PageDataGridViewEx dgvWait;
        private TORNEVIO.Common.DataGridViewEx dgvSend;
        private System.Windows.Forms.ToolStripLabel tSP_RecordCount;
        private System.Windows.Forms.ToolStripButton tSB_PageSelectAll;
    }
}
