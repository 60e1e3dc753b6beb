namespace TORNEVIO.Bll
{
    partial class AuditConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewRow dataGridViewRow1 = new System.Windows.Forms.DataGridViewRow();
            System.Windows.Forms.DataGridViewTopLeftHeaderCell dataGridViewTopLeftHeaderCell1 = new System.Windows.Forms.DataGridViewTopLeftHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlsDefault = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAuditSingle = new System.Windows.Forms.ToolStripButton();
            this.btnAuditAll = new System.Windows.Forms.ToolStripButton();
            this.btnCancelSingle = new System.Windows.Forms.ToolStripButton();
            this.btnCancelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPreview = new System.Windows.Forms.ToolStripButton();
            this.btnPreview1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbType = new System.Windows.Forms.ToolStripComboBox();
            this.txtName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.tSB_PageSelectAll = new System.Windows.Forms.ToolStripButton();
            this.grpAudit = new System.Windows.Forms.GroupBox();
            this.dgvAudit = new TORNEVIO.Common.PageDataGridViewEx();
            this.colScreenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPlayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubmitUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubmitTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlsDefault.SuspendLayout();
            this.grpAudit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsDefault
            // 
            this.tlsDefault.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefresh,
            this.toolStripSeparator2,
            this.btnAuditSingle,
            this.btnAuditAll,
            this.btnCancelSingle,
            this.btnCancelAll,
            this.toolStripSeparator3,
            this.btnPreview,
            this.btnPreview1,
            this.toolStripSeparator4,
            this.cmbType,
            this.txtName,
            this.btnSearch,
            this.btnNext,
            this.tSB_PageSelectAll});
            this.tlsDefault.Location = new System.Drawing.Point(0, 0);
            this.tlsDefault.Name = "tlsDefault";
            this.tlsDefault.Size = new System.Drawing.Size(722, 25);
            this.tlsDefault.TabIndex = 8;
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
            // btnAuditSingle
            // 
            this.btnAuditSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAuditSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnAuditSingle.Image")));
            this.btnAuditSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAuditSingle.Name = "btnAuditSingle";
            this.btnAuditSingle.Size = new System.Drawing.Size(42, 22);
            this.btnAuditSingle.Text = "Audit";
            // 
            // btnAuditAll
            // 
            this.btnAuditAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAuditAll.Image = ((System.Drawing.Image)(resources.GetObject("btnAuditAll.Image")));
            this.btnAuditAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAuditAll.Name = "btnAuditAll";
            this.btnAuditAll.Size = new System.Drawing.Size(60, 22);
            this.btnAuditAll.Text = "All Audit";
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
            // btnPreview
            // 
            this.btnPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(56, 22);
            this.btnPreview.Text = "Preview";
            // 
            // btnPreview1
            // 
            this.btnPreview1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPreview1.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview1.Image")));
            this.btnPreview1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Size = new System.Drawing.Size(56, 22);
            this.btnPreview1.Text = "Preview";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "屏",
            "节目"});
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(75, 25);
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(52, 25);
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
            // tSB_PageSelectAll
            // 
            this.tSB_PageSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSB_PageSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tSB_PageSelectAll.Image")));
            this.tSB_PageSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_PageSelectAll.Name = "tSB_PageSelectAll";
            this.tSB_PageSelectAll.Size = new System.Drawing.Size(60, 22);
            this.tSB_PageSelectAll.Text = "本页全选";
            this.tSB_PageSelectAll.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // grpAudit
            // 
            this.grpAudit.Controls.Add(this.dgvAudit);
            this.grpAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAudit.Location = new System.Drawing.Point(0, 25);
            this.grpAudit.Name = "grpAudit";
            this.grpAudit.Size = new System.Drawing.Size(722, 415);
            this.grpAudit.TabIndex = 9;
            this.grpAudit.TabStop = false;
            this.grpAudit.Text = "Audit";
            // 
            // dgvAudit
            // 
            this.dgvAudit.AllowUserToAddRows = false;
            this.dgvAudit.AllowUserToDeleteRows = false;
            this.dgvAudit.AllowUserToOrderColumns = true;
            this.dgvAudit.AllowUserToResizeColumns = true;
            this.dgvAudit.AllowUserToResizeRows = true;
            this.dgvAudit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAudit.AutoGenerateColumns = true;
            this.dgvAudit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgvAudit.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dgvAudit.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvAudit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvAudit.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.dgvAudit.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.dgvAudit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenID,
            this.colScreenName,
            this.colSectionID,
            this.colProgramID,
            this.colProgramName,
            this.colWidth,
            this.colHeight,
            this.colScreenType,
            this.colPlayType,
            this.colSubmitUser,
            this.colSubmitTime,
            this.GroupCode});
            this.dgvAudit.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAudit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAudit.ColumnHeadersHeight = 20;
            this.dgvAudit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAudit.ColumnHeadersVisible = true;
            this.dgvAudit.CurrentCell = null;
            this.dgvAudit.DataMember = "";
            this.dgvAudit.DataSource = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAudit.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAudit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvAudit.EnableHeadersVisualStyles = true;
            this.dgvAudit.FirstDisplayedCell = null;
            this.dgvAudit.GridColor = System.Drawing.SystemColors.ControlDark;
            this.dgvAudit.HorizontalScrollingOffset = 0;
            this.dgvAudit.Location = new System.Drawing.Point(3, 17);
            this.dgvAudit.MultiSelect = true;
            this.dgvAudit.Name = "dgvAudit";
            this.dgvAudit.ReadOnly = true;
            this.dgvAudit.RowCount = 0;
            this.dgvAudit.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAudit.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAudit.RowHeadersVisible = true;
            this.dgvAudit.RowHeadersWidth = 41;
            this.dgvAudit.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dgvAudit.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewRow1.Height = 23;
            this.dgvAudit.RowTemplate = dataGridViewRow1;
            this.dgvAudit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvAudit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAudit.ShowCellErrors = true;
            this.dgvAudit.ShowCellToolTips = true;
            this.dgvAudit.ShowEditingIcon = true;
            this.dgvAudit.ShowRowErrors = true;
            this.dgvAudit.Size = new System.Drawing.Size(716, 395);
            this.dgvAudit.StandardTab = false;
            this.dgvAudit.TabIndex = 0;
            dataGridViewTopLeftHeaderCell1.ErrorText = "";
            dataGridViewTopLeftHeaderCell1.Style = dataGridViewCellStyle6;
            dataGridViewTopLeftHeaderCell1.Value = null;
            dataGridViewTopLeftHeaderCell1.ValueType = typeof(object);
            this.dgvAudit.TopLeftHeaderCell = dataGridViewTopLeftHeaderCell1;
            this.dgvAudit.VirtualMode = false;
            // 
            // colScreenID
            // 
            this.colScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenID.DataPropertyName = "ScreenID";
            this.colScreenID.HeaderText = "ScreenID";
            this.colScreenID.Name = "colScreenID";
            this.colScreenID.ReadOnly = true;
            this.colScreenID.Width = 78;
            // 
            // colScreenName
            // 
            this.colScreenName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            this.colScreenName.Width = 90;
            // 
            // colSectionID
            // 
            this.colSectionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionID.DataPropertyName = "SectionID";
            this.colSectionID.HeaderText = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.ReadOnly = true;
            this.colSectionID.Width = 84;
            // 
            // colProgramID
            // 
            this.colProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramID.DataPropertyName = "ProgramID";
            this.colProgramID.HeaderText = "ProgramID";
            this.colProgramID.Name = "colProgramID";
            this.colProgramID.ReadOnly = true;
            this.colProgramID.Width = 84;
            // 
            // colProgramName
            // 
            this.colProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramName.DataPropertyName = "ProgramName";
            this.colProgramName.HeaderText = "ProgramName";
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.ReadOnly = true;
            this.colProgramName.Width = 96;
            // 
            // colWidth
            // 
            this.colWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidth.DataPropertyName = "Width";
            this.colWidth.HeaderText = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.ReadOnly = true;
            this.colWidth.Width = 60;
            // 
            // colHeight
            // 
            this.colHeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeight.DataPropertyName = "Height";
            this.colHeight.HeaderText = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.ReadOnly = true;
            this.colHeight.Width = 66;
            // 
            // colScreenType
            // 
            this.colScreenType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenType.DataPropertyName = "ScreenType";
            this.colScreenType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colScreenType.HeaderText = "ScreenType";
            this.colScreenType.Name = "colScreenType";
            this.colScreenType.ReadOnly = true;
            this.colScreenType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colScreenType.Width = 90;
            // 
            // colPlayType
            // 
            this.colPlayType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colPlayType.DataPropertyName = "PlayType";
            this.colPlayType.HeaderText = "PlayType";
            this.colPlayType.Name = "colPlayType";
            this.colPlayType.ReadOnly = true;
            this.colPlayType.Width = 78;
            // 
            // colSubmitUser
            // 
            this.colSubmitUser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUser.DataPropertyName = "SubmitUser";
            this.colSubmitUser.HeaderText = "SubmitUser";
            this.colSubmitUser.Name = "colSubmitUser";
            this.colSubmitUser.ReadOnly = true;
            this.colSubmitUser.Width = 90;
            // 
            // colSubmitTime
            // 
            this.colSubmitTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitTime.DataPropertyName = "SubmitTime";
            this.colSubmitTime.HeaderText = "SubmitTime";
            this.colSubmitTime.Name = "colSubmitTime";
            this.colSubmitTime.ReadOnly = true;
            this.colSubmitTime.Width = 90;
            // 
            // GroupCode
            // 
            this.GroupCode.DataPropertyName = "GroupName";
            this.GroupCode.HeaderText = "所属分组";
            this.GroupCode.Name = "GroupCode";
            this.GroupCode.ReadOnly = true;
            // 
            // AuditConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 440);
            this.Controls.Add(this.grpAudit);
            this.Controls.Add(this.tlsDefault);
            this.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
            this.Name = "AuditConfig";
            this.tlsDefault.ResumeLayout(false);
            this.tlsDefault.PerformLayout();
            this.grpAudit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tlsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAuditSingle;
        private System.Windows.Forms.ToolStripButton btnAuditAll;
        private System.Windows.Forms.ToolStripButton btnCancelSingle;
        private System.Windows.Forms.ToolStripButton btnCancelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox cmbType;
        private System.Windows.Forms.ToolStripTextBox txtName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.GroupBox grpAudit;
        private System.Windows.Forms.ToolStripButton btnPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnPreview1;
        private TORNEVIO.Common.PageDataGridViewEx dgvAudit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScreenType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmitTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupCode;
        private System.Windows.Forms.ToolStripButton tSB_PageSelectAll;
    }
}
