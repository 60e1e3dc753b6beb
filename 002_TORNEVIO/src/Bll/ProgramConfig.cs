/*
 * Hosts a WinForms screen for sorting programs into groups, editing each program's data package in
 * a native editor window, and linking programs to screen sections with audit states. The group and
 * program tree is filled from the service. Selecting a program loads its detail into _dtDetail and
 * hands dgvScreen a join query, which the grid pages through GetAllCount and GetRowInfoOfPage over
 * the cached table D_LastSectionProgramData. Package bytes move to and from native windows as
 * WM_COPYDATA messages. Edits are saved through SendService SQL batches or BllService calls, some
 * run on a BackgroundWorker that dispatches on the clicked control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TORNEVIO.Common;
using TORNEVIO.Bll;
using TORNEVIO.BllService;
using TORNEVIO.Control;
using TORNEVIO.Model;
using COM.Library;
using COM.Control;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// Derives from Child. All of its state is held in instance fields, so every open instance
    /// keeps its own tree, its own screen cache and its own native editor handle.
    /// </summary>
    public class ProgramConfig : Child
    {
        #region Fields

        /// <summary>
        /// Message number 74. WndProc uses it to recognise package data arriving at this window,
        /// and SendMessage uses it to push packages to the editor and preview windows.
        /// </summary>
        const int WM_COPYDATA = 74;
        System.ComponentModel.IContainer components;

        ToolStrip tlsDefault;
        ToolStripButton btnLoadProgram;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton btnAddType;
        ToolStripButton btnUpdType;
        ToolStripButton btnDelType;
        ToolStripButton btnAddTerminal;
        ToolStripButton btnUpdTerminal;
        ToolStripButton btnDelTerminal;
        ToolStripComboBox cmbType;
        ToolStripLabel lblSrcName;
        ToolStripTextBox txtSrcName;
        ToolStripButton btnSearch;
        ToolStripButton btnNext;
        ToolStripSeparator toolStripSeparator2;
        ToolStripSeparator toolStripSeparator3;
        ToolStripSeparator toolStripSeparator4;
        GroupBox grpTempA;
        FlowLayoutPanel flowLayoutPanel1;
        Button btnAddProgram;
        Button btnNewProgram;
        Button btnUpdProgram;
        Button btnSavProgram;
        Button btnDelProgram;
        Button btnCommit;
        Button btnClear;
        Button btnPreview;
        Button btnPreview1;
        SplitContainer spcDefault;
        GroupBox grpList;
        TreeView trvType;
        Label lblTypeList;
        GroupBox grpEdit;
        TabControl tbcMain;
        TabPage tbpProgram;
        TabPage tbpTerminal;
        PageDataGridViewEx dgvScreen;
        DataGridViewCheckBoxColumn colSelected;
        DataGridViewTextBoxColumn colScreenID;
        DataGridViewTextBoxColumn colScreenName;
        DataGridViewTextBoxColumn colSectionID;
        DataGridViewTextBoxColumn colProgramID;
        DataGridViewTextBoxColumn colProgramName;
        DataGridViewTextBoxColumn colWidth;
        DataGridViewTextBoxColumn colHeight;
        DataGridViewComboBoxColumn colDeviceType;
        DataGridViewComboBoxColumn colScreenType;
        DataGridViewComboBoxColumn colAuditState;
        ImageList imgDefault;
        ContextMenuStrip mnuDefault;
        ToolStripMenuItem itemAllCheck;
        ToolStripMenuItem itemAllCancel;
        ToolStripSeparator toolStripSeparator5;
        ToolStripMenuItem itemDefault;
        ToolStripMenuItem itemWaitAudit;
        ToolStripMenuItem itemAuditScuess;
        ToolStripMenuItem itemAuditFailure;
        ToolStripMenuItem itemWaitSend;
        ToolStripMenuItem itemSending;
        ToolStripMenuItem itemSendSucess;
        ToolStripMenuItem itemSendFailure;
        ToolStripSeparator itemLine;
        ToolStripMenuItem itemAllSelected;
        ToolStripMenuItem itemAllUnSelected;
        ToolStripMenuItem itemPageSelected;
        ToolStripMenuItem itemUnPageSelected;

        /// <summary>
        /// Query text behind the current D_LastSectionProgramData cache. GetAllCount runs the query
        /// again only when the grid passes different SQL. Resetting this field to an empty string
        /// therefore forces the next count request to reload from the server.
        /// </summary>
        private string mLastSQLStr = string.Empty;
        /// <summary>
        /// Window handle returned by Createshowform in btnPreview1_Click. It is replaced on every
        /// such click and used as the WM_COPYDATA target.
        /// </summary>
        int handle1;
        /// <summary>
        /// Drives the tree load. It is built with OnSelfGetPageTable, which fetches groups,
        /// programs, the text filter and the auto-fit rule, and with OnCompleteProc, which builds
        /// the tree from them afterwards.
        /// </summary>
        WaitExchangeDataEx mWaitExchangeDataEx;
        /// <summary>
        /// First cache row of the page last returned by GetRowInfoOfPage. Adding a grid row index
        /// to it gives the matching cache row: page start 20 plus grid row 3 is cache row 23.
        /// </summary>
        int miLastStartNo = 0;
        /// <summary>
        /// Web service client created in ProgramConfig_Load. Every background routine calls through
        /// it with Base.UserID and Base.UserPWD.
        /// </summary>
        BllService.BllService _client;
        SecuritySoapHeader _header;
        /// <summary>
        /// Full, unpaged result of the selected program's screen-section query, plus a bool
        /// Selected column. The grid only ever shows slices of it. Check-box clicks, selection
        /// menus, status filters and terminal edits all write into these rows.
        /// </summary>
        M_Screen.M_ScreenSearchDataTable D_LastSectionProgramData;
        /// <summary>
        /// When true, trvType_AfterSelect returns at once without reloading anything.
        /// </summary>
        bool isEvent;
        /// <summary>
        /// Group rows behind the root tree nodes; each root node's Tag points at its row. The Type
        /// column exists only when AppOfYBFlatFlage is set.
        /// </summary>
        M_ProgramGroup.M_ProgramGroupDataTable _dtGroup;
        /// <summary>
        /// Program rows with GroupID, loaded ordered by group and program ID. OnCompleteProc's
        /// single-cursor walk depends on that order.
        /// </summary>
        R_ProgramGroup.ProgramUserDataTable _dtProgram;
        /// <summary>
        /// Slash-joined fFilter values, handed to the native GetTextFilter once the tree is built.
        /// </summary>
        string _strFilter;
        /// <summary>
        /// Auto-fit rules. Only the last row is passed to SetAutotextFit.
        /// </summary>
        M_AutoFitRule.M_AutoFitRuleDataTable _dtAuto;
        M_Screen.M_ScreenSearchDataTable _dtScreen;
        /// <summary>
        /// Detail of the selected program, replaced on every tree selection. Each program handler
        /// reads the table's last row, and first checks that its ProgramID equals the selected
        /// node's Name, so an action never applies to a detail row left over from another node.
        /// </summary>
        M_Program.M_ProgramDetailDataTable _dtDetail;
        /// <summary>
        /// Native editor window handle from Createprogramform. While it is zero, FormatEidtControl
        /// never opens a package and leaves the delete button disabled.
        /// </summary>
        int _handle;
        /// <summary>
        /// Tree nodes matched by the last group search. _Index is the cursor into it, and also into
        /// _Screen for screen searches.
        /// </summary>
        List<TreeNode> _Group;
        int _Index;
        /// <summary>
        /// Grid rows matched by the last screen search. ScreenNext drops entries whose rows have
        /// since left the grid.
        /// </summary>
        List<DataGridViewRow> _Screen;

        #endregion

        #region Constructor

        public ProgramConfig()
        {
            // The controls must exist before RegionEvent attaches handlers to them, so this order
            // cannot be swapped.
            InitializeComponent();
            RegionEvent();

            // The loader is told to fetch data through OnSelfGetPageTable and to finish through
            // OnCompleteProc. btnLoadProgram_Click starts it.
            mWaitExchangeDataEx = new WaitExchangeDataEx(this, new DgCompleteProc(OnCompleteProc), null, null,
            new DgSelfGetPageTable(OnSelfGetPageTable));
            // Only the eleven designer columns with DataPropertyName bindings appear. The extra
            // GroupCode, GroupName and BoundFlag columns of each page table are not shown.
            dgvScreen.AutoGenerateColumns = false; //不使用系统自动创建列
            // For whatever query InitSQLStr last set, the grid asks GetAllCount for the total row
            // count and GetRowInfoOfPage for the rows of each visible page.
            dgvScreen.SetSelfProcDataEvent(new DgSelfGetAllCount(GetAllCount), new DgSelfGetPageTable(GetRowInfoOfPage));
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which owns mnuDefault and imgDefault, before the base
        /// class releases the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout. It holds a toolbar, a row of program buttons, and a split panel. The
        /// split panel has the group tree on the left and, on the right, tabs with the editor host
        /// page and the read-only screen grid. btnNewProgram, btnUpdTerminal and the AllCheck and
        /// AllCancel items start hidden, and btnNext starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramConfig));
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
            this.btnLoadProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddType = new System.Windows.Forms.ToolStripButton();
            this.btnUpdType = new System.Windows.Forms.ToolStripButton();
            this.btnDelType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddTerminal = new System.Windows.Forms.ToolStripButton();
            this.btnUpdTerminal = new System.Windows.Forms.ToolStripButton();
            this.btnDelTerminal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbType = new System.Windows.Forms.ToolStripComboBox();
            this.lblSrcName = new System.Windows.Forms.ToolStripLabel();
            this.txtSrcName = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.grpTempA = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddProgram = new System.Windows.Forms.Button();
            this.btnNewProgram = new System.Windows.Forms.Button();
            this.btnUpdProgram = new System.Windows.Forms.Button();
            this.btnSavProgram = new System.Windows.Forms.Button();
            this.btnDelProgram = new System.Windows.Forms.Button();
            this.btnCommit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPreview1 = new System.Windows.Forms.Button();
            this.mnuDefault = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.itemDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWaitAudit = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAuditScuess = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAuditFailure = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWaitSend = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSending = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSendSucess = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSendFailure = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLine = new System.Windows.Forms.ToolStripSeparator();
            this.itemPageSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.itemUnPageSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAllUnSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.imgDefault = new System.Windows.Forms.ImageList(this.components);
            this.spcDefault = new System.Windows.Forms.SplitContainer();
            this.grpList = new System.Windows.Forms.GroupBox();
            this.trvType = new System.Windows.Forms.TreeView();
            this.lblTypeList = new System.Windows.Forms.Label();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpProgram = new System.Windows.Forms.TabPage();
            this.tbpTerminal = new System.Windows.Forms.TabPage();
            this.dgvScreen = new TORNEVIO.Common.PageDataGridViewEx();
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
            this.tlsDefault.SuspendLayout();
            this.grpTempA.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.mnuDefault.SuspendLayout();
            this.spcDefault.Panel1.SuspendLayout();
            this.spcDefault.Panel2.SuspendLayout();
            this.spcDefault.SuspendLayout();
            this.grpList.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tbpTerminal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsDefault
            // 
            this.tlsDefault.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnLoadProgram,
            this.toolStripSeparator2,
            this.btnAddType,
            this.btnUpdType,
            this.btnDelType,
            this.toolStripSeparator3,
            this.btnAddTerminal,
            this.btnUpdTerminal,
            this.btnDelTerminal,
            this.toolStripSeparator4,
            this.cmbType,
            this.lblSrcName,
            this.txtSrcName,
            this.btnSearch,
            this.btnNext});
            this.tlsDefault.Location = new System.Drawing.Point(0, 0);
            this.tlsDefault.Name = "tlsDefault";
            this.tlsDefault.Size = new System.Drawing.Size(718, 25);
            this.tlsDefault.TabIndex = 10;
            this.tlsDefault.TabStop = true;
            this.tlsDefault.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnLoadProgram
            // 
            this.btnLoadProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnLoadProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadProgram.Image")));
            this.btnLoadProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadProgram.Name = "btnLoadProgram";
            this.btnLoadProgram.Size = new System.Drawing.Size(81, 22);
            this.btnLoadProgram.Text = "Load Program";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddType
            // 
            this.btnAddType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddType.Image = ((System.Drawing.Image)(resources.GetObject("btnAddType.Image")));
            this.btnAddType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddType.Name = "btnAddType";
            this.btnAddType.Size = new System.Drawing.Size(57, 22);
            this.btnAddType.Text = "Add Type";
            // 
            // btnUpdType
            // 
            this.btnUpdType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdType.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdType.Image")));
            this.btnUpdType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdType.Name = "btnUpdType";
            this.btnUpdType.Size = new System.Drawing.Size(57, 22);
            this.btnUpdType.Text = "Upd Type";
            // 
            // btnDelType
            // 
            this.btnDelType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelType.Image = ((System.Drawing.Image)(resources.GetObject("btnDelType.Image")));
            this.btnDelType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelType.Name = "btnDelType";
            this.btnDelType.Size = new System.Drawing.Size(57, 22);
            this.btnDelType.Text = "Del Type";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddTerminal
            // 
            this.btnAddTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTerminal.Image")));
            this.btnAddTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTerminal.Name = "btnAddTerminal";
            this.btnAddTerminal.Size = new System.Drawing.Size(81, 22);
            this.btnAddTerminal.Text = "Add Terminal";
            // 
            // btnUpdTerminal
            // 
            this.btnUpdTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdTerminal.Image")));
            this.btnUpdTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdTerminal.Name = "btnUpdTerminal";
            this.btnUpdTerminal.Size = new System.Drawing.Size(81, 22);
            this.btnUpdTerminal.Text = "Upd Terminal";
            this.btnUpdTerminal.Visible = false;
            // 
            // btnDelTerminal
            // 
            this.btnDelTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnDelTerminal.Image")));
            this.btnDelTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelTerminal.Name = "btnDelTerminal";
            this.btnDelTerminal.Size = new System.Drawing.Size(81, 22);
            this.btnDelTerminal.Text = "Del Terminal";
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
            "节目",
            "屏幕"});
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(75, 25);
            // 
            // lblSrcName
            // 
            this.lblSrcName.Name = "lblSrcName";
            this.lblSrcName.Size = new System.Drawing.Size(29, 22);
            this.lblSrcName.Text = "name";
            // 
            // txtSrcName
            // 
            this.txtSrcName.Name = "txtSrcName";
            this.txtSrcName.Size = new System.Drawing.Size(52, 25);
            this.txtSrcName.TextBox.MinimumSize = new System.Drawing.Size(52, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(45, 22);
            this.btnSearch.Text = "Search";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(33, 22);
            this.btnNext.Text = "Next";
            // 
            // grpTempA
            // 
            this.grpTempA.Controls.Add(this.flowLayoutPanel1);
            this.grpTempA.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTempA.Location = new System.Drawing.Point(0, 25);
            this.grpTempA.Name = "grpTempA";
            this.grpTempA.Size = new System.Drawing.Size(718, 49);
            this.grpTempA.TabIndex = 12;
            this.grpTempA.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnAddProgram);
            this.flowLayoutPanel1.Controls.Add(this.btnNewProgram);
            this.flowLayoutPanel1.Controls.Add(this.btnUpdProgram);
            this.flowLayoutPanel1.Controls.Add(this.btnSavProgram);
            this.flowLayoutPanel1.Controls.Add(this.btnDelProgram);
            this.flowLayoutPanel1.Controls.Add(this.btnCommit);
            this.flowLayoutPanel1.Controls.Add(this.btnClear);
            this.flowLayoutPanel1.Controls.Add(this.btnPreview);
            this.flowLayoutPanel1.Controls.Add(this.btnPreview1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(712, 29);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // btnAddProgram
            // 
            this.btnAddProgram.Location = new System.Drawing.Point(3, 3);
            this.btnAddProgram.Name = "btnAddProgram";
            this.btnAddProgram.Size = new System.Drawing.Size(75, 23);
            this.btnAddProgram.TabIndex = 45;
            this.btnAddProgram.Text = "Add";
            this.btnAddProgram.UseVisualStyleBackColor = true;
            // 
            // btnNewProgram
            // 
            this.btnNewProgram.Location = new System.Drawing.Point(84, 3);
            this.btnNewProgram.Name = "btnNewProgram";
            this.btnNewProgram.Size = new System.Drawing.Size(75, 23);
            this.btnNewProgram.TabIndex = 54;
            this.btnNewProgram.Text = "New";
            this.btnNewProgram.UseVisualStyleBackColor = true;
            this.btnNewProgram.Visible = false;
            // 
            // btnUpdProgram
            // 
            this.btnUpdProgram.Location = new System.Drawing.Point(165, 3);
            this.btnUpdProgram.Name = "btnUpdProgram";
            this.btnUpdProgram.Size = new System.Drawing.Size(75, 23);
            this.btnUpdProgram.TabIndex = 58;
            this.btnUpdProgram.Text = "Upd";
            this.btnUpdProgram.UseVisualStyleBackColor = true;
            // 
            // btnSavProgram
            // 
            this.btnSavProgram.Location = new System.Drawing.Point(246, 3);
            this.btnSavProgram.Name = "btnSavProgram";
            this.btnSavProgram.Size = new System.Drawing.Size(75, 23);
            this.btnSavProgram.TabIndex = 62;
            this.btnSavProgram.Text = "Save";
            this.btnSavProgram.UseVisualStyleBackColor = true;
            // 
            // btnDelProgram
            // 
            this.btnDelProgram.Location = new System.Drawing.Point(327, 3);
            this.btnDelProgram.Name = "btnDelProgram";
            this.btnDelProgram.Size = new System.Drawing.Size(75, 23);
            this.btnDelProgram.TabIndex = 66;
            this.btnDelProgram.Text = "Del";
            this.btnDelProgram.UseVisualStyleBackColor = true;
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(408, 3);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 67;
            this.btnCommit.Text = "Commit";
            this.btnCommit.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(489, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 23);
            this.btnClear.TabIndex = 69;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(580, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 71;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnPreview1
            // 
            this.btnPreview1.Location = new System.Drawing.Point(3, 32);
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Size = new System.Drawing.Size(75, 23);
            this.btnPreview1.TabIndex = 70;
            this.btnPreview1.Text = "Preview";
            this.btnPreview1.UseVisualStyleBackColor = true;
            // 
            // mnuDefault
            // 
            this.mnuDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel,
            this.toolStripSeparator5,
            this.itemDefault,
            this.itemWaitAudit,
            this.itemAuditScuess,
            this.itemAuditFailure,
            this.itemWaitSend,
            this.itemSending,
            this.itemSendSucess,
            this.itemSendFailure,
            this.itemLine,
            this.itemPageSelected,
            this.itemUnPageSelected,
            this.itemAllSelected,
            this.itemAllUnSelected});
            this.mnuDefault.Name = "mnuGrid";
            this.mnuDefault.Size = new System.Drawing.Size(149, 324);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(148, 22);
            this.itemAllCheck.Text = "AllCheck";
            this.itemAllCheck.Visible = false;
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(148, 22);
            this.itemAllCancel.Text = "AllCancel";
            this.itemAllCancel.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(145, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // itemDefault
            // 
            this.itemDefault.Name = "itemDefault";
            this.itemDefault.Size = new System.Drawing.Size(148, 22);
            this.itemDefault.Text = "Default";
            // 
            // itemWaitAudit
            // 
            this.itemWaitAudit.Name = "itemWaitAudit";
            this.itemWaitAudit.Size = new System.Drawing.Size(148, 22);
            this.itemWaitAudit.Text = "WaitAudit";
            // 
            // itemAuditScuess
            // 
            this.itemAuditScuess.Name = "itemAuditScuess";
            this.itemAuditScuess.Size = new System.Drawing.Size(148, 22);
            this.itemAuditScuess.Text = "AuditScuess";
            // 
            // itemAuditFailure
            // 
            this.itemAuditFailure.Name = "itemAuditFailure";
            this.itemAuditFailure.Size = new System.Drawing.Size(148, 22);
            this.itemAuditFailure.Text = "AuditFailure";
            // 
            // itemWaitSend
            // 
            this.itemWaitSend.Name = "itemWaitSend";
            this.itemWaitSend.Size = new System.Drawing.Size(148, 22);
            this.itemWaitSend.Text = "WaitSend";
            // 
            // itemSending
            // 
            this.itemSending.Name = "itemSending";
            this.itemSending.Size = new System.Drawing.Size(148, 22);
            this.itemSending.Text = "Sending";
            // 
            // itemSendSucess
            // 
            this.itemSendSucess.Name = "itemSendSucess";
            this.itemSendSucess.Size = new System.Drawing.Size(148, 22);
            this.itemSendSucess.Text = "SendSucess";
            // 
            // itemSendFailure
            // 
            this.itemSendFailure.Name = "itemSendFailure";
            this.itemSendFailure.Size = new System.Drawing.Size(148, 22);
            this.itemSendFailure.Text = "SendFailure";
            // 
            // itemLine
            // 
            this.itemLine.Name = "itemLine";
            this.itemLine.Size = new System.Drawing.Size(145, 6);
            // 
            // itemPageSelected
            // 
            this.itemPageSelected.Name = "itemPageSelected";
            this.itemPageSelected.Size = new System.Drawing.Size(148, 22);
            this.itemPageSelected.Text = "本页全选";
            // 
            // itemUnPageSelected
            // 
            this.itemUnPageSelected.Name = "itemUnPageSelected";
            this.itemUnPageSelected.Size = new System.Drawing.Size(148, 22);
            this.itemUnPageSelected.Text = "取消本页选择";
            // 
            // itemAllSelected
            // 
            this.itemAllSelected.Name = "itemAllSelected";
            this.itemAllSelected.Size = new System.Drawing.Size(148, 22);
            this.itemAllSelected.Text = "全选";
            // 
            // itemAllUnSelected
            // 
            this.itemAllUnSelected.Name = "itemAllUnSelected";
            this.itemAllUnSelected.Size = new System.Drawing.Size(148, 22);
            this.itemAllUnSelected.Text = "取消所有选择";
            // 
            // imgDefault
            // 
            this.imgDefault.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDefault.ImageStream")));
            this.imgDefault.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDefault.Images.SetKeyName(0, "多节目编辑组结点.bmp");
            this.imgDefault.Images.SetKeyName(1, "显示屏幕.bmp");
            this.imgDefault.Images.SetKeyName(2, "普通节目.bmp");
            this.imgDefault.Images.SetKeyName(3, "普通节目.bmp");
            this.imgDefault.Images.SetKeyName(4, "多节目.bmp");
            this.imgDefault.Images.SetKeyName(5, "自适应节目.bmp");
            this.imgDefault.Images.SetKeyName(6, "显示屏幕分组.bmp");
            this.imgDefault.Images.SetKeyName(7, "未标题-4 拷贝.bmp");
            this.imgDefault.Images.SetKeyName(8, "未标题-4 拷贝.bmp");
            // 
            // spcDefault
            // 
            this.spcDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDefault.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcDefault.Location = new System.Drawing.Point(0, 74);
            this.spcDefault.Name = "spcDefault";
            // 
            // spcDefault.Panel1
            // 
            this.spcDefault.Panel1.Controls.Add(this.grpList);
            // 
            // spcDefault.Panel2
            // 
            this.spcDefault.Panel2.Controls.Add(this.grpEdit);
            this.spcDefault.Size = new System.Drawing.Size(718, 363);
            this.spcDefault.SplitterDistance = 250;
            this.spcDefault.TabIndex = 13;
            // 
            // grpList
            // 
            this.grpList.Controls.Add(this.trvType);
            this.grpList.Controls.Add(this.lblTypeList);
            this.grpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpList.Location = new System.Drawing.Point(0, 0);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(250, 363);
            this.grpList.TabIndex = 27;
            this.grpList.TabStop = false;
            // 
            // trvType
            // 
            this.trvType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvType.HideSelection = false;
            this.trvType.Location = new System.Drawing.Point(3, 38);
            this.trvType.Name = "trvType";
            this.trvType.Size = new System.Drawing.Size(244, 322);
            this.trvType.TabIndex = 1;
            // 
            // lblTypeList
            // 
            this.lblTypeList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTypeList.Location = new System.Drawing.Point(3, 17);
            this.lblTypeList.Name = "lblTypeList";
            this.lblTypeList.Size = new System.Drawing.Size(244, 21);
            this.lblTypeList.TabIndex = 0;
            this.lblTypeList.Text = "Program List";
            this.lblTypeList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.tbcMain);
            this.grpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEdit.Location = new System.Drawing.Point(0, 0);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(464, 363);
            this.grpEdit.TabIndex = 28;
            this.grpEdit.TabStop = false;
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tbpProgram);
            this.tbcMain.Controls.Add(this.tbpTerminal);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(3, 17);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(458, 343);
            this.tbcMain.TabIndex = 1;
            // 
            // tbpProgram
            // 
            this.tbpProgram.Location = new System.Drawing.Point(4, 21);
            this.tbpProgram.Name = "tbpProgram";
            this.tbpProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tbpProgram.Size = new System.Drawing.Size(450, 318);
            this.tbpProgram.TabIndex = 0;
            this.tbpProgram.Text = "Program";
            this.tbpProgram.UseVisualStyleBackColor = true;
            // 
            // tbpTerminal
            // 
            this.tbpTerminal.Controls.Add(this.dgvScreen);
            this.tbpTerminal.Location = new System.Drawing.Point(4, 21);
            this.tbpTerminal.Name = "tbpTerminal";
            this.tbpTerminal.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTerminal.Size = new System.Drawing.Size(450, 318);
            this.tbpTerminal.TabIndex = 1;
            this.tbpTerminal.Text = "Terminal";
            this.tbpTerminal.UseVisualStyleBackColor = true;
            // 
            // dgvScreen
            // 
            this.dgvScreen.AllowUserToAddRows = false;
            this.dgvScreen.AllowUserToDeleteRows = false;
            this.dgvScreen.AllowUserToOrderColumns = true;
            this.dgvScreen.AllowUserToResizeColumns = true;
            this.dgvScreen.AllowUserToResizeRows = true;
            this.dgvScreen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScreen.AutoGenerateColumns = true;
            this.dgvScreen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dgvScreen.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dgvScreen.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvScreen.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.dgvScreen.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.dgvScreen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.colAuditState});
            this.dgvScreen.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScreen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScreen.ColumnHeadersHeight = 20;
            this.dgvScreen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScreen.ColumnHeadersVisible = true;
            this.dgvScreen.ContextMenuStrip = this.mnuDefault;
            this.dgvScreen.CurrentCell = null;
            this.dgvScreen.DataMember = "";
            this.dgvScreen.DataSource = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvScreen.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScreen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvScreen.EnableHeadersVisualStyles = true;
            this.dgvScreen.FirstDisplayedCell = null;
            this.dgvScreen.GridColor = System.Drawing.SystemColors.ControlDark;
            this.dgvScreen.HorizontalScrollingOffset = 0;
            this.dgvScreen.Location = new System.Drawing.Point(3, 3);
            this.dgvScreen.MultiSelect = true;
            this.dgvScreen.Name = "dgvScreen";
            this.dgvScreen.ReadOnly = true;
            this.dgvScreen.RowCount = 0;
            this.dgvScreen.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScreen.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvScreen.RowHeadersVisible = true;
            this.dgvScreen.RowHeadersWidth = 41;
            this.dgvScreen.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dgvScreen.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewRow1.Height = 23;
            this.dgvScreen.RowTemplate = dataGridViewRow1;
            this.dgvScreen.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvScreen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScreen.ShowCellErrors = true;
            this.dgvScreen.ShowCellToolTips = true;
            this.dgvScreen.ShowEditingIcon = true;
            this.dgvScreen.ShowRowErrors = true;
            this.dgvScreen.Size = new System.Drawing.Size(444, 311);
            this.dgvScreen.StandardTab = false;
            this.dgvScreen.TabIndex = 2;
            dataGridViewTopLeftHeaderCell1.ErrorText = "";
            dataGridViewTopLeftHeaderCell1.Style = dataGridViewCellStyle6;
            dataGridViewTopLeftHeaderCell1.Value = null;
            dataGridViewTopLeftHeaderCell1.ValueType = typeof(object);
            this.dgvScreen.TopLeftHeaderCell = dataGridViewTopLeftHeaderCell1;
            this.dgvScreen.VirtualMode = false;
            this.dgvScreen.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScreen_CellClick);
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
            this.colSelected.Width = 5;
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
            // colDeviceType
            // 
            this.colDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDeviceType.DataPropertyName = "DeviceType";
            this.colDeviceType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colDeviceType.HeaderText = "DeviceType";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            this.colDeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDeviceType.Width = 90;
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
            // colAuditState
            // 
            this.colAuditState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditState.DataPropertyName = "AuditState";
            this.colAuditState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colAuditState.HeaderText = "AuditState";
            this.colAuditState.Name = "colAuditState";
            this.colAuditState.ReadOnly = true;
            this.colAuditState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAuditState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditState.Width = 90;
            // 
            // ProgramConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(718, 437);
            this.Controls.Add(this.spcDefault);
            this.Controls.Add(this.grpTempA);
            this.Controls.Add(this.tlsDefault);
            this.Margin = new System.Windows.Forms.Padding(12);
            this.Name = "ProgramConfig";
            this.tlsDefault.ResumeLayout(false);
            this.tlsDefault.PerformLayout();
            this.grpTempA.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.mnuDefault.ResumeLayout(false);
            this.spcDefault.Panel1.ResumeLayout(false);
            this.spcDefault.Panel2.ResumeLayout(false);
            this.spcDefault.ResumeLayout(false);
            this.grpList.ResumeLayout(false);
            this.grpEdit.ResumeLayout(false);
            this.tbcMain.ResumeLayout(false);
            this.tbpTerminal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 事件绑定
        /// <summary>
        /// Wires every handler once, from the constructor. Loading, closing, toolbar, edit buttons,
        /// tree selection, context menu, search and both previews all go through here.
        /// </summary>
        private void RegionEvent()
        {
            // Load builds the service client, and every later _client call relies on it.
            // FormClosing releases the native editor windows.
            this.Load += new EventHandler(ProgramConfig_Load);
            this.FormClosing += new FormClosingEventHandler(ProgramConfig_FormClosing);

            //toos
            btnLoadProgram.Click += new EventHandler(btnLoadProgram_Click);
            // The group buttons only act on root nodes; each handler checks the node Level itself.
            btnAddType.Click += new EventHandler(btnAddType_Click);
            btnUpdType.Click += new EventHandler(btnUpdType_Click);
            btnDelType.Click += new EventHandler(btnDelType_Click);
            // Terminal buttons act on the selected program node and on the cached screen rows.
            btnAddTerminal.Click += new EventHandler(btnAddTerminal_Click);
            btnDelTerminal.Click += new EventHandler(btnDelTerminal_Click);
            //edit
            btnAddProgram.Click += new EventHandler(btnAddProgram_Click);
            // btnNewProgram stays wired although the designer hides it. btnAddProgram_Click runs
            // the same steps after adding a program.
            btnNewProgram.Click += new EventHandler(btnNewProgram_Click);
            btnUpdProgram.Click += new EventHandler(btnUpdProgram_Click);
            btnSavProgram.Click += new EventHandler(btnSavProgram_Click);
            btnDelProgram.Click += new EventHandler(btnDelProgram_Click);
            btnCommit.Click += new EventHandler(btnCommit_Click);
            btnClear.Click += new EventHandler(btnClear_Click);
            //list
            trvType.AfterSelect += new TreeViewEventHandler(trvType_AfterSelect);
            //menu
            itemDefault.Click += new EventHandler(MenuItemIsChecked_Click);
            // Every status and selection menu item shares MenuItemIsChecked_Click, which tells
            // them apart by comparing sender.
            itemWaitAudit.Click += new EventHandler(MenuItemIsChecked_Click);
            itemAuditScuess.Click += new EventHandler(MenuItemIsChecked_Click);
            itemAuditFailure.Click += new EventHandler(MenuItemIsChecked_Click);
            itemWaitSend.Click += new EventHandler(MenuItemIsChecked_Click);
            itemSending.Click += new EventHandler(MenuItemIsChecked_Click);
            itemSendSucess.Click += new EventHandler(MenuItemIsChecked_Click);
            itemSendFailure.Click += new EventHandler(MenuItemIsChecked_Click);
            itemPageSelected.Click += new EventHandler(MenuItemIsChecked_Click);
            itemUnPageSelected.Click += new EventHandler(MenuItemIsChecked_Click);
            itemAllSelected.Click += new EventHandler(MenuItemIsChecked_Click);
            itemAllUnSelected.Click += new EventHandler(MenuItemIsChecked_Click);
            //定位
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // btnNext only cycles through results gathered by the last btnSearch click.
            btnNext.Click += new EventHandler(btnNext_Click);
            //预览
            btnPreview.Click += new EventHandler(btnPreview_Click);
            // The two preview buttons send the same package to different native windows.
            btnPreview1.Click += new EventHandler(btnPreview1_Click);
        }
        #endregion

        #region 事件处理
        #region 基本业务
        #region ProgramConfig_Load
        /// <summary>
        /// Builds the security header and service client before FormatControl. Any _client call
        /// made before Load would find _client null.
        /// </summary>
        private void ProgramConfig_Load(object sender, EventArgs e)
        {
            // The security code comes from Base. It rides on every BllService request through
            // SecuritySoapHeaderValue.
            _header = new SecuritySoapHeader();
            _header.SecurityCode = Base.SecurityCode;
            _client = new BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
            FormatControl();
        }
        #endregion
        #region ProgramConfig_FormClosing
        /// <summary>
        /// Calls the native freeallprogramform, the counterpart of the Createprogramform call made
        /// in FormatControl.
        /// </summary>
        private void ProgramConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            freeallprogramform();
        }
        #endregion
        #region FormatControl
        /// <summary>
        /// Prepares the screen once on Load. It applies the language, fills the grid combo columns,
        /// creates the native editor inside tbpProgram and sets the initial button states.
        /// </summary>
        private void FormatControl()
        {
            // The context menu items below are translated one at a time through GetText, keyed by
            // each item's Name and current Text.
            new LangHelper().SetLanguage(this, Base.AppLang, Base.LangPath);
            // For English the Chinese combo entries are replaced. The order stays program, screen,
            // so index 0 still means tree search and index 1 grid search in btnSearch_Click.
            if (Base.AppLang == "EN")
            {
                cmbType.Items.Clear();
                cmbType.Items.AddRange(new string[] { "program", "screen" });
            }
            this.itemAllCheck.Text = new LangHelper().GetText(this.itemAllCheck.Name, this.itemAllCheck.Text, Base.AppLang, Base.LangPath);
            this.itemAllCancel.Text = new LangHelper().GetText(this.itemAllCancel.Name, this.itemAllCancel.Text, Base.AppLang, Base.LangPath);
            this.itemDefault.Text = new LangHelper().GetText(this.itemDefault.Name, this.itemDefault.Text, Base.AppLang, Base.LangPath);
            this.itemWaitAudit.Text = new LangHelper().GetText(this.itemWaitAudit.Name, this.itemWaitAudit.Text, Base.AppLang, Base.LangPath);
            this.itemAuditScuess.Text = new LangHelper().GetText(this.itemAuditScuess.Name, this.itemAuditScuess.Text, Base.AppLang, Base.LangPath);
            this.itemAuditFailure.Text = new LangHelper().GetText(this.itemAuditFailure.Name, this.itemAuditFailure.Text, Base.AppLang, Base.LangPath);
            this.itemWaitSend.Text = new LangHelper().GetText(this.itemWaitSend.Name, this.itemWaitSend.Text, Base.AppLang, Base.LangPath);
            this.itemSending.Text = new LangHelper().GetText(this.itemSending.Name, this.itemSending.Text, Base.AppLang, Base.LangPath);
            this.itemSendSucess.Text = new LangHelper().GetText(this.itemSendSucess.Name, this.itemSendSucess.Text, Base.AppLang, Base.LangPath);
            this.itemSendFailure.Text = new LangHelper().GetText(this.itemSendFailure.Name, this.itemSendFailure.Text, Base.AppLang, Base.LangPath);

            // Searches target the tree by default. btnNext stays off until a search finds
            // something.
            cmbType.SelectedIndex = 0;
            btnNext.Enabled = false;

            // Binds the DeviceType, ScreenType and AuditState columns to lookup lists, so their
            // stored numbers display as text.
            FormatDeviceGrid();
            FormatScreenGrid();
            FormatAuditGrid();

            // Group nodes use image 0 by default. Program nodes set their own index from TypeA.
            this.trvType.ImageList = imgDefault;
            this.trvType.ImageIndex = 0;
            this.trvType.SelectedImageIndex = 0;
            this.trvType.Nodes.Clear();

            this.dgvScreen.AutoGenerateColumns = false;   //不使用系统自动创建列
            this.dgvScreen.Rows.Clear();

            // languageid is 1 for English and 2 otherwise. The editor is parented to tbpProgram's
            // handle and given this.Handle, the window whose WndProc treats WM_COPYDATA as saved
            // package data.
            if (Base.AppLang == "EN")
            {
                _handle = Createprogramform(1, tbpProgram.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory);
            }
            else
            {
                _handle = Createprogramform(2, tbpProgram.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory);
            }

            // Nothing is selected yet, so update, save, delete, commit and both previews start
            // disabled. The preview buttons always copy btnUpdProgram's state.
            this.btnNewProgram.Enabled = true;
            this.btnUpdProgram.Enabled = false;
            this.btnSavProgram.Enabled = false;
            this.btnDelProgram.Enabled = false;
            this.btnCommit.Enabled = false;
            btnPreview.Enabled = this.btnUpdProgram.Enabled;
            btnPreview1.Enabled = this.btnUpdProgram.Enabled;
            
            this.tlsDefault.Focus();
            
            // Empty tables, so code that reads _dtGroup or _dtProgram before the first load does
            // not meet null.
            _dtGroup = new M_ProgramGroup.M_ProgramGroupDataTable();
            _dtProgram = new R_ProgramGroup.ProgramUserDataTable();
        }
        #endregion

        #region FormatDeviceGrid
        /// <summary>
        /// Device type cells show the Message text of the ScreenInfo.GetDeviceType entry whose
        /// Index equals the stored value.
        /// </summary>
        private void FormatDeviceGrid()
        {
            FormatComboBoxControl(colDeviceType, ScreenInfo.GetDeviceType());
        }
        #endregion
        #region FormatScreenGrid
        private void FormatScreenGrid()
        {
            FormatComboBoxControl(colScreenType, ScreenInfo.GetScreenType());
        }
        #endregion
        #region FormatAuditGrid
        /// <summary>
        /// Unlike the other two lists, the audit state list depends on Base.AppLang.
        /// </summary>
        private void FormatAuditGrid()
        {
            FormatComboBoxControl(colAuditState, ScreenInfo.GetAuditState(Base.AppLang));
        }
        #endregion
        #region FormatComboBoxControl
        /// <summary>
        /// DataSource is cleared first, so DisplayMember and ValueMember change while the column is
        /// unbound and the new list binds once. A cell's stored value must match an entry's Index.
        /// </summary>
        private void FormatComboBoxControl(DataGridViewComboBoxColumn sender, List<EnumInfo> view)
        {
            sender.DataSource = null;
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = view;
        }
        #endregion
        #region SqlText
        /// <summary>
        /// Doubles each single quote and turns null into an empty string before text is spliced
        /// into SQL. For example, it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion
        #endregion

        #region 节目列表
        #region 加载节目
        /// <summary>
        /// Rebuilds the tree from scratch. The tree and grid are cleared first because
        /// OnCompleteProc only ever appends nodes.
        /// </summary>
        private void btnLoadProgram_Click(object sender, EventArgs e)
        {
            this.trvType.Nodes.Clear();
            this.dgvScreen.DataSource = null;
            this.mWaitExchangeDataEx.AutoProcExchangeDataEx("DELETE", 1, 12);
        }
        #endregion
        #region 添加分组
        /// <summary>
        /// Adds a group. The server insert comes first, then the local row, then the tree node. An
        /// empty tree, meaning nothing loaded yet, blocks the action.
        /// </summary>
        private void btnAddType_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;

            TypeDialog dlgType = new TypeDialog();
            dlgType.Title = string.Empty;
            if (dlgType.ShowDialog(this) != DialogResult.Yes) return;

            string strSQL = string.Empty;
            // In YBFlat mode the group is stored with Type 1 and the user's GroupCode. That lets
            // the load query, which keeps Type 0 groups and Type 1 groups whose GroupCode starts
            // with the user's code, find it again.
            if (AppInfo.getInstance().AppOfYBFlatFlage)
                strSQL = "insert M_ProgramGroup(Title,Type,GroupCode) Values('" + SqlText(dlgType.Title) + "',1,'" + SqlText(LoginUserInfo.getInstance().GroupCode) + "')";
            else
                strSQL = "insert M_ProgramGroup(Title) Values('" + SqlText(dlgType.Title) + "')";
            string ErrorInfo = string.Empty;
            TORNEVIO.SendService.SendService Server = new TORNEVIO.SendService.SendService();
            // ExceSQLInsert returns the new ID, or null on failure. Null throws with the service's
            // error text, so nothing local changes.
            Nullable<int> ret = Server.ExceSQLInsert(strSQL, ref ErrorInfo);
            if (!ret.HasValue)
                throw new Exception(ErrorInfo);
            // Values follow the column order ID, Title, and in YBFlat mode the Type column that
            // OnSelfGetPageTable appends. A mismatch in count would make Rows.Add fail.
            object[] fvals = null;
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                fvals = new object[3] { ret.Value, dlgType.Title, 1 };
            }
            else
                fvals = new object[2] { ret.Value, dlgType.Title };
            _dtGroup.Rows.Add(fvals);


            // The node's Name holds the group ID. Rename, delete and Nodes.Find all locate it by
            // that ID, and its Tag points at the row just added.
            TreeNode node = new TreeNode();
            node.Name = ret.Value.ToString();
            node.Text = dlgType.Title;
            node.Tag = _dtGroup.Rows[_dtGroup.Rows.Count - 1];
            node.ImageIndex = 0;
            node.SelectedImageIndex = node.ImageIndex;
            trvType.Nodes.Add(node);
        }
        #endregion
        #region 修改分组
        /// <summary>
        /// Renames a root group on the server, then updates its _dtGroup row and node text. Program
        /// nodes, nested below level 0, are ignored.
        /// </summary>
        private void btnUpdType_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level > 0) return;
            // In YBFlat mode, groups with Type 0 are refused with the CHK_DEFAULT warning. The
            // group named 0 is refused in any mode.
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                DataRow drGroup = trvType.SelectedNode.Tag as DataRow;
                if (drGroup["Type"].ToString() == "0")
                {
                    COM.Control.Message msg = new COM.Control.Message("CHK_DEFAULT", "TIT_WARNING", "");
                    msg.ShowDialog(this);
                    return;
                }
            }
            if (trvType.SelectedNode.Name == "0")
            {
                COM.Control.Message msg = new COM.Control.Message("CHK_DEFAULT", "TIT_WARNING", "");
                msg.ShowDialog(this);
                return;
            }
            TypeDialog dlgType = new TypeDialog();
            dlgType.Title = trvType.SelectedNode.Text;
            if (dlgType.ShowDialog(this) != DialogResult.Yes) return;
            string strSQL = string.Empty;
            strSQL = "Update M_ProgramGroup set Title ='" + SqlText(dlgType.Title) + "' where ID=" + trvType.SelectedNode.Name;
            string ErrorInfo = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            // ExceSQL returns null on failure and the method throws. The local row and node text
            // change only after the server update succeeds.
            DataSet ds = Server.ExceSQL(strSQL, ref ErrorInfo);
            if (ds == null)
                throw new Exception(ErrorInfo);
            // A node with no matching _dtGroup row keeps its old text even though the server row
            // was renamed.
            M_ProgramGroup.M_ProgramGroupRow dr = _dtGroup.FindByID(Convert.ToInt32(trvType.SelectedNode.Name));
            if (dr == null)
                return;
            dr.Title = dlgType.Title;
            trvType.SelectedNode.Text = dlgType.Title;
        }
        #endregion
        #region 删除分组
        /// <summary>
        /// Deletes a root group after the same default-group checks as renaming. TypeDialog is
        /// reused as the confirmation, showing the current title; any answer except Yes cancels.
        /// </summary>
        private void btnDelType_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level > 0) return;
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                DataRow drGroup = trvType.SelectedNode.Tag as DataRow;
                if (drGroup["Type"].ToString() == "0")
                {
                    COM.Control.Message msg = new COM.Control.Message("CHK_DEFAULT", "TIT_WARNING", "");
                    msg.ShowDialog(this);
                    return;
                }
            }
            if (trvType.SelectedNode.Name == "0")
            {
                COM.Control.Message msg = new COM.Control.Message("CHK_DEFAULT", "TIT_WARNING", "");
                msg.ShowDialog(this);
                return;
            }
            TypeDialog dialog = new TypeDialog();
            dialog.Title = trvType.SelectedNode.Text;
            if (dialog.ShowDialog(this) != DialogResult.Yes) return;
            string strSQL = string.Empty;
            // Only the M_ProgramGroup row is deleted by this statement. Child program nodes leave
            // the tree together with their group node.
            strSQL = "Delete from M_ProgramGroup where ID =" + trvType.SelectedNode.Name;
            string ErrorInfo = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            DataSet ds = Server.ExceSQL(strSQL, ref ErrorInfo);
            if (ds == null)
                throw new Exception(ErrorInfo);
            M_ProgramGroup.M_ProgramGroupRow dr = _dtGroup.FindByID(Convert.ToInt32(trvType.SelectedNode.Name));
            if (dr == null)
                return;
            // DataRow.Delete marks a loaded row as Deleted. A row added locally since the last
            // AcceptChanges is removed outright.
            dr.Delete();
            trvType.SelectedNode.Remove();
        }
        #endregion
        #region 添加终端
        /// <summary>
        /// Links the selected program to screen sections chosen in ScreenDialogEx. Several
        /// statements are built into one SQL batch, and the same changes are merged into the cached
        /// grid rows. The program must be selected, loaded and already hold a saved package.
        /// </summary>
        private void btnAddTerminal_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (_dtDetail[_dtDetail.Rows.Count - 1].IsDataPackageNull())
                return;
            M_Program.M_ProgramDetailRow program = _dtDetail[_dtDetail.Rows.Count - 1];
            ScreenDialogEx dlg = new ScreenDialogEx();
            
            // The dialog receives the program's size, device type, screen type and, when set,
            // TypeA.
            dlg.ProgramWidth = program.Width;
            dlg.ProgramHeight = program.Height;
            dlg.ProgramDevice = program.DeviceType;
            dlg.ProgramColor = program.ScreenType;
            if (!program.IsTypeANull())
                dlg.ProgramTypeA = program.TypeA;
            if (dlg.ShowDialog(this) != DialogResult.Yes)
                return;
            // This local _dtScreen hides the field of the same name. It holds the dialog's chosen
            // screen sections.
            M_Screen.M_ScreenSearchDataTable _dtScreen = dlg.ScreenList;
            R_ScreenProgram.R_ScreenProgramDataTable _dtTerminal = new R_ScreenProgram.R_ScreenProgramDataTable();
            if (_dtScreen == null)
                return;
            if (_dtScreen.Count <= 0)
                return;
            // Without a loaded cache there is nothing to merge into, so nothing is sent.
            if (D_LastSectionProgramData == null) return;
            // The grid is unbound while the cache is edited. It is repaged by FlushSelfData on
            // success, or rebuilt through trvType_AfterSelect on failure.
            dgvScreen.DataSource = null;

            // AuditState is read-only in the cache. It is opened here so that merged rows can be
            // reset to 0, and closed again after the loop.
            D_LastSectionProgramData.AuditStateColumn.ReadOnly = false;
            string strSQL = string.Empty;
            foreach (M_Screen.M_ScreenSearchRow dr in _dtScreen)
            {
                // Sections in AuditState 2 or 4 are skipped. The UPDATE repeats that exclusion in
                // its WHERE clause on the server side.
                if (dr.AuditState == 2 || dr.AuditState == 4)
                    continue;
                // An IsExists of 1 builds an INSERT; any other value builds an UPDATE of the
                // existing link. Statements are joined by semicolons into one batch, so one new
                // section plus one existing section gives INSERT ...;UPDATE ...;.
                if (dr.IsExists == 1)
                    strSQL = strSQL + "insert into R_ScreenProgram(ScreenID,SectionID,ProgramID,AuditState) values(" +
                    dr.ScreenID.ToString() + "," +
                    dr.SectionID.ToString() + "," +
                    _dtDetail[_dtDetail.Count - 1].ProgramID + ",0);";
                else
                    strSQL = strSQL + "update R_ScreenProgram set ProgramID=" + _dtDetail[_dtDetail.Count - 1].ProgramID + ",AuditState=0 where ScreenID=" +
                     dr.ScreenID.ToString() +
                    " and SectionID=" +
                    dr.SectionID.ToString() +
                    " and (not (AuditState in(2,4)));";

                // Looks for a non-deleted cache row with the same ScreenID and SectionID. A match
                // is overwritten with this program's fields and AuditState 0. Otherwise the dialog
                // row itself gets the program ID and name and is imported.
                bool bIs = false;
                foreach (M_Screen.M_ScreenSearchRow drTemp in D_LastSectionProgramData.Rows)
                {
                    if (drTemp.RowState != DataRowState.Deleted && drTemp.ScreenID == dr.ScreenID && drTemp.SectionID == dr.SectionID)
                    {
                        bIs = true;
                        drTemp.ScreenName = dr.ScreenName;
                        drTemp.ProgramID = _dtDetail[_dtDetail.Count - 1].ProgramID;
                        drTemp.ProgramName = _dtDetail[_dtDetail.Count - 1].ProgramName;
                        drTemp.Width = _dtDetail[_dtDetail.Count - 1].Width;
                        drTemp.Height = _dtDetail[_dtDetail.Count - 1].Height;
                        drTemp.DeviceType = _dtDetail[_dtDetail.Count - 1].DeviceType;
                        drTemp.ScreenType = _dtDetail[_dtDetail.Count - 1].ScreenType;
                        drTemp.AuditState = 0;
                        break;
                    }
                }
                if (!bIs)
                {
                    dr.ProgramID = _dtDetail[_dtDetail.Count - 1].ProgramID;
                    dr.ProgramName = _dtDetail[_dtDetail.Count - 1].ProgramName;
                    D_LastSectionProgramData.ImportRow(dr);
                }
            }
            // Restores the read-only flag, so later edits must reopen it the same way.
            D_LastSectionProgramData.AuditStateColumn.ReadOnly = true;
            string Error = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            // The batch is sent as bytes through ExceSQLExBin and the reply converted back into a
            // DataSet. Null means the batch failed.
            DataSet ds = ConfigHelper.CovertBytesToDateSet(Server.ExceSQLExBin(ConfigHelper.CovertStringToBytes(strSQL), ref Error));
            if (ds == null)
            {
                // On failure the error is shown, and the node is reselected through
                // trvType_AfterSelect, which reloads the detail and initialises the grid query
                // again.
                MessageBox.Show(Error);
                trvType_AfterSelect(this, new TreeViewEventArgs(trvType.SelectedNode));
                return;
            }
            ds.Dispose();
            // Unlike the delete and commit paths, mLastSQLStr is kept. A GetAllCount call with the
            // same query therefore reuses the locally merged cache instead of querying again.
            dgvScreen.FlushSelfData();
        }
        #endregion
        #region 删除终端
        /// <summary>
        /// Deletes the links of every checked cache row in one batch, not just those on the visible
        /// page. It needs a loaded program with a package and a non-empty grid and cache.
        /// </summary>
        private void btnDelTerminal_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (_dtDetail[_dtDetail.Rows.Count - 1].IsDataPackageNull())
                return;
            if (dgvScreen.Rows.Count <= 0) return;
            if (D_LastSectionProgramData == null) return;
            if (D_LastSectionProgramData.Rows.Count <= 0) return;
            if (new Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes) return;


            string strSQL = string.Empty;
            ArrayList list = new ArrayList();
            M_Screen.M_ScreenSearchDataTable dtView = (M_Screen.M_ScreenSearchDataTable)dgvScreen.DataSource;
            // Rows count as checked when Selected prints as TRUE in any case. The bool Selected
            // column added in GetAllCount prints True once set to 1.
            for (int i = 0; i < D_LastSectionProgramData.Rows.Count; i++)
            {
                M_Screen.M_ScreenSearchRow dr = (M_Screen.M_ScreenSearchRow)D_LastSectionProgramData.Rows[i];
                string bSelected = dr["Selected"].ToString();
                if (bSelected.ToUpper().Equals("TRUE"))
                {
                    // Each DELETE keeps the AuditState 2,4 exclusion, so links in those states
                    // survive even when checked.
                    strSQL = strSQL + "delete from R_ScreenProgram where ScreenID=" + dr.ScreenID.ToString() + " and SectionID=" + dr.SectionID.ToString() + " and (not (AuditState in (2,4)));";
                    list.Add(dr);
                }
            }
            string Error = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            DataSet ds = ConfigHelper.CovertBytesToDateSet(Server.ExceSQLExBin(ConfigHelper.CovertStringToBytes(strSQL), ref Error));
            if (ds == null)
            {
                MessageBox.Show(Error);
                trvType_AfterSelect(this, new TreeViewEventArgs(trvType.SelectedNode));
                return;
            }
            ds.Dispose();
            // Clearing mLastSQLStr makes the next GetAllCount run the query again, so the deleted
            // rows leave the cache.
            mLastSQLStr = "";
            dgvScreen.FlushSelfData();
        }
        #endregion
        #endregion

        #region 节目模板
        #region 添加节目
        /// <summary>
        /// Creates a program under the selected group, or under the parent of a selected program.
        /// It inserts M_Program, reads the row back, links it through R_ProgramGroup and adds a
        /// node. It then runs the same TypeA and new-package steps as btnNewProgram_Click.
        /// </summary>
        private void btnAddProgram_Click(object sender, EventArgs e)
        {
            if (trvType.SelectedNode == null) return;

            RuleDialog dlg = new RuleDialog();
            if (dlg.ShowDialog(this) != DialogResult.Yes) return;
            int groupID = 0;
            TreeNode tnGroup = null;
            // A root node is the group itself; for a program node, its parent group receives the
            // new program.
            if (trvType.SelectedNode.Parent == null)
            {
                groupID = int.Parse(trvType.SelectedNode.Name);
                tnGroup = trvType.SelectedNode;
            }
            else
            {
                groupID = int.Parse(trvType.SelectedNode.Parent.Name);
                tnGroup = trvType.SelectedNode.Parent;
            }
            string sql = string.Empty;
            string ErrInfo = string.Empty;
            // now uses the current culture's G pattern and is written into both RegionTime and
            // SubmitTime. Flag is always written as 1.
            string now = DateTime.Now.ToString("G");
            SendService.SendService sendservice = new SendService.SendService();
            sql = "insert into M_Program(ProgramName,Width,Height,ScreenType,DeviceType,RegionTime,SubmitUser,SubmitTime,Flag,TypeA)" +
            " values('" + SqlText(dlg.ProgramName) + "'," +
            dlg.ProgramWidth + "," +
            dlg.ProgramHeight + "," +
            dlg.ProgramColor + "," +
            dlg.ProgramDevice + ",'" +
            now + "','" +
            SqlText(Base.UserID) + "','" +
            now + "',1," +
            dlg.ProgramTypeA.ToString() + ")";
            // ExceSQLInsert returns the new ProgramID; null shows the error and stops before
            // anything local changes.
            Nullable<int> ret = sendservice.ExceSQLInsert(sql, ref ErrInfo);
            if (!ret.HasValue)
            {
                MessageBox.Show(ErrInfo);
                return;
            }
            // Reads the new row back with the group ID as a literal GroupID column, so the result
            // has the ProgramUser shape. Exactly one row must come back.
            sql = "select " + groupID.ToString() + " AS GroupID" +
                ",ProgramID,ProgramName,TypeA from M_Program where ProgramID=" + ret.Value.ToString();
            DataSet ds = sendservice.ExceSQL(sql, ref ErrInfo);
            if (ds == null)
            {
                MessageBox.Show(ErrInfo);
                return;
            }
            if (ds.Tables[0].Rows.Count != 1)
            {
                MessageBox.Show("未成功插入1条数据库。");
                return;
            }
            R_ProgramGroup.ProgramUserDataTable userdt = new R_ProgramGroup.ProgramUserDataTable();
            userdt.Load(ds.Tables[0].CreateDataReader());
            R_ProgramGroup.ProgramUserRow program = (R_ProgramGroup.ProgramUserRow)userdt.Rows[0];
            this._dtProgram.ImportRow(program);
            ds.Dispose();
            // The link row is written after the local import. If this insert fails, _dtProgram
            // already holds the program but no node is added.
            sql = "insert into R_ProgramGroup(GroupID,ProgramID) values(" + groupID.ToString() + "," + ret.Value.ToString() + ")";
            ds = sendservice.ExceSQL(sql, ref ErrInfo);
            if (ds == null)
            {
                MessageBox.Show(ErrInfo);
                return;
            }
            ds.Dispose();
            TreeNode node = new TreeNode();
            node.Name = program.ProgramID.ToString();
            node.Text = program.ProgramName;
            // Image 7 when TypeA is null, 3 for 0, 4 for 1 and 5 for 2. Any other TypeA leaves
            // ImageIndex unset, so the tree's default image shows.
            if (program.IsTypeANull())
                node.ImageIndex = 7;
            else
                if (program.TypeA == 0)
                    node.ImageIndex = 3;
                else
                    if (program.TypeA == 1)
                        node.ImageIndex = 4;
                    else
                        if (program.TypeA == 2)
                            node.ImageIndex = 5;
            node.SelectedImageIndex = node.ImageIndex;
            tnGroup.Nodes.Add(node);
            // Setting SelectedNode raises AfterSelect, which loads _dtDetail for the new program.
            // The checks below depend on that load matching this node.
            trvType.SelectedNode = node;

            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            M_Program.M_ProgramDetailRow program1 = _dtDetail[_dtDetail.Count - 1];
            // A program with no TypeA first gets one from RuleDialog, prefilled with its size,
            // device, color, group title and name. Cancelling stops everything, including the
            // editor step.
            if (program1.IsTypeANull())
            {
                RuleDialog dialog = new RuleDialog();
                dialog.IsTypeA = false;
                dialog.TypeASize = string.Format("{0}x{1}", program1.Width, program1.Height);
                dialog.TypeADevice = program1.DeviceType;
                dialog.TypeAColor = program1.ScreenType;
                dialog.TypeAType = trvType.SelectedNode.Parent.Text;
                dialog.TypeAName = program1.ProgramName;
                if (dialog.ShowDialog(this) != DialogResult.Yes)
                    return;
                program1.TypeA = dialog.ProgramTypeA;
                if (program1.TypeA == 1)
                {
                    trvType.SelectedNode.ImageIndex = 4;
                }
                else if (program1.TypeA == 2)
                {
                    trvType.SelectedNode.ImageIndex = 5;
                }
                trvType.SelectedNode.SelectedImageIndex = trvType.SelectedNode.ImageIndex;
                trvType.SelectedNode.Text = dialog.ProgramName;
                // The worker runs RunNewProgram, and the form Tag picks NewProgramCompleted once
                // it ends.
                BackgroundWorker backgroundWorkerObject = new BackgroundWorker();
                FormatRunObject(ref backgroundWorkerObject, true, true);
                Tag = sender;
                // Stored in exactly the order RunNewProgram reads them: ID, TypeA, name, width,
                // height, color, device.
                btnNewProgram.Tag = new object[] { program1.ProgramID, dialog.ProgramTypeA, dialog.ProgramName, dialog.ProgramWidth, dialog.ProgramHeight, dialog.ProgramColor, dialog.ProgramDevice };
                backgroundWorkerObject.RunWorkerAsync(sender);
            }
            // A program without a package locks the tree, the toolbar and every button except
            // Save, while NewProgramfile starts a blank package. FormatEidtControl unlocks them
            // once a package reaches WndProc or the save is declined.
            if (program1.IsDataPackageNull())
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = true;
                btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
                trvType.Enabled = false;
                btnAddProgram.Enabled = false;
                tlsDefault.Enabled = false;
                NewProgramfile(program1.TypeA, program1.ProgramID.ToString(), program1.ProgramName, program1.Width, program1.Height, program1.ScreenType, 1, program1.DeviceType);
            }
        }
        #endregion
        #region 新建节目
        /// <summary>
        /// Applies TypeA and opens a blank package in the editor for the selected, already loaded
        /// program. These are the same steps btnAddProgram_Click runs after selecting its new node.
        /// </summary>
        private void btnNewProgram_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            M_Program.M_ProgramDetailRow program = _dtDetail[_dtDetail.Count - 1];
            if (program.IsTypeANull())
            {
                RuleDialog dialog = new RuleDialog();
                dialog.IsTypeA = false;
                dialog.TypeASize = string.Format("{0}x{1}", program.Width, program.Height);
                dialog.TypeADevice = program.DeviceType;
                dialog.TypeAColor = program.ScreenType;
                dialog.TypeAType = trvType.SelectedNode.Parent.Text;
                dialog.TypeAName = program.ProgramName;
                if (dialog.ShowDialog(this) != DialogResult.Yes)
                    return;
                // TypeA is set locally before the worker starts. The following IsDataPackageNull
                // branch therefore passes the chosen type to NewProgramfile even if the server
                // call has not finished.
                program.TypeA = dialog.ProgramTypeA;
                if (program.TypeA == 1)
                {
                    trvType.SelectedNode.ImageIndex = 4;
                }
                else if (program.TypeA == 2)
                {
                    trvType.SelectedNode.ImageIndex = 5;
                }
                trvType.SelectedNode.SelectedImageIndex = trvType.SelectedNode.ImageIndex;
                trvType.SelectedNode.Text = dialog.ProgramName;
                BackgroundWorker backgroundWorkerObject = new BackgroundWorker();
                FormatRunObject(ref backgroundWorkerObject, true, true);
                Tag = sender;
                btnNewProgram.Tag = new object[] { program.ProgramID, dialog.ProgramTypeA, dialog.ProgramName, dialog.ProgramWidth, dialog.ProgramHeight, dialog.ProgramColor, dialog.ProgramDevice };
                // The sender is both the worker argument and the form Tag, so DoWork runs
                // RunNewProgram and completion calls NewProgramCompleted.
                backgroundWorkerObject.RunWorkerAsync(sender);
            }
            if (program.IsDataPackageNull())
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = true;
                btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
                trvType.Enabled = false;
                btnAddProgram.Enabled = false;
                tlsDefault.Enabled = false;
                NewProgramfile(program.TypeA, program.ProgramID.ToString(), program.ProgramName, program.Width, program.Height, program.ScreenType, 1, program.DeviceType);
            }
        }
        #endregion
        #region 修改节目
        /// <summary>
        /// Only programs that already have a saved package can be edited. The UI is locked just as
        /// for a new program, and ModifyProgramfile is called on the package FormatEidtControl
        /// already sent to the editor.
        /// </summary>
        private void btnUpdProgram_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (!_dtDetail[_dtDetail.Rows.Count - 1].IsDataPackageNull())
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = true;
                btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
                ModifyProgramfile();
                trvType.Enabled = false;
                btnAddProgram.Enabled = false;
                tlsDefault.Enabled = false;
            }
        }
        #endregion
        #region 保存节目
        /// <summary>
        /// A Yes answer calls SaveProgramfile with the program ID. The package itself is stored
        /// when a WM_COPYDATA message reaches WndProc. Any other answer calls FormatEidtControl,
        /// which reopens the stored package and unlocks the UI.
        /// </summary>
        private void btnSavProgram_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (new Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) == DialogResult.Yes)
            {
                SaveProgramfile(_dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString());
            }
            else
            {
                FormatEidtControl();
            }
        }
        #endregion
        #region 删除节目
        /// <summary>
        /// Clears the selected program. Its TypeA and package are set to null locally, then
        /// ProgramConfigSetNull runs on a worker, and completion removes the node. Programs whose
        /// TypeA is already null are left alone.
        /// </summary>
        private void btnDelProgram_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (_dtDetail[_dtDetail.Rows.Count - 1].IsTypeANull())
                return;
            if (new Dialog("确认彻底删除该节目", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
                return;

            // Nulls the local values first. The node Name, which is the program ID, travels in
            // btnDelProgram.Tag to RunDelProgram, which converts it to int.
            _dtDetail[_dtDetail.Rows.Count - 1].SetTypeANull();
            _dtDetail[_dtDetail.Rows.Count - 1].SetDataPackageNull();
            BackgroundWorker backgroundWorkerObject = new BackgroundWorker();
            FormatRunObject(ref backgroundWorkerObject, true, true);
            Tag = sender;
            btnDelProgram.Tag = trvType.SelectedNode.Name;
            // Completion runs DelProgramCompleted, because the form Tag is btnDelProgram.
            backgroundWorkerObject.RunWorkerAsync(sender);
        }
        #endregion
        #region 提交节目
        /// <summary>
        /// Sets AuditState 1 on every checked cache row in one batch. It then clears mLastSQLStr so
        /// the grid requeries and shows the server's states.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (_dtDetail[_dtDetail.Rows.Count - 1].IsDataPackageNull())
                return;
            if (D_LastSectionProgramData == null) return;
            if (D_LastSectionProgramData.Rows.Count <= 0) return;
            if (new Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes) return;

            string strSQL = string.Empty;
            M_Screen.M_ScreenSearchDataTable dtView = (M_Screen.M_ScreenSearchDataTable)dgvScreen.DataSource;
            // Checked rows not already at state 1, including rows with a null state, get an
            // UPDATE. Checked rows in states 0, 1 and 3 therefore yield two statements.
            for (int i = 0; i < D_LastSectionProgramData.Rows.Count; i++)
            {
                M_Screen.M_ScreenSearchRow dr = (M_Screen.M_ScreenSearchRow)D_LastSectionProgramData.Rows[i];
                string bSelected = dr["Selected"].ToString();
                if (bSelected.ToUpper().Equals("TRUE"))
                {
                    if (dr.IsAuditStateNull() || dr.AuditState != 1)
                        strSQL = strSQL + "update R_ScreenProgram set AuditState=1 where ScreenID=" + dr.ScreenID.ToString() + " and SectionID=" + dr.SectionID.ToString() +
                        ";";
                }
            }
            string Error = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            DataSet ds = ConfigHelper.CovertBytesToDateSet(Server.ExceSQLExBin(ConfigHelper.CovertStringToBytes(strSQL), ref Error));
            if (ds == null)
            {
                MessageBox.Show(Error);
                trvType_AfterSelect(this, new TreeViewEventArgs(trvType.SelectedNode));
                return;
            }
            ds.Dispose();
            mLastSQLStr = "";
            dgvScreen.FlushSelfData();
        }
        #endregion
        #region 清除所选
        /// <summary>
        /// Builds R_ScreenProgram rows from the highlighted grid rows and passes them in
        /// btnClear.Tag to RunClear on a worker. Highlighted rows come from SelectedRows, not from
        /// the Selected check column. ClearCompleted copies the returned states back into the grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            if (trvType.SelectedNode.Name != _dtDetail[_dtDetail.Rows.Count - 1].ProgramID.ToString())
                return;
            if (_dtDetail[_dtDetail.Rows.Count - 1].IsDataPackageNull())
                return;
            if (dgvScreen.Rows.Count <= 0) return;
            if (dgvScreen.SelectedRows.Count <= 0) return;
            if (new Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes) return;

            R_ScreenProgram.R_ScreenProgramDataTable _dtTerminal = new R_ScreenProgram.R_ScreenProgramDataTable();
            // DataBoundItem is a DataRowView while the grid is bound to a page table. The four
            // fields are read by name and parsed as int.
            foreach (DataGridViewRow row in dgvScreen.SelectedRows)
            {
                DataRowView drs = (DataRowView)row.DataBoundItem;
                R_ScreenProgram.R_ScreenProgramRow dr = _dtTerminal.NewR_ScreenProgramRow();
                dr.AuditState = Convert.ToInt32(drs["AuditState"].ToString());
                dr.ProgramID = Convert.ToInt32(drs["ProgramID"].ToString());
                dr.ScreenID = Convert.ToInt32(drs["ScreenID"].ToString());
                dr.SectionID = Convert.ToInt32(drs["SectionID"].ToString());
                _dtTerminal.AddR_ScreenProgramRow(dr);
            }
            BackgroundWorker backgroundWorkerObject = new BackgroundWorker();
            FormatRunObject(ref backgroundWorkerObject, true, true);
            Tag = sender;
            btnClear.Tag = _dtTerminal;
            backgroundWorkerObject.RunWorkerAsync(sender);
        }
        #endregion
        #endregion

        #region 监控列表
        #region
        /// <summary>
        /// Reacts to every tree selection. It empties the editor and resets the detail tables, then
        /// disables the edit area for groups, or loads the program and sets the grid query for
        /// programs.
        /// </summary>
        private void trvType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isEvent) return;
            if (trvType.Nodes.Count <= 0) return;
            // The editor is emptied and both tables replaced before anything else. A failed load
            // therefore leaves no old detail behind for the ProgramID checks.
            Nullprogramfile();
            _dtDetail = new M_Program.M_ProgramDetailDataTable();
            _dtScreen = new M_Screen.M_ScreenSearchDataTable();
            // A group node disables every program button and the tab control. FormatEidtControl
            // enables them again for a loaded program.
            if (e.Node.Level == 0)
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = false;
                btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = false;
                btnPreview1.Enabled = false;
                tbcMain.Enabled = false;
                int groupID = Convert.ToInt32(e.Node.Name);
            }

            if (e.Node.Level == 1)
            {
                int iID = Convert.ToInt32(e.Node.Name);
                string strError = string.Empty;
                SendService.SendService Server = new SendService.SendService();
                int id = iID;
                // Only programs submitted by LoginUserID are loaded. Another user's program leaves
                // _dtDetail empty, and the method returns before the grid query is set.
                DataSet ds = Server.ExceSQL("select * from M_Program where SubmitUser='" + SqlText(LoginUserID) + "' and ProgramID=" + id, ref strError);
                if (ds == null)
                {
                    MessageBox.Show(strError);
                    return;
                }
                _dtDetail.Load(ds.Tables[0].CreateDataReader());
                ds.Dispose();
                if (_dtDetail.Rows.Count < 1) return;
                // IsChecked, IsExists and Selected come back as constant 0, and rows are ordered
                // by ScreenID then SectionID. Cache row positions, and with them miLastStartNo
                // offsets, follow that order.
                string strSQL = "select 0 AS IsChecked,0 AS IsExists,0 AS Selected, A.ScreenID AS ScreenID,A.SectionID AS SectionID,A.AuditState AS AuditState,B.ProgramID AS ProgramID,B.ProgramName AS ProgramName,C.GroupID AS GroupID,D.ScreenName AS ScreenName,D.Width AS Width,D.Height AS Height,D.DeviceType AS DeviceType,D.ScreenType AS ScreenType from R_ScreenProgram A,M_Program B,R_ProgramGroup C,M_Screen D" +
                " where A.ProgramID=" + id + " and A.ProgramID=B.ProgramID and B.SubmitUser='" + SqlText(LoginUserID) + "'" +
                " and A.ProgramID=C.ProgramID and A.ScreenID=D.ScreenID order by A.ScreenID,A.SectionID";
                // Hands the query to the grid, which counts it through GetAllCount and pages it
                // through GetRowInfoOfPage. FormatEidtControl then opens the program's package.
                dgvScreen.InitSQLStr(strSQL);
                FormatEidtControl();
            }
        }
        #endregion

        #region
        /// <summary>
        /// Cancels only when Tag holds an fProgress; any other Tag value is ignored.
        /// </summary>
        private void Progress_CancelRun()
        {
            if (Tag == null) return;
            if (Tag is fProgress)
                ((fProgress)Tag).CurrentRunObject.CancelAsync();
        }
        /// <summary>
        /// Every worker gets the same three handlers. The operation is chosen later, from the
        /// argument in DoWork and from the form Tag on completion.
        /// </summary>
        private void FormatRunObject(ref BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerObject_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerObject_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerObject_RunWorkerCompleted);
        }
        #region BackgroundWorkerObject_DoWork
        /// <summary>
        /// The argument is the clicked control, compared by reference. The three group buttons
        /// share RunSetGroup, and an argument with no matching branch does nothing.
        /// </summary>
        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument.Equals(btnLoadProgram))
            {
                RunLoadData(e);
            }
            else if (e.Argument.Equals(btnAddType))
            {
                RunSetGroup(e);
            }
            else if (e.Argument.Equals(btnUpdType))
            {
                RunSetGroup(e);
            }
            else if (e.Argument.Equals(btnDelType))
            {
                RunSetGroup(e);
            }
            else if (e.Argument.Equals(btnAddProgram))
            {
                RunCreateProgram(e);
            }
            else if (e.Argument.Equals(trvType))
            {
                RunLoadProgram(e);
            }
            else if (e.Argument.Equals(btnNewProgram))
            {
                RunNewProgram(e);
            }
            else if (e.Argument.Equals(btnSavProgram))
            {
                RunSaveProgram(e);
            }
            else if (e.Argument.Equals(btnDelProgram))
            {
                RunDelProgram(e);
            }
            else if (e.Argument.Equals(btnCommit))
            {
                RunCommit(e);
            }
            else if (e.Argument.Equals(btnClear))
            {
                RunClear(e);
            }
            else if (e.Argument.Equals(btnAddTerminal))
            {
                RunAddTerminal(e);
            }
            else if (e.Argument.Equals(btnDelTerminal))
            {
                RunDelTerminal(e);
            }
        }
        #endregion

        /// <summary>
        /// Reads an R_ScreenProgram table from the toolbar button's Tag and passes it, with the
        /// stored credentials, to ProgramConfigSetTerminal.
        /// </summary>
        private void RunAddTerminal(DoWorkEventArgs e)
        {
            R_ScreenProgram.R_ScreenProgramDataTable dtState = (e.Argument as ToolStripButton).Tag as R_ScreenProgram.R_ScreenProgramDataTable;
            _client.ProgramConfigSetTerminal(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtState);
        }
        /// <summary>
        /// Same shape as RunAddTerminal, calling ProgramConfigDelTerminal.
        /// </summary>
        private void RunDelTerminal(DoWorkEventArgs e)
        {
            R_ScreenProgram.R_ScreenProgramDataTable dtState = (e.Argument as ToolStripButton).Tag as R_ScreenProgram.R_ScreenProgramDataTable;
            _client.ProgramConfigDelTerminal(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtState);
        }

        /// <summary>
        /// Fetch step for mWaitExchangeDataEx. It rebuilds _strFilter, _dtGroup, _dtProgram and
        /// _dtAuto from three SendService queries and one BllService call. The arguments it
        /// receives are not used, and a failed query throws with the service error.
        /// </summary>
        public DataSet OnSelfGetPageTable(string sInSql, int iStartRowNo, int iRowsCount, ref string ErrorInfo)
        {
            if (_dtGroup != null) _dtGroup.Dispose();
            if (_dtProgram != null) _dtProgram.Dispose();
            _strFilter = string.Empty;
            SendService.SendService Server = new SendService.SendService();
            string strError = string.Empty;
            string strSQL = "SELECT fFilter FROM M_TextFilter";
            DataSet ds = Server.ExceSQL(strSQL, ref strError);
            if (ds == null)
                throw new Exception(strError);
            // Every filter is prefixed with a slash, so rows a and b give /a/b.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                _strFilter = _strFilter + "/" + dr["fFilter"].ToString();
            }
            strError = string.Empty;
            _dtGroup = new M_ProgramGroup.M_ProgramGroupDataTable();
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                // In YBFlat mode the Type column is added before Load so the reader fills it. The
                // query keeps shared Type 0 groups and Type 1 groups under the user's GroupCode
                // prefix.
                strSQL = "SELECT ID,Title,Type FROM M_ProgramGroup where Type=0 or ((Type=1) and (GroupCode like '" + SqlText(LoginUserInfo.getInstance().GroupCode) + "%'))";
                _dtGroup.Columns.Add(new DataColumn("Type"));
            }
            else
                strSQL = "SELECT ID,Title FROM M_ProgramGroup";
            ds = Server.ExceSQL(strSQL, ref strError);
            if (ds == null)
                throw new Exception(strError);
            _dtGroup.Load(ds.Tables[0].CreateDataReader());
            _dtProgram.Dispose();
            _dtProgram = new R_ProgramGroup.ProgramUserDataTable();
            // StartTime and EndTime are added before Load so the reader fills them. OnCompleteProc
            // reads them by name for node tooltips.
            _dtProgram.Columns.Add(new DataColumn("StartTime"));
            _dtProgram.Columns.Add(new DataColumn("EndTime"));

            strError = string.Empty;
            // Program rows are ordered by group ID then program ID. OnCompleteProc's merge walk
            // relies on this order.
            strSQL = "select A.ID AS GroupID,C.ProgramID AS ProgramID,C.ProgramName AS ProgramName,C.TypeA As TypeA,C.StartTime AS StartTime,C.EndTime AS EndTime from M_ProgramGroup A,R_ProgramGroup B,M_Program C where A.ID=B.GroupID and B.ProgramID=C.ProgramID and C.SubmitUser='" + SqlText(Base.UserID) + "'  order by A.ID,C.ProgramID";
            ds = Server.ExceSQL(strSQL, ref strError);
            if (ds == null)
                throw new Exception(strError);
            _dtProgram.Load(ds.Tables[0].CreateDataReader());
            _dtAuto = new M_AutoFitRule.M_AutoFitRuleDataTable();
            // A negative result sets ErrorInfo and returns null, while a null result passes. The
            // returned DataSet is the program query; the tree itself is built from the fields.
            Nullable<int> iSig = _client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtAuto);
            if (iSig.HasValue && iSig.Value < 0)
            {
                ErrorInfo = "_client.AutoConfigGetAutoFitRule is Error.";
                return null;
            }
            return ds;
        }
        /// <summary>
        /// Builds the tree from _dtGroup and _dtProgram, then passes the text filter and the last
        /// auto-fit rule to the native editor.
        /// </summary>
        public void OnCompleteProc(DataTable nDt)
        {
            int iCnt = 0;
            trvType.ShowNodeToolTips = true;
            for (int i = 0; i < _dtGroup.Count; i++)
            {
                TreeNode nd = new TreeNode();
                nd.Name = _dtGroup[i].ID.ToString();
                nd.Text = _dtGroup[i].Title.ToString();
                nd.Tag = _dtGroup[i];
                nd.ImageIndex = 0;
                nd.SelectedImageIndex = nd.ImageIndex;
                trvType.Nodes.Add(nd);
                // One cursor walks _dtProgram once. Each group takes the consecutive rows whose
                // GroupID equals its ID. With groups 1 and 2 and programs (1,10), (1,11), (2,12),
                // group 1 takes rows 0 and 1 and group 2 takes row 2.
                for (; iCnt < _dtProgram.Count && _dtProgram[iCnt].GroupID == _dtGroup[i].ID; iCnt++)
                {
                    TreeNode node = new TreeNode();
                    node.Name = _dtProgram[iCnt].ProgramID.ToString();
                    node.Text = _dtProgram[iCnt].ProgramName.ToString();
                    if (_dtProgram[iCnt].IsTypeANull())
                        node.ImageIndex = 7;
                    else
                        if (_dtProgram[iCnt].TypeA == 0)
                            node.ImageIndex = 3;
                        else
                            if (_dtProgram[iCnt].TypeA == 1)
                                node.ImageIndex = 4;
                            else
                                if (_dtProgram[iCnt].TypeA == 2)
                                    node.ImageIndex = 5;
                    node.SelectedImageIndex = node.ImageIndex;
                    node.Tag = _dtProgram[iCnt];
                    // The tooltip shows the program's start and end times as plain text.
                    node.ToolTipText = "开始时间：" + _dtProgram[iCnt]["StartTime"].ToString() + " 结束时间：" + _dtProgram[iCnt]["EndTime"].ToString();
                    nd.Nodes.Add(node);
                }
            }

            // An empty or missing rule table returns before FormatEidtControl, so the button
            // states stay as they were.
            GetTextFilter(_strFilter);
            if (_dtAuto == null) return;
            if (_dtAuto.Rows.Count <= 0) return;
            M_AutoFitRule.M_AutoFitRuleRow drAutoRule = _dtAuto.Rows[_dtAuto.Rows.Count - 1] as M_AutoFitRule.M_AutoFitRuleRow;
            SetAutotextFit(drAutoRule.rule_font, drAutoRule.rule_height, drAutoRule.rule_color, drAutoRule.rule_fontbold, drAutoRule.rule_fontitalic,
                drAutoRule.rule_fontunderline, drAutoRule.rule_style1, drAutoRule.rule_speed1, drAutoRule.rule_stay1, drAutoRule.rule_style2, drAutoRule.rule_speed2, drAutoRule.rule_stay2);
            FormatEidtControl();
        }

        /// <summary>
        /// Row count for the grid pager. The server is queried only when the SQL differs from
        /// mLastSQLStr, and the result replaces the cache. Otherwise the cached row count is
        /// returned, including rows merged locally.
        /// </summary>
        int GetAllCount(string sInSql)
        {
            if (!sInSql.Equals(mLastSQLStr))
            {
                mLastSQLStr = sInSql;
                string strError = string.Empty;
                SendService.SendService Server = new SendService.SendService();
                DataSet ds = ConfigHelper.CovertBytesToDateSet(Server.ExceSQLBin(mLastSQLStr, ref strError));
                if (ds == null)
                    throw new Exception(strError);
                if (D_LastSectionProgramData != null)
                    D_LastSectionProgramData.Dispose();
                D_LastSectionProgramData = new M_Screen.M_ScreenSearchDataTable();
                // Selected is added as bool before Load, so every cached row carries a selection
                // mark for clicks and menus to write.
                D_LastSectionProgramData.Columns.Add("Selected", typeof(bool));
                D_LastSectionProgramData.Load(ds.Tables[0].CreateDataReader());
            }
            return D_LastSectionProgramData.Rows.Count;
        }
        /// <summary>
        /// Copies cache rows iStartRowNo to iStartRowNo+iRowsCount-1 into a new table, skipping
        /// positions past the end. With 25 cached rows, start 20 and count 10 returns rows 20 to
        /// 24.
        /// </summary>
        public DataSet GetRowInfoOfPage(string sInSql, int iStartRowNo, int iRowsCount, ref string ErrorInfo)
        {
            if (D_LastSectionProgramData == null)
            {
                ErrorInfo = "本地临时内存表(D_LastSectionProgramData)为空";
                return null;
            }
            // A fresh table for each page, with extra columns. Selected is int here, and
            // dgvScreen_CellClick casts it to Int32.
            M_Screen.M_ScreenSearchDataTable DBDt = new M_Screen.M_ScreenSearchDataTable();
            DBDt.Columns.Add("GroupCode", typeof(string));
            DBDt.Columns.Add("GroupName", typeof(string));
            DBDt.Columns.Add("BoundFlag", typeof(int));
            DBDt.Columns.Add("Selected", typeof(int));
            if (DBDt != null)
            {
                try
                {
                    for (int i = iStartRowNo; i < iStartRowNo + iRowsCount; i++)
                    {
                        if (D_LastSectionProgramData.Rows.Count > i)
                        {
                            M_Screen.M_ScreenSearchRow dr = (M_Screen.M_ScreenSearchRow)D_LastSectionProgramData.Rows[i];
                            DBDt.ImportRow(dr);
                        }
                    }
                    // Records the page start, so grid row indexes can be mapped back to cache
                    // rows.
                    miLastStartNo = iStartRowNo;
                }
                catch (Exception exp)
                {
                    ErrorInfo = exp.Message;
                }
            }
            DataSet RtnDs = new DataSet();
            RtnDs.Tables.Add(DBDt);
            return RtnDs;
        }
        #region RunLoadData
        /// <summary>
        /// Background load through ProgramConfigLoad and AutoConfigGetAutoFitRule. It then reports
        /// one progress step per group and per program, and ProgressChanged builds nodes from those
        /// steps. A negative service result cancels the worker.
        /// </summary>
        private void RunLoadData(DoWorkEventArgs e)
        {
            _dtGroup = new M_ProgramGroup.M_ProgramGroupDataTable();
            _dtProgram = new R_ProgramGroup.ProgramUserDataTable();
            _strFilter = string.Empty;
            int iCnt, iAll;
            Nullable<int> iSig;
            if (_client.ProgramConfigLoad(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _strFilter, ref _dtGroup, ref _dtProgram) < 0)
            {
                e.Cancel = true;
                return;
            }
            _dtAuto = new M_AutoFitRule.M_AutoFitRuleDataTable();
            iSig = _client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtAuto);
            if (iSig.HasValue && iSig.Value < 0)
            {
                e.Cancel = true;
                return;
            }
            (Tag as fProgress).CurrentRunObject.ReportProgress(0);
            if (_dtGroup.Count > 0)
            {
                for (iCnt = 0, iAll = _dtGroup.Count + _dtProgram.Count; iCnt < iAll; iCnt++)
                {
                    if ((Tag as fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    (Tag as fProgress).CurrentRunObject.ReportProgress(Convert.ToInt32((float)((iCnt + 1) * Convert.ToInt32((Tag as fProgress).CurrentMax)) / iAll), new object[] { iCnt, iAll, e.Argument });
                    // Each step sleeps 50 ms, so 20 items take at least one second.
                    System.Threading.Thread.Sleep(50);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends the current group and program tables to ProgramConfigSetType, which may refill the
        /// filter and both tables by ref.
        /// </summary>
        private void RunSetGroup(DoWorkEventArgs e)
        {
            _client.ProgramConfigSetType(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _strFilter, ref _dtGroup, ref _dtProgram);
        }

        /// <summary>
        /// Expects an object array in the button Tag: a type number, a title and an M_Program
        /// table. After the service call it reports progress like RunLoadData.
        /// </summary>
        private void RunCreateProgram(DoWorkEventArgs e)
        {
            object[] objVal = ((e.Argument as Button).Tag as object[]);
            int iType = Convert.ToInt32(objVal[0]);
            string strTitle = Convert.ToString(objVal[1]);
            M_Program.M_ProgramDataTable _dtCreate = objVal[2] as M_Program.M_ProgramDataTable;
            Nullable<int> iSig = _client.ProgramConfigAddProgram(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _strFilter, ref _dtGroup, ref _dtProgram, iType, strTitle, _dtCreate);
            if (iSig.HasValue && iSig.Value < 0)
            {
                e.Cancel = true;
                return;
            }
            _dtAuto = new M_AutoFitRule.M_AutoFitRuleDataTable();
            iSig = _client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtAuto);
            if (iSig.HasValue && iSig.Value < 0)
            {
                e.Cancel = true;
                return;
            }
            (Tag as fProgress).CurrentRunObject.ReportProgress(0);
            if (_dtGroup.Count > 0)
            {
                for (int iCnt = _dtGroup.Count + _dtProgram.Count, i = 0; i < iCnt; i++)
                {
                    if ((Tag as fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    (Tag as fProgress).CurrentRunObject.ReportProgress(Convert.ToInt32((float)((i + 1) * Convert.ToInt32((Tag as fProgress).CurrentMax)) / iCnt), new object[] { i, iCnt, e.Argument });
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Calls UpdByTypeA with the values btnNewProgram stored in its Tag. Only a positive result
        /// copies them into _dtDetail[0], the single row trvType_AfterSelect loads.
        /// </summary>
        private void RunNewProgram(DoWorkEventArgs e)
        {
            object[] objVal = ((e.Argument as Button).Tag as object[]);
            Nullable<int> iSig = _client.UpdByTypeA(COM.Control.Base.UserID, COM.Control.Base.UserPWD, Convert.ToInt32(objVal[0]), Convert.ToInt32(objVal[1]),
                Convert.ToString(objVal[2]), Convert.ToInt32(objVal[3]), Convert.ToInt32(objVal[4]), Convert.ToInt32(objVal[5]), Convert.ToInt32(objVal[6]));
            if (iSig.HasValue && iSig.Value > 0)
            {
                if (_dtDetail.Count > 0)
                {
                    _dtDetail[0].TypeA = Convert.ToInt32(objVal[1]);
                    _dtDetail[0].ProgramName = Convert.ToString(objVal[2]);
                    _dtDetail[0].Width = Convert.ToInt32(objVal[3]);
                    _dtDetail[0].Height = Convert.ToInt32(objVal[4]);
                    _dtDetail[0].ScreenType = Convert.ToInt32(objVal[5]);
                    _dtDetail[0].DeviceType = Convert.ToInt32(objVal[6]);
                }
            } 
        }

        /// <summary>
        /// Expects a boxed Message in the button Tag and stores it through SaveData, just as
        /// WndProc does.
        /// </summary>
        private void RunSaveProgram(DoWorkEventArgs e)
        {
            SaveData((System.Windows.Forms.Message)(e.Argument as Button).Tag);
        }

        private void RunDelProgram(DoWorkEventArgs e)
        {
            _client.ProgramConfigSetNull(COM.Control.Base.UserID, COM.Control.Base.UserPWD, Convert.ToInt32((e.Argument as Button).Tag));
        }

        private void RunCommit(DoWorkEventArgs e)
        {
            R_ScreenProgram.R_ScreenProgramDataTable dtState = (e.Argument as Button).Tag as R_ScreenProgram.R_ScreenProgramDataTable;
            _client.ProgramConfigSetProgramState(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtState);
        }

        private void RunClear(DoWorkEventArgs e)
        {
            R_ScreenProgram.R_ScreenProgramDataTable dtScreen = (e.Argument as Button).Tag as R_ScreenProgram.R_ScreenProgramDataTable;
            _client.ProgramConfigClearIndex(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtScreen);
        }

        private void RunLoadProgram(DoWorkEventArgs e)
        {
        }

        #region BackgroundWorkerObject_ProgressChanged
        /// <summary>
        /// Runs on the UI thread. A null user state only sets the progress title. Otherwise the
        /// third entry tells which operation reported, and that picks the routine that adds nodes
        /// or grid rows.
        /// </summary>
        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                (Tag as fProgress).CurrentTitle = "Load Data ...";
                return;
            }
            object[] objUserState = e.UserState as object[];
            int iCnt = Convert.ToInt32(objUserState[0]);
            int iAll = Convert.ToInt32(objUserState[1]);

            if (objUserState[2].Equals(btnLoadProgram))
                RunLoadDataChanged(e.ProgressPercentage, iCnt, iAll);
            else if (objUserState[2].Equals(btnAddProgram))
                RunCreateProgramChanged(e.ProgressPercentage, iCnt, iAll);
            else if (objUserState[2].Equals(trvType))
                RunLoadProgramChanged(e.ProgressPercentage, iCnt, iAll);
        }
        #endregion

        #region RunLoadDataChanged
        /// <summary>
        /// Updates the counter and percent, and switches to block style on the final 100 percent
        /// step. Indexes below the group count become group nodes, the rest program nodes: with 3
        /// groups, index 3 is program 0.
        /// </summary>
        private void RunLoadDataChanged(int current, int index, int total)
        {
            (Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (Tag as fProgress).CurrentProgress = string.Format("{0}%", current);
            if (index + 1 == total && current == 100)
            {
                (Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }
            if (index < _dtGroup.Count)
                ShowGroupNode(index);
            else if (index >= _dtGroup.Count)
                ShowProgramNode(index - _dtGroup.Count);
        }

        #endregion
        #region RunCreateProgramChanged
        /// <summary>
        /// Same as RunLoadDataChanged, for progress reported while a program is created.
        /// </summary>
        private void RunCreateProgramChanged(int current, int index, int total)
        {
            (Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (Tag as fProgress).CurrentProgress = string.Format("{0}%", current);
            if (index + 1 == total && current == 100)
            {
                (Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }
            if (index < _dtGroup.Count)
                ShowGroupNode(index);
            else if (index >= _dtGroup.Count)
                ShowProgramNode(index - _dtGroup.Count);
        }

        #endregion
        #region RunLoadProgramChanged
        /// <summary>
        /// Each step adds one row of _dtScreen to the grid.
        /// </summary>
        private void RunLoadProgramChanged(int current, int index, int total)
        {
            (Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (Tag as fProgress).CurrentProgress = string.Format("{0}%", current);
            if (index + 1 == total && current == 100)
            {
                (Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }
            ShowScreenList(index);
        }
        #endregion

        /// <summary>
        /// Finds the root node whose Name is the group ID. It updates the last match found, or adds
        /// a new node, so running it again for one group never duplicates nodes.
        /// </summary>
        private void ShowGroupNode(int index)
        {
            if (_dtGroup == null) return;
            if (_dtGroup.Rows.Count <= 0) return;
            TreeNode[] tns = trvType.Nodes.Find(_dtGroup[index].ID.ToString(), false);
            TreeNode node;

            if (tns.Length <= 0)
            {
                node = new TreeNode();
                node.Name = _dtGroup[index].ID.ToString();
                node.Text = _dtGroup[index].Title;
                node.Tag = _dtGroup[index];
                node.ImageIndex = 0;
                node.SelectedImageIndex = node.ImageIndex;
                trvType.Nodes.Add(node);
            }
            else
            {
                tns[tns.Length - 1].Text = _dtGroup[index].Title;
                tns[tns.Length - 1].Tag = _dtGroup[index];
                tns[tns.Length - 1].ImageIndex = 0;
                tns[tns.Length - 1].SelectedImageIndex = tns[tns.Length - 1].ImageIndex;
            }
        }

        /// <summary>
        /// Finds the root node of the program's group, then the child with the program's ID. It
        /// updates that child or adds a new one. A program whose group node is missing is skipped.
        /// </summary>
        private void ShowProgramNode(int index)
        {
            if (_dtGroup == null) return;
            if (_dtGroup.Rows.Count <= 0) return;
            if (_dtProgram == null) return;
            if (_dtProgram.Count <= 0) return;
            TreeNode[] tns = trvType.Nodes.Find(_dtProgram[index].GroupID.ToString(), false);
            TreeNode[] childtns;
            TreeNode node;
            if (tns.Length > 0)
            {
                childtns = tns[tns.Length - 1].Nodes.Find(_dtProgram[index].ProgramID.ToString(), false);
                if (childtns.Length <= 0)
                {
                    node = new TreeNode();
                    node.Name = _dtProgram[index].ProgramID.ToString();
                    node.Text = _dtProgram[index].ProgramName;
                    if (_dtProgram[index].IsTypeANull())
                        node.ImageIndex = 7;
                    else
                        if (_dtProgram[index].TypeA == 0)
                            node.ImageIndex = 3;
                        else
                            if (_dtProgram[index].TypeA == 1)
                                node.ImageIndex = 4;
                            else
                                if (_dtProgram[index].TypeA == 2)
                                    node.ImageIndex = 5;
                    node.SelectedImageIndex = node.ImageIndex;
                    tns[tns.Length - 1].Nodes.Add(node);
                }
                else
                {
                    childtns[childtns.Length - 1].Text = _dtProgram[index].ProgramName;
                    if (_dtProgram[index].IsTypeANull())
                        childtns[childtns.Length - 1].ImageIndex = 7;
                    else
                        if (_dtProgram[index].TypeA == 0)
                            childtns[childtns.Length - 1].ImageIndex = 3;
                        else
                            if (_dtProgram[index].TypeA == 1)
                                childtns[childtns.Length - 1].ImageIndex = 4;
                            else
                                if (_dtProgram[index].TypeA == 2)
                                    childtns[childtns.Length - 1].ImageIndex = 5;
                    childtns[childtns.Length - 1].SelectedImageIndex = childtns[childtns.Length - 1].ImageIndex;
                }
            }
        }

        /// <summary>
        /// Copies one _dtScreen row into an unbound grid row. A null ProgramID stays null and a
        /// null ProgramName becomes empty.
        /// </summary>
        private void ShowScreenList(int index)
        {
            if (_dtScreen == null) return;
            if (_dtScreen.Rows.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            int ScreenID = _dtScreen[index].ScreenID;
            string ScreenName = _dtScreen[index].ScreenName;
            int SectionID = _dtScreen[index].SectionID;
            Nullable<int> ProgramID = null;
            if (!_dtScreen[index].IsProgramIDNull())
                ProgramID = _dtScreen[index].ProgramID;
            string ProgramName = string.Empty;
            if (!_dtScreen[index].IsProgramNameNull())
                ProgramName = _dtScreen[index].ProgramName;
            int Width = _dtScreen[index].Width;
            int Height = _dtScreen[index].Height;
            int DeviceType = _dtScreen[index].DeviceType;
            int ScreenType = _dtScreen[index].ScreenType;
            int AuditState = _dtScreen[index].AuditState;
            dgvScreen.Rows.Add(new object[] { ScreenID, ScreenName, SectionID, ProgramID, ProgramName, Width, Height, DeviceType, ScreenType, AuditState });
        }
        #endregion

        #region BackgroundWorkerObject_RunWorkerCompleted
        /// <summary>
        /// Runs on the UI thread when a worker ends. An error closes any progress form, clears Tag
        /// and shows the message, and no completion routine runs.
        /// </summary>
        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (Tag is fProgress)
                    (Tag as fProgress).Close();
                Tag = null;
                MessageBox.Show(e.Error.Message);
                return;
            }
            if (Tag != null)
            {
                // An fProgress in Tag means a load finished; otherwise Tag is the clicked button
                // and picks the completion routine. Tag is cleared afterwards either way.
                if (Tag is fProgress)
                    LoadCompleted();
                else if (Tag.Equals(btnAddType))
                    AddGroupCompleted();
                else if (Tag.Equals(btnUpdType))
                    UpdGroupCompleted();
                else if (Tag.Equals(btnDelType))
                    DelGroupCompleted();
                else if (Tag.Equals(btnNewProgram))
                    NewProgramCompleted();
                else if (Tag.Equals(btnDelProgram))
                    DelProgramCompleted();
                else if (Tag.Equals(btnCommit))
                    CommitCompleted();
                else if (Tag.Equals(btnClear))
                    ClearCompleted();
                else if (Tag.Equals(btnAddTerminal))
                    AddTerminalCompleted();
                else if (Tag.Equals(btnDelTerminal))
                    DelTerminalCompleted();
                Tag = null;
            }
        }
        #endregion

        private void AddTerminalCompleted()
        {
            if (btnAddTerminal.Tag != null)
            {
                btnAddTerminal.Tag = null;
            }
        }
        /// <summary>
        /// Also clears mLastSQLStr, so the grid queries again and drops the deleted links.
        /// </summary>
        private void DelTerminalCompleted()
        {
            if (btnDelTerminal.Tag != null)
            {
                btnDelTerminal.Tag = null;
            }
            mLastSQLStr = "";
            dgvScreen.FlushSelfData();
        }
        /// <summary>
        /// Closes the progress form, then hands the filter and the last auto-fit rule to the editor
        /// before FormatEidtControl.
        /// </summary>
        private void LoadCompleted()
        {
            if (Tag != null)
            {
                (Tag as fProgress).Close();
                GetTextFilter(_strFilter);
                if (_dtAuto != null && _dtAuto.Rows.Count > 0)
                {
                    M_AutoFitRule.M_AutoFitRuleRow drAutoRule = _dtAuto.Rows[_dtAuto.Rows.Count - 1] as M_AutoFitRule.M_AutoFitRuleRow;
                    SetAutotextFit(drAutoRule.rule_font, drAutoRule.rule_height, drAutoRule.rule_color, drAutoRule.rule_fontbold, drAutoRule.rule_fontitalic,
                        drAutoRule.rule_fontunderline, drAutoRule.rule_style1, drAutoRule.rule_speed1, drAutoRule.rule_stay1, drAutoRule.rule_style2, drAutoRule.rule_speed2, drAutoRule.rule_stay2);
                }
            }
            FormatEidtControl();
        }
        private void NewProgramCompleted()
        {
            if (btnNewProgram.Tag != null)
            {
                btnNewProgram.Tag = null;
            }
        }
        /// <summary>
        /// Copies AuditState from the Tag table into each grid row whose ScreenID, SectionID and
        /// ProgramID match. Rows without a match keep their value.
        /// </summary>
        private void CommitCompleted()
        {
            if (btnCommit.Tag != null)
            {
                R_ScreenProgram.R_ScreenProgramDataTable dtState = btnCommit.Tag as R_ScreenProgram.R_ScreenProgramDataTable;

                DataTable dt = (DataTable)dgvScreen.DataSource;
                // The read-only flag is lifted only if it was set, and put back afterwards, so the
                // column ends in the state it started in.
                bool boolState = dt.Columns["AuditState"].ReadOnly;
                if (boolState)
                    dt.Columns["AuditState"].ReadOnly = !boolState;
                foreach (DataGridViewRow dgv in dgvScreen.Rows)
                {
                    int iScreenID = Convert.ToInt32(dgv.Cells["colScreenID"].Value);
                    int iSectionID = Convert.ToInt32(dgv.Cells["colSectionID"].Value);
                    int iProgramID = Convert.ToInt32(dgv.Cells["colProgramID"].Value);
                    R_ScreenProgram.R_ScreenProgramRow dr1 = dtState.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                    if (dr1 != null)
                    {
                        dgv.Cells["colAuditState"].Value = dr1.AuditState;
                    }
                }
                if (boolState)
                    dt.Columns["AuditState"].ReadOnly = boolState;
                btnCommit.Tag = null;
            }
        }
        /// <summary>
        /// Same copy as CommitCompleted, except that the AuditState column is always left read-only
        /// afterwards.
        /// </summary>
        private void ClearCompleted()
        {
            if (btnClear.Tag != null)
            {
                R_ScreenProgram.R_ScreenProgramDataTable dtState = btnClear.Tag as R_ScreenProgram.R_ScreenProgramDataTable;
                DataTable dt = (DataTable)dgvScreen.DataSource;
                dt.Columns["AuditState"].ReadOnly = false;
                foreach (DataGridViewRow dgv in dgvScreen.Rows)
                {
                    int iScreenID = Convert.ToInt32(dgv.Cells["colScreenID"].Value);
                    int iSectionID = Convert.ToInt32(dgv.Cells["colSectionID"].Value);
                    int iProgramID = Convert.ToInt32(dgv.Cells["colProgramID"].Value);
                    R_ScreenProgram.R_ScreenProgramRow dr1 = dtState.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                    if (dr1 != null)
                    {
                        dgv.Cells["colAuditState"].Value = dr1.AuditState;
                    }
                }
                dt.Columns["AuditState"].ReadOnly = true;
                btnClear.Tag = null;
            }
        }

        /// <summary>
        /// Syncs the editor and buttons with the selected program. With an editor handle and a
        /// stored package, it opens the package and sends its bytes to the editor. Otherwise it
        /// clears the editor. Either way the tree, toolbar and add button are unlocked.
        /// </summary>
        private void FormatEidtControl()
        {
            if (trvType.Nodes.Count <= 0) return;
            if (trvType.SelectedNode == null) return;
            if (trvType.SelectedNode.Level <= 0) return;
            if (_dtDetail == null) return;
            if (_dtDetail.Rows.Count <= 0) return;
            // A group selection disables the tab control, and a program with loaded detail enables
            // it again.
            if (!tbcMain.Enabled)
                tbcMain.Enabled = true;
            if (_handle != 0 && !_dtDetail[_dtDetail.Count - 1].IsDataPackageNull())
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = true;
                btnSavProgram.Enabled = false;
                btnDelProgram.Enabled = true;
                btnCommit.Enabled = true;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
                M_Program.M_ProgramDetailRow row = _dtDetail[_dtDetail.Count - 1];
                // OpenProgramfile gets the program's TypeA, ID, size, screen type and device type
                // before the bytes are sent.
                OpenProgramfile(row.TypeA, row.ProgramID.ToString(), row.Width, row.Height, row.ScreenType, 1, row.DeviceType);

                // The package is copied into unmanaged memory, and a COPYDATASTRUCT pointing at it
                // is marshalled into a second block, so the editor can read it across the message.
                byte[] buffer = (byte[])row.DataPackage;
                COPYDATASTRUCT copystruct = new COPYDATASTRUCT();
                // This dwData value differs from the one the preview buttons send.
                copystruct.dwData = (IntPtr)00000100;
                copystruct.cbData = buffer.Length;
                copystruct.lpData = Marshal.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, copystruct.lpData, buffer.Length);
                IntPtr ptrCopyStruct = Marshal.AllocHGlobal(Marshal.SizeOf(copystruct));
                Marshal.StructureToPtr(copystruct, ptrCopyStruct, true);
                // SendMessage returns only after the target window has handled the message, so
                // both blocks can be freed in finally.
                try
                {
                    //发送消息,WM_COPYDATA的值为74
                    SendMessage(_handle, WM_COPYDATA, IntPtr.Zero, ptrCopyStruct);
                }
                finally
                {
                    //释放内存
                    Marshal.FreeHGlobal(copystruct.lpData);
                    // DestroyStructure releases anything the marshaller allocated for the struct's
                    // fields. FreeHGlobal then frees the block itself.
                    Marshal.DestroyStructure(ptrCopyStruct, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(ptrCopyStruct);
                }
            }
            else
            {
                // Without a package, only creating is offered. Deleting stays available when an
                // editor handle exists.
                btnNewProgram.Enabled = true;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = false;
                if (_handle != 0)
                    btnDelProgram.Enabled = true;
                else
                    btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
                Nullprogramfile();
            }

            trvType.Enabled = true;
            btnAddProgram.Enabled = true;
            tlsDefault.Enabled = true;
        }

        /// <summary>
        /// Shows the group with the highest ID, found by sorting _dtGroup descending, through
        /// ShowGroupNode.
        /// </summary>
        private void AddGroupCompleted()
        {
            if (_dtGroup == null) return;
            if (_dtGroup.Rows.Count <= 0) return;
            DataRow[] drs = _dtGroup.Select("", "ID DESC");
            if (drs.Length > 0)
            {
                int iID = Convert.ToInt32(drs[0]["ID"]);
                for (int i = 0; i < _dtGroup.Rows.Count; i++)
                {
                    if (_dtGroup[i].ID == iID)
                    {
                        ShowGroupNode(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the group ID from btnUpdType.Tag and renames the selected node only when its Name
        /// is that ID.
        /// </summary>
        private void UpdGroupCompleted()
        {
            if (_dtGroup == null) return;
            if (_dtGroup.Rows.Count <= 0) return;
            int upID = Convert.ToInt32(btnUpdType.Tag);
            btnUpdType.Tag = null;

            DataRow[] drs = _dtGroup.Select(string.Format("ID='{0}'", upID));
            if (drs.Length > 0 && trvType.SelectedNode.Name == drs[0]["ID"].ToString())
            {
                trvType.SelectedNode.Text = drs[0]["Title"].ToString();
            }
        }
        /// <summary>
        /// Clears btnUpdType.Tag, then removes whichever node is selected.
        /// </summary>
        private void DelGroupCompleted()
        {
            if (_dtGroup == null) return;
            if (_dtGroup.Rows.Count <= 0) return;
            int upID = Convert.ToInt32(btnUpdType.Tag);
            btnUpdType.Tag = null;

            trvType.Nodes.Remove(trvType.SelectedNode);
        }

        /// <summary>
        /// Sets the buttons from whether the last detail row now holds a package.
        /// </summary>
        private void SaveProgramCompleted()
        {
            if (btnSavProgram.Tag != null)
            {
                btnSavProgram.Tag = null;
            }
            M_Program.M_ProgramDetailRow program = (M_Program.M_ProgramDetailRow)_dtDetail[_dtDetail.Count - 1];
            if (program.IsDataPackageNull())
            {
                btnNewProgram.Enabled = true;
                btnUpdProgram.Enabled = false;
                btnSavProgram.Enabled = false;
                btnDelProgram.Enabled = false;
                btnCommit.Enabled = false;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
            }
            else
            {
                btnNewProgram.Enabled = false;
                btnUpdProgram.Enabled = true;
                btnSavProgram.Enabled = false;
                btnDelProgram.Enabled = true;
                btnCommit.Enabled = true;
                btnPreview.Enabled = this.btnUpdProgram.Enabled;
                btnPreview1.Enabled = this.btnUpdProgram.Enabled;
            }
        }
        /// <summary>
        /// Resets the buttons to the no-package state, clears the editor and removes the program
        /// node.
        /// </summary>
        private void DelProgramCompleted()
        {
            btnNewProgram.Enabled = true;
            btnUpdProgram.Enabled = false;
            btnSavProgram.Enabled = false;
            btnDelProgram.Enabled = false;
            btnCommit.Enabled = false;
            btnPreview.Enabled = this.btnUpdProgram.Enabled;
            btnPreview1.Enabled = this.btnUpdProgram.Enabled;
            trvType.SelectedNode.ImageIndex = 7;
            trvType.SelectedNode.SelectedImageIndex = trvType.SelectedNode.ImageIndex;
            btnDelProgram.Tag = null;
            Nullprogramfile();

            trvType.SelectedNode.Remove();
        }

        /// <summary>
        /// Status items select exactly the cached rows with one AuditState: Default 0, WaitAudit 1,
        /// AuditScuess 2, AuditFailure 3, Sending 4, SendSucess 5, SendFailure 6, WaitSend 7. Page
        /// items mark or clear only the rows of the visible page; the all items cover the whole
        /// cache.
        /// </summary>
        private void MenuItemIsChecked_Click(object sender, EventArgs e)
        {
            if (dgvScreen.Rows.Count <= 0) return;
            if (sender.Equals(itemDefault))
            {
                ChangeRosIsChecked(0);
            }
            else if (sender.Equals(itemWaitAudit))
            {
                ChangeRosIsChecked(1);
            }
            else if (sender.Equals(itemAuditScuess))
            {
                ChangeRosIsChecked(2);
            }
            else if (sender.Equals(itemAuditFailure))
            {
                ChangeRosIsChecked(3);
            }
            else if (sender.Equals(itemWaitSend))
            {
                ChangeRosIsChecked(7);
            }
            else if (sender.Equals(itemSending))
            {
                ChangeRosIsChecked(4);
            }
            else if (sender.Equals(itemSendSucess))
            {
                ChangeRosIsChecked(5);
            }
            else if (sender.Equals(itemSendFailure))
            {
                ChangeRosIsChecked(6);
            }
            else if (sender.Equals(itemPageSelected))
            {
                if (D_LastSectionProgramData == null) return;
                // The page spans miLastStartNo up to miLastStartNo plus the visible row count.
                // With start 20 and 10 rows shown, cache rows 20 to 29 are set.
                for (int i = miLastStartNo; i < miLastStartNo + dgvScreen.Rows.Count; i++)
                {
                    DataRow dr = (DataRow)D_LastSectionProgramData.Rows[i];
                    dr["Selected"] = 1;
                }
                dgvScreen.FlushSelfData();
            }
            else if (sender.Equals(itemUnPageSelected))
            {
                if (D_LastSectionProgramData == null) return;
                for (int i = miLastStartNo; i < miLastStartNo + dgvScreen.Rows.Count; i++)
                {
                    DataRow dr = (DataRow)D_LastSectionProgramData.Rows[i];
                    dr["Selected"] = 0;
                }
                dgvScreen.FlushSelfData();
            }
            else if (sender.Equals(itemAllSelected))
            {
                if (D_LastSectionProgramData == null) return;
                foreach (DataRow dr in D_LastSectionProgramData.Rows)
                {
                    dr["Selected"] = 1;
                }
                dgvScreen.FlushSelfData();
            }
            else if (sender.Equals(itemAllUnSelected))
            {
                if (D_LastSectionProgramData == null) return;
                foreach (DataRow dr in D_LastSectionProgramData.Rows)
                {
                    dr["Selected"] = 0;
                }
                dgvScreen.FlushSelfData();
            }
        }

        /// <summary>
        /// Every cached row is set, to 1 when its AuditState equals flag and to 0 otherwise, so
        /// earlier checks are replaced rather than added to.
        /// </summary>
        private void ChangeRosIsChecked(int flag)
        {
            if (D_LastSectionProgramData == null) return;
            int iState = -1;
            foreach (DataRow drs in D_LastSectionProgramData.Rows)
            {
                iState = Convert.ToInt32(drs["AuditState"].ToString());
                if (iState == flag)
                {
                    drs["Selected"] = 1;
                }
                else
                {
                    drs["Selected"] = 0;
                }
            }
            dgvScreen.FlushSelfData();
        }

        #region SearchProgramChange
        /// <summary>
        /// Collects every node whose text contains the search text, ignoring case, and selects the
        /// first. btnNext then moves on from _Index 1.
        /// </summary>
        private void SearchGroup()
        {
            if (txtSrcName.Text.Trim().Length <= 0) return;
            _Group = new List<TreeNode>();
            _Index = 0;
            foreach (TreeNode nd in trvType.Nodes)
            {
                SearchNode(ref _Group, nd);
            }
            if (_Group.Count > 0)
            {
                btnNext.Enabled = true;

                // For a program node the tree collapses and only its parent expands, so the
                // selected match is visible.
                if (_Group[_Index].Level == 0)
                    trvType.CollapseAll();
                else if (_Group[_Index].Level > 0)
                {
                    trvType.CollapseAll();
                    _Group[_Index].Parent.Expand();
                }
                trvType.SelectedNode = _Group[_Index];
                _Index++;
            }
            else
                btnNext.Enabled = false;
        }
        /// <summary>
        /// Depth-first, children before their parent: group News with child News 1 gives [News 1,
        /// News].
        /// </summary>
        private void SearchNode(ref List<TreeNode> list, TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode nd in node.Nodes)
                {
                    SearchNode(ref list, nd);
                }
            }
            if (node.Text.ToLower().IndexOf(txtSrcName.Text.Trim().ToLower()) >= 0)
            {
                list.Add(node);
            }
        }
        /// <summary>
        /// Collects grid rows whose ScreenName contains the search text, ignoring case, clears any
        /// highlight and highlights and scrolls to the first match. It only sees rows on the
        /// current page.
        /// </summary>
        private void SearchScreen()
        {
            if (txtSrcName.Text.Trim().Length <= 0) return;
            _Screen = new List<DataGridViewRow>();
            _Index = 0;
            if (txtSrcName.Text.Trim() == string.Empty)
            {
                foreach (DataGridViewRow row in dgvScreen.Rows)
                {
                    _Screen.Add(row);
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvScreen.Rows)
                {
                    if (row.Cells["colScreenName"].Value.ToString().ToUpper().IndexOf(txtSrcName.Text.ToUpper()) >= 0)
                    {
                        _Screen.Add(row);
                    }
                }
            }
            if (_Screen.Count > 0)
            {
                btnNext.Enabled = true;
                for (int i = 0; i < dgvScreen.Rows.Count; i++)
                {
                    dgvScreen.Rows[i].Selected = false;
                }

                int iSelected = _Screen[_Index].Index;

                dgvScreen.Rows[iSelected].Selected = true;
                dgvScreen.FirstDisplayedScrollingRowIndex = iSelected;
                _Index++;
            }
            else
                btnNext.Enabled = false;
        }
        #endregion

        #endregion

        /// <summary>
        /// Any WM_COPYDATA arriving at this window is stored as the selected program's package,
        /// then FormatEidtControl reopens it and unlocks the UI. Other messages go to the base
        /// class.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                SaveData(m);
                FormatEidtControl();
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Copies the package bytes out of the message's COPYDATASTRUCT. It stamps the last detail
        /// row with the editor's name, times, user and bytes, updates the node, and saves the whole
        /// table through ProgramConfigSetDetail.
        /// </summary>
        private Nullable<int> SaveData(System.Windows.Forms.Message m)
        {
            COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            byte[] buffer = new byte[cds.cbData];
            Marshal.Copy(cds.lpData, buffer, 0, cds.cbData);
            // A zero Result is returned to the sender.
            m.Result = IntPtr.Zero;
            M_Program.M_ProgramDetailRow program = _dtDetail[_dtDetail.Count - 1];
            program.ProgramName = Programfilename();
            program.UpdateTime = DateTime.Now;
            program.SubmitUser = Base.UserID;
            program.SubmitTime = DateTime.Now;
            program.DataPackage = buffer;
            // ProStartTime and ProEndTime return strings. Convert.ToDateTime throws if they cannot
            // be parsed, and the service save is then never reached.
            program.StartTime = Convert.ToDateTime(ProStartTime());
            program.EndTime = Convert.ToDateTime(ProEndTime());
            trvType.SelectedNode.Text = program.ProgramName;
            trvType.SelectedNode.ToolTipText = "开始时间：" + program.StartTime.ToString() + " 结束时间：" + program.EndTime.ToString();
            return _client.ProgramConfigSetDetail(Base.UserID, Base.UserPWD, program.ProgramID, _dtDetail);
        }
        #endregion

        #region list search

        #region btnSearch_Click
        /// <summary>
        /// Combo index 0 searches tree nodes, index 1 searches grid rows.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
                SearchGroup();
            else if (cmbType.SelectedIndex == 1)
                SearchScreen();
        }
        #endregion

        #region GroupNext
        /// <summary>
        /// Selects the next match and wraps to the first after the last. The visibility rule is the
        /// same as in SearchGroup.
        /// </summary>
        private void GroupNext()
        {
            if (_Group == null || _Group.Count == 0) return;
            if (_Index >= _Group.Count)
                _Index = 0;
            if (_Group[_Index].Level == 0)
                trvType.CollapseAll();
            else if (_Group[_Index].Level > 0)
            {
                trvType.CollapseAll();
                _Group[_Index].Parent.Expand();
            }
            trvType.SelectedNode = _Group[_Index];
            _Index++;
        }
        #endregion
        #region ScreenNext
        /// <summary>
        /// Drops rows that have left the grid, whose DataGridView is null after a page refresh,
        /// then highlights the next match and wraps around at the end.
        /// </summary>
        private void ScreenNext()
        {
            if (_Screen == null) return;
            _Screen.RemoveAll(r => r.DataGridView == null);
            if (_Screen.Count == 0) return;
            if (_Index >= _Screen.Count)
                _Index = 0;
            for (int i = 0; i < dgvScreen.Rows.Count; i++)
            {
                dgvScreen.Rows[i].Selected = false;
            }

            int iSelected = _Screen[_Index].Index;

            dgvScreen.Rows[iSelected].Selected = true;
            dgvScreen.FirstDisplayedScrollingRowIndex = iSelected;
            _Index++;
        }
        #endregion

        #region btnNext_Click
        /// <summary>
        /// Continues whichever search the combo currently names, even if the last search was of the
        /// other kind.
        /// </summary>
        void btnNext_Click(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
                GroupNext();
            else if (cmbType.SelectedIndex == 1)
                ScreenNext();
        }
        #endregion

        #endregion

        /// <summary>
        /// Previews the one highlighted grid row's program in the window given by
        /// propertydomain.Preview_handle. The program is read fresh from M_Program, so the last
        /// saved package is what gets shown. Nothing happens when that handle is not positive.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (dgvScreen.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请在对应终端列表中选择需要预览的一行。");
                return;
            }
            if (dgvScreen.SelectedRows.Count > 1)
            {
                MessageBox.Show("在终端列表中，只能选择一行进行预览。");
                return;
            }
            if (dgvScreen.CurrentRow == null)
            {
                MessageBox.Show("在终端列表中，没有可预览的行。");
                return;
            }
            if (propertydomain.Preview_handle > 0)
            {
                int pw = -1, ph = -1, pc = -1, pp = -1, pcard = -1;
                try
                {
                    // These two conversions only check that the IDs convert; a failure is caught
                    // and reported below.
                    Convert.ToInt32(dgvScreen.CurrentRow.Cells["colScreenID"].Value);
                    Convert.ToInt32(dgvScreen.CurrentRow.Cells["colSectionID"].Value);
                    pp = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColProgramID"].Value);
                    pw = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColWidth"].Value);
                    ph = Convert.ToInt32(dgvScreen.CurrentRow.Cells["colHeight"].Value);
                    pc = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColScreenType"].Value);
                    pcard = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColDeviceType"].Value);
                }
                catch (Exception exp)
                {
                    MessageBox.Show("在数据转换时出现错误。" + exp.Message);
                    return;
                }
                string errinfo = string.Empty;
                SendService.SendService Server = new SendService.SendService();

                int id = pp;
                DataSet ds = Server.ExceSQL("select * from M_Program where ProgramID=" + id.ToString(), ref errinfo);
                if (ds == null)
                {
                    MessageBox.Show(errinfo);
                    return;
                }
                M_Program.M_ProgramDetailDataTable dt = new M_Program.M_ProgramDetailDataTable();
                dt.Load(ds.Tables[0].CreateDataReader());
                ds.Dispose();

                M_Program.M_ProgramDetailRow drPro = dt.Count > 0 ? dt[0] : null;
                if (drPro == null)
                {
                    MessageBox.Show("未查找到对应节目的节目数据。");
                    return;
                }
                if (drPro.IsDataPackageNull())
                {
                    MessageBox.Show("对应节目无保存的节目数据流。");
                    return;
                }

                // ShowPreviewForm gets the program ID, size, screen type and device type before
                // the bytes are sent.
                ShowPreviewForm(pp.ToString(), pw, ph, pc, 1, pcard);
                byte[] buffer = (byte[])drPro.DataPackage;
                COPYDATASTRUCT copystruct = new COPYDATASTRUCT();
                copystruct.dwData = (IntPtr)00000101;
                copystruct.cbData = buffer.Length;
                copystruct.lpData = Marshal.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, copystruct.lpData, buffer.Length);
                IntPtr ptrCopyStruct = Marshal.AllocHGlobal(Marshal.SizeOf(copystruct));
                Marshal.StructureToPtr(copystruct, ptrCopyStruct, true);
                try
                {
                    SendMessage(propertydomain.Preview_handle, WM_COPYDATA, IntPtr.Zero, ptrCopyStruct);
                }
                finally
                {
                    Marshal.FreeHGlobal(copystruct.lpData);
                    Marshal.DestroyStructure(ptrCopyStruct, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(ptrCopyStruct);
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// Same checks and fetch as btnPreview_Click. The difference is that each click creates a
        /// show window through Createshowform, always with languageid 2, and sends the package to
        /// that new handle.
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            if (dgvScreen.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请在对应终端列表中选择需要预览的一行。");
                return;
            }
            if (dgvScreen.SelectedRows.Count > 1)
            {
                MessageBox.Show("在终端列表中，只能选择一行进行预览。");
                return;
            }
            if (dgvScreen.CurrentRow == null)
            {
                MessageBox.Show("在终端列表中，没有可预览的行。");
                return;
            }
            if (propertydomain.Preview_handle > 0)
            {
                int pw = -1, ph = -1, pc = -1, pp = -1, pcard = -1;
                try
                {
                    Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColScreenID"].Value);
                    Convert.ToInt32(dgvScreen.CurrentRow.Cells["colSectionID"].Value);
                    pp = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColProgramID"].Value);
                    pw = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColWidth"].Value);
                    ph = Convert.ToInt32(dgvScreen.CurrentRow.Cells["colHeight"].Value);
                    pc = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColScreenType"].Value);
                    pcard = Convert.ToInt32(dgvScreen.CurrentRow.Cells["ColDeviceType"].Value);
                }
                catch (Exception exp)
                {
                    MessageBox.Show("在数据转换时出现错误。" + exp.Message);
                    return;
                }
                string errinfo = string.Empty;
                SendService.SendService Server = new SendService.SendService();

                int id = pp;
                DataSet ds = Server.ExceSQL("select * from M_Program where ProgramID=" + id.ToString(), ref errinfo);
                if (ds == null)
                {
                    MessageBox.Show(errinfo);
                    return;
                }
                M_Program.M_ProgramDetailDataTable dt = new M_Program.M_ProgramDetailDataTable();
                dt.Load(ds.Tables[0].CreateDataReader());
                ds.Dispose();

                M_Program.M_ProgramDetailRow drPro = dt.Count > 0 ? dt[0] : null;
                if (drPro == null)
                {
                    MessageBox.Show("未查找到对应节目的节目数据。");
                    return;
                }
                if (drPro.IsDataPackageNull())
                {
                    MessageBox.Show("对应节目无保存的节目数据流。");
                    return;
                }

                handle1 = Createshowform(2, this.Handle, AppDomain.CurrentDomain.BaseDirectory);
                ShowDymaticForm(id.ToString(), string.Empty, pw, ph, pc, 1, pcard);
                byte[] buffer = (byte[])drPro.DataPackage;
                COPYDATASTRUCT copystruct = new COPYDATASTRUCT();
                copystruct.dwData = (IntPtr)00000101;
                copystruct.cbData = buffer.Length;
                copystruct.lpData = Marshal.AllocHGlobal(buffer.Length);
                Marshal.Copy(buffer, 0, copystruct.lpData, buffer.Length);
                IntPtr ptrCopyStruct = Marshal.AllocHGlobal(Marshal.SizeOf(copystruct));
                Marshal.StructureToPtr(copystruct, ptrCopyStruct, true);
                try
                {
                    SendMessage(handle1, WM_COPYDATA, IntPtr.Zero, ptrCopyStruct);
                }
                finally
                {
                    Marshal.FreeHGlobal(copystruct.lpData);
                    Marshal.DestroyStructure(ptrCopyStruct, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(ptrCopyStruct);
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// A click in column 0 flips the row's check mark in both the grid cell and the cache row
        /// at miLastStartNo plus the row index. If reading the current value fails, it counts as 0,
        /// so the click checks the row.
        /// </summary>
        private void dgvScreen_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvScreen.DataSource != null && e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                int isSelected = 0;
                try
                {
                    DataRowView abc = (DataRowView)dgvScreen.Rows[e.RowIndex].DataBoundItem;
                    isSelected = (Int32)abc.Row["Selected"];
                }
                catch
                {
                }
                M_Screen.M_ScreenSearchRow rowSearch = (M_Screen.M_ScreenSearchRow)D_LastSectionProgramData.Rows[miLastStartNo + e.RowIndex];
                if (isSelected == 0)
                {
                    dgvScreen.Rows[e.RowIndex].Cells["colSelected"].Value = 1;
                    rowSearch["Selected"] = 1;
                }
                else
                {
                    dgvScreen.Rows[e.RowIndex].Cells["colSelected"].Value = 0;
                    rowSearch["Selected"] = 0;
                }
            }
        }

        #region CreateProgramWin32
        /// <summary>
        /// Used only by btnPreview_Click. advid gets the program ID as text and pp is passed as 1.
        /// </summary>
        [DllImport("sun_view.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int ShowPreviewForm(string advid, int pw, int ph, int pc,
        int pp, int pcard);

        /// <summary>
        /// Returns the handle that btnPreview1_Click stores in handle1 and sends the package to.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int Createshowform(int languageid, IntPtr apphandle, string path);

        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int ShowDymaticForm(string advid, string tempid, int pw, int ph, int pc,
        int pp, int pcard);

        /// <summary>
        /// Read in SaveData and converted with Convert.ToDateTime, so the returned text must parse
        /// as a date.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern string ProStartTime();

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern string ProEndTime();

        /// <summary>
        /// Called once from FormatControl with the tbpProgram handle as parent. The result is kept
        /// in _handle.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int Createprogramform(int languageid, IntPtr parenthandle, IntPtr apphandle, string path);

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int freeallprogramform();

        /// <summary>
        /// Receives the slash-joined _strFilter after each tree build.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int GetTextFilter(string filterlist);

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int SetAutotextFit(string fontname, int h, int color, int nbold, int nitalic,
        int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Called by FormatEidtControl just before the package bytes are sent to _handle.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int OpenProgramfile(int advstyle, string advid, int pw, int ph, int pc,
        int pp, int pcard);

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int Nullprogramfile();

        //SendMessage是在我们的程序中发送消息.
        [DllImport("User32.dll", SetLastError = true)]
        static extern int SendMessage(int hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Called when a program has no package yet, with pp set to 1.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int NewProgramfile(int advstyle, string advid, string advname,
        int pw, int ph, int pc, int pp, int pcard);

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int ModifyProgramfile();

        /// <summary>
        /// Called from btnSavProgram_Click with the program ID as text.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern int SaveProgramfile(string advid);

        /// <summary>
        /// Supplies the program name that SaveData writes into the detail row and the node text.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode, CallingConvention =
        CallingConvention.StdCall)]
        static extern string Programfilename();
        #endregion

    }
}
