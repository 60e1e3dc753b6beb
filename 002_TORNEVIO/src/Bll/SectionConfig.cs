/*
 * Lets a user browse display groups as a tree and view or assign the submit and audit users of
 * each screen section, through a BllService client whose header carries Base.SecurityCode. Refresh
 * runs a BackgroundWorker that fetches groups, screens and section users, then sends each group
 * back through progress reports so the UI thread adds tree nodes one at a time. Selecting a group
 * reloads its screens on a worker and rebuilds _dtSectionUserInfo, one row per screen section,
 * which the grid binds to. The set-user buttons and double-clicks edit that shared table through
 * UserDialog, and the update button sends a copy back for the selected node. Node ImageIndex 0
 * marks a group and 1 a screen, and the node Name holds the id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using COM.Control;
using COM.Library;

using TORNEVIO.Common;
using TORNEVIO.Control;
namespace TORNEVIO.Bll
{
    public class SectionConfig : Child
    {
        /// <summary>
        /// Service client shared by every handler, worker threads included; built once in
        /// FormatVariable.
        /// </summary>
        private BllService.BllService      _client = null;
        private BllService.SecuritySoapHeader _header = null;

        /// <summary>
        /// Group rows from the last refresh; ShowGroupNode reads them by index as progress reports
        /// arrive.
        /// </summary>
        private BllService.M_Group.F_GroupDataTable _dtGropupTree = null;
        /// <summary>
        /// Screen rows of the last load: replaced by RunLoadData, filtered to one group in
        /// AfterSelect, and rebuilt before each save.
        /// </summary>
        private BllService.M_Screen.M_ScreenInfoDataTable _dtScreenInfo = null;
        /// <summary>
        /// Flattened screen-section rows; the grid binds to this table and SetUser edits it in
        /// place, so a change here shows in the grid.
        /// </summary>
        private BllService.R_SectionUser.R_SectionUserInfoDataTable _dtSectionUserInfo = null;

        /// <summary>
        /// True while the refresh dialog is open, so AfterSelect ignores selections made while the
        /// tree is rebuilt.
        /// </summary>
        private bool isEvent = false;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolMainBar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnRefAll;
        private ToolStripButton btnSetEdit;
        private ToolStripButton btnSetAudit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnUpdSection;
        private ToolStripSeparator toolStripSeparator3;
        private ImageList imgList;
        private ContextMenuStrip mnuGrid;
        private ToolStripMenuItem itemAllCheck;
        private ToolStripMenuItem itemAllCancel;
        private SplitContainer SplitPanel1;
        private GroupBox grpGroupList;
        private TreeView trvGroupTree;
        private GroupBox grpTerminalList;
        private DataGridViewCheckBoxColumn colIsCheck;
        private DataGridViewTextBoxColumn colScreenID;
        private DataGridViewTextBoxColumn colScreenName;
        private DataGridViewTextBoxColumn colSectionID;
        private DataGridViewTextBoxColumn colSubmitUser;
        private DataGridViewTextBoxColumn colAuditUser;
        private DataGridViewEx dgvScreenList;

        
        #region Initialize

        /// <summary>
        /// Controls must exist before FormatVariable and RegionEvent touch them, and events are
        /// hooked only after the client and tables exist.
        /// </summary>
        public SectionConfig()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }

        /// <summary>
        /// The header is attached to the client once, so every later call carries the security
        /// code; the empty tables keep handlers that run before a refresh from meeting null fields.
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();

            _header = new BllService.SecuritySoapHeader();
            _header.SecurityCode = Base.SecurityCode;

            _client = new BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;

            _dtGropupTree = new BllService.M_Group.F_GroupDataTable();
            _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable();
            _dtSectionUserInfo = new BllService.R_SectionUser.R_SectionUserInfoDataTable();
        }

        /// <summary>
        /// Some handlers are shared: both context items go to RightMenuIsCheck_Click and both
        /// set-user buttons to btnSetUser_Click, which tell the source apart by comparing sender.
        /// </summary>
        private void RegionEvent()
        {
            this.Load += new EventHandler(Control_Load);
            btnRefAll.Click += new EventHandler(btnRefAll_Click);

            trvGroupTree.AfterExpand += new TreeViewEventHandler(trvGroupTree_AfterExpand);
            trvGroupTree.AfterSelect += new TreeViewEventHandler(trvGroupTree_AfterSelect);
            itemAllCheck.Click += new EventHandler(RightMenuIsCheck_Click);
            itemAllCancel.Click += new EventHandler(RightMenuIsCheck_Click);
            btnSetAudit.Click += new EventHandler(btnSetUser_Click);
            btnSetEdit.Click += new EventHandler(btnSetUser_Click);

            btnUpdSection.Click += new EventHandler(btnUpdTerminal_Click);
            dgvScreenList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvScreenList_CellMouseDoubleClick);
        }

        /// <summary>
        /// 文字描述的国际化
        /// </summary>
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, Base.AppLang, Base.LangPath);
            itemAllCheck.Text = lang.GetText(itemAllCheck.Name, itemAllCheck.Text, Base.AppLang, Base.LangPath);
            itemAllCancel.Text = lang.GetText(itemAllCancel.Name, itemAllCancel.Text, Base.AppLang, Base.LangPath);
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// The tree starts empty until Refresh. With AutoGenerateColumns off, binding fills only
        /// the designer columns, matched to table fields through DataPropertyName.
        /// </summary>
        private void Control_Load(object sender, EventArgs e)
        {
            FormatControl();

            trvGroupTree.Nodes.Clear();
            dgvScreenList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Both branches log out. A negative state shows the rank warning; anything else, a null
        /// state included (null &lt; 0 is false), shows the general error.
        /// </summary>
        private void ExeStateError(int? state)
        {
            if (state < 0)
            {
                new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty).ShowDialog(this);
                WinObject.CallLogout();
            }
            else
            {
                new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty).ShowDialog(this);
                WinObject.CallLogout();
            }
        }
        #endregion

        #region 按钮

        /// <summary>
        /// The button itself is the worker argument, which DoWork and ProgressChanged compare
        /// against to choose the load path. ShowDialog blocks until RunWorkerCompleted closes the
        /// dialog kept in Tag; the selection is cleared before isEvent drops so no group load
        /// starts for it.
        /// </summary>
        private void btnRefAll_Click(object sender, EventArgs e)
        {
            trvGroupTree.Nodes.Clear();
            // A group's sections are bound, and a bound grid's rows cannot be cleared.
            dgvScreenList.DataSource = null;
            dgvScreenList.Rows.Clear();

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref backgroundWorker, true, true);
            fProgress ffProgress = new fProgress();
            ffProgress.CurrentRunObject = backgroundWorker;
            ffProgress.CancelRun += new fProgress.CancelRunHandler(Progress_CancelRun);
            // Tag is how the worker callbacks and Progress_CancelRun reach this dialog; it is
            // cleared when the worker completes.
            this.Tag = ffProgress;
            isEvent = true;
            backgroundWorker.RunWorkerAsync(sender);
            ffProgress.ShowDialog(this);
            trvGroupTree.SelectedNode = null;
            isEvent = false;
        }
        #endregion

        #region TreeView

        /// <summary>
        /// Below the root, expanding a node collapses its siblings, told apart by Name, so a
        /// sibling with the same id would collapse too. Root nodes never collapse each other.
        /// </summary>
        private void trvGroupTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level != 0)
            {
                foreach (TreeNode node in e.Node.Parent.Nodes)
                {
                    if (node.Name != e.Node.Name)
                    {
                        node.Collapse();
                    }
                }
            }
        }

        private void trvGroupTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isEvent) { return; }
            if (trvGroupTree.Nodes.Count <= 0)
            {
                return;
            }

            // Current user assignments for the group; declared outside both delegates so the
            // worker fills it and the completion handler reads it.
            BllService.R_SectionUser.R_SectionUserInfoDataTable dtSectionUserMast = new BllService.R_SectionUser.R_SectionUserInfoDataTable();

            BackgroundWorker runLoadGroup = new BackgroundWorker();
            runLoadGroup.DoWork += 
                delegate(Object t, DoWorkEventArgs r)
            {
                if (_dtScreenInfo == null) { _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable(); }
                _client.SectionConfigGetDataGroup(Base.UserID, Base.UserPWD, Convert.ToInt32(e.Node.Name), ref _dtScreenInfo, ref dtSectionUserMast);
                // Keeps only the selected group's screens: for node "5" the filter "GroupID <> 5"
                // selects every other group's rows, and those are removed below.
                DataRow[] rows = _dtScreenInfo.Select(string.Format("GroupID <> {0}", e.Node.Name));
                if (rows.Length > 0)
                {
                    List<DataRow> listRow = new List<DataRow>();
                    foreach (DataRow row in rows)
                    {
                        listRow.Add(row);
                    }

                    // Rows are taken from the end of the copied list, and each is looked up again
                    // by its ScreenID key before removal.
                    while (listRow.Count > 0)
                    {
                        DataRow row = listRow[listRow.Count - 1];
                        BllService.M_Screen.M_ScreenInfoRow detRow = _dtScreenInfo.FindByScreenID((int)row["ScreenID"]);
                        _dtScreenInfo.RemoveM_ScreenInfoRow(detRow);
                        listRow.Remove(row);
                    }
                }
            };

            // Runs on the UI thread once the work ends. The section table is rebuilt from scratch
            // because SetSectionUserGrid only appends; with no sections the grid gets an empty
            // table so old rows vanish.
            runLoadGroup.RunWorkerCompleted += 
                delegate(Object t, RunWorkerCompletedEventArgs r) 
                {
                    _dtSectionUserInfo = new BllService.R_SectionUser.R_SectionUserInfoDataTable();

                    SetSectionUserGrid(_dtScreenInfo, dtSectionUserMast);

                    if (_dtSectionUserInfo.Count > 0)
                    {
                        dgvScreenList.DataSource = _dtSectionUserInfo;
                    }
                    else
                    {
                        dgvScreenList.DataSource = new BllService.R_SectionUser.R_SectionUserDataTable();
                    }
                };

            WinBox.fProgress ffProgress = new WinBox.fProgress(runLoadGroup);
            ffProgress.ShowDialog(this);
        }

        #endregion

        #region Progress Event

        /// <summary>
        /// Only requests a stop; RunLoadData polls CancellationPending between groups and sets
        /// e.Cancel.
        /// </summary>
        private void Progress_CancelRun()
        {
            if (this.Tag == null) { return; }
            if (this.Tag is fProgress)
            {
                (this.Tag as fProgress).CurrentRunObject.CancelAsync();
            }
        }

        /// <summary>
        /// Wires the shared worker handlers. Progress reporting must be on, because RunLoadData
        /// delivers every tree node through ReportProgress.
        /// </summary>
        private void FormatRunObject(ref BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerObject_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerObject_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerObject_RunWorkerCompleted);
        }

        /// <summary>
        /// Dispatches on the object passed to RunWorkerAsync: btnRefAll loads everything,
        /// trvGroupTree loads one group's screens, and any other argument does nothing.
        /// </summary>
        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument.Equals(btnRefAll))
            {
                RunLoadData(e);
                return;
            }

            if (e.Argument.Equals(trvGroupTree))
            {
                RunLoadScreen(e);
                return;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it only fetches and reports; tree nodes are built on the
        /// UI thread in ProgressChanged. A negative state cancels the run before any report.
        /// </summary>
        private void RunLoadData(DoWorkEventArgs e)
        {
            _dtGropupTree = new BllService.M_Group.F_GroupDataTable();
            _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable();
            BllService.R_SectionUser.R_SectionUserInfoDataTable dtSectionUserMast = new BllService.R_SectionUser.R_SectionUserInfoDataTable();

            int? state = _client.SectionConfigGetData(Base.UserID, Base.UserPWD, ref _dtGropupTree, ref _dtScreenInfo, ref dtSectionUserMast);
            if (state < 0) { e.Cancel = true; return; }

            (this.Tag as fProgress).CurrentRunObject.ReportProgress(0, null);
            if (_dtGropupTree.Count > 0)
            {
                for (int i = 0; i < _dtGropupTree.Count; i++)
                {
                    if ((this.Tag as fProgress).CurrentRunObject.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Scales to the dialog's CurrentMax: with CurrentMax 100 and 4 groups, i = 0
                    // gives 25 and i = 3 gives 100; with 3 groups the float result is rounded,
                    // giving 33, 67, 100.
                    int iCurent = Convert.ToInt32((float)((i + 1) * Convert.ToInt32((this.Tag as fProgress).CurrentMax)) / (float)_dtGropupTree.Count);
                    // Index, total and the original argument go to ProgressChanged, which routes
                    // on the argument and adds the node for that index.
                    object[] obj = new object[] { i, _dtGropupTree.Count, e.Argument };
                    (this.Tag as fProgress).CurrentRunObject.ReportProgress(iCurent, obj);
                }
            }
        }

        /// <summary>
        /// Takes the group id from the TreeView's Tag, fetches that group's screens and rebuilds
        /// the section table from scratch before binding it.
        /// </summary>
        private void RunLoadScreen(DoWorkEventArgs e)
        {
            if (_dtScreenInfo == null) { _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable(); }

            BllService.R_SectionUser.R_SectionUserInfoDataTable dtSectionUserMast = new BllService.R_SectionUser.R_SectionUserInfoDataTable();

            int? state = _client.SectionConfigGetDataGroup(Base.UserID, Base.UserPWD, Convert.ToInt32((e.Argument as TreeView).Tag), ref _dtScreenInfo, ref dtSectionUserMast);
            if (state < 0) { e.Cancel = true; return; }

            _dtSectionUserInfo = new BllService.R_SectionUser.R_SectionUserInfoDataTable();
            SetSectionUserGrid(_dtScreenInfo, dtSectionUserMast);

            dgvScreenList.DataSource = _dtSectionUserInfo;
        }

        /// <summary>
        /// Runs on the UI thread. A null state is the title report; otherwise the third element is
        /// the worker argument that picks the handler.
        /// </summary>
        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                (this.Tag as fProgress).CurrentTitle = "Load Data ...";
                return;
            }

            object[] obj = e.UserState as object[];
            int index = Convert.ToInt32(obj[0]);
            int total = Convert.ToInt32(obj[1]);

            if (obj[2].Equals(btnRefAll))
            {
                RunLoadDataChanged(e.ProgressPercentage, index, total);
                return;
            }

            if (obj[2].Equals(trvGroupTree))
            {
                RunLoadScreenChanged(e.ProgressPercentage, index, total);
                return;
            }
        }

        /// <summary>
        /// Shows, for example, "4/4" and "100%"; on the last group at 100 the bar switches to
        /// Blocks. Each report adds exactly one group node.
        /// </summary>
        private void RunLoadDataChanged(int current, int index, int total)
        {
            (this.Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as fProgress).CurrentProgress = string.Format("{0}%", current);

            if (index + 1 == total && current == 100) { (this.Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks; }
            ShowGroupNode(index);
        }

        /// <summary>
        /// Same display as RunLoadDataChanged, but each report appends one grid row.
        /// </summary>
        private void RunLoadScreenChanged(int current, int index, int total)
        {
            (this.Tag as fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as fProgress).CurrentProgress = string.Format("{0}%", current);

            if (index + 1 == total && current == 100) { (this.Tag as fProgress).CurrentStyle = ProgressBarStyle.Blocks; }
            ShowScreenList(index);
        }

        /// <summary>
        /// Appends an unbound grid row with check value 0 and null users shown as empty strings;
        /// Rows.Add throws while the grid has a DataSource, so the grid must be unbound here.
        /// </summary>
        private void ShowScreenList(int index)
        {
            if (_dtSectionUserInfo == null) { return; }

            int ScreenID   = _dtSectionUserInfo[index].ScreenID;
            string ScreenName = _dtSectionUserInfo[index].ScreenName;

            int SectionID = _dtSectionUserInfo[index].SectionID;
            string SubmitUser   = _dtSectionUserInfo[index].IsSubmitUserNull() ? string.Empty : _dtSectionUserInfo[index].SubmitUser;
            string AuditUser   = _dtSectionUserInfo[index].IsAuditUserNull()   ? string.Empty : _dtSectionUserInfo[index].AuditUser;

            dgvScreenList.Rows.Add(new object[] { 0, ScreenID, ScreenName, SectionID, SubmitUser, AuditUser });
        }

        /// <summary>
        /// Adds the group at index as a node named by its GroupID and tagged with its row; rows
        /// with a null GroupID are skipped, and a null ParentID makes a root node.
        /// </summary>
        private void ShowGroupNode(int index)
        {
            if (_dtGropupTree == null) { return; }
            if (_dtGropupTree.Rows.Count <= 0) { return; }

            if (_dtGropupTree[index].IsGroupIDNull()) { return; }

            TreeNode node = new TreeNode();
            node.Name = _dtGropupTree[index].GroupID.ToString();
            node.Text = _dtGropupTree[index].GroupName;
            node.Tag = _dtGropupTree[index];
            node.ImageIndex = 0;
            node.SelectedImageIndex = node.ImageIndex;

            if (_dtGropupTree[index].IsParentIDNull())
            {
                trvGroupTree.Nodes.Add(node);
                return;
            }

            // The parent is searched anywhere in the tree by name and the first match is used. A
            // parent listed after its child, or missing, is not found and the child is dropped, so
            // groups must arrive parents first.
            TreeNode[] nodeMemo = trvGroupTree.Nodes.Find(_dtGropupTree[index].ParentID.ToString(), true);
            if (nodeMemo.Length > 0)
            {
                nodeMemo[0].Nodes.Add(node);
            }
        }

        /// <summary>
        /// Also runs for cancelled and failed runs. The dialog is closed before Tag is cleared
        /// because LoadCompleted reads Tag, and closing it ends the modal ShowDialog in
        /// btnRefAll_Click.
        /// </summary>
        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.Tag != null)
            {
                if (this.Tag is fProgress)
                {
                    LoadCompleted();
                }

                this.Tag = null;
            }

            if (!trvGroupTree.Enabled)
            {
                trvGroupTree.Enabled = true;
            }
        }

        private void LoadCompleted()
        {
            if (this.Tag == null) { return; }
            (this.Tag as fProgress).Close();
        }
        #endregion

        #region Common

        /// <summary>
        /// Builds the whole group tree in one pass with the same parent-first lookup as
        /// ShowGroupNode, then expands every node.
        /// </summary>
        private void SetGroupTree(BllService.M_Group.F_GroupDataTable dtView)
        {
            foreach (BllService.M_Group.F_GroupRow dr in dtView.Rows)
            {
                TreeNode nodeMemo = new TreeNode();
                nodeMemo.Name = dr.GroupID.ToString();
                nodeMemo.Text = dr.GroupName;
                nodeMemo.Tag = dr;
                nodeMemo.ImageIndex = 0;
                nodeMemo.SelectedImageIndex = 0;

                if (dr.IsParentIDNull())
                {
                    trvGroupTree.Nodes.Add(nodeMemo);
                    continue;
                }

                TreeNode[] mainNodes = trvGroupTree.Nodes.Find(dr.ParentID.ToString(), true);
                if (mainNodes.Length > 0)
                {
                    mainNodes[0].Nodes.Add(nodeMemo);
                }
            }

            trvGroupTree.ExpandAll();
        }

        /// <summary>
        /// Merges screens into the group tree as ImageIndex 1 nodes. Group and screen nodes share
        /// one Name space, so ImageIndex decides: for screen 7 in group 3 while a group 7 exists,
        /// Find("7") returns only the group node, isScreen stays false, and a screen node 7 is
        /// added under group 3. An existing screen node only gets its text and tag refreshed; a
        /// screen with a null GroupID or no matching group node is not added.
        /// </summary>
        private void SetGroupTreeScreen(BllService.M_Screen.M_ScreenInfoDataTable dtView)
        {
            foreach (BllService.M_Screen.M_ScreenInfoRow dr in dtView.Rows)
            {
                TreeNode[] memoNodes = trvGroupTree.Nodes.Find(dr.ScreenID.ToString(), true);
                if (memoNodes.Length <= 0)
                {
                    if (!dr.IsGroupIDNull())
                    {
                        memoNodes = trvGroupTree.Nodes.Find(dr.GroupID.ToString(), true);
                        if (memoNodes.Length > 0)
                        {
                            foreach (TreeNode nodeMemo in memoNodes)
                            {
                                if (nodeMemo.ImageIndex == 0)
                                {
                                    TreeNode node = new TreeNode();
                                    node.Name = dr.ScreenID.ToString();
                                    node.Text = dr.ScreenName;
                                    node.Tag = dr;
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                    nodeMemo.Nodes.Add(node);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (memoNodes.Length > 0)
                {
                    bool isScreen = false;
                    
                    foreach (TreeNode nodeMemo in memoNodes)
                    {
                        if (nodeMemo.ImageIndex == 1)
                        {
                            nodeMemo.Text = dr.ScreenName;
                            nodeMemo.Tag = dr;
                            nodeMemo.ImageIndex = 1;
                            nodeMemo.SelectedImageIndex = 1;
                            isScreen = true;
                            break;
                        }
                    }

                    if (!isScreen && !dr.IsGroupIDNull())
                    {
                        memoNodes = trvGroupTree.Nodes.Find(dr.GroupID.ToString(), true);
                        if (memoNodes.Length > 0)
                        {
                            foreach (TreeNode nodeMemo in memoNodes)
                            {
                                if (nodeMemo.ImageIndex == 0)
                                {
                                    TreeNode node = new TreeNode();
                                    node.Name = dr.ScreenID.ToString();
                                    node.Text = dr.ScreenName;
                                    node.Tag = dr;
                                    node.ImageIndex = 1;
                                    node.SelectedImageIndex = 1;
                                    nodeMemo.Nodes.Add(node);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            trvGroupTree.ExpandAll();
        }

        /// <summary>
        /// Expands each screen into SectCount rows numbered from 1, so SectCount 3 gives sections
        /// 1, 2 and 3, and 0 gives none. Users come from the dtTemp row with the same screen and
        /// section; with no match they stay unset. Rows are appended to _dtSectionUserInfo, so
        /// callers create a new table first.
        /// </summary>
        private void SetSectionUserGrid(BllService.M_Screen.M_ScreenInfoDataTable dtMain, BllService.R_SectionUser.R_SectionUserInfoDataTable dtTemp)
        {
            foreach (BllService.M_Screen.M_ScreenInfoRow drScreenInfo in dtMain.Rows)
            {
                for (int i = 1; i <= drScreenInfo.SectCount; i++)
                {
                    BllService.R_SectionUser.R_SectionUserInfoRow newRow = _dtSectionUserInfo.NewR_SectionUserInfoRow();
                    newRow.ScreenID = drScreenInfo.ScreenID;
                    newRow.ScreenName = drScreenInfo.ScreenName;
                    newRow.SectionID = i;

                    BllService.R_SectionUser.R_SectionUserInfoRow drSetion = dtTemp.FindByScreenIDSectionID(newRow.ScreenID, newRow.SectionID);
                    if (drSetion != null)
                    {
                        if (!drSetion.IsSubmitUserNull())
                        {
                            newRow.SubmitUser = drSetion.SubmitUser;
                        }
                        else
                        {
                            newRow.SetSubmitUserNull();
                        }

                        if (!drSetion.IsAuditUserNull())
                        {
                            newRow.AuditUser = drSetion.AuditUser;
                        }
                        else
                        {
                            newRow.SetAuditUserNull();
                        }
                    }

                    _dtSectionUserInfo.AddR_SectionUserInfoRow(newRow);
                }
            }
        }
        #endregion

        #region Other

        /// <summary>
        /// The new empty table is bound before it is filled, so rows added by SetSectionUserGrid
        /// appear through binding. A group node queries by group and a screen node by screen; any
        /// other image leaves state null, which ExeStateError treats as a general error.
        /// </summary>
        private void trvGroupTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null) { return; }

            int nodeTag = Convert.ToInt32(e.Node.Name);

            _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable();
            _dtSectionUserInfo = new BllService.R_SectionUser.R_SectionUserInfoDataTable();
            dgvScreenList.DataSource = _dtSectionUserInfo;
            BllService.R_SectionUser.R_SectionUserInfoDataTable dtSectionUserMast = new BllService.R_SectionUser.R_SectionUserInfoDataTable();

            int? state = null;
            if (e.Node.ImageIndex == 0)
            {
                state = _client.SectionConfigGetScreenInfoByGroup(Base.UserID, Base.UserPWD, nodeTag, ref _dtScreenInfo, ref dtSectionUserMast);
            }
            else if (e.Node.ImageIndex == 1)
            {
                state = _client.SectionConfigGetScreenInfoByScreen(Base.UserID, Base.UserPWD, nodeTag, ref _dtScreenInfo, ref dtSectionUserMast);
            }

            if (state >= 0)
            {
                if (_dtScreenInfo.Rows.Count > 0)
                {
                    SetGroupTreeScreen(_dtScreenInfo);
                    SetSectionUserGrid(_dtScreenInfo, dtSectionUserMast);
                }
            }
            else
            {
                ExeStateError(state);
            }
        }
        #endregion

        /// <summary>
        /// Shared by both context items; nothing happens on an empty grid.
        /// </summary>
        private void RightMenuIsCheck_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.Rows.Count <= 0) { return; }

            if (sender is ToolStripMenuItem)
            {
                if (sender.Equals(itemAllCheck))
                {
                    SetGridCellIsCheck(true, dgvScreenList);
                    return;
                }

                if (sender.Equals(itemAllCancel))
                {
                    SetGridCellIsCheck(false, dgvScreenList);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the hidden check column on every row; ReadOnly stops only user edits, not values
        /// set from code.
        /// </summary>
        private void SetGridCellIsCheck(bool isCheck, DataGridView dgvCurrent)
        {
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                dr.Cells["colIsCheck"].Value = isCheck;
            }
        }

        /// <summary>
        /// The grid uses FullRowSelect, so SelectedRows lists whole selected rows and the handler
        /// stops when there are none. Edit maps to SubmitUser (type 0), audit to AuditUser (type
        /// 1).
        /// </summary>
        private void btnSetUser_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.SelectedRows.Count <= 0) { return; }

            if ((sender as ToolStripButton).Equals(btnSetEdit))
            {
                SetUser("EditConfig", "ProgramConfig", 0);
            }
            else if ((sender as ToolStripButton).Equals(btnSetAudit))
            {
                SetUser("AuditConfig", "AuditConfig", 1);
            }
        }

        /// <summary>
        /// Acts only when the dialog returns Yes. A null or empty UserList sets the column to
        /// DBNull instead of an empty string. Each selected row is matched back to
        /// _dtSectionUserInfo by its ScreenID and SectionID cells, whose values must be boxed ints;
        /// rows with no match are skipped.
        /// </summary>
        private void SetUser(string cmdText, string txt, int type)
        {
            UserDialog dialog = new UserDialog();
            dialog.ExeError += new UserDialog.ErrorHandler(dialog_ExeError);
            dialog.MenuID = cmdText;
            dialog.Menu1ID = txt;
            if (dialog.ShowDialog(this) == DialogResult.Yes)
            {
                string oUser = dialog.UserList; bool isDBNull = false;
                if (oUser == null || oUser.ToString().Length <= 0) { isDBNull = true; }

                foreach (object o in dgvScreenList.SelectedRows)
                {
                    int nScreen = (int)(o as DataGridViewRow).Cells["colScreenID"].Value;
                    int nSection = (int)(o as DataGridViewRow).Cells["colSectionID"].Value;

                    BllService.R_SectionUser.R_SectionUserInfoRow row = _dtSectionUserInfo.FindByScreenIDSectionID(nScreen, nSection);
                    if (row != null)
                    {
                        if (type == 0)
                        {
                            if (isDBNull) { row.SetSubmitUserNull(); }
                            else { row.SubmitUser = oUser; }
                        }
                        else if (type == 1)
                        {
                            if (isDBNull) { row.SetAuditUserNull(); }
                            else { row.AuditUser = oUser; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the user into checked rows whose screen and section cells match; type 0 fills the
        /// submit column and any other type the audit column.
        /// </summary>
        private void SetRowUser(string user, int type, int screenID, int pIndex)
        {
            foreach (DataGridViewRow dr in dgvScreenList.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["colIsCheck"].Value))
                {
                    if ((int)dr.Cells["colScreenID"].Value == screenID)
                    {
                        if ((int)dr.Cells["colSectionID"].Value == pIndex)
                        {
                            if (type == 0)
                            {
                                dr.Cells["colSubmitUser"].Value = user;
                            }
                            else {
                                dr.Cells["colAuditUser"].Value = user;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ColumnIndex below 0 is the row header. Only the two user columns open the dialog, with
        /// the same arguments as the toolbar buttons.
        /// </summary>
        private void dgvScreenList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvScreenList.SelectedRows.Count <= 0 || e.ColumnIndex < 0) { return; }

            if (dgvScreenList.Columns[e.ColumnIndex].Equals(colSubmitUser))
            {
                SetUser("EditConfig", "ProgramConfig", 0);
            }
            else if (dgvScreenList.Columns[e.ColumnIndex].Equals(colAuditUser))
            {
                SetUser("AuditConfig", "AuditConfig", 1);
            }
        }

        /// <summary>
        /// Any error reported by the user dialog ends the session.
        /// </summary>
        private void dialog_ExeError()
        {
            WinObject.CallLogout();
        }

        /// <summary>
        /// A copy is sent so the by-ref call can replace dtTemp without touching the grid's bound
        /// table. The selected node's Name is the id and its ImageIndex chooses group or screen
        /// save; a non-negative state ends the handler either way, and a negative or null one goes
        /// to ExeStateError.
        /// </summary>
        private void btnUpdTerminal_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.Rows.Count <= 0) { return; }

            int nodeTag = Convert.ToInt32(trvGroupTree.SelectedNode.Name);
            _dtScreenInfo = new BllService.M_Screen.M_ScreenInfoDataTable();
            BllService.R_SectionUser.R_SectionUserInfoDataTable dtTemp = _dtSectionUserInfo.Copy() as BllService.R_SectionUser.R_SectionUserInfoDataTable;

            int? state = null;
            if (trvGroupTree.SelectedNode.ImageIndex == 0)
            {
                state = _client.SectionConfigSetDataByGroup(Base.UserID, Base.UserPWD, nodeTag, ref _dtScreenInfo, ref dtTemp);
            }
            else if (trvGroupTree.SelectedNode.ImageIndex == 1)
            {
                state = _client.SectionConfigSetDataByScreen(Base.UserID, Base.UserPWD, nodeTag, ref _dtScreenInfo, ref dtTemp);
            }

            if (state >= 0)
            {
                if (_dtScreenInfo.Rows.Count > 0)
                {
                    return;
                }
            }
            else
            {
                ExeStateError(state);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns imgList and mnuGrid, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. imgList index 0 is the group image and 1 the screen image, the
        /// ImageIndex convention the tree code tests. colIsCheck and colScreenID are hidden, and
        /// the grid is read-only, so users change only through the dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionConfig));
            this.toolMainBar = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnRefAll = new ToolStripButton();
            this.btnSetEdit = new ToolStripButton();
            this.btnSetAudit = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btnUpdSection = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.imgList = new ImageList(this.components);
            this.mnuGrid = new ContextMenuStrip(this.components);
            this.itemAllCheck = new ToolStripMenuItem();
            this.itemAllCancel = new ToolStripMenuItem();
            this.SplitPanel1 = new SplitContainer();
            this.grpGroupList = new GroupBox();
            this.trvGroupTree = new TreeView();
            this.grpTerminalList = new GroupBox();
            this.dgvScreenList = new DataGridViewEx();
            this.colIsCheck = new DataGridViewCheckBoxColumn();
            this.colScreenID = new DataGridViewTextBoxColumn();
            this.colScreenName = new DataGridViewTextBoxColumn();
            this.colSectionID = new DataGridViewTextBoxColumn();
            this.colSubmitUser = new DataGridViewTextBoxColumn();
            this.colAuditUser = new DataGridViewTextBoxColumn();
            this.toolMainBar.SuspendLayout();
            this.mnuGrid.SuspendLayout();
            this.SplitPanel1.Panel1.SuspendLayout();
            this.SplitPanel1.Panel2.SuspendLayout();
            this.SplitPanel1.SuspendLayout();
            this.grpGroupList.SuspendLayout();
            this.grpTerminalList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolMainBar
            // 
            this.toolMainBar.GripStyle = ToolStripGripStyle.Hidden;
            this.toolMainBar.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRefAll,
            this.btnSetEdit,
            this.btnSetAudit,
            this.toolStripSeparator2,
            this.btnUpdSection,
            this.toolStripSeparator3});
            this.toolMainBar.Location = new Point(0, 0);
            this.toolMainBar.Name = "toolMainBar";
            this.toolMainBar.Padding = new Padding(0, 0, 2, 0);
            this.toolMainBar.Size = new Size(928, 38);
            this.toolMainBar.TabIndex = 1;
            this.toolMainBar.Text = "MainBar";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 38);
            // 
            // btnRefAll
            // 
            this.btnRefAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnRefAll.Image = ((Image)(resources.GetObject("btnRefAll.Image")));
            this.btnRefAll.ImageTransparentColor = Color.Magenta;
            this.btnRefAll.Name = "btnRefAll";
            this.btnRefAll.Size = new Size(85, 35);
            this.btnRefAll.Text = "RefAll";
            // 
            // btnSetEdit
            // 
            this.btnSetEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSetEdit.Image = ((Image)(resources.GetObject("btnSetEdit.Image")));
            this.btnSetEdit.ImageTransparentColor = Color.Magenta;
            this.btnSetEdit.Name = "btnSetEdit";
            this.btnSetEdit.Size = new Size(98, 35);
            this.btnSetEdit.Text = "SetEdit";
            // 
            // btnSetAudit
            // 
            this.btnSetAudit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSetAudit.Image = ((Image)(resources.GetObject("btnSetAudit.Image")));
            this.btnSetAudit.ImageTransparentColor = Color.Magenta;
            this.btnSetAudit.Name = "btnSetAudit";
            this.btnSetAudit.Size = new Size(117, 35);
            this.btnSetAudit.Text = "SetAudit";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 38);
            // 
            // btnUpdSection
            // 
            this.btnUpdSection.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnUpdSection.Image = ((Image)(resources.GetObject("btnUpdSection.Image")));
            this.btnUpdSection.ImageTransparentColor = Color.Magenta;
            this.btnUpdSection.Name = "btnUpdSection";
            this.btnUpdSection.Size = new Size(151, 35);
            this.btnUpdSection.Text = "UpdSection";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 38);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = Color.Transparent;
            this.imgList.Images.SetKeyName(0, "显示屏幕分组.bmp");
            this.imgList.Images.SetKeyName(1, "显示屏幕.bmp");
            // 
            // mnuGrid
            // 
            this.mnuGrid.Items.AddRange(new ToolStripItem[] {
            this.itemAllCheck,
            this.itemAllCancel});
            this.mnuGrid.Name = "mnuGrid";
            this.mnuGrid.Size = new Size(125, 48);
            // 
            // itemAllCheck
            // 
            this.itemAllCheck.Name = "itemAllCheck";
            this.itemAllCheck.Size = new Size(124, 22);
            this.itemAllCheck.Text = "AllCheck";
            // 
            // itemAllCancel
            // 
            this.itemAllCancel.Name = "itemAllCancel";
            this.itemAllCancel.Size = new Size(124, 22);
            this.itemAllCancel.Text = "AllCancel";
            // 
            // SplitPanel1
            // 
            this.SplitPanel1.Dock = DockStyle.Fill;
            this.SplitPanel1.FixedPanel = FixedPanel.Panel1;
            this.SplitPanel1.Location = new Point(0, 38);
            this.SplitPanel1.Margin = new Padding(6, 6, 6, 6);
            this.SplitPanel1.Name = "SplitPanel1";
            this.SplitPanel1.Panel1.Controls.Add(this.grpGroupList);
            this.SplitPanel1.Panel2.Controls.Add(this.grpTerminalList);
            this.SplitPanel1.Size = new Size(928, 752);
            this.SplitPanel1.SplitterDistance = 175;
            this.SplitPanel1.SplitterWidth = 8;
            this.SplitPanel1.TabIndex = 3;
            // 
            // grpGroupList
            // 
            this.grpGroupList.Controls.Add(this.trvGroupTree);
            this.grpGroupList.Dock = DockStyle.Fill;
            this.grpGroupList.Location = new Point(0, 0);
            this.grpGroupList.Margin = new Padding(6, 6, 6, 6);
            this.grpGroupList.Name = "grpGroupList";
            this.grpGroupList.Padding = new Padding(6, 6, 6, 6);
            this.grpGroupList.Size = new Size(175, 752);
            this.grpGroupList.TabIndex = 0;
            this.grpGroupList.TabStop = false;
            this.grpGroupList.Text = "GroupList";
            // 
            // trvGroupTree
            // 
            this.trvGroupTree.Dock = DockStyle.Fill;
            this.trvGroupTree.ImageIndex = 0;
            this.trvGroupTree.ImageList = this.imgList;
            this.trvGroupTree.Location = new Point(6, 34);
            this.trvGroupTree.Margin = new Padding(6, 6, 6, 6);
            this.trvGroupTree.Name = "trvGroupTree";
            this.trvGroupTree.SelectedImageIndex = 0;
            this.trvGroupTree.Size = new Size(163, 712);
            this.trvGroupTree.TabIndex = 0;
            // 
            // grpTerminalList
            // 
            this.grpTerminalList.Controls.Add(this.dgvScreenList);
            this.grpTerminalList.Dock = DockStyle.Fill;
            this.grpTerminalList.Location = new Point(0, 0);
            this.grpTerminalList.Margin = new Padding(6, 6, 6, 6);
            this.grpTerminalList.Name = "grpTerminalList";
            this.grpTerminalList.Padding = new Padding(6, 6, 6, 6);
            this.grpTerminalList.Size = new Size(745, 752);
            this.grpTerminalList.TabIndex = 0;
            this.grpTerminalList.TabStop = false;
            this.grpTerminalList.Text = "SectionList";
            // 
            // dgvScreenList
            // 
            this.dgvScreenList.AllowUserToAddRows = false;
            this.dgvScreenList.AllowUserToDeleteRows = false;
            this.dgvScreenList.AllowUserToOrderColumns = true;
            this.dgvScreenList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScreenList.Columns.AddRange(new DataGridViewColumn[] {
            this.colIsCheck,
            this.colScreenID,
            this.colScreenName,
            this.colSectionID,
            this.colSubmitUser,
            this.colAuditUser});
            this.dgvScreenList.Dock = DockStyle.Fill;
            this.dgvScreenList.Location = new Point(6, 34);
            this.dgvScreenList.Margin = new Padding(6, 6, 6, 6);
            this.dgvScreenList.Name = "dgvScreenList";
            this.dgvScreenList.ReadOnly = true;
            this.dgvScreenList.RowHeadersVisible = false;
            this.dgvScreenList.RowTemplate.Height = 23;
            this.dgvScreenList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvScreenList.Size = new Size(733, 712);
            this.dgvScreenList.TabIndex = 0;
            // 
            // colIsCheck
            // 
            this.colIsCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsCheck.HeaderText = "";
            this.colIsCheck.Name = "colIsCheck";
            this.colIsCheck.ReadOnly = true;
            this.colIsCheck.Resizable = DataGridViewTriState.True;
            this.colIsCheck.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colIsCheck.Visible = false;
            // 
            // colScreenID
            // 
            this.colScreenID.DataPropertyName = "ScreenID";
            this.colScreenID.HeaderText = "ScreenID";
            this.colScreenID.Name = "colScreenID";
            this.colScreenID.ReadOnly = true;
            this.colScreenID.Visible = false;
            // 
            // colScreenName
            // 
            this.colScreenName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenName.DataPropertyName = "ScreenName";
            this.colScreenName.HeaderText = "ScreenName";
            this.colScreenName.Name = "colScreenName";
            this.colScreenName.ReadOnly = true;
            this.colScreenName.Width = 155;
            // 
            // colSectionID
            // 
            this.colSectionID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colSectionID.DataPropertyName = "SectionID";
            this.colSectionID.HeaderText = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.ReadOnly = true;
            this.colSectionID.Width = 143;
            // 
            // colSubmitUser
            // 
            this.colSubmitUser.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colSubmitUser.DataPropertyName = "SubmitUser";
            this.colSubmitUser.HeaderText = "SubmitUser";
            this.colSubmitUser.Name = "colSubmitUser";
            this.colSubmitUser.ReadOnly = true;
            this.colSubmitUser.Width = 155;
            // 
            // colAuditUser
            // 
            this.colAuditUser.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colAuditUser.DataPropertyName = "AuditUser";
            this.colAuditUser.HeaderText = "AuditUser";
            this.colAuditUser.Name = "colAuditUser";
            this.colAuditUser.ReadOnly = true;
            this.colAuditUser.Width = 143;
            // 
            // SectionConfig
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.ClientSize = new Size(928, 790);
            this.Controls.Add(this.SplitPanel1);
            this.Controls.Add(this.toolMainBar);
            this.Margin = new Padding(24, 24, 24, 24);
            this.Name = "SectionConfig";
            this.toolMainBar.ResumeLayout(false);
            this.toolMainBar.PerformLayout();
            this.mnuGrid.ResumeLayout(false);
            this.SplitPanel1.Panel1.ResumeLayout(false);
            this.SplitPanel1.Panel2.ResumeLayout(false);
            this.SplitPanel1.ResumeLayout(false);
            this.grpGroupList.ResumeLayout(false);
            this.grpTerminalList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScreenList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
