/*
 * Lets a user pick screen sections in a modal dialog and returns the picks through ScreenList. On
 * Load it queries the sections assigned to the login user, expands each start–end range into one
 * row per section in _AllSectionData, then merges in existing bindings by walking both sorted
 * lists together. Search filters that cached table in memory into _dtSearch, which the grid binds
 * to. Yes copies the selected rows into ScreenList with AuditState reset to 0. A separate
 * borderless TreeViewDlg serves as a drop-down for choosing a group, and the Program* properties
 * must be set before the dialog is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using TORNEVIO.Common;
using COM.Control;
using COM.Library;
using TORNEVIO.Model;
using TORNEVIO.BllService;
using TORNEVIO.SendService;
using M_ScreenSearchDataTable = TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable;
using M_ScreenSearchRow = TORNEVIO.BllService.M_Screen.M_ScreenSearchRow;
using SecuritySoapHeader = TORNEVIO.BllService.SecuritySoapHeader;


namespace TORNEVIO.Control
{
    public partial class ScreenDialog : Base
    {
        #region Form Init
        /// <summary>
        /// Web service client built in FormatVariable with the security header attached; only the
        /// background load path calls it.
        /// </summary>
        private BllService.BllService _client;
        private SecuritySoapHeader _header;
        /// <summary>
        /// One row per screen section the user may use, built once in ScreenDialog_Load; every
        /// search filters this table instead of querying again. It carries three extra columns:
        /// GroupCode, GroupName and BoundFlag (1 = no binding record matched, 2 = matched).
        /// </summary>
        private M_ScreenSearchDataTable _AllSectionData;
        /// <summary>
        /// Borderless top-most form that acts as the drop-down list of the group selector. It is
        /// created once in RegionEvetn and shown or hidden rather than recreated.
        /// </summary>
        private TreeViewDlg tvDlg;
        /// <summary>
        /// Re-entry guard for comboBoxTreeEdt_KeyDown, which also runs for key presses forwarded
        /// from the tree popup and can change the tree selection while it runs.
        /// </summary>
        private bool b_IsSelfComboTreeChanged;

        private IContainer components;
        private Label lblSearchName;
        private TextBox txtSearchName;
        private Label lblSearchIndex;
        private ComboBox cmbSearchIndex;
        private Button btnSearch;
        private GroupBox grpSearchList;
        private GroupBox grpCmdList;
        private GroupBox grpScreenList;
        private DataGridViewEx dgvTerminal;
        private Button btnYes;
        private Button btnSearchClear;
        private ContextMenuStrip mnuGrid;
        private ToolStripMenuItem itemAllCheck;
        private ToolStripMenuItem itemAllCancel;
        private ComboBox cmbAuditState;
        private Label lblAuditState;
        private Label lblGroup;
        private DataGridViewTextBoxColumn colScreenID;
        private DataGridViewTextBoxColumn colScreenName;
        private DataGridViewTextBoxColumn colSectionID;
        private DataGridViewTextBoxColumn colProgramID;
        private DataGridViewTextBoxColumn colProgramName;
        private DataGridViewTextBoxColumn colWidth;
        private DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel comboBoxTreePanel;
        private System.Windows.Forms.Button comboBoxTreeBtn;
        private System.Windows.Forms.TextBox comboBoxTreeEdt;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeviceType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScreenType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAuditState;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsExists;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; tvDlg is a separate form that is
            // merely hidden when this dialog closes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnYes and btnNo carry DialogResult values, so a click closes the modal
        /// dialog with Yes or No after any Click handlers run. The combo-box columns use
        /// DisplayStyle Nothing, so they show the looked-up text with no drop-down button. The
        /// IsExists and IsChecked check columns map "1"/"0" to checked/unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearchName = new System.Windows.Forms.Label();
            this.txtSearchName = new System.Windows.Forms.TextBox();
            this.lblSearchIndex = new System.Windows.Forms.Label();
            this.cmbSearchIndex = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grpSearchList = new System.Windows.Forms.GroupBox();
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
            this.dgvTerminal = new TORNEVIO.Common.DataGridViewEx();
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
            this.mnuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSearchList.SuspendLayout();
            this.comboBoxTreePanel.SuspendLayout();
            this.grpCmdList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpScreenList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).BeginInit();
            this.mnuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(24, 46);
            this.lblSearchName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(130, 24);
            this.lblSearchName.TabIndex = 0;
            this.lblSearchName.Text = "SearchName";
            // 
            // txtSearchName
            // 
            this.txtSearchName.Location = new System.Drawing.Point(166, 40);
            this.txtSearchName.Margin = new System.Windows.Forms.Padding(6);
            this.txtSearchName.Name = "txtSearchName";
            this.txtSearchName.Size = new System.Drawing.Size(196, 35);
            this.txtSearchName.TabIndex = 1;
            // 
            // lblSearchIndex
            // 
            this.lblSearchIndex.AutoSize = true;
            this.lblSearchIndex.Location = new System.Drawing.Point(378, 46);
            this.lblSearchIndex.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSearchIndex.Name = "lblSearchIndex";
            this.lblSearchIndex.Size = new System.Drawing.Size(142, 24);
            this.lblSearchIndex.TabIndex = 2;
            this.lblSearchIndex.Text = "SearchIndex";
            // 
            // cmbSearchIndex
            // 
            this.cmbSearchIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchIndex.FormattingEnabled = true;
            this.cmbSearchIndex.Location = new System.Drawing.Point(532, 40);
            this.cmbSearchIndex.Margin = new System.Windows.Forms.Padding(6);
            this.cmbSearchIndex.Name = "cmbSearchIndex";
            this.cmbSearchIndex.Size = new System.Drawing.Size(186, 32);
            this.cmbSearchIndex.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(842, 90);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(150, 46);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // grpSearchList
            // 
            this.grpSearchList.Controls.Add(this.comboBoxTreePanel);
            this.grpSearchList.Controls.Add(this.lblGroup);
            this.grpSearchList.Controls.Add(this.cmbAuditState);
            this.grpSearchList.Controls.Add(this.lblAuditState);
            this.grpSearchList.Controls.Add(this.btnSearchClear);
            this.grpSearchList.Controls.Add(this.btnSearch);
            this.grpSearchList.Controls.Add(this.lblSearchName);
            this.grpSearchList.Controls.Add(this.cmbSearchIndex);
            this.grpSearchList.Controls.Add(this.txtSearchName);
            this.grpSearchList.Controls.Add(this.lblSearchIndex);
            this.grpSearchList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSearchList.Location = new System.Drawing.Point(0, 0);
            this.grpSearchList.Margin = new System.Windows.Forms.Padding(6);
            this.grpSearchList.Name = "grpSearchList";
            this.grpSearchList.Padding = new System.Windows.Forms.Padding(6);
            this.grpSearchList.Size = new System.Drawing.Size(1454, 160);
            this.grpSearchList.TabIndex = 5;
            this.grpSearchList.TabStop = false;
            this.grpSearchList.Text = "SearchList";
            // 
            // comboBoxTreePanel
            // 
            this.comboBoxTreePanel.Controls.Add(this.comboBoxTreeBtn);
            this.comboBoxTreePanel.Controls.Add(this.comboBoxTreeEdt);
            this.comboBoxTreePanel.Location = new System.Drawing.Point(532, 90);
            this.comboBoxTreePanel.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxTreePanel.Name = "comboBoxTreePanel";
            this.comboBoxTreePanel.Size = new System.Drawing.Size(280, 44);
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
            this.comboBoxTreeBtn.Location = new System.Drawing.Point(238, 0);
            this.comboBoxTreeBtn.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxTreeBtn.Name = "comboBoxTreeBtn";
            this.comboBoxTreeBtn.Size = new System.Drawing.Size(42, 44);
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
            this.comboBoxTreeEdt.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxTreeEdt.Name = "comboBoxTreeEdt";
            this.comboBoxTreeEdt.ReadOnly = true;
            this.comboBoxTreeEdt.Size = new System.Drawing.Size(280, 35);
            this.comboBoxTreeEdt.TabIndex = 0;
            this.comboBoxTreeEdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxTreeEdt_KeyDown);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(378, 100);
            this.lblGroup.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(142, 24);
            this.lblGroup.TabIndex = 8;
            this.lblGroup.Text = "GroupScreen";
            // 
            // cmbAuditState
            // 
            this.cmbAuditState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuditState.FormattingEnabled = true;
            this.cmbAuditState.Location = new System.Drawing.Point(166, 94);
            this.cmbAuditState.Margin = new System.Windows.Forms.Padding(6);
            this.cmbAuditState.Name = "cmbAuditState";
            this.cmbAuditState.Size = new System.Drawing.Size(196, 32);
            this.cmbAuditState.TabIndex = 7;
            // 
            // lblAuditState
            // 
            this.lblAuditState.AutoSize = true;
            this.lblAuditState.Location = new System.Drawing.Point(24, 100);
            this.lblAuditState.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblAuditState.Name = "lblAuditState";
            this.lblAuditState.Size = new System.Drawing.Size(130, 24);
            this.lblAuditState.TabIndex = 6;
            this.lblAuditState.Text = "AuditState";
            // 
            // btnSearchClear
            // 
            this.btnSearchClear.Location = new System.Drawing.Point(1004, 90);
            this.btnSearchClear.Margin = new System.Windows.Forms.Padding(6);
            this.btnSearchClear.Name = "btnSearchClear";
            this.btnSearchClear.Size = new System.Drawing.Size(150, 46);
            this.btnSearchClear.TabIndex = 5;
            this.btnSearchClear.Text = "Clear";
            this.btnSearchClear.UseVisualStyleBackColor = true;
            // 
            // grpCmdList
            // 
            this.grpCmdList.Controls.Add(this.splitContainer1);
            this.grpCmdList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpCmdList.Location = new System.Drawing.Point(0, 984);
            this.grpCmdList.Margin = new System.Windows.Forms.Padding(6);
            this.grpCmdList.Name = "grpCmdList";
            this.grpCmdList.Padding = new System.Windows.Forms.Padding(6);
            this.grpCmdList.Size = new System.Drawing.Size(1454, 86);
            this.grpCmdList.TabIndex = 6;
            this.grpCmdList.TabStop = false;
            this.grpCmdList.Text = "CmdList";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(6, 34);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(6);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnYes);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnNo);
            this.splitContainer1.Size = new System.Drawing.Size(1442, 46);
            this.splitContainer1.SplitterDistance = 718;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnYes.Location = new System.Drawing.Point(568, 0);
            this.btnYes.Margin = new System.Windows.Forms.Padding(6);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(150, 46);
            this.btnYes.TabIndex = 5;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNo.Location = new System.Drawing.Point(0, 0);
            this.btnNo.Margin = new System.Windows.Forms.Padding(6);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(150, 46);
            this.btnNo.TabIndex = 7;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // grpScreenList
            // 
            this.grpScreenList.Controls.Add(this.dgvTerminal);
            this.grpScreenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScreenList.Location = new System.Drawing.Point(0, 160);
            this.grpScreenList.Margin = new System.Windows.Forms.Padding(6);
            this.grpScreenList.Name = "grpScreenList";
            this.grpScreenList.Padding = new System.Windows.Forms.Padding(6);
            this.grpScreenList.Size = new System.Drawing.Size(1454, 824);
            this.grpScreenList.TabIndex = 7;
            this.grpScreenList.TabStop = false;
            this.grpScreenList.Text = "ScreenList";
            // 
            // dgvTerminal
            // 
            this.dgvTerminal.AllowUserToAddRows = false;
            this.dgvTerminal.AllowUserToDeleteRows = false;
            this.dgvTerminal.AllowUserToOrderColumns = true;
            this.dgvTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.colGroupID,
            this.GroupName});
            this.dgvTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTerminal.Location = new System.Drawing.Point(6, 34);
            this.dgvTerminal.Margin = new System.Windows.Forms.Padding(6);
            this.dgvTerminal.Name = "dgvTerminal";
            this.dgvTerminal.ReadOnly = true;
            this.dgvTerminal.RowTemplate.Height = 23;
            this.dgvTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTerminal.Size = new System.Drawing.Size(1442, 784);
            this.dgvTerminal.TabIndex = 1;
            // 
            // colScreenID
            // 
            this.colScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenID.DataPropertyName = "ScreenID";
            this.colScreenID.HeaderText = "ScreenID";
            this.colScreenID.Name = "colScreenID";
            this.colScreenID.ReadOnly = true;
            this.colScreenID.Width = 131;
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
            // colSectionID
            // 
            this.colSectionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionID.DataPropertyName = "SectionID";
            this.colSectionID.HeaderText = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.ReadOnly = true;
            this.colSectionID.Width = 143;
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
            // colProgramName
            // 
            this.colProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramName.DataPropertyName = "ProgramName";
            this.colProgramName.HeaderText = "ProgramName";
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.ReadOnly = true;
            this.colProgramName.Width = 167;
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
            // colDeviceType
            // 
            this.colDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceType.DataPropertyName = "DeviceType";
            this.colDeviceType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceType.HeaderText = "DeviceType";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            this.colDeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceType.Width = 155;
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
            this.colScreenType.Width = 155;
            // 
            // colAuditState
            // 
            this.colAuditState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditState.DataPropertyName = "AuditState";
            this.colAuditState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditState.HeaderText = "AuditState";
            this.colAuditState.Name = "colAuditState";
            this.colAuditState.ReadOnly = true;
            this.colAuditState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditState.Width = 155;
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
            this.GroupName.HeaderText = "所属分组";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            // 
            // mnuGrid
            // 
            this.mnuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new System.Drawing.Size(194, 76);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(193, 36);
            this.itemAllCheck.Text = "AllCheck";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(193, 36);
            this.itemAllCancel.Text = "AllCancel";
            // 
            // ScreenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(1454, 1070);
            this.ControlBox = false;
            this.Controls.Add(this.grpScreenList);
            this.Controls.Add(this.grpCmdList);
            this.Controls.Add(this.grpSearchList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(12);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScreenDialog";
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).EndInit();
            this.mnuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Constructure

        // 构造函数
        public ScreenDialog()
        {
            // The order matters: controls must exist before FormatVariable and RegionEvetn touch
            // them. Language text and the combo contents are filled later, in the Load handler.
            InitializeComponent();

            FormatVariable();

            RegionEvetn();
        }
        #endregion

        #region Form Method
        private void FormatVariable()
        {
            // FormatConfig comes from Base and runs first so that SecurityCode is available for
            // the header built next.
            FormatConfig();

            _header = new SecuritySoapHeader();
            _header.SecurityCode = SecurityCode;
            _client = new BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
        }

        private void FormatControl()
        {
            #region 设置表单语言和控件
            LangHelper _langHelper = new LangHelper();
            _langHelper.SetLanguage(this, AppLang, LangPath);

            LangHelper _lang = new LangHelper();
            _lang.SetLanguage(this, AppLang, LangPath);
            this.itemAllCheck.Text = _lang.GetText(this.itemAllCheck.Name, this.itemAllCheck.Text, AppLang, LangPath);
            this.itemAllCancel.Text = _lang.GetText(this.itemAllCancel.Name, this.itemAllCancel.Text, AppLang, LangPath);
            #endregion



            #region 设置默认搜索值
            // Columns are declared in the designer and bound by DataPropertyName, so no extra
            // columns are generated when a table is bound.
            dgvTerminal.AutoGenerateColumns = false;

            cmbSearchIndex.Items.Clear();
            // Index 0 means "all sections" and items 1..128 are numbers whose index equals their
            // value. Search can therefore compare SelectedIndex directly with SectionID; for
            // example, index 5 filters SectionID 5.
            cmbSearchIndex.Items.Add(@"选择全部位置");
            for (int i = 1; i <= 128; i++)
            {
                cmbSearchIndex.Items.Add(i.ToString());
            }
            // Starts on section 1 rather than on "all"; the Clear button resets to index 0
            // instead.
            cmbSearchIndex.SelectedIndex = 1;

            cmbAuditState.Items.Clear();
            // The three indexes feed the search filter: 0 disables it, and 1 or 2 are compared
            // with each row's BoundFlag.
            cmbAuditState.Items.Add("全部");
            cmbAuditState.Items.Add("未绑定");
            cmbAuditState.Items.Add("已绑定");
            cmbAuditState.SelectedIndex = 0;
            #endregion

            #region 设置下拉控件源
            colDeviceType.DisplayMember = @"Message";
            colDeviceType.ValueMember = @"Index";
            colDeviceType.DataSource = ScreenInfo.GetDeviceType();

            colScreenType.DisplayMember = @"Message";
            colScreenType.ValueMember = @"Index";
            colScreenType.DataSource = ScreenInfo.GetScreenType();

            List<EnumInfo> eList = new List<EnumInfo>();
            // Index 99 matches the AuditState written for every section row built in Load, so
            // sections with no binding show an empty cell instead of a missing lookup value.
            eList.Add(new EnumInfo(99, ""));
            eList.Add(new EnumInfo(0, "新建"));
            eList.Add(new EnumInfo(1, "待审核"));
            eList.Add(new EnumInfo(2, "审核通过"));
            eList.Add(new EnumInfo(3, "审核失败"));
            eList.Add(new EnumInfo(4, "发送中"));
            eList.Add(new EnumInfo(5, "发送成功"));
            eList.Add(new EnumInfo(6, "发送失败"));
            eList.Add(new EnumInfo(7, "待发送"));
            colAuditState.DisplayMember = @"Message";
            colAuditState.ValueMember = @"Index";
            colAuditState.DataSource = eList;
            #endregion
        }

        /// <summary>
        /// Wires the tree popup and the button and menu events. The Load handler is attached here,
        /// so FormatControl and the data load run when the form is first shown.
        /// </summary>
        private void RegionEvetn()
        {
            tvDlg = new TreeViewDlg();
            tvDlg.FormBorderStyle = FormBorderStyle.None;
            tvDlg.TopMost = true;
            // The popup's selection change updates the read-only text box, and its key presses go
            // through the same handler as the text box's, with the popup form as sender.
            tvDlg.SelectChanged += new EventHandler(comboBoxTreeViewSelectChanged);
            tvDlg.TVKeyDown += new KeyEventHandler(comboBoxTreeEdt_KeyDown);
            Load += new EventHandler(ScreenDialog_Load);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnSearchClear.Click += new EventHandler(btnSearchClear_Click);
            itemAllCheck.Click += new EventHandler(itemAllCheck_Click);
            itemAllCancel.Click += new EventHandler(itemAllCancel_Click);
            btnYes.Click += new EventHandler(btnYes_Click);
        }

        private void ScreenDialog_Load(object sender, EventArgs e)
        {
            // Must run before the search code reads cmbSearchIndex and cmbAuditState, since it
            // fills those combos.
            FormatControl();

            //
            // 按目标用户组用户组权
            //
            LoginUserInfo currinfo = LoginUserInfo.getInstance();
            // Fills the popup tree with the groups the login user holds; the next line assumes at
            // least one root node exists.
            currinfo.InitCurrGroupPower(tvDlg.tView, false);
            tvDlg.tView.SelectedNode = tvDlg.tView.Nodes[0];

            #region 设置区域表
            string strErr = string.Empty;
            TORNEVIO.SendService.SendService Sc = new TORNEVIO.SendService.SendService();
            String strSQl = string.Empty;
            // Doubles single quotes in LoginUserID before the value is embedded between quotes in
            // the SQL text.
            string safeUserID = (LoginUserID + string.Empty).Replace("'", "''");
            // ProgramTypeA 2 lists every assigned screen. Any other value restricts screens to
            // those whose width, height, device type and screen type equal the Program*
            // properties.
            if (ProgramTypeA == 2)
            {
                strSQl = "select A.ScreenID AS ScreenID,A.SectionID_Start AS SectionID_Start,A.SectionID_End AS SectionID_End,B.ScreenName AS ScreenName,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,B.DeviceType AS DeviceType,B.GroupCode AS GroupCode,C.GroupName AS GroupName from R_SectionFieldUser A,M_Screen B,M_GroupCode C where A.UserID='" + safeUserID + "' and A.ScreenID=B.ScreenID and B.GroupCode=C.GroupCode order by ScreenID,SectionID_Start";
            }
            else
            {
                strSQl = "select A.ScreenID AS ScreenID,A.SectionID_Start AS SectionID_Start,A.SectionID_End AS SectionID_End,B.ScreenName AS ScreenName,B.Width AS Width,B.Height AS Height,B.ScreenType AS ScreenType,B.DeviceType AS DeviceType,B.GroupCode AS GroupCode,C.GroupName AS GroupName from R_SectionFieldUser A,M_Screen B,M_GroupCode C where A.UserID='" + safeUserID + "' and A.ScreenID=B.ScreenID and B.Width=" + ProgramWidth + " and B.Height=" + ProgramHeight + " and B.DeviceType=" + ProgramDevice + " and B.ScreenType=" + ProgramColor + " and B.GroupCode=C.GroupCode order by ScreenID,SectionID_Start";
            }
            // ExceSQL returns null on failure and puts the message in strErr; in that case the
            // dialog keeps running with _AllSectionData unset.
            DataSet ds = Sc.ExceSQL(strSQl, ref strErr);

            if (ds == null)
            {
                MessageBox.Show(strErr);
                return;
            }
            // The typed table lacks group and binding columns, so they are added as untyped
            // columns and accessed by name.
            _AllSectionData = new M_ScreenSearchDataTable();
            _AllSectionData.Columns.Add("GroupCode", Type.GetType("System.String"));
            _AllSectionData.Columns.Add("GroupName", Type.GetType("System.String"));
            _AllSectionData.Columns.Add("BoundFlag", Type.GetType("System.Int32"));
            // ScreenID is writable only while rows are created, because the typed add method does
            // not take it; the next assignment sets it afterwards.
            _AllSectionData.ScreenIDColumn.ReadOnly = false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int ScreenID = (int)dr["ScreenID"];
                int SectionID_Start = (int)dr["SectionID_Start"];
                int SectionID_End = (int)dr["SectionID_End"];
                String ScreenName = dr["ScreenName"].ToString();
                int Width = (int)dr["Width"];
                int Height = (int)dr["Height"];
                int DeviceType = (int)dr["DeviceType"];
                int ScreenType = (int)dr["ScreenType"];
                String GroupCode = dr["GroupCode"].ToString();
                String GroupName = dr["GroupName"].ToString();
                // Expands an inclusive range into one row per section. For example,
                // SectionID_Start 3 and SectionID_End 5 give three rows with sections 3, 4 and 5.
                // Each row starts with no program, AuditState 99 and BoundFlag 1.
                for (int i = SectionID_Start; i <= SectionID_End; i++)
                {
                    M_ScreenSearchRow sRow = _AllSectionData.AddM_ScreenSearchRow(
                        0,
                        ScreenName,
                        Width,
                        Height,
                        DeviceType,
                        ScreenType,
                        i,
                        1,
                        0,
                        string.Empty,
                        99,
                        0);
                    sRow.ScreenID = ScreenID;
                    sRow.SetProgramIDNull();
                    sRow["GroupCode"] = GroupCode;
                    sRow["GroupName"] = GroupName;
                    sRow["BoundFlag"] = 1;
                }
            }
            _AllSectionData.ScreenIDColumn.ReadOnly = true;
            ds.Dispose();

            #endregion
            #region 显示已经被绑定的区域

            // Selects every binding record inside the user's section ranges in three parts. The
            // first covers programs that belong to a group, the second programs with no group
            // (GroupID ''), and the third sections whose ProgramID is null. All parts are sorted
            // by ScreenID then SectionID for the merge below.
            strSQl = "(select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,C.ProgramName AS ProgramName,D.GroupID AS GroupID from R_SectionFieldUser A,R_ScreenProgram B,M_Program C,R_ProgramGroup D where A.UserID='" + safeUserID + "' and A.ScreenID=B.ScreenID and (not (B.ProgramID is null)) and B.SectionID>=A.SectionID_Start and B.SectionID<=A.SectionID_End and B.ProgramID=C.ProgramID and B.ProgramID=D.ProgramID) UNION ALL (select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,C.ProgramName AS ProgramName,'' AS GroupID from R_SectionFieldUser A,R_ScreenProgram B,M_Program C where A.UserID='" + safeUserID + "' and A.ScreenID=B.ScreenID and (not (B.ProgramID is null)) and B.SectionID>=A.SectionID_Start and B.SectionID<=A.SectionID_End and B.ProgramID=C.ProgramID and (not B.ProgramID in (select ProgramID from R_ProgramGroup)))";
            strSQl += " UNION ALL (select 0 AS IsChecked,0 AS IsExists, B.ScreenID AS ScreenID,B.SectionID AS SectionID,B.AuditState AS AuditState,B.ProgramID AS ProgramID,'' AS ProgramName,'' AS GroupID from R_SectionFieldUser A,R_ScreenProgram B where A.UserID='" + safeUserID + "' and A.ScreenID=B.ScreenID and B.ProgramID is null and B.SectionID>=A.SectionID_Start and B.SectionID<=A.SectionID_End) order by ScreenID,SectionID";
            ds = Sc.ExceSQL(strSQl, ref strErr);
            if (ds == null)
            {
                MessageBox.Show(strErr);
                return;
            }

            _AllSectionData.AuditStateColumn.ReadOnly = false;
            _AllSectionData.IsExistsColumn.ReadOnly = false;
            // Merge walk over two lists, each expected in ascending (ScreenID, SectionID) order:
            // index_1 walks binding records and index_2 walks section rows. The smaller key
            // advances, and equal keys are merged. For example, bindings (1,3),(1,5) against
            // sections (1,3),(1,4),(1,5) match 3, skip section 4 because 5 > 4, then match 5.
            if (ds.Tables[0].Rows.Count > 0 && _AllSectionData.Rows.Count > 0)
            {
                int index_1 = 0;
                int index_2 = 0;
                int lastScreen_1 = -1;
                int lastSection_1 = -1;
                int lastScreen_2 = -1;
                int lastSection_2 = -1;
                do
                {
                    DataRow dr = ds.Tables[0].Rows[index_1];
                    lastScreen_1 = (int)dr["ScreenID"];
                    M_ScreenSearchRow sr = (M_ScreenSearchRow)_AllSectionData.Rows[index_2];
                    lastScreen_2 = sr.ScreenID;
                    if (lastScreen_1 == lastScreen_2)
                    {
                        lastSection_1 = (int)dr["SectionID"];
                        lastSection_2 = sr.SectionID;
                        if (lastSection_1 == lastSection_2)
                        {
                            bool removed = false;
                            sr.IsExists = 0;
                            int AuditState = (int)dr["AuditState"];
                            // Sections with AuditState 2 or 4 are dropped from the list, so they
                            // can never be searched or returned.
                            if (AuditState == 2 || AuditState == 4)
                            {
                                _AllSectionData.Rows.Remove(sr);
                                removed = true;
                            }
                            else
                            {
                                if (dr["ProgramID"] != DBNull.Value)
                                {
                                    sr.ProgramID = (int)dr["ProgramID"];
                                    sr.ProgramName = dr["ProgramName"].ToString();
                                    sr.GroupID = (int)dr["GroupID"];
                                }
                                sr.AuditState = (int)dr["AuditState"];
                            }
                            sr["BoundFlag"] = 2;
                            index_1++;
                            // After a removal the following rows shift down into the same index,
                            // so index_2 must not advance; advancing it would skip a section.
                            if (!removed)
                            {
                                index_2++;
                            }
                        }
                        else if (lastSection_1 < lastSection_2)
                        {
                            index_1++;
                            continue;
                        }
                        else
                        {
                            index_2++;
                            continue;
                        }
                    }
                    else if (lastScreen_1 < lastScreen_2)
                    {
                        index_1++;
                        continue;
                    }
                    else
                    {
                        index_2++;
                        continue;
                    }
                } while (index_1 < ds.Tables[0].Rows.Count && index_2 < _AllSectionData.Rows.Count);
            }
            // Restores read-only columns so that only btnYes_Click, which unlocks AuditState
            // again, changes rows afterwards.
            _AllSectionData.AuditStateColumn.ReadOnly = true;
            _AllSectionData.IsExistsColumn.ReadOnly = true;
            ds.Dispose();
            #endregion
        }

        private void ExeStateError(int? state)
        {
            // A null state compares false here, so null shows the error message rather than the
            // rank warning.
            if (state < 0)
            {
                COM.Control.Message msg = new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty);
                msg.ShowDialog(this);
            }
            else
            {
                COM.Control.Message msg = new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty);
                msg.ShowDialog(this);
            }
            // Setting DialogResult on a modal form closes it, so the caller sees No after either
            // message.
            DialogResult = DialogResult.No;
        }

        ///<summary>Width</summary>
        public int ProgramWidth
        {
            // ProgramWidth, ProgramHeight, ProgramDevice and ProgramColor are read by the Load
            // query when ProgramTypeA is not 2, and are sent to the service by RunLoadData. Set
            // them before showing the dialog.
            get;
            set;
        }

        ///<summary>Height</summary>
        public int ProgramHeight
        {
            get;
            set;
        }

        ///<summary>Device Type</summary>
        public int ProgramDevice
        {
            get;
            set;
        }

        ///<summary>Color Type</summary>
        public int ProgramColor
        {
            get;
            set;
        }

        /// <summary>
        /// Value 2 removes the size, device and screen-type restriction from the Load query; the
        /// value is also passed through to ScreenDialogGetList.
        /// </summary>
        public int ProgramTypeA
        {
            get;
            set;
        }

        #endregion

        #region Button Event
        // 搜索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only name means no name filter; otherwise the trimmed text
            // must occur anywhere in ScreenName.
            string strname = string.Empty;
            if (txtSearchName.Text.Trim().Length > 0)
            {
                strname = txtSearchName.Text.Trim();
            }
            int indexId = cmbSearchIndex.SelectedIndex;
            int auditId = cmbAuditState.SelectedIndex;
            string groupCode = string.Empty;
            // The group filter uses the code of the node currently selected in the popup tree,
            // which Load and Clear set to the first root node.
            if (tvDlg.tView.SelectedNode != null)
            {
                groupCode = ((GroupPower)tvDlg.tView.SelectedNode.Tag).GroupCode;
            }

            // A new table per search. It gets the group columns so that the grid's GroupName
            // column has data, but no BoundFlag, which is needed only for filtering.
            _dtSearch = new M_ScreenSearchDataTable();
            _dtSearch.Columns.Add("GroupCode", Type.GetType("System.String"));
            _dtSearch.Columns.Add("GroupName", Type.GetType("System.String"));
            for (int i = 0; i < _AllSectionData.Rows.Count; i++)
            {
                M_ScreenSearchRow sr = (M_ScreenSearchRow)_AllSectionData.Rows[i];
                if (strname == string.Empty || sr.ScreenName.IndexOf(strname) >= 0)
                {
                    if (indexId == 0 || sr.SectionID == indexId)
                    {
                        if (auditId == 0 || (int)sr["BoundFlag"] == auditId)
                        {
                            // Prefix match, so choosing a group also keeps rows whose GroupCode
                            // extends it; selecting code "01" keeps rows of "0102".
                            if (groupCode == string.Empty || sr["GroupCode"].ToString().StartsWith(groupCode))
                            {
                                _dtSearch.ImportRow(sr);
                            }
                        }
                    }
                }
            }

            // The grid is rebound before the previous result table is disposed, so the grid never
            // shows a disposed table.
            DataTable dt = (DataTable)dgvTerminal.DataSource;
            dgvTerminal.DataSource = _dtSearch;
            if (dt != null)
            {
                dt.Dispose();
            }
        }

        /// <summary>
        /// Works only when Tag holds an fProgress; cancelling there sets CancellationPending, which
        /// RunLoadData checks once per row.
        /// </summary>
        private void Progress_CancelRun()
        {
            if (Tag == null)
            {
                return;
            }
            else if (Tag is TORNEVIO.Control.fProgress)
            {
                (Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Configures a worker and attaches the three handlers below; each call adds them again, so
        /// call it once per worker.
        /// </summary>
        private void FormatRunObject(ref BackgroundWorker backgroundWorker,
            bool isWorkerReportsProgress,
            bool isWorkerSupportsCancellation)
        {
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;

            // Work事件
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerObject_DoWork);
            // Job事件
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerObject_ProgressChanged);
            // 完成事件
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerObject_RunWorkerCompleted);
        }

        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only a run started with btnSearch as its argument loads data; other arguments finish
            // without work.
            if (e.Argument.Equals(this.btnSearch))
            {
                RunLoadData(e);
            }
        }

        private void RunLoadData(DoWorkEventArgs e)
        {
            _dtSearch = new M_ScreenSearchDataTable();
            // The search button's Tag carries the parameters. [0] and [1] go to the service, and
            // [2], when not null, is an IsExists value whose rows are dropped from the result.
            object[] param = (e.Argument as Button).Tag as object[];
            int? intRe = _client.ScreenDialogGetList(
                UserID,
                UserPWD,
                ProgramWidth,
                ProgramHeight,
                ProgramDevice,
                ProgramColor,
                txtSearchName.Text.Trim(),
                Convert.ToInt32(param[0]),
                ref _dtSearch,
                Convert.ToInt32(param[1]),
                ProgramTypeA);
            // A negative return cancels the run, and RunWorkerCompleted still closes the progress
            // form. A null return compares false and continues.
            if (intRe < 0)
            {
                e.Cancel = true;
                return;
            }

            if (param[2] != null)
            {
                int isExist = Convert.ToInt32(param[2]);
                DataRow[] drR = _dtSearch.Select(string.Format("IsExists={0}", isExist));
                if (drR.Length > 0)
                {
                    foreach (var drItem in drR)
                    {
                        _dtSearch.Rows.Remove(drItem);
                    }
                }
            }

            (Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0);
            if (_dtSearch.Count > 0)
            {
                for (int index = 0; index < _dtSearch.Count; index++)
                {
                    if ((Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Scales row position to the progress maximum. With 4 rows and CurrentMax 100,
                    // rows 0..3 report 25, 50, 75 and 100.
                    int current = Convert.ToInt32(((float)((index + 1) * Convert.ToInt32((Tag as TORNEVIO.Control.fProgress).CurrentMax)) / _dtSearch.Count));

                    object[] objState = new object[3];
                    objState[0] = index;
                    objState[1] = _dtSearch.Count;
                    objState[2] = e.Argument;

                    (Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(current, objState);
                    // The row itself is added on the UI thread in ProgressChanged, using the index
                    // in objState; the pause spaces out those UI updates.
                    Thread.Sleep(50);
                }
            }
        }
        // 更新Log信息
        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The null-state report comes from the ReportProgress(0) call before the row loop.
            if (e.UserState == null)
            {
                (Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ...";
                return;
            }

            object[] objArgs = e.UserState as object[];
            int index = Convert.ToInt32(objArgs[0]);
            int total = Convert.ToInt32(objArgs[1]);

            if (objArgs[2].Equals(this.btnSearch))
            { // 读取终端项目事件
                RunLoadDataChanged(
                    e.ProgressPercentage,
                    index,
                    total);
            }
        }

        private void RunLoadDataChanged(int current, int index, int total)
        {
            (Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);
            // Switches the bar to Blocks style only on the last row at 100%. With 3 rows and
            // CurrentMax 100 the last report is 100, so the switch happens.
            if (index + 1 == total && current == 100)
            {
                (Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }


            if (_dtSearch == null)
            {
                return;
            }
            if (_dtSearch.Rows.Count <= 0)
            {
                return;
            }
            // Index is the row position reported by the worker, so _dtSearch must not change
            // between the report and this call.
            int id = _dtSearch[index].ScreenID;
            string label = _dtSearch[index].ScreenName;
            int sectionId = _dtSearch[index].SectionID;
            int? programId = null;
            if (!_dtSearch[index].IsProgramIDNull())
            {
                programId = _dtSearch[index].ProgramID;
            }

            string programName = string.Empty;
            if (!_dtSearch[index].IsProgramNameNull())
            {
                programName = _dtSearch[index].ProgramName;
            }
            int width = _dtSearch[index].Width;
            int height = _dtSearch[index].Height;
            int devicetype = _dtSearch[index].DeviceType;
            int screentype = _dtSearch[index].ScreenType;
            int auditstate = _dtSearch[index].AuditState;
            int isExist = _dtSearch[index].IsExists;
            int groupId = _dtSearch[index].GroupID;
            // The values follow the first twelve grid columns in order, ending at colGroupID; a
            // value for the unbound colIsChecked column sits in the IsExists slot.
            dgvTerminal.Rows.Add(new object[] {
                    id,
                    label,
                    sectionId,
                    programId,
                    programName,
                    width,
                    height,
                    devicetype,
                    screentype,
                    auditstate,
                    isExist,
                    groupId});
        }

        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the progress form and clears Tag whether the run finished, failed or was
            // cancelled.
            if (Tag != null)
            {
                if (Tag is TORNEVIO.Control.fProgress)
                {
                    LoadCompleted();
                }
                Tag =null;
            }
        }

        private void LoadCompleted()
        {
            if (Tag != null)
            {
                (Tag as TORNEVIO.Control.fProgress).Close();
            }
        }

        // 清空
        private void btnSearchClear_Click(object sender, EventArgs e)
        {
            // Only resets the filters to "all" and the tree to its first root node; the grid keeps
            // its current rows until Search is clicked again.
            txtSearchName.Text = string.Empty;
            cmbSearchIndex.SelectedIndex = 0;
            cmbAuditState.SelectedIndex = 0;

            tvDlg.tView.SelectedNode = tvDlg.tView.Nodes[0];
        }

        // 全选
        private void itemAllCheck_Click(object sender, EventArgs e)
        {
            if (dgvTerminal.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgvTerminal.Rows)
                {
                    // Sets the cell to 1, which the column maps to checked; only the grid cells
                    // change, not any bound row.
                    dr.Cells["colIsChecked"].Value = 1;
                }
            }
        }

        // 全消
        private void itemAllCancel_Click(object sender, EventArgs e)
        {
            if (dgvTerminal.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgvTerminal.Rows)
                {
                    dr.Cells["colIsChecked"].Value = 0;
                }
            }
        }

        // Yes
        public M_ScreenSearchDataTable ScreenList
        {
            // Null until Yes is clicked with at least one selected row; it then holds copies of
            // the selected rows.
            get
            {
                return _ScreenList;
            }
            set
            {
                _ScreenList = value;
            }
        }

        /// <summary>
        /// Shared by the in-memory search, the background load and its progress callback, which
        /// reads rows by index.
        /// </summary>
        private M_ScreenSearchDataTable _dtSearch;
        private M_ScreenSearchDataTable _ScreenList;
        private void btnYes_Click(object sender, EventArgs e)
        {
            // With no selection the handler returns early, but btnYes still closes the dialog with
            // Yes and ScreenList stays as it was.
            if (dgvTerminal.SelectedRows == null)
            {
                return;
            }
            if (dgvTerminal.SelectedRows.Count <= 0)
            {
                return;
            }
            _ScreenList = new M_ScreenSearchDataTable();
            // This cast assumes the grid is bound to a search result, which holds whenever rows
            // can be selected.
            M_ScreenSearchDataTable mTable = (M_ScreenSearchDataTable)dgvTerminal.DataSource;

            ArrayList rows = new ArrayList();
            for (int i = 0; i < dgvTerminal.SelectedRows.Count; i++)
            {
                // Collects the bound DataRows first because unbinding the grid below empties
                // SelectedRows.
                rows.Add((M_ScreenSearchRow)((DataRowView)dgvTerminal.SelectedRows[i].DataBoundItem).Row);
            }
            // The grid is unbound while AuditState is unlocked and rewritten, then rebound to the
            // same table.
            dgvTerminal.DataSource = null;
            mTable.AuditStateColumn.ReadOnly = false;
            foreach (M_ScreenSearchRow item in rows)
            {
                // Writes into the row of the displayed table itself, then ImportRow places a copy
                // of it in ScreenList.
                item.AuditState = 0;
                _ScreenList.ImportRow(item);
            }
            mTable.AuditStateColumn.ReadOnly = true;
            dgvTerminal.DataSource = mTable;
        }

        #endregion

        #region Control Event
        private void comboBoxTreeBtn_Click(object sender, EventArgs e)
        {
            if (!tvDlg.Visible)
            {
                // Sizes the popup from the panel: 40 px wider and 25 times its height, so 44 px
                // gives 1100 px. It is then placed just below the panel in screen coordinates.
                tvDlg.Width = comboBoxTreePanel.Width + 40;
                tvDlg.Height = comboBoxTreePanel.Height * 25;
                Point pt = comboBoxTreePanel.PointToScreen(new Point(0, comboBoxTreePanel.Height));
                tvDlg.Top = pt.Y;
                tvDlg.Left = pt.X;
                tvDlg.TopMost = true;
                tvDlg.Visible = true;
            }
            else
            {
                tvDlg.Visible = false;
            }
        }

        /// <summary>
        /// Depth-first search for the first node whose GroupCode and GroupName both start with
        /// keystr. A match is expanded, scrolled into view and selected, and its ancestors are
        /// expanded as the recursion unwinds. Returns 1 on a match and -1 otherwise. A node whose
        /// Tag is null is skipped along with its children.
        /// </summary>
        public int LocatItmeOfTreeView(string keystr, TreeNodeCollection nTreeNodes)
        {
            int ret = -1;
            foreach (TreeNode tn in nTreeNodes)
            {
                if (tn.Tag != null)
                {
                    GroupPower gp = (GroupPower)tn.Tag;
                    if (gp.GroupCode.StartsWith(keystr) && gp.GroupName.StartsWith(keystr))
                    {
                        tn.Expand();
                        tn.EnsureVisible();
                        tn.TreeView.SelectedNode = tn;
                        ret = 1;
                        break;
                    }
                    else if (tn.Nodes.Count > 0)
                    {
                        ret = LocatItmeOfTreeView(keystr, tn.Nodes);
                        if (ret == 1)
                        {
                            tn.Expand();
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        private void comboBoxTreeViewSelectChanged(object sender, EventArgs e)
        {
            // Mirrors the chosen group's name into the read-only text box; nodes without a
            // GroupPower tag leave it unchanged.
            if (tvDlg.tView.SelectedNode != null && tvDlg.tView.SelectedNode.Tag is GroupPower)
            {
                GroupPower gp = (GroupPower)tvDlg.tView.SelectedNode.Tag;
                this.comboBoxTreeEdt.Text = gp.GroupName;
            }
        }

        private void comboBoxTreeEdt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the top-row digit keys start a lookup; their key codes equal the characters
            // '0'..'9', so the cast appends the typed digit.
            if (e.KeyValue >= (int)System.Windows.Forms.Keys.D0 && e.KeyValue <= (int)System.Windows.Forms.Keys.D9)    //是否是数字键
            {
                if (!b_IsSelfComboTreeChanged)
                {
                    // Set before the tree is searched, because changing the tree selection can
                    // raise events that route back into this handler.
                    b_IsSelfComboTreeChanged = true;

                    string keystr = comboBoxTreeEdt.Text.Trim() + (char)e.KeyValue;
                    // When text is selected, the lookup prefix is the text before the selection
                    // plus the new digit. For example, text "12" with the selection starting at 1
                    // and key 3 gives "13".
                    if (comboBoxTreeEdt.SelectionLength > 0)
                    {
                        keystr = comboBoxTreeEdt.Text.Trim().Substring(0, comboBoxTreeEdt.SelectionStart) + (char)e.KeyValue;
                    }

                    // Opens the popup first so that the search result is visible, then returns
                    // focus to the text box.
                    if (!tvDlg.Visible)
                    {
                        comboBoxTreeBtn_Click(sender, e);
                        comboBoxTreeEdt.Focus();
                    }

                    int ret = -1;
                    if (keystr.Length >= 1)
                    {
                        ret = LocatItmeOfTreeView(keystr, tvDlg.tView.Nodes);
                        if (ret >= 0)
                        {
                            // old is read after the tree selection has changed, so it holds the
                            // newly chosen name. The part after the typed prefix is then selected
                            // for the next digit to replace.
                            string old = this.comboBoxTreeEdt.Text;
                            this.comboBoxTreeEdt.Focus();
                            comboBoxTreeEdt.SelectionStart = keystr.Length;
                            comboBoxTreeEdt.SelectionLength = old.Length - keystr.Length;
                            // Both flags start false, so toggling them suppresses the key and
                            // keeps the digit out of the box.
                            e.SuppressKeyPress = !e.SuppressKeyPress;   //只是将字母输入去掉
                            e.Handled = !e.Handled; //只是将字母输入去掉
                        }
                    }
                    if (ret < 0)
                    {
                        this.ActiveControl = comboBoxTreeEdt;
                    }
                    b_IsSelfComboTreeChanged = false;
                }

                if (!tvDlg.Visible)
                {
                    tvDlg.Visible = true;
                }

            }
            // The Down key moves focus into the open popup tree so that the user can browse it.
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Down)
            {
                if (tvDlg.Visible)
                {
                    tvDlg.Activate();
                    tvDlg.tView.Focus();
                }
            }
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Back)
            {
                // Back pressed inside the popup, forwarded through TVKeyDown, returns focus to
                // this dialog and selects the whole text box.
                if (sender != comboBoxTreeEdt)
                {
                    this.Activate();
                    comboBoxTreeEdt.Focus();
                    comboBoxTreeEdt.SelectAll();
                }
            }
        }

        private void ScreenDialog_Move(object sender, EventArgs e)
        {
            // The popup is a separate top-level form, so it is moved back under the panel each
            // time the dialog moves.
            if (tvDlg.Visible)
            {
                Point pt = comboBoxTreePanel.PointToScreen(new Point(0, comboBoxTreePanel.Height));
                tvDlg.Top = pt.Y;
                tvDlg.Left = pt.X;
            }
        }
        
        private void ScreenDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides the separate popup form so that it does not stay on screen after the dialog
            // closes.
            if(tvDlg.Visible)
            {
                tvDlg.Visible = false;
            }
        }
        #endregion
    }
}
