/*
 * Modal picker that lists users from a BllService web service, lets the user tick rows, and
 * returns the ticked user IDs as one semicolon-separated string. The constructor builds a service
 * client that carries a security header. RefAll fetches rows into the shared _dtUserInfo table,
 * and both the grid and the search filter work on that table. Search deletes non-matching rows
 * from that same table, so results only narrow until RefAll reloads them. Yes gathers the ticked
 * IDs into UserList, while a failed service call shows a message and raises ExeError.
 */
using System;
using System.Windows.Forms;
using COM.Control;
using COM.Library;
using TORNEVIO.BllService;
using TORNEVIO.Common;
using Message = COM.Control.Message;

namespace TORNEVIO.Control
{
    public partial class UserDialog : Base
    {
        //###########################################################################
        //Variable
        //###########################################################################
        //Other
        private BllService.BllService _client;
        private SecuritySoapHeader _header;
        /// <summary>
        /// Bound to the grid and edited in place by the search; RefAll replaces it with a fresh
        /// table each time.
        /// </summary>
        private S_User.S_UserInfoDataTable _dtUserInfo;

        //###########################################################################
        //Constructor
        //###########################################################################
        public UserDialog()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }

        //###########################################################################
        //Format
        //###########################################################################
        private void FormatVariable()
        {
            // FormatConfig runs before the header reads SecurityCode from the base form.
            FormatConfig();
            _header = new SecuritySoapHeader();
            _header.SecurityCode = SecurityCode;
            _client = new BllService.BllService();
            // Every call made through _client carries this header.
            _client.SecuritySoapHeaderValue = _header;
            _dtUserInfo = new TORNEVIO.BllService.S_User.S_UserInfoDataTable();
        }
        //###########################################################################
        //RegionEvent
        //###########################################################################
        private void RegionEvent()
        {
            this.Load += new EventHandler(Control_Load);
            btnRefAll.Click += new EventHandler(btnRefAll_Click);
            itemAllCheck.Click += new EventHandler(RightMenuIsCheck_Click);
            itemAllCancel.Click += new EventHandler(RightMenuIsCheck_Click);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
            btnSearch.Click += new EventHandler(btnSearch_Click);
        }
        //###########################################################################
        //Public interface
        //###########################################################################
        public string MenuID { get; set; }
        //###########################################################################
        //Format
        //###########################################################################
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, AppLang, LangPath);
            // The context menu items are translated one by one by name, with their designer text
            // passed in.
            itemAllCheck.Text = lang.GetText(itemAllCheck.Name, itemAllCheck.Text, AppLang, LangPath);
            itemAllCancel.Text = lang.GetText(itemAllCancel.Name, itemAllCancel.Text, AppLang, LangPath);
        }
        //###########################################################################
        //Event
        //###########################################################################
        private void Control_Load(object sender, EventArgs e)
        {
            FormatControl();
            // With column generation off, only the designer columns show. UserID and UserName bind
            // through DataPropertyName, but colIsCheck has none, so tick marks live only in the
            // grid.
            dgvUsersList.AutoGenerateColumns = false;
            dgvUsersList.DataSource = _dtUserInfo;
            FormatSearchArea();
        }
        private void FormatSearchArea()
        { 
            txtUserID.Text = string.Empty;
            txtUserName.Text = string.Empty;
        }
        //###########################################################################
        //Exeption Event
        //###########################################################################
        public delegate void ErrorHandler();
        /// <summary>
        /// Raised only from ExeStateError, after its message box has closed.
        /// </summary>
        public event ErrorHandler ExeError;
        private void ExeErrorEvent()
        {
            if (ExeError != null)
            {
                ExeError();
            }
        }
        private void ExeStateError(int? state)
        {
            // A null state fails this test, so -1 gives the SYS_RANK warning while null gives
            // SYS_ERROR.
            if (state < 0)
            {
                Message waring = new Message("SYS_RANK", "TIT_WARNING", string.Empty);
                waring.ShowDialog(this);
            }
            else
            {
                Message error = new Message("SYS_ERROR", "TIT_ERROR", string.Empty);
                error.ShowDialog(this);
            }
            ExeErrorEvent();
        }
        void btnRefAll_Click(object sender, EventArgs e)
        {
            // The grid is pointed at a fresh empty table first, so earlier rows disappear before
            // the call. The rebind below happens only when rows come back.
            _dtUserInfo = new TORNEVIO.BllService.S_User.S_UserInfoDataTable(); 
            dgvUsersList.DataSource = _dtUserInfo;
            // UserID and UserPWD are not declared in this class, and the caller must set MenuID
            // and Menu1ID beforehand. The table is passed by ref, so the service may return a
            // different instance, which is why the grid is rebound below.
            int? state = _client.UserDialogGetData(UserID, UserPWD, MenuID, Menu1ID, ref _dtUserInfo);
            // A null state is not >= 0, so it goes to ExeStateError.
            if (state >= 0)
            {
                if (_dtUserInfo.Rows.Count > 0)
                {

                    dgvUsersList.DataSource = _dtUserInfo;

                }
            }
            else
            {
                ExeStateError(state);
            }

        }
        private void RightMenuIsCheck_Click(object sender, EventArgs e)
        {
            if (dgvUsersList.Rows.Count <= 0)
            {
                return;
            }
            // Both menu items share this handler and are told apart by Name.
            if (sender is ToolStripMenuItem)
            {
                // 如果是全部选中执行这里的代码
                if ((sender as ToolStripMenuItem).Name == itemAllCheck.Name)
                {
                    SetGridCellIsCheck(true, dgvUsersList);
                    return;
                }
                // 如果是全部取消选中执行这里的代码
                else if ((sender as ToolStripMenuItem).Name == itemAllCancel.Name)
                {
                    SetGridCellIsCheck(false, dgvUsersList);
                }
            }
        }
        /// <summary>
        /// 设置GRID是否选中
        /// </summary>
        private void SetGridCellIsCheck(bool isCheck, DataGridView dgvCurrent)
        {
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                dr.Cells[colIsCheck.Name].Value = isCheck;
            }
        }
        void btnYes_Click(object sender, EventArgs e)
        {


            DialogResult = DialogResult.None;
            // IDs are prepended, so ticked rows A then B give "B;A;". Any value UserList already
            // held stays at the end: a prior "C;" gives "B;A;C;".
            foreach (DataGridViewRow dr in dgvUsersList.Rows)
            {
                // Convert.ToBoolean treats a cell that was never ticked (null value) as false.
                if (Convert.ToBoolean(dr.Cells[colIsCheck.Name].Value) == true)
                {
                    UserList = dr.Cells[colUserID.Name].Value + ";" + UserList;
                }
            }
            DialogResult = DialogResult.Yes;

        }
        public string UserList { get; set; }
        void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            // With both filters empty, the current table is only rebound; rows removed by an
            // earlier search are not restored.
            if (txtUserID.Text.Trim().Length <= 0 && txtUserName.Text.Trim().Length <= 0)
            {
                dgvUsersList.DataSource = _dtUserInfo;
                return;
            }
            else if (txtUserID.Text.Trim().Length > 0 && txtUserName.Text.Trim().Length <= 0)
            {
                for (int i = 0; i < _dtUserInfo.Count; )
                {
                    // Contains matches a case-sensitive substring: filter "01" keeps both "U001"
                    // and "0102".
                    if (!_dtUserInfo[i].UserID.Contains(txtUserID.Text.Trim()))
                    {
                        // Delete only marks the row; AcceptChanges then removes it, so Count drops
                        // and the next row moves into index i. That is why i is not advanced on
                        // this branch.
                        _dtUserInfo[i].Delete();
                        _dtUserInfo.AcceptChanges();
                    }
                    else
                    {
                        i++;
                    }
                }
                dgvUsersList.DataSource = _dtUserInfo;
            }
            else if (txtUserName.Text.Trim().Length > 0 && txtUserID.Text.Trim().Length <= 0)
            {
                for (int i = 0; i < _dtUserInfo.Count; )
                {
                    if (!_dtUserInfo[i].UserName.Contains(txtUserName.Text.Trim()))
                    {
                        _dtUserInfo[i].Delete();
                        _dtUserInfo.AcceptChanges();
                    }
                    else
                    {
                        i++;
                    }
                }
                dgvUsersList.DataSource = _dtUserInfo;
            }
            else
            {
                for (int i = 0; i < _dtUserInfo.Count; )
                {
                    // With both filters set, a row is removed only when it matches neither, so
                    // rows matching the ID or the name stay. With ID "A" and name "ab", the row
                    // ("B1", "cab") is kept.
                    if (!_dtUserInfo[i].UserID.Contains(txtUserID.Text.Trim()) && !_dtUserInfo[i].UserName.Contains(txtUserName.Text.Trim()))
                    {
                        _dtUserInfo[i].Delete();
                        _dtUserInfo.AcceptChanges();
                    }
                    else
                    {
                        i++;
                    }
                }
                dgvUsersList.DataSource = _dtUserInfo;
            }
        }
        //###########################################################################
        //Public interface
        //###########################################################################
        public string Menu1ID { get; set; }
    }
}
