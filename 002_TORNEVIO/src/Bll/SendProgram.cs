/*
 * Loads screen/program rows from the SendService web service into a program list and lets the user
 * move checked rows into a send list and submit them as send or cancel requests. The two grids are
 * bound to two typed tables of the same shape, _dtMast and _dtCopy, and DataChange copies rows
 * between them by their ProgramID/ScreenID/SectionID key. Send and Cancel turn each checked
 * send-list row into a T_Send row, remove it locally and then post the batch to the service. The
 * service client and both tables are created in FomartControl on Load, so Load must run before any
 * button handler. A toolbar search walks the program list's matching rows with Next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORNEVIO.Common;
using TORNEVIO.Model;
using COM.Control;
using TORNEVIO.SendService;
using static TORNEVIO.SendService.M_Program;
using static TORNEVIO.SendService.T_Send;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// 发送内码列表
    /// </summary>
    public partial class SendProgram : Child
    {
        /// <summary>
        /// Created in FomartControl with _header attached, so every call carries Base.SecurityCode
        /// in its SOAP header.
        /// </summary>
        private SendService.SendService _client;
        private SecuritySoapHeader _header;

        /// <summary>
        /// Backs dgvMast; rows leave it when moved down and return when moved back up.
        /// </summary>
        private M_ProgramCMDDataTable _dtMast;
        /// <summary>
        /// Backs dgvSend; Send and Cancel only act on rows held here.
        /// </summary>
        private M_ProgramCMDDataTable _dtCopy;
        /// <summary>
        /// Never bound to a grid; it is passed by ref to SetSend and SetSendCancel, so the service
        /// may fill or replace it.
        /// </summary>
        private M_ProgramCMDDataTable _dtProgram;
        /// <summary>
        /// Replaced by a new empty table at the start of every Send or Cancel, so each request
        /// carries only that click's rows.
        /// </summary>
        private T_SendDataTable _dtSends;

        /// <summary>
        /// Search hits from dgvMast in grid order, with _Index as the position Next will select;
        /// both are reset by each non-empty search.
        /// </summary>
        private List<DataGridViewRow> _Screen;
        private int _Index;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SendProgram()
        {
            // RegionEvent wires handlers to controls built here, so it must come after
            // InitializeComponent.
            InitializeComponent();
            RegionEvent();
        }

        #region 控件事件

        /// <summary>
        /// 控件事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(Control_Load);
            btnRefAll.Click += new EventHandler(btnRefData_Click);
            btnSubSend1.Click += new EventHandler(btnSend_Click);
            btnCanSend1.Click += new EventHandler(btnCancel_Click);
            btnDown.Click += new EventHandler(btnDown_Click);
            btnUp.Click += new EventHandler(btnUp_Click);
            dgvMast.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvMast_CellMouseDoubleClick);
            dgvSend.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvSend_CellMouseDoubleClick);
            itemAllCheck.Click += new EventHandler(MenuRight_Click);
            itemAllCancel.Click += new EventHandler(MenuRight_Click);
            itemAllCheck1.Click += new EventHandler(MenuRight1_Click);
            itemAllCancel1.Click += new EventHandler(MenuRight1_Click);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            // Defaults the search to the first entry, which makes btnSearch match on screen name.
            cmbSearch.SelectedIndex = 0;
        }

        #endregion

        #region 控件初始化

        /// <summary>
        /// Runs once from Control_Load and builds all the state the handlers depend on: service
        /// client, tables and grid bindings.
        /// </summary>
        private void FomartControl()
        {
            //格式化控件
            FormatConfig();
            //多语言设置
            new COM.Library.LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            
            //语言类型为英文
            if (COM.Control.Base.AppLang == "EN")
            {
                // Clearing the items resets SelectedIndex to -1, so it is set back to 0 to keep
                // screen-name search as the default.
                cmbSearch.Items.Clear();
                cmbSearch.Items.AddRange(new object[] { "screen", "program" });
                cmbSearch.SelectedIndex = 0;
            }

            //设置网格邦定的数据类型
            dgvMast.AutoGenerateColumns = false;
            // Turned off before binding so the grids show only the designer's columns, which map
            // to table fields through DataPropertyName.
            dgvSend.AutoGenerateColumns = false;
            //初始化WEBSERVICE的访问权限
            _header = new SecuritySoapHeader();
            _header.SecurityCode = Base.SecurityCode;
            _client = new SendService.SendService();
            _client.SecuritySoapHeaderValue = _header;
            //初始化表
            _dtProgram = new M_ProgramCMDDataTable();
            _dtSends = new T_SendDataTable();
            //绑定节目表
            _dtMast = new M_ProgramCMDDataTable();
            dgvMast.DataSource = _dtMast;
            _dtCopy = new M_ProgramCMDDataTable();
            dgvSend.DataSource = _dtCopy;

            cobDeviceType.DisplayMember = "Message";
            cobDeviceType.ValueMember = "Index";
            // Both DeviceType combo columns translate the bound DeviceType value through the
            // Index/Message pairs from ScreenInfo.GetDeviceType, each with its own list.
            cobDeviceType.DataSource = ScreenInfo.GetDeviceType();
            cobDeviceType1.DisplayMember = "Message";
            cobDeviceType1.ValueMember = "Index";
            cobDeviceType1.DataSource = ScreenInfo.GetDeviceType();
        }

        #endregion

        #region 控件事件处理

        /// <summary>
        /// 界面横杠加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Load(object sender, EventArgs e)
        {
            //加载格式化
            FomartControl();
            //多语言设置
            new COM.Library.LangHelper().SetLanguage(this, Base.AppLang, Base.LangPath);
        }

        /// <summary>
        /// 数据刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefData_Click(object sender, EventArgs e)
        {
            // GetData always fills the field _dtMast; the service call passes it by ref and may
            // hand back a different table instance.
            GetData(ref _dtMast);
            // Rebinding makes dgvMast show whatever instance the service left in _dtMast.
            this.dgvMast.DataSource = this._dtMast;
            // The send list is emptied on refresh, as the reload brings its rows back to the
            // program list.
            this.dgvSend.DataSource = null;
            this._dtCopy.Clear();
        }

        /// <summary>
        /// 獲取數據
        /// </summary>
        /// <param name="dtView">實體DataTable</param>
        private void GetData(ref M_ProgramCMDDataTable dtView)
        {
            // Passes the field _dtMast directly, not dtView; the only caller passes _dtMast, so
            // both are the same here.
            this._client.GetScreen(ref _dtMast, Base.UserID, Base.UserPWD);
        }

        /// <summary>
        /// 發送列表向下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // The checked rows in the program list move to the send list.
            this.DataChange(dgvMast, dgvSend, true);
        }

        /// <summary>
        /// 發送列表向上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            this.DataChange(dgvSend, dgvMast, false);
        }

        /// <summary>
        /// 將選中的行在兩個列表間移動
        /// </summary>
        /// <param name="model1">來源網格</param>
        /// <param name="model2">目標網格</param>
        /// <param name="flag">true：節目列表移到發送列表；false：反向</param>
        private void DataChange(DataGridView model1, DataGridView model2, bool flag)
        {
            // Keys are gathered first and the rows moved afterwards, because deleting rows changes
            // the grid's row collection while it is being read.
            List<int[]> keys = new List<int[]>();
            foreach (DataGridViewRow row in model1.Rows)
            {
                // EditedFormattedValue also counts a checkbox the user is still editing, whose
                // value has not yet been committed to the cell.
                if (Convert.ToBoolean(row.Cells[0].EditedFormattedValue))
                {
                    M_ProgramCMDRow dataRow = (row.DataBoundItem as DataRowView).Row as M_ProgramCMDRow;
                    // Key order is ScreenID, ProgramID, SectionID; the Find calls below take
                    // ProgramID first, hence key[1], key[0], key[2].
                    keys.Add(new int[] { dataRow.ScreenID, dataRow.ProgramID, dataRow.SectionID });
                }
            }
            if (keys.Count > 0)
            {
                foreach (int[] key in keys)
                {
                    M_ProgramCMDRow drSource = null;
                    M_ProgramCMDRow drTarget = null;
                    if (flag)
                    {
                        drSource = _dtMast.FindByProgramIDScreenIDSectionID(key[1], key[0], key[2]);
                        // A new row is built from the target table, not moved, because a DataRow
                        // cannot belong to two tables.
                        drTarget = _dtCopy.NewM_ProgramCMDRow();
                    }
                    else
                    {
                        drSource = _dtCopy.FindByProgramIDScreenIDSectionID(key[1], key[0], key[2]);
                        drTarget = _dtMast.NewM_ProgramCMDRow();
                    }
                    drTarget.ProgramID = drSource.ProgramID;
                    drTarget.ProgramName = drSource.ProgramName;
                    drTarget.SectionID = drSource.SectionID;
                    drTarget.ScreenID = drSource.ScreenID;
                    drTarget.ScreenName = drSource.ScreenName;
                    drTarget.DeviceType = drSource.DeviceType;
                    // Nullable typed columns are set to null first and copied only when the source
                    // has a value, since reading a null typed column throws. Example: a source
                    // with no GPRS_CODE leaves the target's GPRS_CODE null.
                    drTarget.SetAuditUserNull();
                    if (!drSource.IsAuditUserNull())
                    {
                        drTarget.AuditUser = drSource.AuditUser;
                    }
                    drTarget.area = drSource.area;
                    drTarget.SetGPRS_CODENull();
                    if (!drSource.IsGPRS_CODENull())
                    {
                        drTarget.GPRS_CODE = drSource.GPRS_CODE;
                    }
                    drTarget.SetIPAddressNull();
                    if (!drSource.IsIPAddressNull())
                    {
                        drTarget.IPAddress = drSource.IPAddress;
                    }
                    if (flag)
                    {
                        _dtCopy.AddM_ProgramCMDRow(drTarget);
                    }
                    else
                    {
                        _dtMast.AddM_ProgramCMDRow(drTarget);
                    }
                    // Deleting takes the row out of the source grid's view: a row added locally is
                    // removed outright, one in any other state is marked Deleted.
                    drSource.Delete();
                }
                // Both grids are rebound here; after a refresh dgvSend is unbound until this line
                // runs.
                this.dgvMast.DataSource = this._dtMast;
                this.dgvSend.DataSource = this._dtCopy;
            }
        }

        private void dgvMast_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvSend_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            _dtSends = new T_SendDataTable();
            // The count is 0 right after a refresh and before any row is moved down, since dgvSend
            // then has no data source.
            if (dgvSend.Rows.Count > 0)
            {
                List<M_ProgramCMDRow> DeList = new List<M_ProgramCMDRow>();
                for (int i = 0; i < this.dgvSend.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvSend.Rows[i].Cells[0].EditedFormattedValue))
                    {
                        // ScreenID and ProgramID come from the grid cells by column name,
                        // SectionID from the bound row; together they form the key used to find
                        // the row in _dtCopy.
                        int ScreenID = Convert.ToInt32(dgvSend.Rows[i].Cells["colScreenID1"].Value);
                        int ProgramID = Convert.ToInt32(dgvSend.Rows[i].Cells["ColProgramID1"].Value);
                        int SectionID = ((M_ProgramCMDRow)((DataRowView)this.dgvSend.Rows[i].DataBoundItem).Row).SectionID;
                        M_ProgramCMDRow drRow = _dtCopy.FindByProgramIDScreenIDSectionID(ProgramID, ScreenID, SectionID);
                        T_SendRow drSend = _dtSends.NewT_SendRow();
                        drSend.ScreenID = drRow.ScreenID;
                        drSend.SectionID = drRow.SectionID;
                        drSend.ProgramID = drRow.ProgramID;
                        // Command and SendRank are left null; AuditUser is copied only when the
                        // program row has one.
                        drSend.SetCommandNull();
                        drSend.SetSendRankNull();
                        drSend.SetAuditUserNull();
                        if (!drRow.IsAuditUserNull())
                        {
                            drSend.AuditUser = drRow.AuditUser;
                        }
                        drSend.SendUser = Base.UserID;
                        // Each request row records the current user as sender and starts with Flag
                        // 0.
                        drSend.Flag = 0;
                        _dtSends.AddT_SendRow(drSend);
                        // Send marks the row with AuditState 7, Cancel uses 1; otherwise the two
                        // handlers build identical requests.
                        drRow.AuditState = 7;
                        DeList.Add(drRow);
                    }
                }
                // Rows are deleted after the loop so that dgvSend.Rows keeps its indices while the
                // loop reads them; they leave the send list before the service is called.
                foreach (M_ProgramCMDRow dr in DeList)
                {
                    dr.Delete();
                }
            }
            // With no checked rows, or an empty grid, the service is never called.
            if (_dtSends.Rows.Count > 0)
            {
                // Posts the batch through the shared client; _dtProgram goes along by ref.
                _client.SetSend(ref _dtSends, ref _dtProgram, Base.UserID, Base.UserPWD);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _dtSends = new T_SendDataTable();
            if (dgvSend.Rows.Count > 0)
            {
                List<M_ProgramCMDRow> DeList = new List<M_ProgramCMDRow>();
                for (int i = 0; i < this.dgvSend.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvSend.Rows[i].Cells[0].EditedFormattedValue))
                    {
                        int ScreenID = Convert.ToInt32(dgvSend.Rows[i].Cells["colScreenID1"].Value);
                        int ProgramID = Convert.ToInt32(dgvSend.Rows[i].Cells["ColProgramID1"].Value);
                        int SectionID = ((M_ProgramCMDRow)((DataRowView)this.dgvSend.Rows[i].DataBoundItem).Row).SectionID;
                        M_ProgramCMDRow drRow = _dtCopy.FindByProgramIDScreenIDSectionID(ProgramID, ScreenID, SectionID);
                        T_SendRow drSend = _dtSends.NewT_SendRow();
                        drSend.ScreenID = drRow.ScreenID;
                        drSend.SectionID = drRow.SectionID;
                        drSend.ProgramID = drRow.ProgramID;
                        drSend.SetCommandNull();
                        drSend.SetSendRankNull();
                        drSend.SetAuditUserNull();
                        if (!drRow.IsAuditUserNull())
                        {
                            drSend.AuditUser = drRow.AuditUser;
                        }
                        drSend.SendUser = Base.UserID;
                        drSend.Flag = 0;
                        _dtSends.AddT_SendRow(drSend);
                        // Same request as Send, but the row is marked with AuditState 1 and the
                        // batch goes to SetSendCancel.
                        drRow.AuditState = 1;
                        DeList.Add(drRow);
                    }
                }
                foreach (M_ProgramCMDRow dr in DeList)
                {
                    dr.Delete();
                }
            }
            if (_dtSends.Rows.Count > 0)
            {
                _client.SetSendCancel(ref _dtSends, ref _dtProgram, Base.UserID, Base.UserPWD);
            }
        }

        /// <summary>
        /// 右键菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuRight_Click(object sender, EventArgs e)
        {
            // Both menu items share this handler; the sender decides whether every row is checked
            // or unchecked.
            if (dgvMast.Rows.Count <= 0)
            {
                return;
            }

            if (sender is ToolStripMenuItem)
            {
                if (sender.Equals(itemAllCheck))
                {
                    this.SetGridCellIsCheck(dgvMast, true);
                }
                else if (sender.Equals(itemAllCancel))
                {
                    this.SetGridCellIsCheck(dgvMast, false);
                }
            }
        }

        /// <summary>
        /// 右键菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuRight1_Click(object sender, EventArgs e)
        {
            if (dgvSend.Rows.Count <= 0)
            {
                return;
            }

            if (sender is ToolStripMenuItem)
            {
                if (sender.Equals(itemAllCheck1))
                {
                    this.SetGridCellIsCheck1(dgvSend, true);
                }
                else if (sender.Equals(itemAllCancel1))
                {
                    this.SetGridCellIsCheck1(dgvSend, false);
                }
            }
        }

        /// <summary>
        /// 设置网格选中状态
        /// </summary>
        /// <param name="control"></param>
        /// <param name="isCheck"></param>
        private void SetGridCellIsCheck(DataGridView control, bool isCheck)
        {
            foreach (DataGridViewRow row in control.Rows)
            {
                // The column name is fixed, so this helper only works on dgvMast;
                // SetGridCellIsCheck1 does the same for dgvSend's check column.
                row.Cells["ColIsChecked"].Value = isCheck;
            }
        }

        /// <summary>
        /// 设置网格选中状态
        /// </summary>
        /// <param name="control"></param>
        /// <param name="isCheck"></param>
        private void SetGridCellIsCheck1(DataGridView control, bool isCheck)
        {
            foreach (DataGridViewRow row in control.Rows)
            {
                row.Cells["colIsChecked1"].Value = isCheck;
            }
        }
        /// <summary>
        /// 数据查询
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">参数集合</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty or blank search leaves the previous hits and Next position untouched.
            if (txtName.Text.Trim().Length == 0)
            {
                return;
            }

            this._Screen = new List<DataGridViewRow>();
            this._Index = 0;
            string cells = string.Empty;
            // Index 0 searches screen names and any other index searches program names, in both
            // the Chinese and the English item lists.
            if (cmbSearch.SelectedIndex == 0)
            {
                cells = "colScreenName";
            }
            else
            {
                cells = "ColProgramName";
            }
            foreach (DataGridViewRow ro in this.dgvMast.Rows)
            {
                // Case-insensitive substring match on the trimmed text; for example "hall" matches
                // a screen named "Main Hall".
                if (ro.Cells[cells].Value.ToString().ToLower().IndexOf(txtName.Text.Trim().ToLower()) >= 0)
                {
                    this._Screen.Add(ro);
                }
            }
            if (this._Screen.Count > 0)
            {
                btnNext.Enabled = true;
                for (int i = 0; i < dgvMast.Rows.Count; i++)
                {
                    dgvMast.Rows[i].Selected = false;
                }
                // The first hit is selected at once and _Index moves to 1, so Next continues from
                // the second hit.
                int inkIndex = this._Screen[this._Index].Index;
                dgvMast.Rows[inkIndex].Selected = true;
                this._Index++;
            }
            else
            {
                // With no hits Next stays disabled, as it is from the start, so it cannot run
                // before a search has filled _Screen.
                btnNext.Enabled = false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Drops hits whose row no longer belongs to a grid, such as rows detached when a move
            // or refresh rebinds dgvMast.
            this._Screen.RemoveAll(r => r.DataGridView == null);
            if (this._Screen.Count == 0)
            {
                return;
            }
            // Wraps to the first hit. Example: hits at rows 2, 5 and 9 are selected in the order 2
            // (search), 5, 9, then 2 again once _Index reaches 3.
            if (this._Index >= this._Screen.Count)
            {
                this._Index = 0;
            }
            for (int i = 0; i < dgvMast.Rows.Count; i++)
            {
                dgvMast.Rows[i].Selected = false;
            }
            int index = this._Screen[this._Index].Index;
            this.dgvMast.Rows[index].Selected = true;
            this._Index++;
        }

        #endregion
    }
}
