/*
 * Loads a tree of screen groups and a grid of screens with their send and operating users from a
 * web service, lets the user assign users to screens in memory, and sends the edited table back.
 * The constructor builds the controls, creates the service client with its security header, and
 * then hooks up the events. Refresh fills both tables, and clicking a tree node reloads only that
 * group's screens. SetUser edits rows of the shared _dtScreenUser table, and the update button
 * sends that same table with the selected node's group ID. A failed or null service state shows a
 * message and logs the user out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.Common;
using TORNEVIO.Control;
using COM.Control;
using TORNEVIO.BllService;

namespace TORNEVIO.Bll
{
    public partial class TerminalConfig : Child
    {
        /// <summary>
        /// Service proxy for every data call; it carries _header, so each request includes the
        /// current security code.
        /// </summary>
        private BllService.BllService _client;
        private SecuritySoapHeader _header;
        /// <summary>
        /// Group rows from the last refresh; a new table replaces it on each refresh.
        /// </summary>
        private M_Group.F_GroupDataTable _dtGropupTree;
        /// <summary>
        /// Screen table shared by the grid binding, SetUser edits and the update call; each load
        /// replaces it, so handlers must read the field rather than keep a reference to the table.
        /// </summary>
        private R_ScreenUser.R_ScreenUserInfoDataTable _dtScreenUser;

        /// <summary>
        /// InitializeComponent must run before RegionEvent, because the handlers attach to controls
        /// created there.
        /// </summary>
        public TerminalConfig()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }

        #region Preset

        /// <summary>
        /// 初始化变量.
        /// </summary>
        private void FormatVariable()
        {
            this.FormatConfig();
            // The header is built before the client and assigned to it, so no request goes out
            // without the security code.
            _header = new SecuritySoapHeader();
            _header.SecurityCode = COM.Control.Base.SecurityCode;
            _client = new BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
            _dtGropupTree = new TORNEVIO.BllService.M_Group.F_GroupDataTable();
            _dtScreenUser = new TORNEVIO.BllService.R_ScreenUser.R_ScreenUserInfoDataTable();
        }

        /// <summary>
        /// 控件事件.
        /// </summary>
        private void RegionEvent()
        {
            // Both grid menu items share one handler that tells them apart by Name, and both user
            // buttons share one handler that tells them apart by sender.
            this.Load += new System.EventHandler(this.Control_Load);
            this.btnRefAll.Click += new System.EventHandler(this.btnRefAll_Click);
            this.trvGroupTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvGroupTree_NodeMouseClick);
            this.itemAllCheck.Click += new System.EventHandler(this.RightMenuIsCheck_Click);
            this.itemAllCancel.Click += new System.EventHandler(this.RightMenuIsCheck_Click);
            this.btnSetOper.Click += new System.EventHandler(btnSetUser_Click);
            this.btnSetSend.Click += new System.EventHandler(btnSetUser_Click);
            this.btnUpdTerminal.Click += new System.EventHandler(btnUpdTerminal_Click);
            this.dgvScreenList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvScreenList_CellMouseDoubleClick);
        }
        #endregion

        #region Private
        /// <summary>
        /// 控件描述
        /// </summary>
        private void FormatControl()
        {
            // SetLanguage is applied to the form, and the two context menu items are then looked
            // up separately by control name, with their current text passed along.
            LangHelper controlLang = new LangHelper();
            controlLang.SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            this.itemAllCheck.Text = controlLang.GetText(this.itemAllCheck.Name, this.itemAllCheck.Text, COM.Control.Base.AppLang, Base.LangPath);
            this.itemAllCancel.Text = controlLang.GetText(this.itemAllCancel.Name, this.itemAllCancel.Text, COM.Control.Base.AppLang, Base.LangPath);
        }

        private void Control_Load(object sender, EventArgs e)
        {
            FormatControl();
            // With AutoGenerateColumns off, only the designer columns appear, each filled through
            // its DataPropertyName; ScreenID stays in the row but is not shown.
            this.trvGroupTree.Nodes.Clear();
            dgvScreenList.AutoGenerateColumns = false;
            dgvScreenList.DataSource = _dtScreenUser;
        }

        /// <summary>
        /// 操作异常
        /// </summary>
        /// <param name="state"></param>
        private void ExeStateError(int? state)
        {
            // A negative state shows the rank warning; any other state, including null (null < 0
            // is false), shows the general error. Both paths log out.
            if (state < 0)
            {
                new COM.Control.Message("SYS_RANK", "TIT_WARNING", "").ShowDialog(this);
                WinObject.CallLogout();
            }
            else
            {
                new COM.Control.Message("SYS_ERROR", "TIT_ERROR", "").ShowDialog(this);
                WinObject.CallLogout();
            }
        }
        #endregion

        /// <summary>
        /// 查询全部数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefAll_Click(object sender, EventArgs e)
        {
            // Fresh tables are bound before the call, so rows from an earlier load don't linger if
            // it fails; the tables are passed by ref and may come back as new instances.
            _dtGropupTree = new M_Group.F_GroupDataTable();
            trvGroupTree.Nodes.Clear();

            _dtScreenUser = new R_ScreenUser.R_ScreenUserInfoDataTable();
            dgvScreenList.DataSource = _dtScreenUser;

            // A null result makes state >= 0 false, so it takes the error path, just like a
            // negative value.
            int? state = _client.TerminalConfigGetData(COM.Control.Base.UserID, COM.Control.Base.UserPWD, ref _dtGropupTree, ref _dtScreenUser);
            if (state >= 0)
            {
                if (_dtGropupTree.Rows.Count > 0)
                {
                    SetGroupTree(_dtGropupTree);
                    // The first root is selected, so btnUpdTerminal_Click has a SelectedNode to
                    // read the group ID from.
                    trvGroupTree.SelectedNode = trvGroupTree.Nodes[0];
                }

                if (_dtScreenUser.Rows.Count > 0)
                {
                    // The grid is bound again, because the by-ref call may have replaced the
                    // instance that was bound above.
                    dgvScreenList.DataSource = _dtScreenUser;

                }
            }
            else
            {
                this.ExeStateError(state);
            }
        }

        /// <summary>
        /// 设置分组树形结构
        /// </summary>
        /// <param name="dtView"></param>
        private void SetGroupTree(M_Group.F_GroupDataTable dtView)
        {
            TreeNode current;
            TreeNode[] nodes;

            // Each node is named by GroupID so later rows can find their parent by name. Parents
            // must come before their children in the table; a row whose parent node is not yet in
            // the tree is not added.
            foreach (M_Group.F_GroupRow currentRow in dtView.Rows)
            {
                current = new TreeNode();
                current.Name = currentRow.GroupID.ToString();
                current.Text = currentRow.GroupName;
                current.Tag = currentRow;

                if (currentRow.IsParentIDNull())
                {
                    trvGroupTree.Nodes.Add(current);
                }
                else
                {
                    // The search covers all levels of the tree, and only the first match is used.
                    nodes = trvGroupTree.Nodes.Find(currentRow.ParentID.ToString(), true);
                    if (nodes.Length > 0)
                    {
                        nodes[0].Nodes.Add(current);
                    }
                }
            }
            trvGroupTree.ExpandAll();
        }

        /// <summary>
        /// 树形分组点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvGroupTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            // The node name holds the GroupID as text, as set in SetGroupTree.
            int groupID = Convert.ToInt32(e.Node.Name);
            _dtScreenUser = new R_ScreenUser.R_ScreenUserInfoDataTable();
            dgvScreenList.DataSource = _dtScreenUser;

            // Only the screen table is reloaded here; the tree and _dtGropupTree keep their
            // contents.
            int? state = _client.TerminalConfigGetScreenUser(COM.Control.Base.UserID, COM.Control.Base.UserPWD,
                                            groupID, ref _dtScreenUser);
            if (state >= 0)
            {
                if (_dtScreenUser.Rows.Count > 0)
                {
                    dgvScreenList.DataSource = _dtScreenUser;
                }
            }
            else
            {
                this.ExeStateError(state);
            }
        }

        /// <summary>
        /// 全选/取消全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightMenuIsCheck_Click(object sender, EventArgs e)
        {
            // With no rows, neither menu item does anything.
            if (dgvScreenList.Rows.Count <= 0)
            {
                return;
            }

            if (sender is ToolStripMenuItem)
            {
                if ((sender as ToolStripMenuItem).Name == "itemAllCheck")
                {
                    SetGridCellIsCheck(true, dgvScreenList);
                    return;
                }
                else if ((sender as ToolStripMenuItem).Name == "itemAllCancel")
                {
                    SetGridCellIsCheck(false, dgvScreenList);
                }
            }
        }

        /// <summary>
        /// 设置Grid全选属性
        /// </summary>
        /// <param name="isCheck"></param>
        private void SetGridCellIsCheck(bool isCheck, DataGridView dgvCurrent)
        {
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                // The check column is read-only, so these menu items are the only way to change
                // it.
                dr.Cells["colIsCheck"].Value = isCheck;
            }
        }

        /// <summary>
        /// 工具栏设置发送人/启动人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetUser_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.Rows.Count <= 0)
            {
                return;
            }
            List<int> screenList = new List<int>();
            foreach (DataGridViewRow dr in dgvScreenList.Rows)
            {
                // EditedFormattedValue is read, so a pending, uncommitted cell value counts as
                // well.
                if (Convert.ToBoolean(dr.Cells["colIsCheck"].EditedFormattedValue))
                {
                    // The ID comes from the bound DataRowView, not from a visible cell.
                    int screenID = Convert.ToInt32((dr.DataBoundItem as DataRowView).Row["ScreenID"]);
                    screenList.Add(screenID);
                }
            }

            // Without any checked row, no dialog opens.
            if (screenList.Count <= 0)
            {
                return;
            }

            if ((sender as ToolStripButton).Equals(btnSetSend))
            {
                // Type 0 targets SendUser and type 1 OperUser; the two strings become the dialog's
                // MenuID and Menu1ID.
                SetUser("SubmitConfig", "SendConfig", screenList, 0);
            }
            else if ((sender as ToolStripButton).Equals(btnSetOper))
            {
                SetUser("CmdSend", "CmdSend", screenList, 1);
            }
        }

        /// <summary>
        /// 设置发送人/启动人
        /// </summary>
        /// <param name="screenList"></param>
        /// <param name="type"></param>
        private void SetUser(string cmdText, string cmdText1, List<int> screenList, int type)
        {
            UserDialog dialog = new UserDialog();
            dialog.ExeError += new UserDialog.ErrorHandler(dialog_ExeError);
            dialog.MenuID = cmdText;
            dialog.Menu1ID = cmdText1;
            // Rows change only when the dialog returns Yes; any other result leaves the table as
            // it was.
            if (dialog.ShowDialog(this) == DialogResult.Yes)
            {
                string userList = dialog.UserList;
                bool isNull = false;

                // A null or empty selection clears the column to DBNull instead of storing an
                // empty string.
                if (userList == null || userList.ToString().Length <= 0)
                {
                    isNull = true;
                }

                TORNEVIO.BllService.R_ScreenUser.R_ScreenUserInfoRow temp;
                foreach (int screenId in screenList)
                {
                    // The lookup is by the table's ScreenID key; IDs with no matching row are
                    // skipped.
                    temp = _dtScreenUser.FindByScreenID(screenId);
                    if (temp != null)
                    {
                        if (type == 0)
                        {
                            #region 需求修改--增补清空功能
                            if (isNull)
                            {
                                temp.SetSendUserNull();
                            }
                            else
                            {
                                temp.SendUser = userList;
                            }
                            #endregion
                        }
                        else if (type == 1)
                        {
                            #region 需求修改--增补清空功能
                            if (isNull)
                            {
                                temp.SetOperUserNull();
                            }
                            else
                            {
                                temp.OperUser = userList;
                            }
                            #endregion
                        }
                    }
                }
                // The changes exist only in _dtScreenUser until btnUpdTerminal_Click sends them.
                dgvScreenList.DataSource = _dtScreenUser;
            }
        }

        /// <summary>
        /// Grid双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvScreenList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // ColumnIndex -1 is the row header, so double clicks there are ignored.
            if (dgvScreenList.Rows.Count <= 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if ((dgvScreenList.CurrentCell.DataGridView.Columns[e.ColumnIndex].Equals(colSendUser)) ||
                (dgvScreenList.CurrentCell.DataGridView.Columns[e.ColumnIndex].Equals(colOperUser)))
            {
                List<int> screenList = new List<int>();
                // The ID is read from CurrentRow, which relies on the double click having made the
                // clicked row current.
                int screenID = Convert.ToInt32((dgvScreenList.CurrentRow.DataBoundItem as DataRowView).Row["ScreenID"]);
                screenList.Add(screenID);
                if (dgvScreenList.CurrentCell.DataGridView.Columns[e.ColumnIndex].Equals(colSendUser))
                {
                    SetUser("SubmitConfig", "SendConfig", screenList, 0);
                }
                else if (dgvScreenList.CurrentCell.DataGridView.Columns[e.ColumnIndex].Equals(colOperUser))
                {
                    SetUser("CmdSend", "CmdSend", screenList, 1);
                }
            }
        }


        /// <summary>
        /// 用户登录异常
        /// </summary>
        private void dialog_ExeError()
        {
            // Raised by UserDialog on an error; the same logout follows as in ExeStateError.
            WinObject.CallLogout();
        }

        /// <summary>
        /// 更新当前终端信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdTerminal_Click(object sender, EventArgs e)
        {
            if (dgvScreenList.Rows.Count <= 0)
            {
                return;
            }

            // The group comes from the tree's selected node, not from the rows. After a node click
            // it is the group whose screens are shown, but after a refresh it is the first root
            // while the grid may list screens from all groups.
            int groupID = Convert.ToInt32(trvGroupTree.SelectedNode.Name);
            // The whole table goes out by ref, including every SetUser edit since the last load.
            int? state = _client.TerminalConfigSetScreenUser(COM.Control.Base.UserID, COM.Control.Base.UserPWD,
                                            groupID, ref _dtScreenUser);
            if (state >= 0)
            {
                if (_dtScreenUser.Rows.Count > 0)
                {
                    // A successful reply with rows rebinds the grid to whatever table the service
                    // sent back.
                    dgvScreenList.DataSource = _dtScreenUser;
                }
            }
            else
            {
                this.ExeStateError(state);
            }
        }
    }

}
