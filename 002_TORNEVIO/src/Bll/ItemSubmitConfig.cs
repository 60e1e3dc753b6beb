/*
 * Hosts a program editor from sun_medit.dll inside a WinForms page and keeps program groups,
 * programs and screen assignments in step with a SOAP business service. A two-level tree holds
 * groups at level 0 and programs at level 1. Selecting a program loads its detail row and screen
 * list, then pushes the stored data package to the editor with WM_COPYDATA. Each server call runs
 * on a BackgroundWorker whose argument is the clicked control. DoWork and RunWorkerCompleted route
 * on that control and on this.Tag, while the buttons' Tag properties carry each call's payload.
 * Saved content comes back from the editor as WM_COPYDATA through WndProc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// Server actions follow one pattern. The click handler checks the tree selection against the
    /// last detail row and builds a payload. It stores the payload in its own Tag, sets this.Tag
    /// and starts a worker with itself as the argument. this.Tag holds only one current operation,
    /// and the completion handler clears it.
    /// </summary>
    public class ItemSubmitConfig : COM.Control.Child
    {
        /// <summary>
        /// Returns the program start time as text. SaveData parses it with Convert.ToDateTime, so
        /// the text must be in a format the current culture accepts, or the save throws before the
        /// upload.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern string ProStartTime();

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern string ProEndTime();

        /// <summary>
        /// FormatControl passes 1 for English and 2 otherwise, the program tab page as parent, this
        /// form as the app window and the base directory. The returned int is kept in _handle and
        /// used as the SendMessage target.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int Createprogramform(int languageid, IntPtr parenthandle, IntPtr apphandle, string path);

        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int freeallprogramform();

        /// <summary>
        /// Receives _strFilter from the server in LoadCompleted, after each run that uses a
        /// progress dialog.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int GetTextFilter(string filterlist);

        /// <summary>
        /// Fed field by field from the last M_AutoFitRule row in LoadCompleted. The rule_* columns
        /// are passed in this parameter order, so changing either side needs the other to match.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int SetAutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline,
       int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Called from FormatEidtControl just before the program's data package is sent. The pp
        /// argument is always 1 in this class.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int OpenProgramfile(int advstyle, string advid, int pw, int ph, int pc, int pp, int pcard);

        /// <summary>
        /// Called on every real tree selection, when a selected program has no data package, and
        /// after a program is deleted.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int Nullprogramfile();

        /// <summary>
        /// Standard Win32 WM_COPYDATA message id. It is used both to push a data package to the
        /// editor and to recognise saved content coming back in WndProc.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// hWnd is declared as int so that _handle can be passed unchanged.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        static extern int SendMessage(int hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Starts a blank program for a detail row that has no DataPackage. Only
        /// btnNewProgram_Click calls it, passing the row's TypeA, ID, name, size, screen type and
        /// device.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int NewProgramfile(int advstyle, string advid, string advname, int pw, int ph, int pc, int pp, int pcard);

        /// <summary>
        /// Called from btnUpdProgram_Click while the tree and the toolbar are locked.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int ModifyProgramfile();

        /// <summary>
        /// The int this returns is ignored. The saved content is handled when a WM_COPYDATA message
        /// reaches WndProc.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern int SaveProgramfile(string advid);

        /// <summary>
        /// Gives the name that SaveData writes into the detail row and into the selected tree node.
        /// </summary>
        [DllImport("sun_medit.dll", CharSet = CharSet.Unicode)]
        static extern string Programfilename();

        /// <summary>
        /// Created in ProgramConfig_Load with the security header attached. Worker threads use it
        /// for every call except SaveData's, which runs on the UI thread from WndProc.
        /// </summary>
        private BllService.BllService _client;

        private BllService.SecuritySoapHeader _header;

        /// <summary>
        /// True while a progress dialog is open. trvType_AfterSelect ignores selection changes
        /// during that time, such as those caused by nodes being added or by SelectedNode being
        /// reset.
        /// </summary>
        private bool isEvent;

        /// <summary>
        /// Editor handle from Createprogramform. When it is zero, FormatEidtControl never sends a
        /// package and treats the program as having none.
        /// </summary>
        private int _handle;

        /// <summary>
        /// Filled by ProgramConfigLoadA and replaced through ref parameters by every group call and
        /// every add-program call. Local edits (a new row, a changed Title, a Delete) are made here
        /// before RunSetGroup sends the whole table.
        /// </summary>
        private BllService.M_ProgramGroup.M_ProgramGroupDataTable _dtGroup;
        /// <summary>
        /// Rows that place programs under groups; each builds a level-1 node. In the progress loop,
        /// its indexes come after all group indexes.
        /// </summary>
        private BllService.R_ProgramGroup.ProgramUserDataTable _dtProgram;
        /// <summary>
        /// Filter text returned by the server and handed to GetTextFilter. Each full load resets it
        /// to empty first.
        /// </summary>
        private string _strFilter;

        /// <summary>
        /// Auto-fit rules. Only the last row is read, in LoadCompleted.
        /// </summary>
        private BllService.M_AutoFitRule.M_AutoFitRuleDataTable _dtAuto;

        /// <summary>
        /// Screens for the selected program as returned by ProgramConfigGetDetail. One grid row is
        /// added per table row as progress is reported.
        /// </summary>
        private BllService.M_Screen.M_ScreenSearchDataTable _dtScreen;
        /// <summary>
        /// Detail of the selected program. Handlers use its last row, and only when that row's
        /// ProgramID equals the selected node's Name, so the row and the tree selection stay
        /// paired.
        /// </summary>
        private BllService.M_Program.M_ProgramDetailDataTable _dtDetail;

        /// <summary>
        /// Tree search hits in depth-first order, with children listed before their parent.
        /// </summary>
        private List<TreeNode> _Group;
        /// <summary>
        /// Grid search hits. ScreenNext drops rows that have since left the grid.
        /// </summary>
        private List<DataGridViewRow> _Screen;

        /// <summary>
        /// Position of the next hit to show. Both searches share it, and each new search resets it
        /// to 0.
        /// </summary>
        private int _Index;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tlsDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnLoadProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAddType;
        private System.Windows.Forms.ToolStripButton btnUpdType;
        private System.Windows.Forms.ToolStripButton btnDelType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnAddTerminal;
        private System.Windows.Forms.ToolStripButton btnUpdTerminal;
        private System.Windows.Forms.ToolStripButton btnDelTerminal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox cmbType;
        private System.Windows.Forms.ToolStripLabel lblSrcName;
        private System.Windows.Forms.ToolStripTextBox txtSrcName;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.GroupBox grpTempA;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnAddProgram;
        private System.Windows.Forms.Button btnNewProgram;
        private System.Windows.Forms.Button btnUpdProgram;
        private System.Windows.Forms.Button btnSavProgram;
        private System.Windows.Forms.Button btnDelProgram;
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.SplitContainer spcDefault;
        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.TreeView trvType;
        private System.Windows.Forms.Label lblTypeList;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpProgram;
        private System.Windows.Forms.TabPage tbpTerminal;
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
        private System.Windows.Forms.ImageList imgDefault;
        private System.Windows.Forms.ContextMenuStrip mnuDefault;
        private System.Windows.Forms.ToolStripMenuItem itemAllCheck;
        private System.Windows.Forms.ToolStripMenuItem itemAllCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem itemDefault;
        private System.Windows.Forms.ToolStripMenuItem itemWaitAudit;
        private System.Windows.Forms.ToolStripMenuItem itemAuditScuess;
        private System.Windows.Forms.ToolStripMenuItem itemAuditFailure;
        private System.Windows.Forms.ToolStripMenuItem itemWaitSend;
        private System.Windows.Forms.ToolStripMenuItem itemSending;
        private System.Windows.Forms.ToolStripMenuItem itemSendSucess;
        private System.Windows.Forms.ToolStripMenuItem itemSendFailure;
        private TORNEVIO.Common.DataGridViewEx dgvScreen;

        public ItemSubmitConfig()
        {
            // Must run before RegionEvent, which attaches handlers to the controls created here.
            this.InitializeComponent();
            this.RegionEvent();
        }

        /// <summary>
        /// 注册窗体事件
        /// </summary>
        private void RegionEvent()
        {
            // Load builds the service client, so every other handler depends on it having run
            // first.
            this.Load += new EventHandler(this.ProgramConfig_Load);
            this.FormClosing += new FormClosingEventHandler(this.ProgramConfig_FormClosing);

            this.btnLoadProgram.Click += new EventHandler(this.btnLoadProgram_Click);
            this.btnAddType.Click += new EventHandler(this.btnAddType_Click);
            this.btnUpdType.Click += new EventHandler(this.btnUpdType_Click);
            this.btnDelType.Click += new EventHandler(this.btnDelType_Click);

            this.btnAddTerminal.Click += new EventHandler(this.btnAddTerminal_Click);
            this.btnUpdTerminal.Click += new EventHandler(this.btnUpdTerminal_Click);
            this.btnDelTerminal.Click += new EventHandler(this.btnDelTerminal_Click);

            this.btnAddProgram.Click += new EventHandler(this.btnAddProgram_Click);
            this.btnNewProgram.Click += new EventHandler(this.btnNewProgram_Click);
            this.btnUpdProgram.Click += new EventHandler(this.btnUpdProgram_Click);
            this.btnSavProgram.Click += new EventHandler(this.btnSavProgram_Click);
            this.btnDelProgram.Click += new EventHandler(this.btnDelProgram_Click);
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);

            this.trvType.AfterSelect += new TreeViewEventHandler(this.trvType_AfterSelect);

            // All eight status items share one handler, which tells them apart by sender.
            this.itemDefault.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemWaitAudit.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemAuditScuess.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemAuditFailure.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemWaitSend.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemSending.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemSendSucess.Click += new EventHandler(this.MenuItemIsChecked_Click);
            this.itemSendFailure.Click += new EventHandler(this.MenuItemIsChecked_Click);

            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">窗口</param>
        private void ProgramConfig_Load(object sender, EventArgs e)
        {
            // The header has to be attached before any worker starts, because every service call
            // goes through this one client.
            this._header = new TORNEVIO.BllService.SecuritySoapHeader();
            this._header.SecurityCode = COM.Control.Base.SecurityCode;

            this._client = new TORNEVIO.BllService.BllService();
            this._client.SecuritySoapHeaderValue = this._header;

            this.FormatControl();
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">窗口</param>
        private void ProgramConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The only call to freeallprogramform in this class, made as the form closes, after
            // Createprogramform in FormatControl.
            freeallprogramform();
        }

        /// <summary>
        /// 格式化窗体
        /// </summary>
        private void FormatControl()
        {
            // Language setup runs first. For EN, the search combo's designer items are then
            // replaced in the same order, because btnSearch_Click and btnNext_Click go by index (0
            // for the tree, 1 for the grid), not by text.
            new COM.Library.LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);//语言解析
            //cmbType
            if (COM.Control.Base.AppLang == "EN")
            {
                cmbType.Items.Clear();
                cmbType.Items.AddRange(new object[]
                {
                    "program",
                    "screen"
                });
            }
            // Each menu text is looked up by the item's Name, with the item's current Text passed
            // as the second argument.
            this.itemAllCheck.Text = new COM.Library.LangHelper().GetText(this.itemAllCheck.Name, this.itemAllCheck.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemAllCancel.Text = new COM.Library.LangHelper().GetText(this.itemAllCancel.Name, this.itemAllCancel.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemDefault.Text = new COM.Library.LangHelper().GetText(this.itemDefault.Name, this.itemDefault.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemWaitAudit.Text = new COM.Library.LangHelper().GetText(this.itemWaitAudit.Name, this.itemWaitAudit.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemAuditScuess.Text = new COM.Library.LangHelper().GetText(this.itemAuditScuess.Name, this.itemAuditScuess.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemAuditFailure.Text = new COM.Library.LangHelper().GetText(this.itemAuditFailure.Name, this.itemAuditFailure.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemWaitSend.Text = new COM.Library.LangHelper().GetText(this.itemWaitSend.Name, this.itemWaitSend.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemSending.Text = new COM.Library.LangHelper().GetText(this.itemSending.Name, this.itemSending.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemSendSucess.Text = new COM.Library.LangHelper().GetText(this.itemSendSucess.Name, this.itemSendSucess.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemSendFailure.Text = new COM.Library.LangHelper().GetText(this.itemSendFailure.Name, this.itemSendFailure.Text, COM.Control.Base.AppLang, COM.Control.Base.LangPath);

            // Index 0 selects the tree search. Next stays disabled until a search finds something.
            this.cmbType.SelectedIndex = 0;
            this.btnNext.Enabled = false;

            // Binds the three combo columns so their int cells show the matching text.
            this.FormatDeviceGrid();
            this.FormatScreenGrid();
            this.FormatAuditGrid();

            // Nodes default to image 0, the same image ShowGroupNode sets for groups.
            this.trvType.ImageList = this.imgDefault;
            this.trvType.ImageIndex = 0;
            this.trvType.SelectedImageIndex = 0;
            this.trvType.Nodes.Clear();
            // Columns are not generated from data. Rows are added as value arrays in the designer
            // column order: ScreenID, ScreenName, SectionID, ProgramID, ProgramName, Width,
            // Height, DeviceType, ScreenType, AuditState.
            dgvScreen.AutoGenerateColumns = false;
            dgvScreen.Rows.Clear();
            // The editor is created once per form, with language id 1 for EN and 2 for any other
            // language.
            if (COM.Control.Base.AppLang == "EN")
            {
                this._handle = Createprogramform(1, tbpProgram.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory);//create
            }
            else
            {
                this._handle = Createprogramform(2, tbpProgram.Handle, this.Handle, AppDomain.CurrentDomain.BaseDirectory);//create
            }
            // Program buttons stay off until FormatEidtControl enables them for a program node
            // with loaded detail.
            this.btnNewProgram.Enabled = false;
            this.btnUpdProgram.Enabled = false;
            this.btnSavProgram.Enabled = false;
            this.btnDelProgram.Enabled = false;
            this.btnCommit.Enabled = false;

            this.tlsDefault.Focus();

            // Empty tables give group handlers something to search before the first load.
            this._dtGroup = new BllService.M_ProgramGroup.M_ProgramGroupDataTable();
            this._dtProgram = new TORNEVIO.BllService.R_ProgramGroup.ProgramUserDataTable();
        }

        /// <summary>
        /// 格式化设备GRID
        /// </summary>
        private void FormatDeviceGrid()
        {
            this.FormatComboBoxControl(this.colDeviceType, Model.ScreenInfo.GetDeviceType());
        }

        /// <summary>
        /// 格式化屏幕GRID
        /// </summary>
        private void FormatScreenGrid()
        {
            this.FormatComboBoxControl(this.colScreenType, Model.ScreenInfo.GetScreenType());
        }

        /// <summary>
        /// 格式化审核GRID
        /// </summary>
        private void FormatAuditGrid()
        {
            this.FormatComboBoxControl(this.colAuditState, Model.ScreenInfo.GetAuditState(COM.Control.Base.AppLang));
        }

        /// <summary>
        /// 格式化下拉框
        /// </summary>
        /// <param name="sender">下拉框控件</param>
        /// <param name="view">下拉框数据列表</param>
        private void FormatComboBoxControl(DataGridViewComboBoxColumn sender, List<Model.EnumInfo> view)
        {
            // Clearing DataSource first lets DisplayMember and ValueMember be set before the new
            // list binds. EnumInfo.Message is shown and EnumInfo.Index is the stored value, so a
            // cell holding 2 shows the Message of the entry whose Index is 2.
            sender.DataSource = null;
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = view;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnLoadProgram_Click(object sender, EventArgs e)
        {
            // A full reload rebuilds the tree and the grid from empty. ShowGroupNode and
            // ShowProgramNode fill the tree as progress is reported.
            this.trvType.Nodes.Clear();
            this.dgvScreen.Rows.Clear();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            // Each worker reports progress, supports cancelling, and gets the shared DoWork,
            // ProgressChanged and RunWorkerCompleted handlers.
            FormatRunObject(ref backgroundWorker, true, true);

            TORNEVIO.Control.fProgress fProgress = new TORNEVIO.Control.fProgress();
            fProgress.CurrentRunObject = backgroundWorker;
            fProgress.CancelRun += new TORNEVIO.Control.fProgress.CancelRunHandler(Progress_CancelRun);

            // Setting this.Tag to the dialog makes RunWorkerCompleted finish through
            // LoadCompleted. It also lets Progress_CancelRun and the worker methods reach the
            // worker.
            this.Tag = fProgress;
            this.isEvent = true;

            // The clicked button is the worker argument, and DoWork routes on it. ShowDialog
            // blocks here until the completion handler closes the dialog.
            backgroundWorker.RunWorkerAsync(sender);
            fProgress.ShowDialog(this);

            // The selection is cleared while isEvent is still true, so clearing it starts no
            // detail load.
            this.trvType.SelectedNode = null;
            this.isEvent = false;
        }

        /// <summary>
        /// 创建分组
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnAddType_Click(object sender, EventArgs e)
        {
            // Group edits need a loaded tree.
            if (this.trvType.Nodes.Count <= 0) { return; }
            TORNEVIO.Control.TypeDialog typeDialog = new TORNEVIO.Control.TypeDialog();
            typeDialog.Title = string.Empty;
            // Only DialogResult.Yes continues. Any other result leaves _dtGroup untouched.
            if (typeDialog.ShowDialog(this) != DialogResult.Yes) { return; }
            // The row gets only a Title here. Its ID is read back after the server returns the
            // table, in AddGroupCompleted.
            BllService.M_ProgramGroup.M_ProgramGroupRow add = this._dtGroup.NewM_ProgramGroupRow();
            add.Title = typeDialog.Title;
            this._dtGroup.AddM_ProgramGroupRow(add);
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            // this.Tag is the button itself, so no progress dialog is shown and RunWorkerCompleted
            // routes to AddGroupCompleted.
            this.Tag = sender;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 修改分组
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnUpdType_Click(object sender, EventArgs e)
        {
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            // Only level-0 group nodes can be renamed.
            if (this.trvType.SelectedNode.Level > 0) { return; }
            TORNEVIO.Control.TypeDialog typeDialog = new TORNEVIO.Control.TypeDialog();
            typeDialog.Title = trvType.SelectedNode.Text;
            if (typeDialog.ShowDialog(this) != DialogResult.Yes) { return; }
            // The node Name holds the group ID as text, so the row is found by parsing it. If no
            // row is found, the handler stops without a server call.
            TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupRow upd = this._dtGroup.FindByID(Convert.ToInt32(this.trvType.SelectedNode.Name));
            if (upd == null) { return; }
            upd.Title = typeDialog.Title;
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            // The ID is kept in the button's Tag for UpdGroupCompleted, which renames the node
            // only if it is still the selected one.
            this.btnUpdType.Tag = this.trvType.SelectedNode.Name;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnDelType_Click(object sender, EventArgs e)
        {
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level > 0) { return; }

            //默认组不能删除
            if (this.trvType.SelectedNode.Name == "0")
            {
                new COM.Control.Message("CHK_DEFAULT", "TIT_WARNING", string.Empty).ShowDialog(this);
                return;
            }

            // The title dialog doubles as the confirmation; only Yes continues.
            TORNEVIO.Control.TypeDialog typeDialog = new TORNEVIO.Control.TypeDialog();
            typeDialog.Title = trvType.SelectedNode.Text;
            if (typeDialog.ShowDialog(this) != DialogResult.Yes) { return; }
            TORNEVIO.BllService.M_ProgramGroup.M_ProgramGroupRow del = _dtGroup.FindByID(Convert.ToInt32(this.trvType.SelectedNode.Name));
            if (del == null) { return; }
            // Delete only marks the row in _dtGroup. RunSetGroup then sends the whole table,
            // deleted row included.
            del.Delete();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            // After the call, DelGroupCompleted removes the selected node.
            this.btnDelType.Tag = this.trvType.SelectedNode.Name;
            backgroundWorker.RunWorkerAsync(sender);
        }

        private void btnAddTerminal_Click(object sender, EventArgs e)
        {
            // Terminals can be added only to a level-1 program node whose detail is loaded and
            // already has a data package.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            // The last detail row must belong to the selected node, so the action never lands on a
            // program other than the one shown.
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }
            if (this._dtDetail[this._dtDetail.Rows.Count - 1].IsDataPackageNull()) { return; }
            BllService.M_Program.M_ProgramDetailRow detailRow = this._dtDetail[this._dtDetail.Rows.Count - 1];
            // The dialog gets the program's size, device, color and TypeA (when set). Its
            // ScreenList holds the screens chosen.
            TORNEVIO.Control.ScreenDialog screenDialog = new TORNEVIO.Control.ScreenDialog();
            screenDialog.ProgramWidth = detailRow.Width;
            screenDialog.ProgramHeight = detailRow.Height;
            screenDialog.ProgramDevice = detailRow.DeviceType;
            screenDialog.ProgramColor = detailRow.ScreenType;
            if (!detailRow.IsTypeANull())
            {
                screenDialog.ProgramTypeA = detailRow.TypeA;
            }
            if (screenDialog.ShowDialog(this) != DialogResult.Yes) { return; }
            BllService.M_Screen.M_ScreenSearchDataTable dtScreenList = screenDialog.ScreenList;
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = new TORNEVIO.BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            if (dtScreenList == null) { return; }
            if (dtScreenList.Count <= 0) { return; }
            foreach (BllService.M_Screen.M_ScreenSearchRow screenRow in dtScreenList)
            {
                bool find = false;
                // An existing grid row matches only on both ScreenID and SectionID. For example,
                // ScreenID 5 with SectionID 2 matches only a row with those same two values, not
                // another section of screen 5.
                foreach (DataGridViewRow dgvRow in this.dgvScreen.Rows)
                {
                    int screenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                    int sectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                    if (screenID == screenRow.ScreenID && sectionID == screenRow.SectionID)
                    {
                        find = true;
                        // A matched row is repointed at this program and takes the program's
                        // width, height, device and screen type. Its audit state goes back to 0.
                        dgvRow.Cells["colScreenName"].Value = screenRow.ScreenName;
                        dgvRow.Cells["colProgramID"].Value = this._dtDetail[this._dtDetail.Count - 1].ProgramID;
                        dgvRow.Cells["colProgramName"].Value = this._dtDetail[this._dtDetail.Count - 1].ProgramName;
                        dgvRow.Cells["colWidth"].Value = this._dtDetail[this._dtDetail.Count - 1].Width;
                        dgvRow.Cells["colHeight"].Value = this._dtDetail[this._dtDetail.Count - 1].Height;
                        dgvRow.Cells["colDeviceType"].Value = this._dtDetail[this._dtDetail.Count - 1].DeviceType;
                        dgvRow.Cells["colScreenType"].Value = this._dtDetail[this._dtDetail.Count - 1].ScreenType;
                        dgvRow.Cells["colAuditState"].Value = 0;
                        break;
                    }
                }
                // A new row takes the program's ID and name, but the screen's own width, height,
                // device type and screen type.
                if (!find)
                {
                    int ScreenID = screenRow.ScreenID;
                    int SectionID = screenRow.SectionID;
                    string ScreenName = screenRow.ScreenName;
                    int ProgramID = this._dtDetail[this._dtDetail.Count - 1].ProgramID;
                    string ProgramName = this._dtDetail[this._dtDetail.Count - 1].ProgramName;
                    int Width = screenRow.Width;
                    int Height = screenRow.Height;
                    int DeviceType = screenRow.DeviceType;
                    int ScreenType = screenRow.ScreenType;
                    int AuditStatus = 0;
                    this.dgvScreen.Rows.Add(new object[]
                    {
                        ScreenID,
                        ScreenName,
                        SectionID,
                        ProgramID,
                        ProgramName,
                        Width,
                        Height,
                        DeviceType,
                        ScreenType,
                        AuditStatus
                    });
                }

                // Every chosen screen, whether matched or new, also becomes an R_ScreenProgram row
                // with state 0 for ProgramConfigSetTerminal.
                BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow = dtScreenProgram.NewR_ScreenProgramRow();
                screenProgramRow.ScreenID = screenRow.ScreenID;
                screenProgramRow.SectionID = screenRow.SectionID;
                screenProgramRow.ProgramID = this._dtDetail[this._dtDetail.Count - 1].ProgramID;
                screenProgramRow.AuditState = 0;
                dtScreenProgram.AddR_ScreenProgramRow(screenProgramRow);
            }
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            // The table travels on the button's Tag. RunAddTerminal reads it through the worker
            // argument, and AddTerminalCompleted clears it.
            this.btnAddTerminal.Tag = dtScreenProgram;
            backgroundWorker.RunWorkerAsync(sender);
        }

        private void btnUpdTerminal_Click(object sender, EventArgs e)
        {
        }

        private void btnDelTerminal_Click(object sender, EventArgs e)
        {
            // Uses the same guards as adding terminals, and also needs at least one selected grid
            // row.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }
            if (this._dtDetail[this._dtDetail.Rows.Count - 1].IsDataPackageNull()) { return; }
            if (this.dgvScreen.Rows.Count <= 0) { return; }
            if (this.dgvScreen.SelectedRows == null) { return; }
            if (this.dgvScreen.SelectedRows.Count <= 0) { return; }
            COM.Control.Dialog dialog = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (dialog.ShowDialog(this) != DialogResult.Yes) { return; }
            // Each selected row becomes an R_ScreenProgram row keyed by its ScreenID, SectionID
            // and ProgramID. The grid row is removed at once, before the server call starts.
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow dgvRow in this.dgvScreen.SelectedRows)
            {
                BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow = dtScreenProgram.NewR_ScreenProgramRow();
                screenProgramRow.ScreenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                screenProgramRow.SectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                screenProgramRow.ProgramID = Convert.ToInt32(dgvRow.Cells["colProgramID"].Value);
                screenProgramRow.AuditState = 0;
                dtScreenProgram.AddR_ScreenProgramRow(screenProgramRow);

                this.dgvScreen.Rows.Remove(dgvRow);
            }
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            // RunDelTerminal sends this table to ProgramConfigDelTerminal.
            this.btnDelTerminal.Tag = dtScreenProgram;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnAddProgram_Click(object sender, EventArgs e)
        {
            // Adding a program needs no tree selection. The dialog supplies the name, size, color,
            // device, TypeA and the target group.
            TORNEVIO.Control.RuleDialog ruleDialog = new TORNEVIO.Control.RuleDialog();
            if (ruleDialog.ShowDialog(this) != DialogResult.Yes) { return; }
            BllService.M_Program.M_ProgramDataTable programTable = new TORNEVIO.BllService.M_Program.M_ProgramDataTable();
            
            BllService.M_Program.M_ProgramRow programRow = programTable.NewM_ProgramRow();
            programRow.ProgramName = ruleDialog.ProgramName;
            programRow.Width = ruleDialog.ProgramWidth;
            programRow.Height = ruleDialog.ProgramHeight;
            programRow.ScreenType = ruleDialog.ProgramColor;
            programRow.DeviceType = ruleDialog.ProgramDevice;
            programRow.RegionTime = DateTime.Now;
            programRow.SubmitUser = COM.Control.Base.UserID;
            programRow.SubmitTime = DateTime.Now;
            // Flag is set to 1, and both RegionTime and SubmitTime are set to now.
            programRow.Flag = 1;
            programRow.TypeA = ruleDialog.ProgramTypeA;
            programTable.AddM_ProgramRow(programRow);

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);
            TORNEVIO.Control.fProgress fProgress = new TORNEVIO.Control.fProgress();
            fProgress.CurrentRunObject = backgroundWorker;
            fProgress.CancelRun += new TORNEVIO.Control.fProgress.CancelRunHandler(Progress_CancelRun);

            // Uses the progress dialog like a full load, because RunCreateProgram receives the
            // group and program tables back and the tree is refreshed from them.
            this.Tag = fProgress;
            this.isEvent = true;
            // Tag payload: the dialog's ProgramType (read as the group ID in RunCreateProgram),
            // the program name, and the one-row program table.
            this.btnAddProgram.Tag = new object[] { ruleDialog.ProgramType, ruleDialog.ProgramName, programTable };

            backgroundWorker.RunWorkerAsync(sender);
            fProgress.ShowDialog(this);

            this.trvType.SelectedNode = null;
            this.isEvent = false;
        }

        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnNewProgram_Click(object sender, EventArgs e)
        {
            // Uses the same selection and detail guards as the other program buttons.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }

            BllService.M_Program.M_ProgramDetailRow detailRow = this._dtDetail[this._dtDetail.Count - 1];
            // A program without TypeA must get one first. The dialog opens in TypeA mode,
            // prefilled with the row's size as WxH (for example 192x64), its device and color, the
            // parent group name and the program name.
            if (detailRow.IsTypeANull())
            {
                TORNEVIO.Control.RuleDialog ruleDialog = new TORNEVIO.Control.RuleDialog();
                ruleDialog.IsTypeA = true;
                ruleDialog.TypeASize = string.Format("{0}x{1}", detailRow.Width, detailRow.Height);
                ruleDialog.TypeADevice = detailRow.DeviceType;
                ruleDialog.TypeAColor = detailRow.ScreenType;
                ruleDialog.TypeAType = this.trvType.SelectedNode.Parent.Text;
                ruleDialog.TypeAName = detailRow.ProgramName;
                if (ruleDialog.ShowDialog(this) != DialogResult.Yes) { return; }

                // TypeA 1 gets image 4 and TypeA 2 gets image 5. Any other value keeps the node's
                // current image.
                detailRow.TypeA = ruleDialog.ProgramTypeA;
                if (detailRow.TypeA == 1)
                {
                    this.trvType.SelectedNode.ImageIndex = 4;
                }
                else if (detailRow.TypeA == 2)
                {
                    this.trvType.SelectedNode.ImageIndex = 5;
                }
                this.trvType.SelectedNode.SelectedImageIndex = this.trvType.SelectedNode.ImageIndex;
                this.trvType.SelectedNode.Text = ruleDialog.ProgramName;

                // The server update runs in the background with the values in btnNewProgram.Tag:
                // ProgramID, TypeA, name, width, height, color and device. RunNewProgram copies
                // them into detail row 0 when the call returns more than 0.
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                FormatRunObject(ref backgroundWorker, true, true);

                this.Tag = sender;
                this.btnNewProgram.Tag = new object[] { detailRow.ProgramID, ruleDialog.ProgramTypeA, ruleDialog.ProgramName, ruleDialog.ProgramWidth, ruleDialog.ProgramHeight, ruleDialog.ProgramColor, ruleDialog.ProgramDevice };
                backgroundWorker.RunWorkerAsync(sender);
            }
            // This check runs right after the update starts, without waiting for it. A row with no
            // data package puts the form in edit mode, locks the tree and toolbar, and starts a
            // blank program in the editor from the row's current values.
            if (detailRow.IsDataPackageNull())
            {
                this.btnNewProgram.Enabled = false;
                this.btnUpdProgram.Enabled = false;
                this.btnSavProgram.Enabled = true;
                this.btnDelProgram.Enabled = false;
                this.btnCommit.Enabled = false;

                this.trvType.Enabled = false;
                this.btnAddProgram.Enabled = false;
                this.tlsDefault.Enabled = false;
                NewProgramfile(detailRow.TypeA, detailRow.ProgramID.ToString(), detailRow.ProgramName, detailRow.Width, detailRow.Height, detailRow.ScreenType, 1, detailRow.DeviceType);
            }
        }

        /// <summary>
        /// 编辑节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnUpdProgram_Click(object sender, EventArgs e)
        {
            // Editing needs an existing data package.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }

            // In edit mode, Save is the only enabled program button. The tree and toolbar stay
            // locked until FormatEidtControl runs, either after a save arrives or when the save
            // dialog is declined.
            if (!this._dtDetail[this._dtDetail.Count - 1].IsDataPackageNull())
            {
                this.btnNewProgram.Enabled = false;
                this.btnUpdProgram.Enabled = false;
                this.btnSavProgram.Enabled = true;
                this.btnDelProgram.Enabled = false;
                this.btnCommit.Enabled = false;
                ModifyProgramfile();
                this.trvType.Enabled = false;
                this.btnAddProgram.Enabled = false;
                this.tlsDefault.Enabled = false;
            }
        }

        /// <summary>
        /// 保存节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnSavProgram_Click(object sender, EventArgs e)
        {
            // Uses the same selection and detail guards as the other program buttons.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }

            // On Yes the editor is asked to save, and the form stays locked until WndProc receives
            // the content and calls FormatEidtControl. Any other answer calls FormatEidtControl
            // now, which reopens the stored package (if any) and unlocks the form.
            COM.Control.Dialog dialog = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (dialog.ShowDialog(this) == DialogResult.Yes)
            {
                //节目EXE发送节目保存，监听是否存储要发送的内容完成
                SaveProgramfile(this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString());
            }
            else
            {
                this.FormatEidtControl();
            }
        }

        /// <summary>
        /// 删除节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnDelProgram_Click(object sender, EventArgs e)
        {
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }
            // Only a program that has TypeA set can be deleted.
            if (this._dtDetail[this._dtDetail.Rows.Count - 1].IsTypeANull()) { return; }
            COM.Control.Dialog dialog = new COM.Control.Dialog("确认彻底删除该节目", "TIT_MESSAGE");
            if (dialog.ShowDialog(this) != DialogResult.Yes) { return; }
            //删除节目
            this._dtDetail[this._dtDetail.Rows.Count - 1].SetTypeANull();
            // TypeA and DataPackage are both cleared locally before the server call, so the detail
            // row reads as an empty program from here on.
            this._dtDetail[this._dtDetail.Rows.Count - 1].SetDataPackageNull();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            // The node Name, which is the program ID as text, goes to RunDelProgram and then to
            // ProgramConfigSetNull. DelProgramCompleted then resets the editor and removes the
            // node.
            this.btnDelProgram.Tag = this.trvType.SelectedNode.Name;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 预发布节目
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Commit needs a loaded program with a data package and at least one selected grid
            // row.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }
            if (this._dtDetail[this._dtDetail.Rows.Count - 1].IsDataPackageNull()) { return; }
            if (this.dgvScreen.Rows.Count <= 0) { return; }
            if (this.dgvScreen.SelectedRows.Count <= 0) { return; }
            COM.Control.Dialog dialog = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (dialog.ShowDialog(this) != DialogResult.Yes) { return; }
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow dgvRow in this.dgvScreen.SelectedRows)
            {
                BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow = dtScreenProgram.NewR_ScreenProgramRow();
                // Every selected row is sent with audit state 1. CommitCompleted later copies the
                // states from this table into the matching grid rows.
                screenProgramRow.AuditState = 1;
                screenProgramRow.ProgramID = Convert.ToInt32(dgvRow.Cells["colProgramID"].Value);
                screenProgramRow.ScreenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                screenProgramRow.SectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                dtScreenProgram.AddR_ScreenProgramRow(screenProgramRow);
            }
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            this.btnCommit.Tag = dtScreenProgram;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 取消发布
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Uses the same guards as Commit.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode.Name != this._dtDetail[this._dtDetail.Rows.Count - 1].ProgramID.ToString()) { return; }
            if (this._dtDetail[this._dtDetail.Rows.Count - 1].IsDataPackageNull()) { return; }
            if (this.dgvScreen.Rows.Count <= 0) { return; }
            if (this.dgvScreen.SelectedRows.Count <= 0) { return; }
            COM.Control.Dialog dialog = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (dialog.ShowDialog(this) != DialogResult.Yes) { return; }
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow dgvRow in this.dgvScreen.SelectedRows)
            {
                BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow = dtScreenProgram.NewR_ScreenProgramRow();
                // Unlike Commit, each row keeps the audit state currently shown in the grid.
                // ClearCompleted writes these same states back after ProgramConfigClearIndex.
                screenProgramRow.AuditState = Convert.ToInt32(dgvRow.Cells["colAuditState"].Value);
                screenProgramRow.ProgramID = Convert.ToInt32(dgvRow.Cells["colProgramID"].Value);
                screenProgramRow.ScreenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                screenProgramRow.SectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                dtScreenProgram.AddR_ScreenProgramRow(screenProgramRow);
            }
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);

            this.Tag = sender;
            this.btnClear.Tag = dtScreenProgram;
            backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// 加载播放器列表
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">控件</param>
        private void trvType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored while a progress dialog is open, because nodes are being added or the
            // selection reset at that time.
            if (this.isEvent) { return; }
            if (this.trvType.Nodes.Count <= 0) { return; }
            // Every real selection first resets the editor and clears the grid and the detail
            // tables, so a group node leaves the page empty.
            Nullprogramfile();//初始化回到的状态
            this.dgvScreen.Rows.Clear();
            this._dtDetail = new TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable();
            this._dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable();

            // Group nodes disable all program buttons.
            if (e.Node.Level == 0)
            {
                this.btnNewProgram.Enabled = false;
                this.btnUpdProgram.Enabled = false;
                this.btnSavProgram.Enabled = false;
                this.btnDelProgram.Enabled = false;
                this.btnCommit.Enabled = false;
            }
            else if (e.Node.Level == 1)
            {
                int iProgramID = Convert.ToInt32(e.Node.Name);

                BackgroundWorker backgroundWorker = new BackgroundWorker();
                FormatRunObject(ref backgroundWorker, true, true);
                TORNEVIO.Control.fProgress fProgress = new TORNEVIO.Control.fProgress();
                fProgress.CurrentRunObject = backgroundWorker;
                fProgress.CancelRun += new TORNEVIO.Control.fProgress.CancelRunHandler(Progress_CancelRun);

                this.Tag = fProgress;
                // The program ID travels as the tree's Tag, because the worker argument is the
                // TreeView itself; RunLoadProgram parses it from there.
                this.trvType.Tag = e.Node.Name;
                this.isEvent = true;

                backgroundWorker.RunWorkerAsync(sender);
                // Blocks until LoadCompleted closes the dialog. By then FormatEidtControl has set
                // the buttons and opened the program in the editor.
                fProgress.ShowDialog(this);

                this.isEvent = false;
            }
        }

        /// <summary>
        /// 取消加载播放器列表
        /// </summary>
        private void Progress_CancelRun()
        {
            // Works only when this.Tag is a progress dialog. The worker then sees
            // CancellationPending at its next loop step and sets e.Cancel. A cancel made while the
            // first service call is still running takes effect only after that call returns.
            if (this.Tag == null) { return; }
            if (this.Tag is TORNEVIO.Control.fProgress)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync();
            }
        }

        private void FormatRunObject(ref BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            // Every click builds a new worker and attaches the same three handlers, so nothing is
            // shared between runs except this form's fields.
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerObject_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerObject_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerObject_RunWorkerCompleted);
        }

        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. Each check compares the argument with a control by reference,
            // so only the method for the clicked control runs.
            if (e.Argument.Equals(this.btnLoadProgram))
            {
                this.RunLoadData(e);
            }
            if (e.Argument.Equals(this.btnAddType))
            {
                this.RunSetGroup(e);
            }
            if (e.Argument.Equals(this.btnUpdType))
            {
                this.RunSetGroup(e);
            }
            if (e.Argument.Equals(this.btnDelType))
            {
                this.RunSetGroup(e);
            }
            if (e.Argument.Equals(this.btnAddProgram))
            {
                this.RunCreateProgram(e);
            }
            if (e.Argument.Equals(this.trvType))
            {
                this.RunLoadProgram(e);
            }
            if (e.Argument.Equals(this.btnNewProgram))
            {
                this.RunNewProgram(e);
            }
            if (e.Argument.Equals(this.btnSavProgram))
            {
                this.RunSaveProgram(e);
            }
            if (e.Argument.Equals(this.btnDelProgram))
            {
                this.RunDelProgram(e);
            }
            if (e.Argument.Equals(this.btnCommit))
            {
                this.RunCommit(e);
            }
            if (e.Argument.Equals(this.btnClear))
            {
                this.RunClear(e);
            }
            if (e.Argument.Equals(this.btnAddTerminal))
            {
                this.RunAddTerminal(e);
            }
            if (e.Argument.Equals(this.btnDelTerminal))
            {
                this.RunDelTerminal(e);
            }
        }

        private void RunAddTerminal(DoWorkEventArgs e)
        {
            // Reads the payload back from the clicked button's Tag. The argument is a
            // ToolStripButton, so the cast must name that type.
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = (e.Argument as ToolStripButton).Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
            this._client.ProgramConfigSetTerminal(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtScreenProgram);
        }

        private void RunDelTerminal(DoWorkEventArgs e)
        {
            // Same as RunAddTerminal, but the table goes to ProgramConfigDelTerminal.
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = (e.Argument as ToolStripButton).Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
            this._client.ProgramConfigDelTerminal(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtScreenProgram);
        }

        /// <summary>
        /// 读取加载
        /// </summary>
        /// <param name="e">参数</param>
        private void RunLoadData(DoWorkEventArgs e)
        {
            // Fresh tables and an empty filter are passed by ref. ProgramConfigLoadA replaces them
            // with the server's data.
            this._dtGroup = new BllService.M_ProgramGroup.M_ProgramGroupDataTable();
            this._dtProgram = new BllService.R_ProgramGroup.ProgramUserDataTable();
            this._strFilter = string.Empty;

            int? Result = this._client.ProgramConfigLoadA(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._strFilter, ref this._dtGroup, ref this._dtProgram);
            // A negative result cancels the run, so RunWorkerCompleted only closes the dialog. A
            // null result counts as success, because a lifted comparison with null is false.
            if (Result < 0 && Result != null)
            {
                e.Cancel = true;
                return;
            }
            this._dtAuto = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable();

            // A failed rule fetch also cancels the run, even though the groups and programs have
            // already been loaded.
            int? Result1 = this._client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._dtAuto);
            if (Result1 < 0 && Result1 != null)
            {
                e.Cancel = true;
                return;
            }
            (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0, null);
            // ReportProgress with null UserState above only sets the dialog title. Nodes are then
            // built one item per report: indexes below the group count make group nodes, and the
            // rest make program nodes. With no groups, no nodes are built at all.
            if (this._dtGroup.Count > 0)
            {
                int total = this._dtGroup.Count + this._dtProgram.Count;
                for (int i = 0; i < total; i++)
                {
                    // Cancellation is checked before each step, so a cancelled run stops between
                    // nodes.
                    if ((this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Example: with 3 groups and 5 programs, total is 8. If CurrentMax is 100,
                    // step i=0 gives 100/8 = 12.5, which Convert.ToInt32 rounds to even as 12, and
                    // step i=7 gives 100.
                    int current = Convert.ToInt32((float)((i + 1) * Convert.ToInt32((this.Tag as TORNEVIO.Control.fProgress).CurrentMax)) / (float)total);
                    object[] values = new object[3] { i, total, e.Argument };
                    (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(current, values);
                    // Spaces the reports 50 ms apart, so 8 items take at least 0.4 s.
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// 分组相关
        /// </summary>
        /// <param name="e">参数</param>
        private void RunSetGroup(DoWorkEventArgs e)
        {
            // Add, rename and delete all send the same three tables by ref, and the server's
            // copies replace the local ones. The result code is not checked, so a failure still
            // reaches the completion handler.
            this._client.ProgramConfigSetType(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._strFilter, ref this._dtGroup, ref this._dtProgram);
        }

        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="e"></param>
        private void RunCreateProgram(DoWorkEventArgs e)
        {
            object[] value = (e.Argument as Button).Tag as object[];
            // value[0] is the dialog's ProgramType, read here as the group that receives the
            // program.
            int GroupID = Convert.ToInt32(value[0]);
            string ProgramName = Convert.ToString(value[1]);
            BllService.M_Program.M_ProgramDataTable dtProgram = value[2] as BllService.M_Program.M_ProgramDataTable;
            int? Result = this._client.ProgramConfigAddProgram(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._strFilter, ref this._dtGroup, ref this._dtProgram, GroupID, ProgramName, dtProgram);
            // From here the steps match RunLoadData. The returned tables drive
            // RunCreateProgramChanged, which updates existing nodes and appends only the missing
            // ones.
            if (Result < 0 && Result != null)
            {
                e.Cancel = true;
                return;
            }
            this._dtAuto = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable();

            int? Result1 = this._client.AutoConfigGetAutoFitRule(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref this._dtAuto);
            if (Result1 < 0 && Result1 != null)
            {
                e.Cancel = true;
                return;
            }
            (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0, null);
            if (this._dtGroup.Count > 0)
            {
                int total = this._dtGroup.Count + this._dtProgram.Count;
                for (int i = 0; i < total; i++)
                {
                    if ((this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    int current = Convert.ToInt32((float)((i + 1) * Convert.ToInt32((this.Tag as TORNEVIO.Control.fProgress).CurrentMax)) / (float)total);
                    object[] values = new object[3] { i, total, e.Argument };
                    (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(current, values);
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="e"></param>
        private void RunNewProgram(DoWorkEventArgs e)
        {
            object[] value = (e.Argument as Button).Tag as object[];
            // Runs on the worker thread. Only a positive result copies the new values into detail
            // row 0.
            int? Result = this._client.UpdByTypeA(COM.Control.Base.UserID, COM.Control.Base.UserPWD,
                Convert.ToInt32(value[0]), Convert.ToInt32(value[1]), Convert.ToString(value[2]), Convert.ToInt32(value[3]), Convert.ToInt32(value[4]), Convert.ToInt32(value[5]), Convert.ToInt32(value[6]));
            if (Result > 0 && Result != null)
            {
                if (this._dtDetail.Count > 0)
                {
                    this._dtDetail[0].TypeA = Convert.ToInt32(value[1]);
                    this._dtDetail[0].ProgramName = Convert.ToString(value[2]);
                    this._dtDetail[0].Width = Convert.ToInt32(value[3]);
                    this._dtDetail[0].Height = Convert.ToInt32(value[4]);
                    this._dtDetail[0].ScreenType = Convert.ToInt32(value[5]);
                    this._dtDetail[0].DeviceType = Convert.ToInt32(value[6]);
                }
            }
        }

        /// <summary>
        /// 发布
        /// </summary>
        /// <param name="e"></param>
        private void RunSaveProgram(DoWorkEventArgs e)
        {
            this.SaveData((Message)(e.Argument as Button).Tag);
        }

        /// <summary>
        /// 删除节目
        /// </summary>
        /// <param name="e"></param>
        private void RunDelProgram(DoWorkEventArgs e)
        {
            // The Tag holds the node Name, which is the program ID as text.
            this._client.ProgramConfigSetNull(COM.Control.Base.UserID, COM.Control.Base.UserPWD, Convert.ToInt32((e.Argument as Button).Tag));
        }

        /// <summary>
        /// 提交修改后的节目到服务器
        /// </summary>
        /// <param name="e">参数</param>
        private void RunCommit(DoWorkEventArgs e)
        {
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = (e.Argument as Button).Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
            // Sends the states set in btnCommit_Click. The table stays in the button's Tag for
            // CommitCompleted.
            this._client.ProgramConfigSetProgramState(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtScreenProgram);
        }

        /// <summary>
        /// 提交修改后的节目到服务器
        /// </summary>
        /// <param name="e">参数</param>
        private void RunClear(DoWorkEventArgs e)
        {
            BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = (e.Argument as Button).Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
            // Sends the rows built in btnClear_Click. The table stays in the button's Tag for
            // ClearCompleted.
            this._client.ProgramConfigClearIndex(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtScreenProgram);
        }

        /// <summary>
        /// 加载播放器列表
        /// </summary>
        /// <param name="e">参数</param>
        private void RunLoadProgram(DoWorkEventArgs e)
        {
            this._dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenSearchDataTable();
            this._dtDetail = new TORNEVIO.BllService.M_Program.M_ProgramDetailDataTable();

            // The program ID comes from trvType.Tag. The detail and screen tables are replaced by
            // ref.
            int? Result = this._client.ProgramConfigGetDetail(COM.Control.Base.UserID, COM.Control.Base.UserPWD, Convert.ToInt32((e.Argument as TreeView).Tag), ref this._dtDetail, ref this._dtScreen);
            if (Result < 0 && Result != null)
            {
                e.Cancel = true;
                return;
            }
            (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0, null);
            // One report per screen row adds that row to the grid. For example, with 4 screens and
            // CurrentMax 100, the steps report 25, 50, 75 and 100.
            if (this._dtScreen.Count > 0)
            {
                for (int i = 0; i < this._dtScreen.Count; i++)
                {
                    if ((this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    int current = Convert.ToInt32((float)((i + 1) * Convert.ToInt32((this.Tag as TORNEVIO.Control.fProgress).CurrentMax)) / (float)this._dtScreen.Count);
                    object[] values = new object[3] { i, this._dtScreen.Count, e.Argument };
                    (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(current, values);
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, because the worker was created there. A null UserState only
            // sets the title; otherwise UserState is { index, total, argument }, and the argument
            // picks the updater.
            if (e.UserState == null)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ...";
                return;
            }

            object[] values = e.UserState as object[];
            int index = Convert.ToInt32(values[0]);
            int total = Convert.ToInt32(values[1]);
            if (values[2].Equals(this.btnLoadProgram))
            {
                RunLoadDataChanged(e.ProgressPercentage, index, total);
            }
            if (values[2].Equals(this.btnAddProgram))
            {
                RunCreateProgramChanged(e.ProgressPercentage, index, total);
            }
            if (values[2].Equals(this.trvType))
            {
                this.RunLoadProgramChanged(e.ProgressPercentage, index, total);
            }
        }

        /// <summary>
        /// Shows "index+1/total" and the percentage. The last step at 100 switches the bar to
        /// Blocks.
        /// </summary>
        private void RunLoadDataChanged(int current, int index, int total)
        {
            (this.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);

            if (index + 1 == total && current == 100)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }

            //组相关
            if (index < this._dtGroup.Count)
            {
                // Groups come first, so each program's parent node already exists when its turn
                // comes. For example, with 3 groups, index 2 calls ShowGroupNode(2) and index 3
                // calls ShowProgramNode(0).
                this.ShowGroupNode(index);
                return;
            }
            if (index >= this._dtGroup.Count)
            {
                this.ShowProgramNode(index - this._dtGroup.Count);
            }
        }

        /// <summary>
        /// 创建节目
        /// </summary>
        /// <param name="current"></param>
        /// <param name="index"></param>
        /// <param name="total"></param>
        private void RunCreateProgramChanged(int current, int index, int total)
        {
            (this.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);
            // Uses the same split as RunLoadDataChanged. Because nodes are looked up by Name,
            // existing ones are refreshed in place and only the new program gets a new node.
            if (index + 1 == total && current == 100)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }
            if (index < this._dtGroup.Count)
            {
                this.ShowGroupNode(index);
                return;
            }
            if (index >= this._dtGroup.Count)
            {
                this.ShowProgramNode(index - this._dtGroup.Count);
            }
        }

        /// <summary>
        /// Adds one grid row per step. ShowScreenList adds nothing when no tree node is selected.
        /// </summary>
        private void RunLoadProgramChanged(int current, int index, int total)
        {
            (this.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);

            if (index + 1 == total && current == 100)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }

            //显示播放器列表
            this.ShowScreenList(index);
        }

        private void ShowGroupNode(int index)
        {
            // Nodes are found by Name (the group ID) among top-level nodes only. A match gets its
            // title, row and image refreshed; otherwise a new node is appended. When several nodes
            // share the Name, the last one is updated.
            if (this._dtGroup == null) { return; }
            if (this._dtGroup.Rows.Count <= 0) { return; }
            TreeNode[] nodes = this.trvType.Nodes.Find(this._dtGroup[index].ID.ToString(), false);
            if (nodes.Length <= 0)
            {
                TreeNode node = new TreeNode();
                node.Name = this._dtGroup[index].ID.ToString();
                node.Text = this._dtGroup[index].Title;
                node.Tag = this._dtGroup[index];
                node.ImageIndex = 0;
                node.SelectedImageIndex = node.ImageIndex;

                this.trvType.Nodes.Add(node);
            }
            else
            {
                nodes[nodes.Length - 1].Text = this._dtGroup[index].Title;
                nodes[nodes.Length - 1].Tag = this._dtGroup[index];
                nodes[nodes.Length - 1].ImageIndex = 0;
                nodes[nodes.Length - 1].SelectedImageIndex = nodes[nodes.Length - 1].ImageIndex;
            }
        }

        /// <summary>
        /// 显示节目
        /// </summary>
        /// <param name="index">列</param>
        private void ShowProgramNode(int index)
        {
            // The parent is looked up by the row's GroupID among top-level nodes, so a program
            // whose group has no node is skipped.
            if (this._dtGroup == null) { return; }
            if (this._dtGroup.Rows.Count <= 0) { return; }
            if (this._dtProgram == null) { return; }
            if (this._dtProgram.Count <= 0) { return; }
            TreeNode[] nodes = this.trvType.Nodes.Find(this._dtProgram[index].GroupID.ToString(), false);
            if (nodes.Length > 0)
            {
                TreeNode[] item = nodes[nodes.Length - 1].Nodes.Find(this._dtProgram[index].ProgramID.ToString(), false);
                if (item.Length <= 0)
                {
                    TreeNode node = new TreeNode();
                    node.Name = this._dtProgram[index].ProgramID.ToString();
                    node.Text = this._dtProgram[index].ProgramName;
                    // Image 7 is used when TypeA is null, and images 3, 4 and 5 for TypeA 0, 1 and
                    // 2. For any other TypeA, a new node has no image index of its own, so the
                    // tree's default applies.
                    if (this._dtProgram[index].IsTypeANull())
                    {
                        node.ImageIndex = 7;
                    }
                    else
                    {
                        if (this._dtProgram[index].TypeA == 0) //不自适应
                        {
                            node.ImageIndex = 3;
                        }
                        else if (this._dtProgram[index].TypeA == 1) //自适应两屏
                        {
                            node.ImageIndex = 4;
                        }
                        else if (this._dtProgram[index].TypeA == 2) //自适应三屏
                        {
                            node.ImageIndex = 5;
                        }
                    }
                    node.SelectedImageIndex = node.ImageIndex;

                    nodes[nodes.Length - 1].Nodes.Add(node);
                }
                else
                {
                    // An existing node gets its name and image refreshed. For an unlisted TypeA it
                    // keeps its current image.
                    item[item.Length - 1].Text = this._dtProgram[index].ProgramName;
                    if (this._dtProgram[index].IsTypeANull())
                    {
                        item[item.Length - 1].ImageIndex = 7;
                    }
                    else
                    {
                        if (this._dtProgram[index].TypeA == 0) //不自适应
                        {
                            item[item.Length - 1].ImageIndex = 3;
                        }
                        else if (this._dtProgram[index].TypeA == 1) //自适应两屏
                        {
                            item[item.Length - 1].ImageIndex = 4;
                        }
                        else if (this._dtProgram[index].TypeA == 2) //自适应三屏
                        {
                            item[item.Length - 1].ImageIndex = 5;
                        }
                    }
                    item[item.Length - 1].SelectedImageIndex = item[item.Length - 1].ImageIndex;
                }
            }
        }

        private void ShowScreenList(int index)
        {
            // ProgramID stays null and ProgramName empty when the screen has no program, so those
            // cells show blank. AuditState is copied as is into the combo column.
            if (this._dtScreen == null) { return; }
            if (this._dtScreen.Rows.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            int ScreenID = this._dtScreen[index].ScreenID;
            string ScreenName = this._dtScreen[index].ScreenName;
            int SectionID = this._dtScreen[index].SectionID;
            int? ProgramID = null;
            if (!this._dtScreen[index].IsProgramIDNull())
            {
                ProgramID = this._dtScreen[index].ProgramID;
            }
            string ProgramName = string.Empty;
            if (!this._dtScreen[index].IsProgramNameNull())
            {
                ProgramName = this._dtScreen[index].ProgramName;
            }
            int Width = this._dtScreen[index].Width;
            int Height = this._dtScreen[index].Height;
            int DeviceType = this._dtScreen[index].DeviceType;
            int ScreenType = this._dtScreen[index].ScreenType;
            int AuditStatus = this._dtScreen[index].AuditState;
            this.dgvScreen.Rows.Add(new object[]
            {
                ScreenID,
                ScreenName,
                SectionID,
                ProgramID,
                ProgramName,
                Width,
                Height,
                DeviceType,
                ScreenType,
                AuditStatus
            });
        }

        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. A dialog in this.Tag means a full load, an added program or a
            // program detail load, and the run finishes in LoadCompleted. A button in this.Tag
            // picks that button's completion method. this.Tag is cleared on every path.
            if (this.Tag != null)
            {
                // A failed or cancelled run only closes its progress window; nothing is applied.
                if (e.Error != null || e.Cancelled)
                {
                    if (this.Tag is TORNEVIO.Control.fProgress)
                    {
                        (this.Tag as TORNEVIO.Control.fProgress).Close();
                    }
                    this.Tag = null;
                    return;
                }
                if (this.Tag is TORNEVIO.Control.fProgress)
                {
                    this.LoadCompleted();
                }
                else if (this.Tag.Equals(this.btnAddType))
                {
                    this.AddGroupCompleted();
                }
                else if (this.Tag.Equals(this.btnUpdType))
                {
                    this.UpdGroupCompleted();
                }
                else if (this.Tag.Equals(this.btnDelType))
                {
                    this.DelGroupCompleted();
                }
                else if (this.Tag.Equals(this.btnNewProgram))
                {
                    this.NewProgramCompleted();
                }
                else if (this.Tag.Equals(this.btnDelProgram))
                {
                    this.DelProgramCompleted();
                }
                else if (this.Tag.Equals(this.btnCommit))
                {
                    this.CommitCompleted();
                }
                else if (this.Tag.Equals(this.btnClear))
                {
                    this.ClearCompleted();
                }
                else if (this.Tag.Equals(this.btnAddTerminal))
                {
                    this.AddTerminalCompleted();
                }
                else if (this.Tag.Equals(this.btnDelTerminal))
                {
                    this.DelTerminalCompleted();
                }
                this.Tag = null;
            }
        }

        private void AddTerminalCompleted()
        {
            // Only drops the payload, because the grid was already updated in the click handler.
            if (this.btnAddTerminal.Tag != null)
            {
                this.btnAddTerminal.Tag = null;
            }
        }

        private void DelTerminalCompleted()
        {
            // Only drops the payload, because the rows were already removed from the grid in the
            // click handler.
            if (this.btnDelTerminal.Tag != null)
            {
                this.btnDelTerminal.Tag = null;
            }
        }

        /// <summary>
        ///  加载节目列表
        /// </summary>
        private void LoadCompleted()
        {
            // Closing the dialog lets ShowDialog return in the handler that started the run, which
            // then resets isEvent.
            if (this.Tag != null)
            {
                (this.Tag as TORNEVIO.Control.fProgress).Close();
                // Filter and auto-fit settings are passed to the editor after each load. A missing
                // rule table skips the auto-fit settings.
                GetTextFilter(this._strFilter);
                if (this._dtAuto != null && this._dtAuto.Rows.Count > 0)
                {
                    // Only the last rule row is used. Its twelve fields go to SetAutotextFit in
                    // the DLL's parameter order.
                    TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow autoRow = this._dtAuto.Rows[this._dtAuto.Rows.Count - 1] as TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow;
                    SetAutotextFit(autoRow.rule_font, autoRow.rule_height, autoRow.rule_color, autoRow.rule_fontbold, autoRow.rule_fontitalic, autoRow.rule_fontunderline,
                        autoRow.rule_style1, autoRow.rule_speed1, autoRow.rule_stay1, autoRow.rule_style2, autoRow.rule_speed2, autoRow.rule_stay2);
                }
            }
            // Runs even when this.Tag is null, and sets the program buttons for the current
            // selection. After a full load, nothing is selected, so it returns at its first
            // checks.
            this.FormatEidtControl();
        }

        private void NewProgramCompleted()
        {
            // Only drops the payload. The node text and image were already set in
            // btnNewProgram_Click.
            if (this.btnNewProgram.Tag != null)
            {
                this.btnNewProgram.Tag = null;
            }
        }

        private void CommitCompleted()
        {
            // Every grid row is looked up in the sent table by its (ScreenID, SectionID,
            // ProgramID) key, so only the committed rows match and get state 1. An unassigned row
            // has a null ProgramID cell, which Convert.ToInt32 turns into 0.
            if (this.btnCommit.Tag != null)
            {
                BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = this.btnCommit.Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
                foreach (DataGridViewRow dgvRow in this.dgvScreen.Rows)
                {
                    int ScreenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                    int SectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                    int ProgramID = Convert.ToInt32(dgvRow.Cells["colProgramID"].Value);
                    BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow =
                        dtScreenProgram.FindByScreenIDSectionIDProgramID(ScreenID, SectionID, ProgramID);
                    if (screenProgramRow != null)
                    {
                        dgvRow.Cells["colAuditState"].Value = screenProgramRow.AuditState;
                    }
                }
                this.btnCommit.Tag = null;
            }
        }

        private void ClearCompleted()
        {
            // Same lookup as CommitCompleted. The states written back are the ones read from the
            // grid when Clear was clicked.
            if (this.btnClear.Tag != null)
            {
                BllService.R_ScreenProgram.R_ScreenProgramDataTable dtScreenProgram = this.btnClear.Tag as BllService.R_ScreenProgram.R_ScreenProgramDataTable;
                foreach (DataGridViewRow dgvRow in this.dgvScreen.Rows)
                {
                    int ScreenID = Convert.ToInt32(dgvRow.Cells["colScreenID"].Value);
                    int SectionID = Convert.ToInt32(dgvRow.Cells["colSectionID"].Value);
                    int ProgramID = Convert.ToInt32(dgvRow.Cells["colProgramID"].Value);
                    BllService.R_ScreenProgram.R_ScreenProgramRow screenProgramRow =
                        dtScreenProgram.FindByScreenIDSectionIDProgramID(ScreenID, SectionID, ProgramID);
                    if (screenProgramRow != null)
                    {
                        dgvRow.Cells["colAuditState"].Value = screenProgramRow.AuditState;
                    }
                }
                this.btnClear.Tag = null;
            }
        }

        /// <summary>
        /// 格式化编辑
        /// </summary>
        private void FormatEidtControl()
        {
            // Sets the program buttons from the selected program's state. It also re-enables the
            // tree and toolbar that edit mode locks, but only when a program node with loaded
            // detail is selected.
            if (this.trvType.Nodes.Count <= 0) { return; }
            if (this.trvType.SelectedNode == null) { return; }
            if (this.trvType.SelectedNode.Level <= 0) { return; }
            if (this._dtDetail == null) { return; }
            if (this._dtDetail.Rows.Count <= 0) { return; }
            // Both an editor handle and a data package are needed to open the program.
            if (this._handle != 0 && !this._dtDetail[this._dtDetail.Count - 1].IsDataPackageNull())
            {
                this.btnNewProgram.Enabled = false;
                this.btnUpdProgram.Enabled = true;
                this.btnSavProgram.Enabled = false;
                this.btnDelProgram.Enabled = true;
                this.btnCommit.Enabled = true;

                BllService.M_Program.M_ProgramDetailRow detailRow = this._dtDetail[this._dtDetail.Count - 1];
                // The program is opened first, and its content follows as a WM_COPYDATA message.
                OpenProgramfile(detailRow.TypeA, detailRow.ProgramID.ToString(), detailRow.Width, detailRow.Height, detailRow.ScreenType, 1, detailRow.DeviceType);

                //以下四句将DataPackage放到SendMessage的参数里
                byte[] Source = detailRow.DataPackage;
                COPYDATASTRUCT mystr1 = new COPYDATASTRUCT();
                // dwData is 100 and cbData is the byte count. A 2048-byte package, for example,
                // gives cbData 2048 and a 2048-byte unmanaged copy.
                mystr1.dwData = (IntPtr)100;
                mystr1.cbData = Source.Length;
                mystr1.lpData = Marshal.AllocHGlobal(Source.Length);
                Marshal.Copy(Source, 0, mystr1.lpData, Source.Length);

                IntPtr ptrMyStr = Marshal.AllocHGlobal(Marshal.SizeOf(mystr1));
                Marshal.StructureToPtr(mystr1, ptrMyStr, true);
                //发送数据
                try
                {
                    // SendMessage returns only after the editor has handled the message, so the
                    // finally block can free the buffer and the struct straight after.
                    SendMessage(this._handle, WM_COPYDATA, IntPtr.Zero, ptrMyStr);
                }
                finally
                {
                    Marshal.FreeHGlobal(mystr1.lpData);
                    Marshal.DestroyStructure(ptrMyStr, typeof(COPYDATASTRUCT));
                    Marshal.FreeHGlobal(ptrMyStr);
                }
            }
            else
            {
                // With no package, or no editor handle, only New is offered and the editor is
                // reset.
                this.btnNewProgram.Enabled = true;
                this.btnUpdProgram.Enabled = false;
                this.btnSavProgram.Enabled = false;
                this.btnDelProgram.Enabled = false;
                this.btnCommit.Enabled = false;

                Nullprogramfile();
            }
            this.trvType.Enabled = true;
            this.btnAddProgram.Enabled = true;

            // Unlocks the toolbar that edit mode disabled, together with the tree and the Add
            // button.
            this.tlsDefault.Enabled = true;
        }

        /// <summary>
        /// 重新生成节目组列表
        /// </summary>
        private void AddGroupCompleted()
        {
            // Takes the group with the largest ID as the one just added, finds its row index, and
            // lets ShowGroupNode append it. For example, with IDs 0, 3 and 7, ID 7 is chosen.
            if (this._dtGroup == null) { return; }
            if (this._dtGroup.Rows.Count <= 0) { return; }
            //取出最大项
            DataRow[] SortRow = this._dtGroup.Select("", "ID DESC");
            if (SortRow.Length > 0)
            {
                int ID = Convert.ToInt32(SortRow[0]["ID"]);
                for (int i = 0; i < this._dtGroup.Rows.Count; i++)
                {
                    if (this._dtGroup[i].ID == ID)
                    {
                        this.ShowGroupNode(i);
                        break;
                    }
                }
            }
        }

        private void UpdGroupCompleted()
        {
            if (this._dtGroup == null) { return; }
            if (this._dtGroup.Rows.Count <= 0) { return; }
            // Looks up the ID saved in btnUpdType.Tag in the returned table. The title is shown
            // only if the selected node is still that group.
            int ID = Convert.ToInt32(this.btnUpdType.Tag);
            this.btnUpdType.Tag = null;
            DataRow[] View = this._dtGroup.Select(string.Format("ID='{0}'", ID));
            if (View.Length > 0 && this.trvType.SelectedNode.Name == View[0]["ID"].ToString())
            {
                this.trvType.SelectedNode.Text = View[0]["Title"].ToString();
            }
        }

        private void DelGroupCompleted()
        {
            if (this._dtGroup == null) { return; }
            if (this._dtGroup.Rows.Count <= 0) { return; }
            int ID = Convert.ToInt32(this.btnUpdType.Tag);
            this.btnUpdType.Tag = null;
            // Removes the selected node, which is the group chosen in btnDelType_Click as long as
            // the selection has not changed since.
            this.trvType.Nodes.Remove(this.trvType.SelectedNode);
        }

        private void SaveProgramCompleted()
        {
            // Sets the program buttons from whether the last detail row now has a data package:
            // New alone when it has none, otherwise Upd, Del and Commit.
            if (this.btnSavProgram.Tag != null)
            {
                this.btnSavProgram.Tag = null;
            }
            //保存后判断当前节目是否有节目信息
            if (this._dtDetail[this._dtDetail.Count - 1].IsDataPackageNull())
            {
                this.btnNewProgram.Enabled = true;
                this.btnUpdProgram.Enabled = false;
                this.btnSavProgram.Enabled = false;
                this.btnDelProgram.Enabled = false;
                this.btnCommit.Enabled = false;
            }
            else
            {
                this.btnNewProgram.Enabled = false;
                this.btnUpdProgram.Enabled = true;
                this.btnSavProgram.Enabled = false;
                this.btnDelProgram.Enabled = true;
                this.btnCommit.Enabled = true;
            }
        }

        private void DelProgramCompleted()
        {
            // Offers New again, resets the editor and removes the program's node. The button
            // states stay until another node is selected.
            this.btnNewProgram.Enabled = true;
            this.btnUpdProgram.Enabled = false;
            this.btnSavProgram.Enabled = false;
            this.btnDelProgram.Enabled = false;
            this.btnCommit.Enabled = false;

            this.trvType.SelectedNode.ImageIndex = 7;
            this.trvType.SelectedNode.SelectedImageIndex = trvType.SelectedNode.ImageIndex;
            this.btnDelProgram.Tag = null;
            Nullprogramfile();//调用节目EXE初始化回到的新建节目状态

            this.trvType.SelectedNode.Remove();//树结点删除
        }

        private void MenuItemIsChecked_Click(object sender, EventArgs e)
        {
            // Each status item selects the grid rows whose audit state equals its number: Default
            // 0, WaitAudit 1, AuditScuess 2, AuditFailure 3, Sending 4, SendSucess 5, SendFailure
            // 6, WaitSend 7.
            if (this.dgvScreen.Rows.Count <= 0) { return; }
            if (sender.Equals(this.itemDefault))
            {
                this.ChangeRosIsChecked(0);
                return;
            }
            if (sender.Equals(this.itemWaitAudit))
            {
                this.ChangeRosIsChecked(1);
                return;
            }
            if (sender.Equals(this.itemAuditScuess))
            {
                this.ChangeRosIsChecked(2);
                return;
            }
            if (sender.Equals(this.itemAuditFailure))
            {
                this.ChangeRosIsChecked(3);
                return;
            }
            if (sender.Equals(this.itemWaitSend))
            {
                this.ChangeRosIsChecked(7);
                return;
            }
            if (sender.Equals(this.itemSending))
            {
                this.ChangeRosIsChecked(4);
                return;
            }
            if (sender.Equals(this.itemSendSucess))
            {
                this.ChangeRosIsChecked(5);
                return;
            }
            if (sender.Equals(this.itemSendFailure))
            {
                this.ChangeRosIsChecked(6);
                return;
            }
        }

        private void ChangeRosIsChecked(int flag)
        {
            // Replaces the selection rather than adding to it. A null state cell reads as 0 and so
            // matches Default.
            foreach (DataGridViewRow item in dgvScreen.Rows)
            {
                int state = Convert.ToInt32(item.Cells["colAuditState"].Value);
                if (state == flag)
                {
                    item.Selected = true;
                }
                else
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// 重构方法接收参数
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // WM_COPYDATA is not passed to the base handler. SaveData stores and uploads the
            // content, then FormatEidtControl reopens it and unlocks the form. The upload runs on
            // the UI thread, so the window waits for the service call.
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    this.SaveData(m);
                    this.FormatEidtControl();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="m">消息</param>
        /// <returns>影响行数</returns>
        private int? SaveData(Message m)
        {
            byte[] source;
            // The sender's buffer is valid only while the message is being handled, so its cbData
            // bytes are copied out at once. Result 0 is the reply.
            COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            int intPara = ((IntPtr)cds.dwData).ToInt32();
            source = new byte[cds.cbData];
            Marshal.Copy(cds.lpData, source, 0, cds.cbData);
            m.Result = (IntPtr)0;

            // Expects the detail row of the program being edited. With an empty _dtDetail, the
            // index is -1 and the access throws.
            BllService.M_Program.M_ProgramDetailRow detailRow = this._dtDetail[this._dtDetail.Count - 1];
            detailRow.ProgramName = Programfilename();
            detailRow.UpdateTime = DateTime.Now;
            detailRow.SubmitUser = COM.Control.Base.UserID;
            detailRow.SubmitTime = DateTime.Now;
            detailRow.DataPackage = source;
            // Both times are parsed with Convert.ToDateTime under the current culture. Text it
            // can't parse throws, and the save stops before the upload.
            detailRow.StartTime = Convert.ToDateTime(ProStartTime());
            detailRow.EndTime = Convert.ToDateTime(ProEndTime());
            this.trvType.SelectedNode.Text = detailRow.ProgramName;

            // The whole detail table is sent together with the program ID. The node text above
            // already follows the editor's program name.
            int? Result = this._client.ProgramConfigSetDetail(COM.Control.Base.UserID, COM.Control.Base.UserPWD, detailRow.ProgramID, this._dtDetail);
            return Result;
        }

        /// <summary>
        /// 查找节目姐
        /// </summary>
        private void SearchGroup()
        {
            // Blank search text does nothing. Matching is case-insensitive containment on node
            // text. The first hit is selected with only its parent expanded, and _Index then
            // points at the second hit.
            if (this.txtSrcName.Text.Trim().Length <= 0) { return; }//如果查询条件为空
            this._Group = new List<TreeNode>();
            this._Index = 0;
            foreach (TreeNode node in this.trvType.Nodes)
            {
                this.SearchNode(ref this._Group, node);
            }
            if (this._Group.Count > 0)
            {
                this.btnNext.Enabled = true;
                if (this._Group[this._Index].Level == 0)
                {
                    this.trvType.CollapseAll();
                }
                else if (this._Group[this._Index].Level > 0)
                {
                    this.trvType.CollapseAll();
                    this._Group[this._Index].Parent.Expand();
                }
                this.trvType.SelectedNode = this._Group[this._Index];
                this._Index++;
            }
            else
            {
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// 在树中查找
        /// </summary>
        /// <param name="list"></param>
        /// <param name="node"></param>
        private void SearchNode(ref List<TreeNode> list, TreeNode node)
        {
            // Recurses into children before testing the node itself. For text "ad", group "Ads"
            // with child "Ad 1" yields the list ["Ad 1", "Ads"].
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode subNode in node.Nodes)
                {
                    this.SearchNode(ref list, subNode);
                }
            }
            if (node.Text.ToLower().IndexOf(this.txtSrcName.Text.Trim().ToLower()) >= 0)
            {
                list.Add(node);
            }
        }

        /// <summary>
        /// 查找播放器
        /// </summary>
        private void SearchScreen()
        {
            // Matches screen names that contain the text, compared in upper case. The first hit is
            // selected and scrolled to, and _Index moves to the next hit.
            if (this.txtSrcName.Text.Trim().Length <= 0) { return; }//如果查询条件为空

            this._Screen = new List<DataGridViewRow>();
            this._Index = 0;
            if (this.txtSrcName.Text.Trim() == string.Empty)
            {
                foreach (DataGridViewRow row in dgvScreen.Rows)
                {
                    this._Screen.Add(row);
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvScreen.Rows)
                {
                    if (row.Cells["colScreenName"].Value.ToString().ToUpper().IndexOf(this.txtSrcName.Text.ToUpper()) >= 0)
                    {
                        this._Screen.Add(row);
                    }
                }
            }
            if (this._Screen.Count > 0)
            {
                this.btnNext.Enabled = true;
                for (int i = 0; i < this.dgvScreen.Rows.Count; i++)
                {
                    this.dgvScreen.Rows[i].Selected = false;
                }
                // Hits are stored as rows, so each row's current Index is used; it follows any
                // sorting done after the search.
                int index = this._Screen[this._Index].Index;
                this.dgvScreen.Rows[index].Selected = true;
                this.dgvScreen.FirstDisplayedScrollingRowIndex = index;
                this._Index++;
            }
            else
            {
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// 查找按播放器或节目组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Index 0 searches the tree and index 1 searches the grid.
            if (this.cmbType.SelectedIndex == 0)
            {
                this.SearchGroup();
                return;
            }
            if (this.cmbType.SelectedIndex == 1)
            {
                this.SearchScreen();
                return;
            }
        }

        /// <summary>
        /// 寻找下一个节目组
        /// </summary>
        private void GroupNext()
        {
            // Wraps to the first hit after the last, so with 3 hits the order is 0, 1, 2, 0. Uses
            // the same collapse, expand and select steps as SearchGroup.
            if (this._Group == null || this._Group.Count == 0) { return; }
            if (this._Index >= this._Group.Count)
            {
                this._Index = 0;
            }
            if (this._Group[this._Index].Level == 0)
            {
                this.trvType.CollapseAll();
            }
            else if (this._Group[this._Index].Level > 0)
            {
                this.trvType.CollapseAll();
                this._Group[this._Index].Parent.Expand();
            }
            this.trvType.SelectedNode = this._Group[this._Index];
            this._Index++;
        }

        private void ScreenNext()
        {
            // Wraps like GroupNext. After a dead hit is removed, the retry uses the same _Index,
            // which now refers to the next hit; it stops when a live row is found or the list is
            // empty.
            if (this._Screen == null || this._Screen.Count == 0) { return; }
            if (this._Index >= this._Screen.Count)
            {
                this._Index = 0;
            }
            for (int i = 0; i < this.dgvScreen.Rows.Count; i++)
            {
                this.dgvScreen.Rows[i].Selected = false;
            }
            int index = this._Screen[this._Index].Index;
            if (this._Screen[this._Index].DataGridView == null)
            {
                // The row is no longer in the grid, so the hit is dropped.
                this._Screen.RemoveAt(this._Index);
                this.ScreenNext();
                return;
            }
            this.dgvScreen.Rows[index].Selected = true;
            this.dgvScreen.FirstDisplayedScrollingRowIndex = index;
            this._Index++;
        }

        /// <summary>
        /// 寻找下一个匹配的节目或播放器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next follows the combo's current index, not the kind of search that last ran.
            if (this.cmbType.SelectedIndex == 0)
            {
                this.GroupNext();
                return;
            }
            if (this.cmbType.SelectedIndex == 1)
            {
                this.ScreenNext();
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the context menu and the image list created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar, a row of program buttons, and a split with the tree on the
        /// left and tabs on the right. The Program tab is the editor's parent, and the Terminal tab
        /// holds the read-only, full-row grid with the status menu attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSubmitConfig));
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
            this.spcDefault = new System.Windows.Forms.SplitContainer();
            this.grpList = new System.Windows.Forms.GroupBox();
            this.trvType = new System.Windows.Forms.TreeView();
            this.lblTypeList = new System.Windows.Forms.Label();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpProgram = new System.Windows.Forms.TabPage();
            this.tbpTerminal = new System.Windows.Forms.TabPage();
            this.dgvScreen = new TORNEVIO.Common.DataGridViewEx();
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
            this.imgDefault = new System.Windows.Forms.ImageList(this.components);
            this.tlsDefault.SuspendLayout();
            this.grpTempA.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.spcDefault.Panel1.SuspendLayout();
            this.spcDefault.Panel2.SuspendLayout();
            this.spcDefault.SuspendLayout();
            this.grpList.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tbpTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreen)).BeginInit();
            this.mnuDefault.SuspendLayout();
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
            this.tlsDefault.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tlsDefault.Size = new System.Drawing.Size(2008, 39);
            this.tlsDefault.TabIndex = 10;
            this.tlsDefault.TabStop = true;
            this.tlsDefault.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // btnLoadProgram
            // 
            this.btnLoadProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnLoadProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadProgram.Image")));
            this.btnLoadProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadProgram.Name = "btnLoadProgram";
            this.btnLoadProgram.Size = new System.Drawing.Size(178, 36);
            this.btnLoadProgram.Text = "Load Program";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // btnAddType
            // 
            this.btnAddType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddType.Enabled = false;
            this.btnAddType.Image = ((System.Drawing.Image)(resources.GetObject("btnAddType.Image")));
            this.btnAddType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddType.Name = "btnAddType";
            this.btnAddType.Size = new System.Drawing.Size(128, 36);
            this.btnAddType.Text = "Add Type";
            // 
            // btnUpdType
            // 
            this.btnUpdType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdType.Enabled = false;
            this.btnUpdType.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdType.Image")));
            this.btnUpdType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdType.Name = "btnUpdType";
            this.btnUpdType.Size = new System.Drawing.Size(129, 36);
            this.btnUpdType.Text = "Upd Type";
            // 
            // btnDelType
            // 
            this.btnDelType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelType.Enabled = false;
            this.btnDelType.Image = ((System.Drawing.Image)(resources.GetObject("btnDelType.Image")));
            this.btnDelType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelType.Name = "btnDelType";
            this.btnDelType.Size = new System.Drawing.Size(119, 36);
            this.btnDelType.Text = "Del Type";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // btnAddTerminal
            // 
            this.btnAddTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddTerminal.Enabled = false;
            this.btnAddTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTerminal.Image")));
            this.btnAddTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTerminal.Name = "btnAddTerminal";
            this.btnAddTerminal.Size = new System.Drawing.Size(171, 36);
            this.btnAddTerminal.Text = "Add Terminal";
            // 
            // btnUpdTerminal
            // 
            this.btnUpdTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUpdTerminal.Enabled = false;
            this.btnUpdTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdTerminal.Image")));
            this.btnUpdTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdTerminal.Name = "btnUpdTerminal";
            this.btnUpdTerminal.Size = new System.Drawing.Size(172, 22);
            this.btnUpdTerminal.Text = "Upd Terminal";
            this.btnUpdTerminal.Visible = false;
            // 
            // btnDelTerminal
            // 
            this.btnDelTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelTerminal.Enabled = false;
            this.btnDelTerminal.Image = ((System.Drawing.Image)(resources.GetObject("btnDelTerminal.Image")));
            this.btnDelTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelTerminal.Name = "btnDelTerminal";
            this.btnDelTerminal.Size = new System.Drawing.Size(162, 36);
            this.btnDelTerminal.Text = "Del Terminal";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "节目",
            "屏幕"});
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(75, 39);
            // 
            // lblSrcName
            // 
            this.lblSrcName.Name = "lblSrcName";
            this.lblSrcName.Size = new System.Drawing.Size(78, 36);
            this.lblSrcName.Text = "name";
            // 
            // txtSrcName
            // 
            this.txtSrcName.Name = "txtSrcName";
            this.txtSrcName.Size = new System.Drawing.Size(100, 39);
            this.txtSrcName.TextBox.MinimumSize = new System.Drawing.Size(52, 0);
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
            // grpTempA
            // 
            this.grpTempA.Controls.Add(this.flowLayoutPanel1);
            this.grpTempA.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTempA.Location = new System.Drawing.Point(0, 39);
            this.grpTempA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpTempA.Name = "grpTempA";
            this.grpTempA.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpTempA.Size = new System.Drawing.Size(2008, 98);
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
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 34);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1996, 58);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // btnAddProgram
            // 
            this.btnAddProgram.Enabled = false;
            this.btnAddProgram.Location = new System.Drawing.Point(6, 6);
            this.btnAddProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnAddProgram.Name = "btnAddProgram";
            this.btnAddProgram.Size = new System.Drawing.Size(150, 46);
            this.btnAddProgram.TabIndex = 45;
            this.btnAddProgram.Text = "Add";
            this.btnAddProgram.UseVisualStyleBackColor = true;
            // 
            // btnNewProgram
            // 
            this.btnNewProgram.Enabled = false;
            this.btnNewProgram.Location = new System.Drawing.Point(168, 6);
            this.btnNewProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnNewProgram.Name = "btnNewProgram";
            this.btnNewProgram.Size = new System.Drawing.Size(150, 46);
            this.btnNewProgram.TabIndex = 54;
            this.btnNewProgram.Text = "New";
            this.btnNewProgram.UseVisualStyleBackColor = true;
            // 
            // btnUpdProgram
            // 
            this.btnUpdProgram.Enabled = false;
            this.btnUpdProgram.Location = new System.Drawing.Point(330, 6);
            this.btnUpdProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnUpdProgram.Name = "btnUpdProgram";
            this.btnUpdProgram.Size = new System.Drawing.Size(150, 46);
            this.btnUpdProgram.TabIndex = 58;
            this.btnUpdProgram.Text = "Upd";
            this.btnUpdProgram.UseVisualStyleBackColor = true;
            // 
            // btnSavProgram
            // 
            this.btnSavProgram.Enabled = false;
            this.btnSavProgram.Location = new System.Drawing.Point(492, 6);
            this.btnSavProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSavProgram.Name = "btnSavProgram";
            this.btnSavProgram.Size = new System.Drawing.Size(150, 46);
            this.btnSavProgram.TabIndex = 62;
            this.btnSavProgram.Text = "Save";
            this.btnSavProgram.UseVisualStyleBackColor = true;
            // 
            // btnDelProgram
            // 
            this.btnDelProgram.Enabled = false;
            this.btnDelProgram.Location = new System.Drawing.Point(654, 6);
            this.btnDelProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnDelProgram.Name = "btnDelProgram";
            this.btnDelProgram.Size = new System.Drawing.Size(150, 46);
            this.btnDelProgram.TabIndex = 66;
            this.btnDelProgram.Text = "Del";
            this.btnDelProgram.UseVisualStyleBackColor = true;
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(816, 6);
            this.btnCommit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(150, 46);
            this.btnCommit.TabIndex = 67;
            this.btnCommit.Text = "Commit";
            this.btnCommit.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(978, 6);
            this.btnClear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(170, 46);
            this.btnClear.TabIndex = 69;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // spcDefault
            // 
            this.spcDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcDefault.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcDefault.Location = new System.Drawing.Point(0, 137);
            this.spcDefault.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.spcDefault.Name = "spcDefault";
            this.spcDefault.Panel1.Controls.Add(this.grpList);
            this.spcDefault.Panel2.Controls.Add(this.grpEdit);
            this.spcDefault.Size = new System.Drawing.Size(2008, 1011);
            this.spcDefault.SplitterDistance = 250;
            this.spcDefault.SplitterWidth = 8;
            this.spcDefault.TabIndex = 13;
            // 
            // grpList
            // 
            this.grpList.Controls.Add(this.trvType);
            this.grpList.Controls.Add(this.lblTypeList);
            this.grpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpList.Location = new System.Drawing.Point(0, 0);
            this.grpList.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpList.Name = "grpList";
            this.grpList.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpList.Size = new System.Drawing.Size(250, 1011);
            this.grpList.TabIndex = 27;
            this.grpList.TabStop = false;
            // 
            // trvType
            // 
            this.trvType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvType.HideSelection = false;
            this.trvType.Location = new System.Drawing.Point(6, 76);
            this.trvType.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.trvType.Name = "trvType";
            this.trvType.Size = new System.Drawing.Size(238, 929);
            this.trvType.TabIndex = 1;
            // 
            // lblTypeList
            // 
            this.lblTypeList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTypeList.Location = new System.Drawing.Point(6, 34);
            this.lblTypeList.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblTypeList.Name = "lblTypeList";
            this.lblTypeList.Size = new System.Drawing.Size(238, 42);
            this.lblTypeList.TabIndex = 0;
            this.lblTypeList.Text = "Program List";
            this.lblTypeList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.tbcMain);
            this.grpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEdit.Location = new System.Drawing.Point(0, 0);
            this.grpEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.grpEdit.Size = new System.Drawing.Size(1750, 1011);
            this.grpEdit.TabIndex = 28;
            this.grpEdit.TabStop = false;
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tbpProgram);
            this.tbcMain.Controls.Add(this.tbpTerminal);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(6, 34);
            this.tbcMain.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(1738, 971);
            this.tbcMain.TabIndex = 1;
            // 
            // tbpProgram
            // 
            this.tbpProgram.Location = new System.Drawing.Point(4, 34);
            this.tbpProgram.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbpProgram.Name = "tbpProgram";
            this.tbpProgram.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbpProgram.Size = new System.Drawing.Size(1730, 933);
            this.tbpProgram.TabIndex = 0;
            this.tbpProgram.Text = "Program";
            this.tbpProgram.UseVisualStyleBackColor = true;
            // 
            // tbpTerminal
            // 
            this.tbpTerminal.Controls.Add(this.dgvScreen);
            this.tbpTerminal.Location = new System.Drawing.Point(4, 34);
            this.tbpTerminal.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbpTerminal.Name = "tbpTerminal";
            this.tbpTerminal.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbpTerminal.Size = new System.Drawing.Size(1480, 922);
            this.tbpTerminal.TabIndex = 1;
            this.tbpTerminal.Text = "Terminal";
            this.tbpTerminal.UseVisualStyleBackColor = true;
            // 
            // dgvScreen
            // 
            this.dgvScreen.AllowUserToAddRows = false;
            this.dgvScreen.AllowUserToDeleteRows = false;
            this.dgvScreen.AllowUserToOrderColumns = true;
            this.dgvScreen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScreen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.dgvScreen.ContextMenuStrip = this.mnuDefault;
            this.dgvScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScreen.Location = new System.Drawing.Point(6, 6);
            this.dgvScreen.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.dgvScreen.Name = "dgvScreen";
            this.dgvScreen.ReadOnly = true;
            this.dgvScreen.RowTemplate.Height = 23;
            this.dgvScreen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScreen.Size = new System.Drawing.Size(1460, 896);
            this.dgvScreen.TabIndex = 2;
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
            this.colAuditState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAuditState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAuditState.Width = 155;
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
            this.itemSendFailure});
            this.mnuDefault.Name = "mnuGrid";
            this.mnuDefault.Size = new System.Drawing.Size(143, 230);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new System.Drawing.Size(142, 22);
            this.itemAllCheck.Text = "AllCheck";
            this.itemAllCheck.Visible = false;
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new System.Drawing.Size(142, 22);
            this.itemAllCancel.Text = "AllCancel";
            this.itemAllCancel.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // itemDefault
            // 
            this.itemDefault.Name = "itemDefault";
            this.itemDefault.Size = new System.Drawing.Size(142, 22);
            this.itemDefault.Text = "Default";
            // 
            // itemWaitAudit
            // 
            this.itemWaitAudit.Name = "itemWaitAudit";
            this.itemWaitAudit.Size = new System.Drawing.Size(142, 22);
            this.itemWaitAudit.Text = "WaitAudit";
            // 
            // itemAuditScuess
            // 
            this.itemAuditScuess.Name = "itemAuditScuess";
            this.itemAuditScuess.Size = new System.Drawing.Size(142, 22);
            this.itemAuditScuess.Text = "AuditScuess";
            // 
            // itemAuditFailure
            // 
            this.itemAuditFailure.Name = "itemAuditFailure";
            this.itemAuditFailure.Size = new System.Drawing.Size(142, 22);
            this.itemAuditFailure.Text = "AuditFailure";
            // 
            // itemWaitSend
            // 
            this.itemWaitSend.Name = "itemWaitSend";
            this.itemWaitSend.Size = new System.Drawing.Size(142, 22);
            this.itemWaitSend.Text = "WaitSend";
            // 
            // itemSending
            // 
            this.itemSending.Name = "itemSending";
            this.itemSending.Size = new System.Drawing.Size(142, 22);
            this.itemSending.Text = "Sending";
            // 
            // itemSendSucess
            // 
            this.itemSendSucess.Name = "itemSendSucess";
            this.itemSendSucess.Size = new System.Drawing.Size(142, 22);
            this.itemSendSucess.Text = "SendSucess";
            // 
            // itemSendFailure
            // 
            this.itemSendFailure.Name = "itemSendFailure";
            this.itemSendFailure.Size = new System.Drawing.Size(142, 22);
            this.itemSendFailure.Text = "SendFailure";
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
            // ItemSubmitConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.ClientSize = new System.Drawing.Size(2008, 1148);
            this.Controls.Add(this.spcDefault);
            this.Controls.Add(this.grpTempA);
            this.Controls.Add(this.tlsDefault);
            this.Margin = new System.Windows.Forms.Padding(24, 24, 24, 24);
            this.Name = "ItemSubmitConfig";
            this.tlsDefault.ResumeLayout(false);
            this.tlsDefault.PerformLayout();
            this.grpTempA.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.spcDefault.Panel1.ResumeLayout(false);
            this.spcDefault.Panel2.ResumeLayout(false);
            this.spcDefault.ResumeLayout(false);
            this.grpList.ResumeLayout(false);
            this.grpEdit.ResumeLayout(false);
            this.tbcMain.ResumeLayout(false);
            this.tbpTerminal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreen)).EndInit();
            this.mnuDefault.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
