/*
 * A WinForms child window that lets a user pick display screens from a group tree and queue device
 * commands for them through SOAP services. FomartControl, run on Load, creates both service
 * clients with a security header, binds the screen table to the grid and fills the combo columns,
 * so it must run before any toolbar action. Selecting a group node queries the screens under that
 * group's code and rebinds the grid. The command buttons pass a three-digit code to
 * toolStripButtonClickFunction, which gathers the checked rows, asks for confirmation and submits
 * one T_Send row per screen. The grid's bound table _dtScreen is replaced on every reload, and
 * _Screen with _Index hold the Search/Next state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.Common;
using System.Data;

using TORNEVIO.Model;
using TORNEVIO.BllService;
using TORNEVIO.SendService;

namespace TORNEVIO.Bll
{
    public partial class CmdSend : COM.Control.Child
    {
        /// <summary>
        /// Client for the screen and group configuration calls; created in FomartControl with
        /// _header attached.
        /// </summary>
        private TORNEVIO.BllService.BllService _client;
        /// <summary>
        /// Client for the send service; submits command rows through SetSends.
        /// </summary>
        private TORNEVIO.SendService.SendService _temp;
        private TORNEVIO.SendService.SecuritySoapHeader _headerTemp;
        private TORNEVIO.BllService.SecuritySoapHeader _header;
        /// <summary>
        /// Rows built for the latest command submission; recreated on each call so earlier commands
        /// are never resent.
        /// </summary>
        private TORNEVIO.SendService.T_Send.T_SendDataTable _dtSends;
        /// <summary>
        /// Screen table bound to dgvScreenList; replaced with a new instance on every reload, so
        /// any other reference to it goes stale.
        /// </summary>
        private TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable _dtScreen;
        /// <summary>
        /// Group rows from ScreenConfigGetData; SetGroupTree uses them to rebuild the tree after a
        /// send.
        /// </summary>
        private TORNEVIO.BllService.M_Group.F_GroupDataTable _dtGropupTree;

        #region Create by 创建人
        public CmdSend()
        {
            InitializeComponent();
            // Handlers are wired after InitializeComponent because they attach to controls created
            // there.
            RegionEvent();
        }
        /// <summary>
        /// 事件处理
        /// </summary>
        private void RegionEvent()
        {
            this.Load += new EventHandler(CmdSend_Load);
            this.toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            this.toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            this.toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            this.toolStripButton4.Click += new EventHandler(toolStripButton4_Click);
            this.toolStripButton5.Click += new EventHandler(toolStripButton5_Click);
            this.toolStripButton6.Click += new EventHandler(toolStripButton6_Click);
            this.toolStripButton7.Click += new EventHandler(toolStripButton7_Click);
            this.toolStripButton8.Click += new EventHandler(toolStripButton8_Click);
            this.toolStripButton9.Click += new EventHandler(toolStripButton9_Click);
            this.toolStripButton10.Click += new EventHandler(toolStripButton10_Click);
            this.toolAllCancel.Click += new EventHandler(RightMenuIsCheck_Click);
            this.toolAllCheck.Click += new EventHandler(RightMenuIsCheck_Click);
            this.trvGroupTree.AfterSelect += new TreeViewEventHandler(trvGroupTree_AfterSelect);
            this.toolStripButton11.Click += new EventHandler(toolStripButton11_Click);
            // Search and Next handlers are attached in FomartControl rather than here, so they
            // only work after Load.
            this.dgvScreenList.CellClick += new DataGridViewCellEventHandler(dgvScreenList_CellClick);
        }

        /// <summary>
        /// 单击列
        /// </summary>
        private void dgvScreenList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check column; RowIndex is -1 for a header click, so header clicks
            // are ignored.
            if (dgvScreenList.DataSource != null && e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The check column is read-only, so a click toggles the value here instead of
                // editing the cell; it reads the current state from the bound row's IsCheck field
                // as an int.
                int iChk = (int)((this.dgvScreenList.Rows[e.RowIndex].DataBoundItem as DataRowView).Row["IsCheck"]);
                if (iChk == 0)
                {
                    // 1 and 0 match the column's TrueValue and FalseValue, so the box shows
                    // checked or unchecked.
                    dgvScreenList.Rows[e.RowIndex].Cells["colIsCheck"].Value = 1;
                }
                else
                {
                    dgvScreenList.Rows[e.RowIndex].Cells["colIsCheck"].Value = 0;
                }
            }
        }

        /// <summary>
        /// 容量查询
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("108");
        }

        /// <summary>
        /// 右菜单单选多选
        /// </summary>
        private void RightMenuIsCheck_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.Rows.Count <= 0)
            {
                return;
            }

            // Both context menu items share this handler and are told apart by sender.
            if (sender is ToolStripMenuItem)
            {
                if (sender.Equals(this.toolAllCheck))
                {
                    SetGridCellIsCheck(true, dgvScreenList);
                }
                else if (sender.Equals(this.toolAllCancel))
                {
                    SetGridCellIsCheck(false, dgvScreenList);
                }
            }
        }

        /// <summary>
        /// 设置表的选中
        /// </summary>
        private void SetGridCellIsCheck(bool isCheck, DataGridView dgvCurrent)
        {
            int iChk = 0;
            if (isCheck)
            {
                iChk = 1;
            }

            // Assumes the grid is bound directly to a DataTable.
            DataTable dt = (DataTable)dgvCurrent.DataSource;
            
            int iTab = dt.Columns["IsCheck"].Ordinal;
            // Unbinding first stops the grid from redrawing once per changed row; the table is
            // bound again when all rows are updated.
            dgvCurrent.DataSource = null;
            foreach (DataRow row in dt.Rows)
            {
                // Rows marked Deleted, such as screens already sent a command, throw if written,
                // so they are skipped.
                if (row.RowState!=DataRowState.Deleted)
                {
                    row[iTab] = iChk;
                }
            }
            
            dgvCurrent.DataSource = dt;
        }
        #endregion

        #region Event 事件处理
        /// <summary>
        /// 加载事件
        /// </summary>
        private void CmdSend_Load(object sender, EventArgs e)
        {
            FomartControl();
            LangHelper ls = new LangHelper();
            // Language is applied after FomartControl so the texts it sets are translated too.
            ls.SetLanguage(this, AppLang, LangPath);
        }

        /// <summary>
        /// 格控件
        /// </summary>
        private void FomartControl()
        {
            this.FormatConfig();
            _header = new TORNEVIO.BllService.SecuritySoapHeader();
            // Both services receive the same SecurityCode in their own SOAP header type.
            _header.SecurityCode = SecurityCode;
            _client = new TORNEVIO.BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
            _headerTemp = new TORNEVIO.SendService.SecuritySoapHeader();
            _headerTemp.SecurityCode = SecurityCode;
            _temp = new SendService.SendService();
            _temp.SecuritySoapHeaderValue = _headerTemp;

            _dtSends = new TORNEVIO.SendService.T_Send.T_SendDataTable();
            _dtGropupTree = new TORNEVIO.BllService.M_Group.F_GroupDataTable();
            _dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable();
            // Columns are not generated, so only the designer columns appear, matched to table
            // fields by DataPropertyName.
            dgvScreenList.AutoGenerateColumns = false;
            dgvScreenList.DataSource = _dtScreen;
            
            trvGroupTree.Nodes.Clear();
            colScreenType.DisplayMember = "Message";
            colScreenType.ValueMember = "Index";
            // Combo columns translate the stored Index value into its Message text for display.
            colScreenType.DataSource = ScreenInfo.GetScreenType();

            LangHelper ls = new LangHelper();
            ls.SetLanguage(this, AppLang, LangPath);

            // Context menu items are not reached by SetLanguage on the form, so their text is
            // looked up one by one.
            toolAllCheck.Text = ls.GetText(this.toolAllCheck.Name, this.toolAllCheck.Text, AppLang, LangPath);
            toolAllCancel.Text = ls.GetText(this.toolAllCancel.Name, this.toolAllCancel.Text, AppLang, LangPath);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            colGprsStateW.ValueMember = "Index";
            colGprsStateW.DisplayMember = "Message";
            colGprsStateW.DataSource = ScreenInfo.GetGPRS_STATE();
        }

        /// <summary>
        /// 扫描场’配置
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("109");
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("107");
        }

        /// <summary>
        /// 参数读取
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("106");
        }

        /// <summary>
        /// 亮度调整
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("105");
        }

        /// <summary>
        /// 方法处理
        /// </summary>
        /// <param name="sCommand"></param>
        private void toolStripButtonClickFunction(string sCommand)
        {
            // Starts each command with an empty send table so only rows from this click are
            // submitted.
            _dtSends = new TORNEVIO.SendService.T_Send.T_SendDataTable();
            List<int> litSID = new List<int>();
            foreach (DataGridViewRow row in dgvScreenList.Rows)
            {
                // EditedFormattedValue holds the check state the grid shows, including a change
                // not yet committed.
                if (Convert.ToBoolean(row.Cells[0].EditedFormattedValue))
                {
                    if (dgvScreenList.DataSource is TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable)
                    {
                        // When the grid is bound to the typed table the screen ID is read from its
                        // typed row; for a DataView it is taken from the row's second column.
                        litSID.Add(((row.DataBoundItem as DataRowView).Row as TORNEVIO.BllService.M_Screen.M_ScreenInfoRow).ScreenID);
                    }
                    else if (dgvScreenList.DataSource is DataView)
                    {
                        int iSID = Convert.ToInt32((row.DataBoundItem as DataRowView).Row.ItemArray[1]);
                        litSID.Add(iSID);
                    }
                }
            }
            // Nothing is checked, so no dialog is shown and nothing is sent.
            if (litSID.Count <= 0)
            {
                return;
            }

            COM.Control.Dialog dlg = new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE");
            if (dlg.ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            // The grid is unbound before rows are deleted so it does not refresh during the loop.
            dgvScreenList.DataSource = null;
            foreach (int i in litSID)
            {
                TORNEVIO.BllService.M_Screen.M_ScreenInfoRow screenRow = _dtScreen.FindByScreenID(i);
                // Deleting the screen row removes it from the grid's view, so a screen that was
                // just sent a command disappears from the list once it is rebound.
                screenRow.Delete();
                TORNEVIO.SendService.T_Send.T_SendRow sendRow = _dtSends.NewT_SendRow();
                sendRow.ScreenID = i;
                sendRow.SetProgramIDNull();
                sendRow.Command = sCommand;
                // Each row carries the button's command code, no program ID, no auditor, SendRank
                // 1 and Flag 1.
                sendRow.SendRank = 1;
                sendRow.SetAuditUserNull();
                sendRow.SendUser = UserID;
                sendRow.Flag = 1;
                _dtSends.AddT_SendRow(sendRow);
            }

            // SetSends takes the table by ref, so the service can return it changed; a null or
            // negative result counts as failure.
            int? iState = _temp.SetSends(ref _dtSends, UserID, UserPWD);
            if (iState >= 0 && iState != null)
            {
                if (_dtGropupTree.Rows.Count > 0)
                {
                    SetGroupTree(_dtGropupTree);
                    // Selecting the first node raises AfterSelect, which may reload the screen
                    // grid.
                    trvGroupTree.SelectedNode = trvGroupTree.Nodes[0];
                }
                if (_dtScreen.Rows.Count > 0)
                {
                    // Rows.Count still counts rows marked Deleted, so this check passes even after
                    // every screen was sent; the grid's default view hides those rows.
                    dgvScreenList.DataSource = _dtScreen;
                }
            }
            else
            {
                // The grid stays unbound when the send fails.
                ExeStateError(iState);
            }
        }

        /// <summary>
        /// 设置屏参
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("104");
        }

        /// <summary>
        /// 定时开关机
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("103");
        }

        /// <summary>
        /// 强制开关机
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("102");
        }

        /// <summary>
        /// 校时
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            toolStripButtonClickFunction("101");
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Both tables are recreated and passed by ref so the service fills fresh instances.
            _dtGropupTree = new TORNEVIO.BllService.M_Group.F_GroupDataTable();
            trvGroupTree.Nodes.Clear();
            _dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable();
            dgvScreenList.DataSource = _dtScreen;
            // Same success rule as the send path: a null or negative state goes to ExeStateError.
            int? iState = _client.ScreenConfigGetData(UserID, UserPWD, ref _dtGropupTree, ref _dtScreen);
            if (iState >= 0 && iState != null)
            {
                if (_dtGropupTree.Rows.Count > 0)
                {
                    SetGroupTree(_dtGropupTree);
                    trvGroupTree.SelectedNode = trvGroupTree.Nodes[0];
                }
                if (_dtScreen.Rows.Count > 0)
                {
                    dgvScreenList.DataSource = _dtScreen;
                }
            }
            else
            {
                ExeStateError(iState);
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            trvGroupTree.Nodes.Clear();
            trvGroupTree.SelectedNode = null;

            // Fills the tree with the groups the logged-in user may access; with false as the
            // second argument.
            LoginUserInfo.getInstance().InitCurrGroupPower(trvGroupTree, false);
            if (trvGroupTree.Nodes.Count > 0)
            {
                trvGroupTree.Nodes[0].Expand();
            }
        }
        /// <summary>
        /// 执行工作站响应状态错误
        /// </summary>
        private void ExeStateError(int? state)
        {
            // Negative states show the rank warning; null falls through to the general error.
            // Either way the user is logged out. For example, -1 gives SYS_RANK and null gives
            // SYS_ERROR.
            if (state < 0 && state != null)
            {
                COM.Control.Message msg = new COM.Control.Message("SYS_RANK", "TIT_WARNING", string.Empty);
                msg.ShowDialog(this);
                this.WinObject.CallLogout();
            }
            else
            {
                COM.Control.Message msg = new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty);
                msg.ShowDialog(this);
                this.WinObject.CallLogout();
            }
        }
        /// <summary>
        /// 根据组目录
        /// </summary>
        private void SetGroupTree(TORNEVIO.BllService.M_Group.F_GroupDataTable dtView)
        {
            trvGroupTree.Nodes.Clear();
            foreach (TORNEVIO.BllService.M_Group.F_GroupRow row in dtView.Rows)
            {
                TreeNode node = new TreeNode();
                // Node Name holds the GroupID so later rows can find their parent with Nodes.Find.
                node.Name = row.GroupID.ToString();
                node.Text = row.GroupName;
                // The tag is the group row, a different type from the GroupPower tag that
                // AfterSelect expects.
                node.Tag = row;
                // Rows without a parent become roots. A child is attached only if its parent node
                // already exists, so parents must come first: rows (2, parent 1) then (1, no
                // parent) put group 1 at the root and drop group 2.
                if (row.IsParentIDNull())
                {
                    trvGroupTree.Nodes.Add(node);
                }
                else
                {
                    TreeNode[] treeArray = trvGroupTree.Nodes.Find(row.ParentID.ToString(), true);
                    if (treeArray.Length > 0)
                    {
                        treeArray[0].Nodes.Add(node);
                    }
                }
            }
            trvGroupTree.ExpandAll();
        }

        /// <summary>
        /// 根据组权限选择显示屏信息
        /// </summary>
        void trvGroupTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (trvGroupTree.Nodes.Count <= 0)
            {
                return;
            }
            if (trvGroupTree.SelectedNode == null)
            {
                return;
            }
            // Only nodes tagged with GroupPower, such as those from the refresh button, load
            // screens.
            if (!(trvGroupTree.SelectedNode.Tag is GroupPower))
            {
                return;
            }
            GroupPower currGroup = (GroupPower)trvGroupTree.SelectedNode.Tag;

            string strMsg = string.Empty;
            SendService.SendService bll = new TORNEVIO.SendService.SendService();
            string sql = string.Empty;
            // Single quotes in the code are doubled so the value stays inside the SQL string
            // literal; null becomes empty, which matches every screen.
            string groupCode = (currGroup.GroupCode ?? string.Empty).Replace("'", "''");
            // The prefix match takes every screen whose GroupCode starts with the node's code; for
            // example "01" matches "01" and "0105". IsCheck starts at 0 for each row.
            sql = "select 0 as IsCheck,* from M_Screen where GroupCode like '" + groupCode + "%'";
            // ExceSQL returns null on failure and puts the reason in strMsg.
            DataSet ds = bll.ExceSQL(sql, ref strMsg);
            if (ds == null)
            {
                MessageBox.Show(strMsg);
                return;
            }
            _dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable();
            // Loading through a data reader fills the typed table by column name.
            _dtScreen.Load(ds.Tables[0].CreateDataReader());
            // The old table is kept until the grid is bound to the new one, then disposed.
            DataTable sourceDataTable = (DataTable)dgvScreenList.DataSource;
            dgvScreenList.DataSource = _dtScreen;
            if (sourceDataTable != null)
            {
                sourceDataTable.Dispose();
            }
        }
        /// <summary>
        /// 根据组ID,取显示屏信息(废弃)
        /// </summary>
        void trvGroupTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            // Reads the group ID back from the node Name set in SetGroupTree.
            int iGroupID = Convert.ToInt32(e.Node.Name);
            _dtScreen = new TORNEVIO.BllService.M_Screen.M_ScreenInfoDataTable();
            dgvScreenList.DataSource = _dtScreen;
            int? iState = _client.ScreenConfigGetScreenInfoUser(UserID, UserPWD, iGroupID, ref _dtScreen);
            if (iState >= 0 && iState != null)
            {
                if (_dtScreen.Rows.Count > 0)
                {
                    dgvScreenList.DataSource = _dtScreen;
                }
            }
            else
            {
                ExeStateError(iState);
            }
        }
        #endregion

        #region 查找
        /// <summary>
        /// Grid rows whose screen name matched the last search, in grid order.
        /// </summary>
        List<DataGridViewRow> _Screen;
        /// <summary>
        /// Position in _Screen of the next match to select; equal to the count when the list is
        /// exhausted.
        /// </summary>
        int _Index;
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length <= 0)
            {
                return;
            }
            _Screen = new List<DataGridViewRow>();
            _Index = 0;
            foreach (DataGridViewRow row in dgvScreenList.Rows)
            {
                // Case-insensitive substring match on the name: searching "a" matches "A1" and
                // "ba" but not "B".
                if (row.Cells["colScreenName"].Value.ToString().ToLower().IndexOf(txtName.Text.Trim().ToLower()) >= 0)
                {
                    _Screen.Add(row);
                }
            }

            if (_Screen.Count > 0)
            {
                // Next is enabled only after a search with hits, so _Screen is always set before
                // btnNext_Click runs.
                this.btnNext.Enabled = true;
                for (int i = 0; i < dgvScreenList.Rows.Count; i++)
                {
                    dgvScreenList.Rows[i].Selected = false;
                }

                // The first hit is selected and _Index moves to 1, so Next continues with the
                // second hit.
                int iViewIndex = _Screen[_Index].Index;
                dgvScreenList.Rows[iViewIndex].Selected = true;

                _Index++;
            }
            else
            {
                this.btnNext.Enabled = false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_Screen.Count == 0)
            {
                return;
            }

            // Wraps around: with three hits, Next selects hits 2 and 3, then hit 1 again.
            if (_Index == _Screen.Count)
            {
                _Index = 0;
            }

            // A reload or rebind detaches the stored rows (Index -1 or another grid), so Next is
            // disabled until a new search.
            if (_Screen[_Index].Index < 0 || _Screen[_Index].DataGridView != dgvScreenList)
            {
                this.btnNext.Enabled = false;
                return;
            }

            for (int i = 0; i < dgvScreenList.Rows.Count; i++)
            {
                dgvScreenList.Rows[i].Selected = false;
            }

            int iViewIndex = _Screen[_Index].Index;
            dgvScreenList.Rows[iViewIndex].Selected = true;

            _Index++;
        }
        #endregion
    }
}
