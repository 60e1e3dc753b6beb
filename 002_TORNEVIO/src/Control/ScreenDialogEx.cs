/*
 * Presents a modal picker for screen sections, lists them in a paged grid, and lets the user tick
 * the ones to return. btnSearch_Click copies the search inputs and the coloured section buttons
 * into fields and hands a key string to the grid. The grid calls back GetAllCount, which builds
 * and caches every matching section row in D_LastSectionData, and then GetRowInfoOfPage, which
 * copies one page out of that cache. The checkbox click and the context-menu items write Selected
 * into the cache, with iLastStartNo mapping page rows back to it, so ticks survive paging.
 * btnYes_Click copies the ticked rows into ScreenList as the dialog's result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using COM.Control;
using TORNEVIO.BllService;
using COM.Library;
using TORNEVIO.Common;
using TORNEVIO.Model;
using System.Collections.Generic;

namespace TORNEVIO.Control
{
    /// <summary>
    /// SecurityCode, AppLang, LangPath, LoginUserID and FormatConfig are used in this class without
    /// being declared in it.
    /// </summary>
    public class ScreenDialogEx : COM.Control.Base
    {
        /// <summary>
        /// Owns the designer components such as mnuGrid, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblSearchName;
        private System.Windows.Forms.TextBox txtSearchName;
        private System.Windows.Forms.Label lblSearchIndex;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox grpSearchList;
        private System.Windows.Forms.GroupBox grpCmdList;
        private System.Windows.Forms.GroupBox grpScreenList;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnSearchClear;
        private System.Windows.Forms.ContextMenuStrip mnuGrid;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel;
        private System.Windows.Forms.ComboBox cmbAuditState;
        private System.Windows.Forms.Label lblAuditState;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnNo;
        /// <summary>
        /// Paged grid; its row count and page contents come from GetAllCount and GetRowInfoOfPage,
        /// which FormatControl registers.
        /// </summary>
        private TORNEVIO.Common.PageDataGridViewEx dgvTerminal;
        private System.Windows.Forms.Panel comboBoxTreePanel;
        private System.Windows.Forms.Button comboBoxTreeBtn;
        private System.Windows.Forms.TextBox comboBoxTreeEdt;
        /// <summary>
        /// Bound to Selected with TrueValue "1" and FalseValue "0"; the column is read-only, so
        /// ticks are toggled only by dgvTerminal_CellClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScreenType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditState;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsExists;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheckOfPage;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancelOfPage;
        /// <summary>
        /// Read-only; bt_Click writes the comma-joined list of green section buttons here, and
        /// GetInSQLParam puts it in the search key.
        /// </summary>
        private System.Windows.Forms.TextBox tBSearchSections;
        /// <summary>
        /// Opens and closes the section panel; cont_Click skips it so that the toggle is not undone
        /// by the capture-change handler.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; it wires only button1, comboBoxTreeBtn, comboBoxTreeEdt's KeyDown, the
        /// grid's CellClick, FormClosing and Move, while RegionEvetn wires the rest. btnYes and
        /// btnNo carry DialogResult Yes and No, so pressing either closes the modal form with that
        /// result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewRow dataGridViewRow1 = new System.Windows.Forms.DataGridViewRow();
            System.Windows.Forms.DataGridViewTopLeftHeaderCell dataGridViewTopLeftHeaderCell1 = new System.Windows.Forms.DataGridViewTopLeftHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSearchName = new System.Windows.Forms.Label();
            this.txtSearchName = new System.Windows.Forms.TextBox();
            this.lblSearchIndex = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grpSearchList = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tBSearchSections = new System.Windows.Forms.TextBox();
            this.comboBoxTreePanel = new System.Windows.Forms.Panel();
            this.comboBoxTreeBtn = new System.Windows.Forms.Button();
            this.comboBoxTreeEdt = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbAuditState = new System.Windows.Forms.ComboBox();
            this.lblAuditState = new System.Windows.Forms.Label();
            this.btnSearchClear = new System.Windows.Forms.Button();
            this.grpCmdList = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.grpScreenList = new System.Windows.Forms.GroupBox();
            this.dgvTerminal = new TORNEVIO.Common.PageDataGridViewEx();
            this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCheckOfPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancelOfPage = new System.Windows.Forms.ToolStripMenuItem();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colScreenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colScreenType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAuditState = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIsExists = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSearchList.SuspendLayout();
            this.comboBoxTreePanel.SuspendLayout();
            this.grpCmdList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpScreenList.SuspendLayout();
            this.mnuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(12, 23);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(65, 12);
            this.lblSearchName.TabIndex = 0;
            this.lblSearchName.Text = "SearchName";
            // 
            // txtSearchName
            // 
            this.txtSearchName.Location = new System.Drawing.Point(83, 20);
            this.txtSearchName.Name = "txtSearchName";
            this.txtSearchName.Size = new System.Drawing.Size(100, 21);
            this.txtSearchName.TabIndex = 1;
            // 
            // lblSearchIndex
            // 
            this.lblSearchIndex.AutoSize = true;
            this.lblSearchIndex.Location = new System.Drawing.Point(189, 23);
            this.lblSearchIndex.Name = "lblSearchIndex";
            this.lblSearchIndex.Size = new System.Drawing.Size(71, 12);
            this.lblSearchIndex.TabIndex = 2;
            this.lblSearchIndex.Text = "SearchIndex";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(421, 45);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // grpSearchList
            // 
            this.grpSearchList.Controls.Add(this.button1);
            this.grpSearchList.Controls.Add(this.tBSearchSections);
            this.grpSearchList.Controls.Add(this.comboBoxTreePanel);
            this.grpSearchList.Controls.Add(this.lblGroup);
            this.grpSearchList.Controls.Add(this.cmbAuditState);
            this.grpSearchList.Controls.Add(this.lblAuditState);
            this.grpSearchList.Controls.Add(this.btnSearchClear);
            this.grpSearchList.Controls.Add(this.btnSearch);
            this.grpSearchList.Controls.Add(this.lblSearchName);
            this.grpSearchList.Controls.Add(this.txtSearchName);
            this.grpSearchList.Controls.Add(this.lblSearchIndex);
            this.grpSearchList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSearchList.Location = new System.Drawing.Point(0, 0);
            this.grpSearchList.Name = "grpSearchList";
            this.grpSearchList.Size = new System.Drawing.Size(665, 80);
            this.grpSearchList.TabIndex = 5;
            this.grpSearchList.TabStop = false;
            this.grpSearchList.Text = "SearchList";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Book Antiqua", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.button1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.Location = new System.Drawing.Point(556, 18);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(21, 22);
            this.button1.TabIndex = 22;
            this.button1.Text = "ˇ";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tBSearchSections
            // 
            this.tBSearchSections.Location = new System.Drawing.Point(266, 20);
            this.tBSearchSections.Margin = new System.Windows.Forms.Padding(2);
            this.tBSearchSections.Name = "tBSearchSections";
            this.tBSearchSections.ReadOnly = true;
            this.tBSearchSections.Size = new System.Drawing.Size(293, 21);
            this.tBSearchSections.TabIndex = 2;
            // 
            // comboBoxTreePanel
            // 
            this.comboBoxTreePanel.Controls.Add(this.comboBoxTreeBtn);
            this.comboBoxTreePanel.Controls.Add(this.comboBoxTreeEdt);
            this.comboBoxTreePanel.Location = new System.Drawing.Point(266, 45);
            this.comboBoxTreePanel.Name = "comboBoxTreePanel";
            this.comboBoxTreePanel.Size = new System.Drawing.Size(140, 22);
            this.comboBoxTreePanel.TabIndex = 21;
            // 
            // comboBoxTreeBtn
            // 
            this.comboBoxTreeBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBoxTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.comboBoxTreeBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxTreeBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.comboBoxTreeBtn.FlatAppearance.BorderSize = 0;
            this.comboBoxTreeBtn.Font = new System.Drawing.Font("Book Antiqua", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.comboBoxTreeBtn.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.comboBoxTreeBtn.Location = new System.Drawing.Point(119, 0);
            this.comboBoxTreeBtn.Name = "comboBoxTreeBtn";
            this.comboBoxTreeBtn.Size = new System.Drawing.Size(21, 22);
            this.comboBoxTreeBtn.TabIndex = 3;
            this.comboBoxTreeBtn.Text = "ˇ";
            this.comboBoxTreeBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.comboBoxTreeBtn.UseVisualStyleBackColor = true;
            this.comboBoxTreeBtn.Click += new System.EventHandler(this.comboBoxTreeBtn_Click);
            // 
            // comboBoxTreeEdt
            // 
            this.comboBoxTreeEdt.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTreeEdt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxTreeEdt.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTreeEdt.Name = "comboBoxTreeEdt";
            this.comboBoxTreeEdt.ReadOnly = true;
            this.comboBoxTreeEdt.Size = new System.Drawing.Size(140, 21);
            this.comboBoxTreeEdt.TabIndex = 0;
            this.comboBoxTreeEdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxTreeEdt_KeyDown);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(189, 50);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(71, 12);
            this.lblGroup.TabIndex = 8;
            this.lblGroup.Text = "GroupScreen";
            // 
            // cmbAuditState
            // 
            this.cmbAuditState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuditState.FormattingEnabled = true;
            this.cmbAuditState.Location = new System.Drawing.Point(83, 47);
            this.cmbAuditState.Name = "cmbAuditState";
            this.cmbAuditState.Size = new System.Drawing.Size(100, 20);
            this.cmbAuditState.TabIndex = 7;
            // 
            // lblAuditState
            // 
            this.lblAuditState.AutoSize = true;
            this.lblAuditState.Location = new System.Drawing.Point(12, 50);
            this.lblAuditState.Name = "lblAuditState";
            this.lblAuditState.Size = new System.Drawing.Size(65, 12);
            this.lblAuditState.TabIndex = 6;
            this.lblAuditState.Text = "AuditState";
            // 
            // btnSearchClear
            // 
            this.btnSearchClear.Location = new System.Drawing.Point(502, 45);
            this.btnSearchClear.Name = "btnSearchClear";
            this.btnSearchClear.Size = new System.Drawing.Size(75, 23);
            this.btnSearchClear.TabIndex = 5;
            this.btnSearchClear.Text = "Clear";
            this.btnSearchClear.UseVisualStyleBackColor = true;
            // 
            // grpCmdList
            // 
            this.grpCmdList.Controls.Add(this.splitContainer1);
            this.grpCmdList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpCmdList.Location = new System.Drawing.Point(0, 376);
            this.grpCmdList.Name = "grpCmdList";
            this.grpCmdList.Size = new System.Drawing.Size(665, 43);
            this.grpCmdList.TabIndex = 6;
            this.grpCmdList.TabStop = false;
            this.grpCmdList.Text = "CmdList";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnYes);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnNo);
            this.splitContainer1.Size = new System.Drawing.Size(659, 23);
            this.splitContainer1.SplitterDistance = 328;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnYes.Location = new System.Drawing.Point(253, 0);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 5;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNo.Location = new System.Drawing.Point(0, 0);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 7;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // grpScreenList
            // 
            this.grpScreenList.Controls.Add(this.dgvTerminal);
            this.grpScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScreenList.Location = new System.Drawing.Point(0, 80);
            this.grpScreenList.Name = "grpScreenList";
            this.grpScreenList.Size = new System.Drawing.Size(665, 296);
            this.grpScreenList.TabIndex = 7;
            this.grpScreenList.TabStop = false;
            this.grpScreenList.Text = "ScreenList";
            // 
            // dgvTerminal
            // 
            this.dgvTerminal.AllowUserToAddRows = false;
            this.dgvTerminal.AllowUserToDeleteRows = true;
            this.dgvTerminal.AllowUserToOrderColumns = false;
            this.dgvTerminal.AllowUserToResizeColumns = true;
            this.dgvTerminal.AllowUserToResizeRows = true;
            this.dgvTerminal.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTerminal.AutoGenerateColumns = true;
            this.dgvTerminal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgvTerminal.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dgvTerminal.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvTerminal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvTerminal.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.dgvTerminal.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.dgvTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colScreenID,
            this.colScreenName,
            this.colSectionID,
            this.colProgramID,
            this.colProgramName,
            this.colWidth,
            this.colHeight,
            this.colDeviceType,
            this.colScreenType,
            this.colAuditState,
            this.colIsExists,
            this.colIsChecked,
            this.colGroupID});
            this.dgvTerminal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTerminal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvTerminal.ColumnHeadersHeight = 18;
            this.dgvTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTerminal.ColumnHeadersVisible = true;
            this.dgvTerminal.ContextMenuStrip = this.mnuGrid;
            this.dgvTerminal.CurrentCell = null;
            this.dgvTerminal.DataMember = "";
            this.dgvTerminal.DataSource = null;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTerminal.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTerminal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvTerminal.EnableHeadersVisualStyles = true;
            this.dgvTerminal.FirstDisplayedCell = null;
            this.dgvTerminal.FirstDisplayedScrollingRowIndex = -1;
            this.dgvTerminal.GridColor = System.Drawing.SystemColors.ControlDark;
            this.dgvTerminal.HorizontalScrollingOffset = 0;
            this.dgvTerminal.Location = new System.Drawing.Point(3, 17);
            this.dgvTerminal.MultiSelect = true;
            this.dgvTerminal.Name = "dgvTerminal";
            this.dgvTerminal.ReadOnly = true;
            this.dgvTerminal.RowCount = 0;
            this.dgvTerminal.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTerminal.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvTerminal.RowHeadersVisible = true;
            this.dgvTerminal.RowHeadersWidth = 41;
            this.dgvTerminal.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dgvTerminal.RowsDefaultCellStyle = dataGridViewCellStyle26;
            dataGridViewRow1.Height = 23;
            this.dgvTerminal.RowTemplate = dataGridViewRow1;
            this.dgvTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTerminal.ShowCellErrors = true;
            this.dgvTerminal.ShowCellToolTips = true;
            this.dgvTerminal.ShowEditingIcon = true;
            this.dgvTerminal.ShowRowErrors = true;
            this.dgvTerminal.Size = new System.Drawing.Size(659, 276);
            this.dgvTerminal.StandardTab = false;
            this.dgvTerminal.TabIndex = 1;
            dataGridViewTopLeftHeaderCell1.ErrorText = "";
            dataGridViewTopLeftHeaderCell1.Style = dataGridViewCellStyle65;
            dataGridViewTopLeftHeaderCell1.Value = null;
            dataGridViewTopLeftHeaderCell1.ValueType = typeof(object);
            this.dgvTerminal.TopLeftHeaderCell = dataGridViewTopLeftHeaderCell1;
            this.dgvTerminal.VirtualMode = false;
            this.dgvTerminal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTerminal_CellClick);
            // 
            // mnuGrid
            // 
            this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel,
            this.itemAllCheckOfPage,
            this.itemAllCancelOfPage});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new System.Drawing.Size(145, 92);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(144, 22);
            this.itemAllCheck.Text = "AllCheck";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(144, 22);
            this.itemAllCancel.Text = "AllCancel";
            // 
            // itemAllCheckOfPage
            // 
            this.itemAllCheckOfPage.Name = "itemAllCheckOfPage";
            this.itemAllCheckOfPage.Size = new System.Drawing.Size(144, 22);
            this.itemAllCheckOfPage.Text = "全选(本页)";
            // 
            // itemAllCancelOfPage
            // 
            this.itemAllCancelOfPage.Name = "itemAllCancelOfPage";
            this.itemAllCancelOfPage.Size = new System.Drawing.Size(144, 22);
            this.itemAllCancelOfPage.Text = "全取消(本页)";
            // 
            // colSelected
            // 
            this.colSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSelected.DataPropertyName = "Selected";
            this.colSelected.FalseValue = "0";
            this.colSelected.Frozen = true;
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.ReadOnly = true;
            this.colSelected.TrueValue = "1";
            // 
            // colScreenID
            // 
            this.colScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenID.DataPropertyName = "ScreenID";
            this.colScreenID.Frozen = true;
            this.colScreenID.HeaderText = "ScreenID";
            this.colScreenID.Name = "colScreenID";
            this.colScreenID.ReadOnly = true;
            // 
            // colScreenName
            // 
            this.colScreenName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.Frozen = true;
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            // 
            // colSectionID
            // 
            this.colSectionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionID.DataPropertyName = "SectionID";
            this.colSectionID.Frozen = true;
            this.colSectionID.HeaderText = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.ReadOnly = true;
            // 
            // colProgramID
            // 
            this.colProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramID.DataPropertyName = "ProgramID";
            this.colProgramID.Frozen = true;
            this.colProgramID.HeaderText = "ProgramID";
            this.colProgramID.Name = "colProgramID";
            this.colProgramID.ReadOnly = true;
            // 
            // colProgramName
            // 
            this.colProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramName.DataPropertyName = "ProgramName";
            this.colProgramName.Frozen = true;
            this.colProgramName.HeaderText = "ProgramName";
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.ReadOnly = true;
            // 
            // colWidth
            // 
            this.colWidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWidth.DataPropertyName = "Width";
            this.colWidth.Frozen = true;
            this.colWidth.HeaderText = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.ReadOnly = true;
            // 
            // colHeight
            // 
            this.colHeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colHeight.DataPropertyName = "Height";
            this.colHeight.Frozen = true;
            this.colHeight.HeaderText = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.ReadOnly = true;
            // 
            // colDeviceType
            // 
            this.colDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceType.DataPropertyName = "DeviceType";
            this.colDeviceType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceType.Frozen = true;
            this.colDeviceType.HeaderText = "DeviceType";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            this.colDeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colScreenType
            // 
            this.colScreenType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenType.DataPropertyName = "ScreenType";
            this.colScreenType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colScreenType.Frozen = true;
            this.colScreenType.HeaderText = "ScreenType";
            this.colScreenType.Name = "colScreenType";
            this.colScreenType.ReadOnly = true;
            this.colScreenType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colAuditState
            // 
            this.colAuditState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditState.DataPropertyName = "AuditState";
            this.colAuditState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditState.Frozen = true;
            this.colAuditState.HeaderText = "AuditState";
            this.colAuditState.Name = "colAuditState";
            this.colAuditState.ReadOnly = true;
            this.colAuditState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colIsExists
            // 
            this.colIsExists.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsExists.DataPropertyName = "IsExists";
            this.colIsExists.FalseValue = "0";
            this.colIsExists.HeaderText = "IsExists";
            this.colIsExists.Name = "colIsExists";
            this.colIsExists.ReadOnly = true;
            this.colIsExists.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsExists.TrueValue = "1";
            this.colIsExists.Visible = false;
            // 
            // colIsChecked
            // 
            this.colIsChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsChecked.FalseValue = "0";
            this.colIsChecked.HeaderText = "IsChecked";
            this.colIsChecked.Name = "colIsChecked";
            this.colIsChecked.ReadOnly = true;
            this.colIsChecked.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsChecked.TrueValue = "1";
            this.colIsChecked.Visible = false;
            // 
            // colGroupID
            // 
            this.colGroupID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGroupID.DataPropertyName = "GroupID";
            this.colGroupID.HeaderText = "GroupID";
            this.colGroupID.Name = "colGroupID";
            this.colGroupID.ReadOnly = true;
            this.colGroupID.Visible = false;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            this.GroupName.Frozen = true;
            this.GroupName.HeaderText = "所属分组";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            // 
            // ScreenDialogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(665, 419);
            this.ControlBox = false;
            this.Controls.Add(this.grpScreenList);
            this.Controls.Add(this.grpCmdList);
            this.Controls.Add(this.grpSearchList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenDialogEx";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScreenDialog_FormClosing);
            this.Move += new System.EventHandler(this.ScreenDialog_Move);
            this.grpSearchList.ResumeLayout(false);
            this.grpSearchList.PerformLayout();
            this.comboBoxTreePanel.ResumeLayout(false);
            this.comboBoxTreePanel.PerformLayout();
            this.grpCmdList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpScreenList.ResumeLayout(false);
            this.mnuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region "Variable"
        /// <summary>
        /// Service client that FormatVariable builds with the security header attached.
        /// </summary>
        private BllService.BllService _client = null;
        private SecuritySoapHeader _header = null;
        /// <summary>
        /// Panel of 128 numbered section buttons plus all/none/close buttons; a green button means
        /// selected and cyan means not.
        /// </summary>
        private System.Windows.Forms.Panel _SelectSectionsPanel;
        /// <summary>
        /// Indexed directly by section number (1 to 128 from the buttons, slot 0 unused);
        /// GetAllCount uses it to skip sections, so database section numbers must stay below 256.
        /// </summary>
        private bool[] _isSelectSections = new bool[2 * 128];

        /// <summary>
        /// Index of cmbAuditState at search time: 0 keeps every section, 1 keeps only sections with
        /// no program record, 2 keeps only sections that have one.
        /// </summary>
        private int _BoundFlag;
        /// <summary>
        /// Full result of the last search; pages, the check menus, cell clicks and btnYes_Click all
        /// read or write these rows.
        /// </summary>
        private  M_Screen.M_ScreenSearchDataTable D_LastSectionData = null;
        /// <summary>
        /// First cache row index of the page last served, used to turn a grid row index into a
        /// cache row index.
        /// </summary>
        private int iLastStartNo = 0;//控制慢查询翻页的变量
        
        /// <summary>
        /// Trimmed screen-name filter captured at search time; empty means no name filter.
        /// </summary>
        private string _ScreenName = string.Empty;
        /// <summary>
        /// Group code of the selected tree node, matched as a prefix in the queries.
        /// </summary>
        private string _GroupCode = string.Empty;
        /// <summary>
        /// Key of the last search; while it is unchanged, GetAllCount returns the cached count
        /// without querying again.
        /// </summary>
        private string s_LastInSql = "";

        #endregion

        
        /// <summary>
        /// Control and tree-dialog setup only; FormatControl waits for the Load event, so it runs
        /// after these three steps.
        /// </summary>
        public ScreenDialogEx()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvetn();
        }

        /// <summary>
        /// Factory that simply calls the constructor.
        /// </summary>
        public static ScreenDialogEx Create_ScreenDialogEx()
        {
            return new ScreenDialogEx();
        }

        /// <summary>
        /// FormatConfig runs first so that SecurityCode is available before it is copied into the
        /// SOAP header.
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();
            _header = new BllService.SecuritySoapHeader();
            _header.SecurityCode = SecurityCode;

            _client = new BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
        }

        /// <summary>
        /// Runs on Load: it applies language texts, configures the grid and combo boxes, and builds
        /// the section panel.
        /// </summary>
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, AppLang, LangPath);

            #region mnuGrid

            itemAllCheck.Text = lang.GetText(itemAllCheck.Name, itemAllCheck.Text, AppLang, LangPath);
            itemAllCancel.Text = lang.GetText(itemAllCancel.Name, itemAllCancel.Text, AppLang, LangPath);
            itemAllCheckOfPage.Text = "本页全选";
            itemAllCancelOfPage.Text = "本页取消";
            #endregion

            #region Grid
            // Columns are defined in the designer and bound by DataPropertyName, so
            // auto-generation is turned off; page data then flows through the two callbacks.
            this.dgvTerminal.AutoGenerateColumns = false;
            dgvTerminal.SetSelfProcDataEvent(GetAllCount, GetRowInfoOfPage);

            // The order of these items matters because btnSearch_Click stores SelectedIndex into
            // _BoundFlag as 0, 1 or 2.
            cmbAuditState.Items.Clear();
            cmbAuditState.Items.Add("全部");
            cmbAuditState.Items.Add("未绑定");
            cmbAuditState.Items.Add("已绑定");
            cmbAuditState.SelectedIndex = 0;

            // The combo columns show Message for each Index value, so stored integer codes display
            // as text.
            colDeviceType.DisplayMember = "Message";
            colDeviceType.ValueMember = "Index";
            colDeviceType.DataSource = ScreenInfo.GetDeviceType();

            colScreenType.DisplayMember = "Message";
            colScreenType.ValueMember = "Index";
            colScreenType.DataSource = ScreenInfo.GetScreenType();

            // Index 99 maps to an empty label, so a row whose audit state is 99 shows a blank
            // cell.
            List<EnumInfo> auditstates = new List<EnumInfo>();
            auditstates.Add(new EnumInfo(99, ""));
            auditstates.Add(new EnumInfo(0, "新建"));
            auditstates.Add(new EnumInfo(1, "待审核"));
            auditstates.Add(new EnumInfo(2, "审核通过"));
            auditstates.Add(new EnumInfo(3, "审核失败"));
            auditstates.Add(new EnumInfo(4, "发送中"));
            auditstates.Add(new EnumInfo(5, "发送成功"));
            auditstates.Add(new EnumInfo(6, "发送失败"));
            auditstates.Add(new EnumInfo(7, "待发送"));
            colAuditState.DisplayMember = "Message";
            colAuditState.ValueMember = "Index";
            colAuditState.DataSource = auditstates;
            #endregion

            // Matches the default state in which only section button 1 is green.
            tBSearchSections.Text = "1";//默认选中的显示选择段
            // Runs before the section panel exists, so the panel and its buttons get no capture
            // handler and clicking them does not hide the panel.
            AddClickEvent(this);//给包含页面的所有控件添加事件,作用：在页面上控件外点击会隐藏选择段界面

            #region 段选择框
            // Panel sits 192 px left of the section box and just below it; its size fits 16
            // columns of 32 px buttons plus margins and 8 rows plus a bottom button row.
            _SelectSectionsPanel = new System.Windows.Forms.Panel();
            _SelectSectionsPanel.Visible = false;
            _SelectSectionsPanel.Left = tBSearchSections.Left -192;
            _SelectSectionsPanel.Top = tBSearchSections.Bottom + 1;
            // 16 × 32 + 20 = 532 px wide; height is 2 × 24 × 4 + 10 + 40 = 242 px.
            _SelectSectionsPanel.Width = 16 * 32 + 20;
            _SelectSectionsPanel.Height = 2 * 24 * 4 + 10 + 40;
            System.Windows.Forms.Button _Bt;
            // Eight rows of sixteen buttons; the text is 16·i + j + 1, so row 0 holds 1 to 16 and
            // row 7 holds 113 to 128, and each name is "i_" plus that number.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    _Bt = new System.Windows.Forms.Button();
                    _Bt.Height = 24;
                    _Bt.Width = 32;
                    _Bt.Text = (16 * i + j + 1).ToString();
                    _Bt.Name = "i_" + _Bt.Text;
                    _Bt.Top = 10 + i * 24;
                    _Bt.Left = 10 + j * 32;
                    // Only section 1 starts selected.
                    if (i == 0 && j == 0)
                    {
                        _Bt.BackColor = Color.Green;
                    }
                    else
                    {
                        _Bt.BackColor = Color.Cyan;
                    }
                    _Bt.Click += new System.EventHandler(bt_Click);
                    _SelectSectionsPanel.Controls.Add(_Bt);
                }
            }
            // The last grid row ends at 10 + 7 × 24 + 24 = 202, so the command buttons start at
            // 204. Their names do not begin with "i", which keeps them out of the section loops.
            _Bt = new System.Windows.Forms.Button();
            _Bt.Top = 204;
            _Bt.Left = 186;
            _Bt.Width = 50;
            _Bt.Height = 24;
            _Bt.Text = "全选";
            _Bt.Name = "ALL";
            _Bt.Click += new System.EventHandler(bt_Click);
            _SelectSectionsPanel.Controls.Add(_Bt);

            _Bt = new System.Windows.Forms.Button();
            _Bt.Top = 204;
            _Bt.Left = 241;
            _Bt.Width = 50;
            _Bt.Height = 24;
            _Bt.Text = "全取消";
            _Bt.Name = "ZERO";
            _Bt.Click += new System.EventHandler(bt_Click);
            _SelectSectionsPanel.Controls.Add(_Bt);

            _Bt = new System.Windows.Forms.Button();
            _Bt.Top = 204;
            _Bt.Left = 296;
            _Bt.Width = 50;
            _Bt.Height = 24;
            _Bt.Text = "关闭";
            _Bt.Name = "CLOSE";
            _Bt.Click += new System.EventHandler(bt_Click);
            _SelectSectionsPanel.Controls.Add(_Bt);
            this.Controls.Add(_SelectSectionsPanel);
            //把新加的panel层次放置在最上层,不会被其他已有控件遮挡
            this.Controls.SetChildIndex(this._SelectSectionsPanel, 0);
            #endregion

        }
         
        /// <summary>
        /// 设置包含页面的所有控件的单击事件
        /// </summary>
        /// <param name="cont"></param>
        public void AddClickEvent(System.Windows.Forms.Control cont)
        {
            // Subscribes MouseCaptureChanged on the control and on every child that exists at this
            // moment, recursively; controls added later are not covered.
            cont.MouseCaptureChanged += cont_Click;
            foreach (System.Windows.Forms.Control c in cont.Controls)
            {
                AddClickEvent(c);
            }
        }

        /// <summary>
        /// 页面所有控件部分要加的全局事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cont_Click(object sender, EventArgs e)
        {
            //段选择框的时候,在非按钮区域点击段选择框区域时候隐藏段选择框,点击按钮的时候不隐藏,开关按钮控件重新定义事件
            if (_SelectSectionsPanel.Visible && sender != this.button1)
            {
                // Hides the section panel on any capture change except one from button1.
                _SelectSectionsPanel.Visible = false;
            }
            //隐藏下拉框
            if (tvDlg.Visible == true)
            {
                // Also closes the group tree dropdown.
                tvDlg.Visible = false;
            } 
        }
       
        /// <summary>
        /// Handles every button on the section panel; after acting, it always rebuilds the section
        /// text, even for CLOSE.
        /// </summary>
        public void bt_Click(object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.Button)
            {
                System.Windows.Forms.Button _tmp = (System.Windows.Forms.Button)sender;
                if (_tmp.Name == "CLOSE")//关闭，隐藏段选择框
                {
                    _SelectSectionsPanel.Visible = false;
                }
                else if (_tmp.Name == "ALL")//全选
                {
                    foreach (System.Windows.Forms.Button _bt in this._SelectSectionsPanel.Controls)
                    {
                        // Only buttons whose name starts with "i" are section buttons; every
                        // control on the panel is a Button, so the foreach cast holds.
                        if (_bt.Name.Substring(0, 1) == "i")
                        {
                            _bt.BackColor = System.Drawing.Color.Green;
                        }
                    }
                }
                else if (_tmp.Name == "ZERO")//全取消
                {
                    foreach (System.Windows.Forms.Button _bt in this._SelectSectionsPanel.Controls)
                    {
                        if (_bt.Name.Substring(0, 1) == "i")
                        {
                            _bt.BackColor = System.Drawing.Color.Cyan;
                        }
                    }
                }
                else//按选择选项
                {//非全选、取消和关闭选项
                    // Toggles a single section between green (selected) and cyan (not selected).
                    if (_tmp.BackColor == System.Drawing.Color.Green)
                    {
                        _tmp.BackColor = System.Drawing.Color.Cyan;
                    }
                    else if (_tmp.BackColor == System.Drawing.Color.Cyan)
                    {
                        _tmp.BackColor = System.Drawing.Color.Green;
                    }
                }
            }
            //更改文本显示内容
            string _text = String.Empty;
            // Joins the green section numbers in control order, which is ascending, e.g. with 1, 3
            // and 5 green the text becomes "1,3,5"; with none green it is empty.
            foreach (System.Windows.Forms.Button _bt in this._SelectSectionsPanel.Controls)
            {
                if (_bt.Name.Substring(0, 1) == "i" && _bt.BackColor == System.Drawing.Color.Green)
                {
                    if (_text != String.Empty)
                    {
                        _text += ",";
                    }
                    _text += _bt.Text;
                }
            }
            this.tBSearchSections.Text = _text;
        }
        
        #region 事件
        /// <summary>
        /// Creates the borderless, topmost tree dialog used as the group dropdown, routes its
        /// selection and key events back here, and wires the remaining button and menu handlers.
        /// </summary>
        private void RegionEvetn()
        {
            // tvDlg must exist before Load, because cont_Click, the Load handler and the key
            // handler all use it.
            tvDlg = new TORNEVIO.Common.TreeViewDlg();
            tvDlg.FormBorderStyle = FormBorderStyle.None;
            tvDlg.TopMost = true;
            tvDlg.SelectChanged += new System.EventHandler(comboBoxTreeViewSelectChanged);
            tvDlg.TVKeyDown += new System.Windows.Forms.KeyEventHandler(comboBoxTreeEdt_KeyDown);

            // FormatControl and the tree filling run on Load.
            Load += new System.EventHandler(ScreenDialog_Load);
           
            this.btnSearch.Click += new System.EventHandler(btnSearch_Click);
            this.btnSearchClear.Click += new System.EventHandler(btnSearchClear_Click);
            this.itemAllCheck.Click += new System.EventHandler(itemAllCheck_Click);
            this.itemAllCancel.Click += new System.EventHandler(itemAllCancel_Click);
            this.itemAllCheckOfPage.Click += new System.EventHandler(itemAllCheckOfPage_Click);
            this.itemAllCancelOfPage.Click += new System.EventHandler(itemAllCancelOfPage_Click);
            this.btnYes.Click += new System.EventHandler(btnYes_Click);
        }
    

        /// <summary>
        /// Builds a key such as "select abc&amp;1,3&amp;2&amp;GroupName" from the name box, the
        /// section text, the audit index and the group text; GetAllCount only compares and stores
        /// it.
        /// </summary>
        private string GetInSQLParam()
        {
            string sTemp = "select " + this.txtSearchName.Text + "&" + this.tBSearchSections.Text+ "&" + cmbAuditState.SelectedIndex.ToString()+"&" + comboBoxTreeEdt.Text;
            
            return sTemp;
        }

        /// <summary>
        /// Runs both queries, expands each authorised section range into one row per selected
        /// section, merges in the existing program records, and filters the rows by _BoundFlag. It
        /// returns the row count and leaves the rows in D_LastSectionData. A null DataSet from
        /// either query throws with the service's error text.
        /// </summary>
        private int GetAllCount(string sInSql)
        {
            // Same key and an existing cache reuse the earlier rows, including any Selected ticks.
            if (sInSql == s_LastInSql && D_LastSectionData != null)
            {
                return D_LastSectionData.Rows.Count;
            }

            s_LastInSql = sInSql;
            
            string nErrorInfo = string.Empty;
            //取得授权表的列表
            TORNEVIO.SendService.SendService client = new TORNEVIO.SendService.SendService();//本地SendService对象
            string sql = string.Empty;
            // Single quotes are doubled before the values are placed inside SQL string literals.
            string sScreenName = _ScreenName.Replace("'", "''");
            string sGroupCode = _GroupCode.Replace("'", "''");
            //取得授权的场屏的支持段情况
            string strWhere = string.Empty;
            // Screen name matches anywhere in the name; group code matches as a prefix, so child
            // codes that start with it are included.
            if (_ScreenName != string.Empty)
                strWhere = " and B.ScreenName like '%" + sScreenName + "%'";

            if (_GroupCode != string.Empty)
                strWhere = strWhere + " and B.GroupCode like '" + sGroupCode + "%'";

            //判断全局添加节目还是場屏页面添加节目,以及添加节目场屏类型是否符合要求
            if (ProgramTypeA == 2)//全局添加
            {
                // Global add: every screen section the user is authorised for, with no size or
                // type restriction.
                sql = "select A.ScreenID AS ScreenID," +
                    "A.SectionID_Start AS SectionID_Start," +
                     "A.SectionID_End AS SectionID_End," +
                     "B.ScreenName AS ScreenName," +
                    "B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,B.DeviceType AS DeviceType,B.GroupCode AS GroupCode,C.GroupName AS GroupName from R_SectionFieldUser A,M_Screen B,M_GroupCode C where A.UserID='" + LoginUserID + "' and A.ScreenID=B.ScreenID" + strWhere + " and B.GroupCode=C.GroupCode order by ScreenID,SectionID_Start";//添加节目场屏无限制
            }
            else//複製新增
            {
                // Other modes: the screen's width, height, device type and screen type must equal
                // the Program* properties, so callers must set those before searching.
                sql = "select A.ScreenID AS ScreenID,A.SectionID_Start AS SectionID_Start,A.SectionID_End AS SectionID_End,B.ScreenName AS ScreenName" +
                    ",B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,B.DeviceType AS DeviceType,B.GroupCode AS GroupCode,C.GroupName AS GroupName from R_SectionFieldUser A,M_Screen B,M_GroupCode C where A.UserID='" + LoginUserID + "' and A.ScreenID=B.ScreenID and B.Width=" + ProgramWidth + " and B.Height=" +
                    ProgramHeight + " and B.DeviceType=" + ProgramDevice + " and B.ScreenType=" + ProgramColor + strWhere + " and B.GroupCode=C.GroupCode order by ScreenID,SectionID_Start";//添加节目场屏限制需严格匹配宽高,设备类型,颜色
            }
            DataSet ds = ConfigHelper.CovertBytesToDateSet(client.ExceSQLBin(sql, ref nErrorInfo));
            if (ds == null)
            {
                throw new Exception(nErrorInfo);
            }
            
            // The typed table lacks these columns, so they are added here; Selected is bool, so
            // the 0 and 1 written later are stored as false and true.
            D_LastSectionData = new BllService.M_Screen.M_ScreenSearchDataTable();
            D_LastSectionData.Columns.Add("GroupCode", typeof(String));
            D_LastSectionData.Columns.Add("GroupName", typeof(String));
            D_LastSectionData.Columns.Add("BoundFlag", typeof(int));
            D_LastSectionData.Columns.Add("Selected", typeof(bool));
            // ScreenID is opened for writing only while rows are filled, then locked again.
            D_LastSectionData.ScreenIDColumn.ReadOnly = false;
            //添加所有的授权段到datatable中,场屏信息赋值,节目信息暂时为空
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int nScreenID = (int)dr["ScreenID"];
                int secStart = (int)dr["SectionID_Start"];
                int secEnd = (int)dr["SectionID_End"];
                string screenName = dr["ScreenName"].ToString();
                int w = (int)dr["Width"];
                int h = (int)dr["Height"];
                int device = (int)dr["DeviceType"];
                int color = (int)dr["ScreenType"];
                string groupCode = dr["GroupCode"].ToString();
                string groupName = dr["GroupName"].ToString();
                // Each authorised range becomes one row per section, e.g. start 3 and end 5 give
                // sections 3, 4 and 5, minus any section not marked in _isSelectSections.
                for (int i = secStart; i <= secEnd; i++)
                {
                    if (_isSelectSections[i] == false) //jump disable section
                    {
                        continue;
                    }
                    //添加到datatable
                    M_Screen.M_ScreenSearchRow drScreenSearch;
                    drScreenSearch = D_LastSectionData.AddM_ScreenSearchRow(0,
                                                                            screenName,
                                                                            w,
                                                                            h,
                                                                            device,
                                                                            color,
                                                                            i,
                                                                            1,
                                                                            0,
                                                                            string.Empty,
                                                                            99,
                                                                            0);
                    drScreenSearch.ScreenID = nScreenID;
                    drScreenSearch.SetProgramIDNull();
                    drScreenSearch["GroupCode"] = groupCode;
                    drScreenSearch["GroupName"] = groupName;
                    drScreenSearch["BoundFlag"] = 1;//0:非特定,1初始化未绑定节目，2初始化已绑定节目
                    // Rows start unticked.
                    drScreenSearch["Selected"] = 0;
                }

            }
            D_LastSectionData.ScreenIDColumn.ReadOnly = true;
            ds.Dispose();

            //取得授权的场屏对应的已设置段的种类和数量信息
            string strFile = string.Empty;
            strWhere = string.Empty;
            if (_ScreenName != string.Empty)
                strWhere = " and X.ScreenName like '%" + sScreenName + "%'";

            if (_GroupCode != string.Empty)
                strWhere = strWhere + " and X.GroupCode like '" + sGroupCode + "%'";

            // When a name or group filter exists, M_Screen is joined as X so that the
            // existing-record query is filtered the same way.
            if (strWhere != string.Empty)
            {
                strWhere = " and B.ScreenID=X.ScreenID" + strWhere;
                strFile = ",M_Screen X";
            }
            // Three parts joined with UNION ALL: records whose program belongs to a group, records
            // whose program has no group (GroupID ''), and records with no program; all are
            // ordered by ScreenID and SectionID for the merge below.
            sql = @"
(select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,C.ProgramName AS ProgramName,D.GroupID AS GroupID from R_SectionFieldUser A,R_ScreenProgram B,M_Program C,R_ProgramGroup D" + strFile + " where A.UserID='" + LoginUserID + 
"' and A.ScreenID=B.ScreenID" + strWhere +

" and (not (B.ProgramID is null)) and B.SectionID>=A.SectionID_Start " +
"and B.SectionID<=A.SectionID_End and B.ProgramID=C.ProgramID and B.ProgramID=D.ProgramID) UNION ALL (select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,C.ProgramName AS ProgramName,'' AS GroupID from R_SectionFieldUser A,R_ScreenProgram B,M_Program C" + strFile + " where A.UserID='" + LoginUserID +
"' and A.ScreenID=B.ScreenID" + strWhere + 
" and (not (B.ProgramID is null)) and B.SectionID>=A.SectionID_Start and B.SectionID<=A.SectionID_End " +
"and B.ProgramID=C.ProgramID and (not B.ProgramID in (select ProgramID from R_ProgramGroup)))";//本身没有分组
            //额外处理节目为空场屏
            sql = sql + " UNION ALL (select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,'' AS ProgramName,'' AS GroupID from R_SectionFieldUser A,R_ScreenProgram B" + strFile + " where A.UserID='" + LoginUserID +
                    "' and A.ScreenID=B.ScreenID" + strWhere + " and B.ProgramID is null and B.SectionID>=A.SectionID_Start and B.SectionID<=A.SectionID_End) order by ScreenID,SectionID";

            ds = ConfigHelper.CovertBytesToDateSet(client.ExceSQLBin(sql, ref nErrorInfo));
            if (ds == null)
            {
                throw new Exception(nErrorInfo);
            }


            // AuditState and IsExists are unlocked for the merge and locked again after it.
            D_LastSectionData.AuditStateColumn.ReadOnly = false;
            D_LastSectionData.IsExistsColumn.ReadOnly = false;
            DataTable dtExists = ds.Tables[0];
            DataTable dtSearch = D_LastSectionData;
            // The merge runs only when both tables have rows; otherwise every expanded section row
            // is returned as built.
            if (dtExists.Rows.Count > 0 && dtSearch.Rows.Count > 0)
            {
                int iExistsRow = 0;
                int iSearchRow = 0;
                int iExistsScreenNo = -1;
                int iExistsSectionNo = -1;
                int iSearchScreenNo = -1;
                int iSearchSectionNo = -1;
                DataRow dr;
                BllService.M_Screen.M_ScreenSearchRow drData;
                // Walks two lists sorted by screen then section. Rows are removed at iSearchRow
                // without advancing it, because the next row moves into that index. Example:
                // search rows (5,1), (5,2), (5,3) and one record (5,2) with audit state 0. With
                // flag 0 all three stay and (5,2) gets BoundFlag 2; with flag 1, (5,1) and (5,3)
                // remain; with flag 2 only (5,2) remains.
                while (true)
                {
                    dr = dtExists.Rows[iExistsRow];
                    iExistsScreenNo = (int)dr["ScreenID"];
                    drData = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[iSearchRow];
                    iSearchScreenNo = drData.ScreenID;
                    if (iExistsScreenNo == iSearchScreenNo)
                    {
                        iExistsSectionNo = (int)dr["SectionID"];
                        iSearchSectionNo = drData.SectionID;
                        if (iExistsSectionNo == iSearchSectionNo)
                        {
                            // A section present in both lists is the matched case; its existing
                            // record decides whether the row stays.
                            drData.IsExists = 0;
                            switch ((int)dr["AuditState"])
                            {
                                // Audit states 2 and 4 always drop the section, whatever the
                                // filter.
                                case 2:
                                    //审核成功后需要被排除
                                    D_LastSectionData.Rows.Remove(drData);
                                    break;
                                case 4:
                                    //发送中 需要被排除
                                    D_LastSectionData.Rows.Remove(drData);
                                    break;
                                default:
                                    // For "all" or "bound only", the row takes the record's
                                    // program, group and audit state; a record with a null
                                    // ProgramID keeps only its audit state.
                                    if (_BoundFlag != 1)
                                    {
                                        drData["BoundFlag"] = 2;
                                        if (!(dr["ProgramID"] is DBNull))
                                        {
                                            drData.ProgramID = (int)dr["ProgramID"];
                                            drData.ProgramName = (dr["ProgramName"]).ToString();
                                            drData.GroupID = (int)dr["GroupID"];
                                        }
                                        drData.AuditState = (int)dr["AuditState"];
                                        drData = null;
                                        //移动到下一行
                                        iSearchRow++;

                                    }
                                    else
                                    {
                                        //待排除
                                        D_LastSectionData.Rows.Remove(drData);
                                    }
                                    break;
                            }
                            // Each record is used at most once, so the record index always
                            // advances after a match.
                            iExistsRow++;
                        }
                        else if (iExistsSectionNo < iSearchSectionNo)
                        {
                            iExistsRow++;
                        }
                        else
                        {
                            // The search row's section has no record; "bound only" drops it and
                            // other filters keep it as unbound.
                            if (_BoundFlag == 2)
                            {
                                D_LastSectionData.Rows.Remove(drData);
                            }
                            else
                            {
                                iSearchRow++;
                            }
                        }
                    }
                    else if (iExistsScreenNo < iSearchScreenNo)
                    {
                        // Records for a screen not in the search list are skipped.
                        iExistsRow++;
                    }
                    else
                    {
                        if (_BoundFlag == 2)
                        {
                            D_LastSectionData.Rows.Remove(drData);
                        }
                        else
                        {
                            iSearchRow++;
                        }
                    }
                    //换行
                    if (iSearchRow >= dtSearch.Rows.Count)
                    {
                        // Every search row has been handled.
                        break;
                    }
                    else
                    {
                        // Records ran out first: with "bound only", every remaining search row has
                        // no record and is removed; other filters keep them.
                        if (iExistsRow >= dtExists.Rows.Count)
                        {
                            if (_BoundFlag == 2)
                            {
                                if (D_LastSectionData.Rows.IndexOf(drData) >= 0)
                                {
                                    D_LastSectionData.Rows.Remove(drData);
                                }
                                if (iSearchRow < dtSearch.Rows.Count)
                                {
                                    drData = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[iSearchRow];
                                }
                                if (D_LastSectionData.Rows.IndexOf(drData) >= 0)
                                {
                                    D_LastSectionData.Rows.Remove(drData);
                                }
                                // Removing at the same index empties the tail one row at a time
                                // until the count reaches iSearchRow.
                                while (iSearchRow < dtSearch.Rows.Count)
                                {
                                    drData = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[iSearchRow];
                                    D_LastSectionData.Rows.Remove(drData);
                                }

                            }
                            break;
                        }
                    }
                }
            }
            D_LastSectionData.AuditStateColumn.ReadOnly = true;
            D_LastSectionData.IsExistsColumn.ReadOnly = true;
            ds.Dispose();
            // The filtered count is what the grid uses for paging.
            return D_LastSectionData.Rows.Count;
            }

        /// <summary>
        /// Serves one page by importing cache rows from nStartRowNO up to nRowCount of them,
        /// stopping at the end of the cache. Errors go to nErrorInfo and a partial page is still
        /// returned.
        /// </summary>
        private DataSet GetRowInfoOfPage(string sInSql, int nStartRowNO, int nRowCount, ref string nErrorInfo)
        {
            BllService.M_Screen.M_ScreenSearchDataTable dtPage = new M_Screen.M_ScreenSearchDataTable();
            dtPage.Columns.Add("GroupCode", typeof(String));
            dtPage.Columns.Add("GroupName", typeof(String));
            dtPage.Columns.Add("BoundFlag", typeof(int));
            // Here Selected is int, so the imported true/false becomes 1/0, which matches the
            // checkbox TrueValue "1" and the int cast in dgvTerminal_CellClick.
            dtPage.Columns.Add("Selected", typeof(int));
            //数据复制
            if (dtPage != null)
            {

                try
                {
                    //往数据集中添加新数据
                    for (int i = nStartRowNO; i < nStartRowNO + nRowCount; i++)
                    {
                        // Indices past the cache end are skipped, so the last page can be short.
                        if (D_LastSectionData.Rows.Count > i)
                        {
                            TORNEVIO.BllService.M_Screen.M_ScreenSearchRow dr = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[i];
                            dtPage.ImportRow(dr);
                        }
                    }
                    // Set only after a successful copy; the check menus and cell clicks rely on it
                    // to find cache rows.
                    iLastStartNo = nStartRowNO;
                }
                catch (Exception ee)
                {
                    nErrorInfo = ee.Message;
                }
            }


            DataSet ds = new DataSet();
            ds.Tables.Add(dtPage);
            
            return ds;

        }
        #endregion
      
        /// <summary>
        /// 窗体载入时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenDialog_Load(object sender, EventArgs e)
        {
            FormatControl();//在载入界面的时候初始化除组合框内容外其他控件内容
            // Passes the dropdown's tree to InitCurrGroupPower before a node is selected.
            TORNEVIO.Common.LoginUserInfo _LoginUserInfo = LoginUserInfo.getInstance();
            _LoginUserInfo.InitCurrGroupPower(this.tvDlg.tView, false);
                // Assumes the tree has at least one node; an empty tree throws here.
                this.tvDlg.tView.SelectedNode = this.tvDlg.tView.Nodes[0];
           
            
        }

        /// <summary>
        /// A negative state shows the rank warning; any other value, including null, shows the
        /// general error. Either way the dialog result becomes No.
        /// </summary>
        private void ExeStateError(int? state)
        {
            if (state < 0 && state != null)
            {
                new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty).ShowDialog(this);
            }
            else
            {
                new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty).ShowDialog(this);
            }
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Width, height, device and colour filters used by GetAllCount whenever ProgramTypeA is
        /// not 2.
        /// </summary>
        public int ProgramWidth { get; set; }
        public int ProgramHeight { get; set; }
        public int ProgramDevice { get; set; }
        public int ProgramColor { get; set; }
        /// <summary>
        /// Only the value 2 changes the query; every other value applies the strict size and type
        /// match.
        /// </summary>
        public int ProgramTypeA { get; set; }//0：全局增加节目，1：按场屏增加节目，2：全局添加
        /// <summary>
        /// The search inputs must be copied into fields before InitSQLStr, because the grid's
        /// callbacks read those fields rather than the controls.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sInSql = GetInSQLParam();
            //记录用户操作的屏面段相关信息
            foreach (System.Windows.Forms.Button _bt in this._SelectSectionsPanel.Controls)
            {
                if (_bt.Name.Substring(0, 1) == "i")
                {
                    if (_bt.BackColor == System.Drawing.Color.Green)
                    {
                        // Button text is the section number, so it indexes _isSelectSections
                        // directly.
                        _isSelectSections[int.Parse(_bt.Text)] = true;
                    }
                    else
                    {
                        _isSelectSections[int.Parse(_bt.Text)] = false;
                    }
                }
            }
            _ScreenName = string.Empty;
            if (this.txtSearchName.Text.Trim().Length > 0)
                _ScreenName = this.txtSearchName.Text.Trim();

            _GroupCode = string.Empty;
            // Tag must be a GroupPower, or the cast throws.
            if (this.tvDlg.tView.SelectedNode != null)
                _GroupCode = ((TORNEVIO.Common.GroupPower)this.tvDlg.tView.SelectedNode.Tag).GroupCode;

            // The combo index becomes the filter: 0 all, 1 unbound, 2 bound.
            _BoundFlag = this.cmbAuditState.SelectedIndex;
            //根据查询条件进行相关数据的查询显示
            dgvTerminal.InitSQLStr(sInSql);
        }


        /// <summary>
        /// Resets only the controls: no search is run and the cached result stays until the next
        /// search.
        /// </summary>
        private void btnSearchClear_Click(object sender, EventArgs e)
        {
            this.txtSearchName.Text = string.Empty;
            //重置所有的选择段
            foreach (System.Windows.Forms.Button _bt in this._SelectSectionsPanel.Controls)
            {
                if (_bt.Name.Substring(0, 1) == "i")
                {
                    _bt.BackColor = System.Drawing.Color.Cyan;
                }
            }
            // After a clear no section is green, so a search with these inputs skips every section
            // and the grid has no rows.
            this.tBSearchSections.Text = string.Empty;
            cmbAuditState.SelectedIndex = 0;
            this.tvDlg.tView.SelectedNode = this.tvDlg.tView.Nodes[0];
        }
        /// <summary>
        /// 菜单全部选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemAllCheck_Click(object sender, EventArgs e)
        {
            // Ticks every cached row, not just the visible page, then asks the grid to refresh
            // from the cache.
            if (D_LastSectionData != null && D_LastSectionData.Rows.Count > 0)
            {
                foreach (BllService.M_Screen.M_ScreenSearchRow dr in D_LastSectionData.Rows)
                {
                    dr["Selected"] = 1;
                }
            }
            dgvTerminal.FlushSelfData();
        }

        /// <summary>
        /// Clears the tick on every cached row, then refreshes the grid.
        /// </summary>
        private void itemAllCancel_Click(object sender, EventArgs e)
        {
            if (D_LastSectionData != null && D_LastSectionData.Rows.Count > 0)
            {
                foreach (BllService.M_Screen.M_ScreenSearchRow dr in D_LastSectionData.Rows)
                {
                    dr["Selected"] = 0;
                }
            }
            dgvTerminal.FlushSelfData();
        }

        /// <summary>
        /// Only the rows of the current page are changed.
        /// </summary>
        private void itemAllCheckOfPage_Click(object sender, EventArgs e)
        {
            if (dgvTerminal.Rows.Count > 0)
            {
                // Maps grid rows to cache rows by offset, e.g. with iLastStartNo 20 and 10 rows
                // shown it ticks cache rows 20 to 29.
                for (int i = iLastStartNo; i < iLastStartNo + dgvTerminal.Rows.Count; i++)
                {
                    BllService.M_Screen.M_ScreenSearchRow dr = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[i];
                    dr["Selected"] = 1;
                }

            }
            dgvTerminal.FlushSelfData();
        }

        /// <summary>
        /// Same mapping as itemAllCheckOfPage_Click, clearing the ticks instead.
        /// </summary>
        private void itemAllCancelOfPage_Click(object sender, EventArgs e)
        {
            if (dgvTerminal.Rows.Count > 0)
            {
                for (int i = iLastStartNo; i < iLastStartNo + dgvTerminal.Rows.Count; i++)
                {
                    BllService.M_Screen.M_ScreenSearchRow dr = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[i];
                    dr["Selected"] = 0;
                }

            }
            dgvTerminal.FlushSelfData();
        }
        /// <summary>
        /// Result table filled by btnYes_Click; it stays null if no search was run.
        /// </summary>
        private BllService.M_Screen.M_ScreenSearchDataTable _ScreenList;
        /// <summary>
        /// Read by the caller after the dialog returns Yes.
        /// </summary>
        public BllService.M_Screen.M_ScreenSearchDataTable ScreenList
        {
            get { return _ScreenList; }
            set { _ScreenList = value; }
        }

        /// <summary>
        /// 按所有页面中选中的项返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Collects ticked rows from every page; btnYes's DialogResult then closes the form.
            if (D_LastSectionData != null)
            {
                _ScreenList = new BllService.M_Screen.M_ScreenSearchDataTable();
                //添加选中数据，并把数据的审核状态设置为新建
                D_LastSectionData.AuditStateColumn.ReadOnly = false;

                foreach (TORNEVIO.BllService.M_Screen.M_ScreenSearchRow r in D_LastSectionData.Rows)
                {
                    string s = r["Selected"].ToString();
                    // The cache's Selected column is bool, so a ticked row's text is "True".
                    if (s.ToUpper().Equals("TRUE"))
                    {
                        // The returned rows get audit state 0, which the audit list labels 新建.
                        r.AuditState = 0;
                        _ScreenList.ImportRow(r);
                    }
                }

                D_LastSectionData.AuditStateColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// Separate topmost form used as the group dropdown; it is shown and hidden rather than
        /// recreated.
        /// </summary>
        private TreeViewDlg tvDlg;
        /// <summary>
        /// Toggles the dropdown, placing it just under the group panel in screen coordinates.
        /// </summary>
        private void comboBoxTreeBtn_Click(object sender, System.EventArgs e)
        {
            if (tvDlg.Visible == false)
            {
                // With the designer panel size of 140 × 22 this gives 180 × 550.
                tvDlg.Width = comboBoxTreePanel.Width + 40;
                tvDlg.Height = comboBoxTreePanel.Height * 25;
                // The point is converted to screen coordinates because tvDlg is a separate
                // top-level form.
                System.Drawing.Point p = comboBoxTreePanel.PointToScreen(new System.Drawing.Point(0, comboBoxTreePanel.Height));
                tvDlg.Top = p.Y;
                tvDlg.Left = p.X;
                tvDlg.TopMost = true;
                tvDlg.Visible = true;
            }
            else
                tvDlg.Visible = false;

        }

        /// <summary>
        /// Finds and selects the first tree node whose group code and group name both start with keystr
        /// </summary>
        /// <param name="keystr">Search key</param>
        /// <param name="nTreeNodes">Nodes to search</param>
        /// <returns>1 if found, otherwise -1</returns> 
        public int LocatItmeOfTreeView(string keystr, System.Windows.Forms.TreeNodeCollection nTreeNodes)
        {
            // Depth-first search; a node matches only if both its group code and group name start
            // with keystr. A node with a null Tag is skipped together with all of its children.
            int nAnswer = (-1);
            foreach (System.Windows.Forms.TreeNode node in nTreeNodes)
            {
                // Only tagged nodes are cast, and the cast requires the Tag to be a GroupPower.
                if (node.Tag != null)
                {
                    GroupPower group = (GroupPower)node.Tag;
                    if (group.GroupCode.StartsWith(keystr) && group.GroupName.StartsWith(keystr))
                    {
                        node.Expand();
                        node.EnsureVisible();
                        node.TreeView.SelectedNode = node;
                        nAnswer = (1);
                        break;
                    }
                    // When a child matches, the parent is expanded and the search stops, so the
                    // first match in tree order wins.
                    if (node.Nodes.Count > 0)
                    {
                        nAnswer = LocatItmeOfTreeView(keystr, node.Nodes);
                        if (nAnswer == 1)
                        {
                            node.Expand();
                            break;
                        }
                    }
                }
            }

            return nAnswer;
        }

        /// <summary>
        /// Copies the selected group's name into the read-only edit box.
        /// </summary>
        private void comboBoxTreeViewSelectChanged(object sender, System.EventArgs e)
        {
            if (tvDlg.tView.SelectedNode != null && tvDlg.tView.SelectedNode.Tag is GroupPower)
            {
                GroupPower gp = (GroupPower)tvDlg.tView.SelectedNode.Tag;
                comboBoxTreeEdt.Text =gp.GroupName;
            }
        }
 
        /// <summary>
        /// Re-entry guard for the key handler, which can be reached from both the edit box and the
        /// tree through TVKeyDown.
        /// </summary>
        private bool b_IsSelfComboTreeChanged = false;
        /// <summary>
        /// Digit keys search the tree by prefix, Down moves focus into the tree, and Backspace from
        /// the tree returns focus to the edit box.
        /// </summary>
        private void comboBoxTreeEdt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key values 48 to 57 are the top-row digits 0 to 9.
            if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                if (!b_IsSelfComboTreeChanged)
                {
                    b_IsSelfComboTreeChanged = true;
                    // Appends the typed digit to the current text, e.g. "12" plus 3 gives "123".
                    // With a selection, the text from the selection start onward is replaced by
                    // the digit.
                    string partKeyString = this.comboBoxTreeEdt.Text.Trim() + (char)e.KeyValue;
                    if (this.comboBoxTreeEdt.SelectionLength > 0)
                    {
                        partKeyString = this.comboBoxTreeEdt.Text.Trim().Substring(0, this.comboBoxTreeEdt.SelectionStart) + (char)e.KeyValue;
                    }
                    // The dropdown is opened first so that the match is visible; focus is then
                    // returned to the edit box.
                    if (!this.tvDlg.Visible)
                    {
                        this.comboBoxTreeBtn_Click(sender, e);
                        this.comboBoxTreeEdt.Focus();
                    }
                    int searchResult = -1;
                    if (partKeyString.Length >= 1)
                    {
                        // A hit selects the node, and the tree's selection event rewrites the edit
                        // text.
                        searchResult = LocatItmeOfTreeView(partKeyString, tvDlg.tView.Nodes);
                        if (searchResult >= 0)
                        {
                            string tmp = this.comboBoxTreeEdt.Text;
                            this.comboBoxTreeEdt.Focus();
                            // Highlights the part of the new text after the typed prefix, in the
                            // manner of autocomplete.
                            this.comboBoxTreeEdt.SelectionStart = partKeyString.Length;
                            this.comboBoxTreeEdt.SelectionLength = tmp.Length - partKeyString.Length;
                            // The key is marked handled so that the digit is not also typed; if
                            // the flags were not yet set, negating them sets them.
                            e.SuppressKeyPress = !e.SuppressKeyPress;
                            e.Handled = !e.Handled;
                        }
                    }
                    // With no match, focus stays on the edit box.
                    if (searchResult < 0)
                    {
                        this.ActiveControl = this.comboBoxTreeEdt;
                    }

                    b_IsSelfComboTreeChanged = false;
                }
                // Keeps the dropdown open while digits are typed.
                if (!this.tvDlg.Visible)
                {
                    this.tvDlg.Visible = true;
                }
            }
            // Key value 40 is Down; it activates the dropdown form and focuses its tree.
            if (e.KeyValue == 40 && this.tvDlg.Visible == true) //down
            {
                this.tvDlg.Activate();
                this.tvDlg.tView.Focus();
            }
            // Key value 8 is Backspace; when it arrives from the tree, focus returns to the edit
            // box with all text selected.
            if (e.KeyValue == 8 && sender != this.comboBoxTreeEdt)
            {
                this.Activate();
                this.comboBoxTreeEdt.Focus();
                this.comboBoxTreeEdt.SelectAll();
            }
        }

        /// <summary>
        /// Keeps the open dropdown aligned under the group panel while the dialog moves.
        /// </summary>
        void ScreenDialog_Move(object sender, EventArgs e)
        {
            if (this.tvDlg.Visible == true)
            {
                System.Drawing.Point p = comboBoxTreePanel.PointToScreen(new System.Drawing.Point(0, comboBoxTreePanel.Height));
                tvDlg.Top = p.Y;
                tvDlg.Left = p.X;
            }
        }

        /// <summary>
        /// The dropdown is a separate form, so it is hidden explicitly when the dialog closes.
        /// </summary>
        void ScreenDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.tvDlg.Visible == true)
            {
                this.tvDlg.Visible = false;
            }
        }
        #region 段选择框按钮事件
        /// <summary>
        /// 段选择框开关段分布画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens or closes the section panel; button1 is excluded in cont_Click so this toggle
            // is not undone.
            _SelectSectionsPanel.Visible = !_SelectSectionsPanel.Visible;
        }
        #endregion

        /// <summary>
        /// Clicks on column 0 toggle the tick in both the page table and the cache, so it survives
        /// paging and reaches btnYes_Click.
        /// </summary>
        private void dgvTerminal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTerminal.DataSource != null && e.ColumnIndex == 0 && e.RowIndex >=0)
            {
                // The page table's Selected column is int, so the cast reads 0 or 1.
                int selected = (int)((DataRowView)dgvTerminal.Rows[e.RowIndex].DataBoundItem).Row["Selected"];
                // The cache row is found by offset, e.g. page start 20 and grid row 3 give cache
                // row 23.
                BllService.M_Screen.M_ScreenSearchRow dr = (BllService.M_Screen.M_ScreenSearchRow)D_LastSectionData.Rows[iLastStartNo + e.RowIndex];
                if (selected == 0)
                {
                    // The grid cell and the cache are written separately because the page holds
                    // copies of the cache rows.
                    dgvTerminal.Rows[e.RowIndex].Cells["colSelected"].Value = 1;
                    dr["Selected"] = 1;
                }
                else
                {
                    dgvTerminal.Rows[e.RowIndex].Cells["colSelected"].Value = 0;
                    dr["Selected"] = 0;
                }
            }
        }
    }
}
