/*
 * Lists program-to-screen assignments waiting to be dispatched, lets the user send or withdraw
 * them one selection at a time or all at once, and polls the database to move dispatched rows from
 * the wait grid into the sent grid. btnRefresh_Click builds a UNION query and hands it to dgvWait,
 * which was given GetRowInfoOfPage as its page callback; that callback loads each page into
 * _waitList. Bulk send and bulk cancel go through two WaitExchangeDataEx helpers whose page
 * callback, OnSelfGetPageTable, can drop screens with absent, invalid or expired GPRS records and
 * then writes the state changes as SQL. Rows submitted for sending are tracked in _tempList by
 * screen, section and program. timDefault_Tick reads their AuditState and moves rows reaching 6
 * into _waitList and rows reaching 5 into _sendList. m_SelfFlushSendState, checked under a lock on
 * dgvSend by the timer path, stops polling while a bulk send is writing rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Reflection.Emit;
using System.Threading;
using COM.Library;
using TORNEVIO.Bll;
using TORNEVIO.Common;
using TORNEVIO.Model;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// 审核发送－发送类
    /// </summary>
    public partial class SubmitConfig : COM.Control.Child
    {
        /// <summary>
        /// Bulk-send helper: it completes through OnCompleteSendAllProc and fetches its data
        /// through OnSelfGetPageTable; its twin below does the same for bulk cancel with
        /// OnCompleteCancelAllProc.
        /// </summary>
        private TORNEVIO.Common.WaitExchangeDataEx mWaitExchangeDataSendAllEx;
        private TORNEVIO.Common.WaitExchangeDataEx mWaitExchangeDataCancelAllEx;

        /// <summary>
        /// Web-service client and its security header; both are created in SubmitConfig_Load, so
        /// RunLoadData, RunSendSingleData and RunCancelSingleData can only run after the form has
        /// loaded.
        /// </summary>
        private TORNEVIO.BllService.BllService _client;
        private TORNEVIO.BllService.SecuritySoapHeader _header;

        /// <summary>
        /// 表示当前状态
        /// </summary>
        private Boolean m_SelfFlushSendState = false;
        /// <summary>
        /// 已发送明细表
        /// </summary>
		private TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable _sendList;
        /// <summary>
        /// 待发送明细表
        /// </summary>
		private TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable _waitList;
        /// <summary>
        /// Rows submitted for sending whose final state is still being polled, keyed by ScreenID,
        /// SectionID and ProgramID; the send methods create it lazily, GetRowInfoOfPage replaces it
        /// with an empty table on each page load, and the cancel and poll paths remove rows from
        /// it.
        /// </summary>
        private TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable _tempList;
        /// <summary>
        /// Rows of dgvWait that matched the last search, and the position of the next match to
        /// select; btnSearch_Click fills them and btnNext_Click walks them in a cycle.
        /// </summary>
        private List<DataGridViewRow> _Screen;
        private int _Index;

        /// <summary>
        /// Designer controls must exist before RegionEvent attaches handlers to them, so
        /// InitializeComponent runs first; both exchange helpers get this form as their owner and
        /// share the same page callback.
        /// </summary>
        public SubmitConfig()
        {
            InitializeComponent();

            RegionEvent();            

            mWaitExchangeDataSendAllEx = new TORNEVIO.Common.WaitExchangeDataEx(this,
                new DgCompleteProc(OnCompleteSendAllProc), null, null,
                new DgSelfGetPageTable(OnSelfGetPageTable));

            mWaitExchangeDataCancelAllEx = new TORNEVIO.Common.WaitExchangeDataEx(this,
                new DgCompleteProc(OnCompleteCancelAllProc), null, null,
                new DgSelfGetPageTable(OnSelfGetPageTable));            
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        static string EscapeSqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; Convert.ToString turns a null object into an empty string,
            // so a null value yields an empty literal rather than an exception.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 通过此方法获取页数据
        /// </summary>
        public DataSet OnSelfGetPageTable(string sInSql, Int32 iStartRowNo, Int32 iRowsCount, ref string ErrorInfo)
        {
            // Screen collects the distinct screen IDs of the fetched rows; once the GPRS check has
            // run it holds only the screens that failed it.
            List<int> Screen = new List<int>();
            StringBuilder Search = new StringBuilder();
            string sTableScreenPro = "";
            // First half of the UNION: assignments in AuditState 2 or 6 on screens whose GroupCode
            // begins with the logged-in user's group code, so a user also sees every subgroup
            // below it.
            sTableScreenPro = "select Z.* from ((select A.ProgramID AS ProgramID,A.ProgramName AS ProgramName,B.IPAddress AS IPAddress,A.AuditUser AS AuditUser,A.SubmitUser AS SubmitUser,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRSCODE,B.GPRS_STATE AS GPRSSTATE,C.ScreenID AS ScreenID,C.SectionID AS SectionID,C.AuditState AS AuditState,B.ScreenName AS ScreenName,A.Width AS Width,B.Height AS Height,B.GroupCode AS GroupCode,D.GroupName AS GroupName from M_Program A,M_Screen B,R_ScreenProgram C,M_GroupCode D " +
            "where (B.GroupCode like '" + EscapeSqlText(LoginUserInfo.getInstance().GroupCode) + "%') and B.ScreenID=C.ScreenID and C.AuditState in (2,6) and C.ProgramID=A.ProgramID and B.GroupCode=D.GroupCode)";
            sTableScreenPro += " union all ";
            // Second half: assignments in AuditState 1 whose submitting user has EditFlag 1 in
            // S_User; both halves project identical column lists so that UNION ALL can stack them
            // under the alias Z.
            sTableScreenPro += "(select A.ProgramID AS ProgramID,A.ProgramName AS ProgramName,B.IPAddress AS IPAddress,A.AuditUser AS AuditUser,A.SubmitUser AS SubmitUser,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRSCODE,B.GPRS_STATE AS GPRSSTATE,C.ScreenID AS ScreenID,C.SectionID AS SectionID,C.AuditState AS AuditState,B.ScreenName AS ScreenName,A.Width AS Width,B.Height AS Height,B.GroupCode AS GroupCode,D.GroupName AS GroupName from M_Program A,M_Screen B,R_ScreenProgram C,M_GroupCode D,S_User E " +
            "where (B.GroupCode like '" + EscapeSqlText(LoginUserInfo.getInstance().GroupCode) + "%') and B.ScreenID=C.ScreenID and (C.AuditState=1) and (A.SubmitUser=E.UserID) and (E.EditFlag=1) and C.ProgramID=A.ProgramID and B.GroupCode=D.GroupCode)) Z";
            string err = string.Empty;
            TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
            // The full result comes back as bytes and is turned into a DataSet; a null DataSet is
            // taken as failure and err, filled by the service, becomes the exception message.
            byte[] retBytes = SendService.ExceSQLBin(sTableScreenPro, ref err);
            DataSet ds = COM.Library.ConfigHelper.CovertBytesToDateSet(retBytes);
            if (ds == null)
            {
                throw new Exception(err);
            }
            DataTable d_table = ds.Tables[0];
            // When this application flag is set, screens without a valid, unexpired GPRS record
            // are removed from the table before anything is written.
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                Int32 i_ScreenVal;
                // Each distinct ScreenID is added once; IndexOf keeps duplicates out, because a
                // screen with several programs appears in several rows.
                foreach (DataRow dr in d_table.Rows)
                {
                    i_ScreenVal = Convert.ToInt32(dr["ScreenID"].ToString());

                    if (Screen.IndexOf(i_ScreenVal) < 0)
                    {
                        Screen.Add(i_ScreenVal);
                        if (Search.Length < 1)
                        {
                            Search.Append(i_ScreenVal.ToString());
                        }
                        else 
                        {
                            Search.Append("," + i_ScreenVal.ToString());
                        }                        
                    }
                }
                // Sorted ascending so it can be merged against the GPRS query below, which is
                // ordered by ScreenID.
                Screen.Sort();
                // The only asterisk in the query is the one in select Z.*, so this turns the whole
                // UNION into a subquery that returns just ScreenID for the IN clause below.
                sTableScreenPro = sTableScreenPro.Replace("*", "ScreenID");
                // Joins each listed screen to its T_GPRS record through GPRS_CODE; screens with no
                // matching record produce no row, which is how the merge below detects them.
                string s_table = "select AA.ScreenID AS ScreenID,AA.GPRS_CODE AS GPRS_CODE,BB.GPRS_VALID AS GPRS_VALID,BB.GPRS_EndTime AS GPRS_EndTime from M_Screen AA,T_GPRS BB where AA.ScreenID in (" + sTableScreenPro + ") and  AA.GPRS_CODE=BB.GPRS_ID order by AA.ScreenID";
                err = string.Empty;
                DataSet dataSet = SendService.ExceSQL(s_table, ref err);
                if (dataSet == null)
                {
                    throw new Exception(err);
                }
                DataTable dataTable = dataSet.Tables[0];
                // Expiry is compared against the server clock, not the local clock.
                DateTime dateTime = SendService.GetServerDateTime();
                Int32 index_Sql = 0;
                Int32 index_Al = 0;
                StringBuilder outScreenSb = new StringBuilder();

                // With no GPRS rows at all, every collected screen is reported as never having
                // come online, and all of them stay in Screen for removal.
                if (dataTable.Rows.Count <= 0)
                {
                    foreach (Int32 outVal in Screen)
                    {
                        outScreenSb.AppendLine("屏" + outVal.ToString() + "未上线过；");
                    }
                }
                else
                {
                    DataRow dataRow;
                    Int32 dbVal;
                    // Merge of two ascending sequences; a screen that passes is removed from
                    // Screen, so whatever is left at the end is the set to reject. Example: Screen
                    // [3,5,8], rows for 3 (valid) and 8 (expired): 3 matches and is removed,
                    // giving [5,8]; row 8 is greater than 5, so 5 is reported as never online; row
                    // 8 then matches 8, is reported as expired, and both indexes pass their ends,
                    // leaving [5,8] to reject.
                    while (index_Sql < dataTable.Rows.Count)
                    {
                        dataRow = dataTable.Rows[index_Sql];
                        dbVal = Convert.ToInt32(dataRow["ScreenID"].ToString());
                        while (index_Al < Screen.Count)
                        {
                            if (dbVal == Screen[index_Al])
                            {
                                // A null or non-True GPRS_VALID marks the screen invalid; it stays
                                // in Screen and both cursors advance.
                                if (dataRow["GPRS_VALID"] == null || !dataRow["GPRS_VALID"].ToString().Equals("True"))
                                {
                                    outScreenSb.AppendLine("屏" + dbVal.ToString() + "无效；");
                                    index_Sql++;
                                    index_Al++;
                                    break;
                                }
                                // An end time earlier than the server time marks the screen
                                // expired; it likewise stays in Screen.
                                if (Convert.ToDateTime(dataRow["GPRS_EndTime"].ToString()) < dateTime)
                                {
                                    outScreenSb.AppendLine("屏" + dbVal.ToString() + "已超有效期；");
                                    index_Sql++;
                                    index_Al++;
                                    break;
                                }
                                // index_Al is not advanced here because RemoveAt shifts the next
                                // screen into the current slot.
                                Screen.RemoveAt(index_Al);
                                index_Sql++;
                                break;
                            }
                            else if (dbVal > Screen[index_Al])
                            {
                                // The GPRS row has already passed this screen's ID, so the screen
                                // has no GPRS record at all.
                                outScreenSb.AppendLine("屏" + Screen[index_Al].ToString() + "未上线过；");
                                index_Al++;
                                break;
                            }
                            else
                            {
                                // The GPRS row belongs to a screen smaller than the current one;
                                // only the row cursor moves.
                                index_Sql++;
                                break;
                            }
                        }
                        // All screens have been consumed, so the remaining GPRS rows cannot match
                        // anything.
                        if (index_Al >= Screen.Count)
                        {
                            break;
                        }
                    }

                    // Screens beyond the last GPRS row have no record and are reported as never
                    // online.
                    while (index_Al < Screen.Count)
                    {
                        outScreenSb.AppendLine("屏" + Screen[index_Al].ToString() + "未上线过；");
                        index_Al++;
                    }
                }
                // Any screen still in Screen failed the check; its reasons are shown and its rows
                // are dropped from the data to be written.
                if (Screen.Count > 0)
                {
                    if (outScreenSb.Length > 0)
                    {
                        // This method may run off the UI thread, so the message goes through
                        // ShowThreadMessage, which posts it to the form.
                        ShowThreadMessage(outScreenSb.ToString());
                    }
                    index_Sql = 0;
                    // Removing a row shifts the next row into the same slot, so the index steps
                    // back once to examine that slot again.
                    for (; index_Sql < d_table.Rows.Count;index_Sql++ )
                    {
                        DataRow dataRow = d_table.Rows[index_Sql];
                        Int32 dbVal = Convert.ToInt32(dataRow["ScreenID"].ToString());
                        if (Screen.IndexOf(dbVal) >= 0)
                        {
                            d_table.Rows.Remove(dataRow);
                            index_Sql--;
                        }
                    }
                }
                // Only the GPRS result is disposed; ds is still needed for the write step and is
                // returned.
                dataSet.Dispose();
                
                
            }

            // The bulk-send helper is started with DELETE and the bulk-cancel helper with INSERT;
            // DELETE writes the send records and any other value withdraws them. Both paths
            // receive the table after the GPRS filter.
            if (sInSql.Equals("DELETE"))
            {
                RunSendAllData(new DoWorkEventArgs(ds.Tables[0]));
            }
            else
            {
                RunCancelAllData(new DoWorkEventArgs(ds.Tables[0]));
            }
            // The returned DataSet holds the rows that were actually processed.
            return ds;
        }

        /// <summary>
        /// 提交数据回调
        /// </summary>
        /// <param name="nDt">源数据表</param>
        public void OnCompleteSendAllProc(DataTable nDt)
        {
            // After a bulk operation the wait grid is reloaded by rerunning the refresh query.
            btnRefresh_Click(this, new EventArgs());
        }
        /// <summary>
        /// 提交数据回调
        /// </summary>
        /// <param name="nDt">源数据表</param>
        public void OnCompleteCancelAllProc(DataTable nDt)
        {
            btnRefresh_Click(this, new EventArgs());
        }

        public void ShowThreadMessage(string sMessage)
        {
            // BeginInvoke posts the call to the form's UI thread and returns at once, so a worker
            // thread never touches MessageBox directly.
            this.BeginInvoke(new DgMessageProc(OnShowThreadMessage), sMessage);
        }
        public void OnShowThreadMessage(string sMessage)
        {
            string sOutMessage = sMessage;
            // Long messages are cut to 200 characters plus an ellipsis so the box stays a
            // manageable size, for example a 350-character list of screens shows its first 200
            // characters.
            if (sMessage.Length > 200)
            {
                sOutMessage = sOutMessage.Substring(0, 200) + "...";
            }
            MessageBox.Show(sOutMessage);
        }

        /// <summary>
        /// Factory used to create the panel.
        /// </summary>
        public static SubmitConfig Create_SubmitConfig()
        {
            return new SubmitConfig();
        }

        #region 本地已处理的父窗口事件
        /// <summary>
        /// 重载事件
        /// </summary>
        void RegionEvent()
        {
            // Wires the form, button and timer events in code; dgvWait also receives
            // GetRowInfoOfPage as the source of its page data.
            this.Load += new EventHandler(SubmitConfig_Load);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            btnSendSingle.Click += new EventHandler(btnSendSingle_Click);
            btnSendAll.Click += new EventHandler(btnSendAll_Click);
            btnCancelSingle.Click += new EventHandler(btnCancelSingle_Click);
            btnCancelAll.Click += new EventHandler(btnCancelAll_Click);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            timDefault.Tick += new EventHandler(timDefault_Tick);

            dgvWait.SetSelfProcDataEvent(null, new DgSelfGetPageTable(GetRowInfoOfPage));
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        void SubmitConfig_Load(object sender, EventArgs e)
        {
            // The security code goes in a SOAP header that is attached to the client, so every
            // later BllService call carries it.
            _header = new TORNEVIO.BllService.SecuritySoapHeader();
            _header.SecurityCode = COM.Control.Base.SecurityCode;
            _client = new TORNEVIO.BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;

            // Layout and language setup run only after the client exists.
            FormatControl();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        void FormatControl()
        {
            LangHelper helper = new LangHelper();
            helper.SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            // In English mode the search-type items are replaced; index 0 is still screen and
            // index 1 is still program, which btnSearch_Click depends on.
            if (COM.Control.Base.AppLang == "EN")
            {
                cmbType.Items.Clear();
                cmbType.Items.AddRange(new object[] { "screen", "program" });
            }
            dgvWait.AutoGenerateColumns = false;
            dgvSend.AutoGenerateColumns = false;
            cmbType.SelectedIndex = 0;
            // Next stays disabled until a search finds at least one match.
            btnNext.Enabled = false;
            // Each combo-box column shows the Message text of an EnumInfo list while the grid cell
            // stores its Index value.
            FormatDeviceType(colDeviceTypeW, ScreenInfo.GetDeviceType());
            FormatDeviceType(colDeviceTypeS, ScreenInfo.GetDeviceType());
            FormatDeviceType(colGprsStateW, ScreenInfo.GetGPRS_STATE(COM.Control.Base.AppLang));
            FormatDeviceType(colAuditStateW, ScreenInfo.GetAuditState(COM.Control.Base.AppLang));
            FormatDeviceType(colAuditStateS, ScreenInfo.GetAuditState(COM.Control.Base.AppLang));
        }

        /// <summary>
        /// 设置列格式
        /// </summary>
        void FormatDeviceType(DataGridViewComboBoxColumn sender, List<EnumInfo> view)
        {
            // The display and value members are set before DataSource, so the column binds with
            // the right properties from the start.
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = view;
        }

        /// <summary>
        /// Builds a fixed Chinese list of audit states 0 to 7 with a blank entry under 99; under
        /// this list 2 is 审核通过, 5 发送成功, 6 发送失败 and 7 待发送.
        /// </summary>
        void FormatAuditState(DataGridViewComboBoxColumn sender)
        {
            List<EnumInfo> view = new List<EnumInfo>();
            view.Add(new EnumInfo(99,""));
            view.Add(new EnumInfo(0, "新建"));
            view.Add(new EnumInfo(1, "待审核"));
            view.Add(new EnumInfo(2, "审核通过"));
            view.Add(new EnumInfo(3, "审核失败"));
            view.Add(new EnumInfo(4, "发送中"));
            view.Add(new EnumInfo(5, "发送成功"));
            view.Add(new EnumInfo(6, "发送失败"));
            view.Add(new EnumInfo(7, "待发送"));
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = view;
        }
        #endregion

        #region 外部调用方法或事件
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="sInSql">SSQL语句</param>
        /// <param name="nStartRowNO">起始行</param>
        /// <param name="nRowCount">总共数</param>
        /// <param name="nErrorInfo">错误信息</param>
        DataSet GetRowInfoOfPage(string sInSql, Int32 nStartRowNO, Int32 nRowCount, ref string nErrorInfo)
        {            
            // Both tables are replaced on every page load, so rows tracked by earlier sends are no
            // longer polled after the grid pages or reloads.
            _waitList = new BllService.R_ScreenProgram.R_SendProgramDataTable();

            _tempList = new BllService.R_ScreenProgram.R_SendProgramDataTable();

            string err = string.Empty;
            TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
            DataSet ds = null;
            // A failed page fetch returns null and leaves nErrorInfo unchanged.
            ds = SendService.ExceSQLPage(sInSql, nStartRowNO, nRowCount, ref err);
            if (ds == null)
            {
                return ds;
            }
            // Rows are copied into the typed table through a DataReader, which matches the columns
            // by name.
            _waitList.Load(ds.Tables[0].CreateDataReader());
            ds.Dispose();
            // 显示数据量
            this.BeginInvoke(new DgCountProc(showAllCount), dgvWait.AllCount);            
            // The typed table is returned inside a new DataSet, so the grid binds to _waitList
            // itself, the same table the other handlers read.
            ds = new DataSet();
            ds.Tables.Add(_waitList);
            return ds;            
        }

        void showAllCount(int iAllCount)
        {
            // Runs on the UI thread through BeginInvoke; the sent list is emptied on a page load
            // unless a flush of it is in progress.
            tSP_RecordCount.Text = "记录数:" + iAllCount.ToString();
            if (_sendList != null && !m_SelfFlushSendState)
            {
                _sendList.Clear();
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        void btnRefresh_Click(object sender, EventArgs e)
        {
            // Builds the same UNION as OnSelfGetPageTable, so the bulk actions work on the rows
            // the grid shows.
            string s_table = "";
            s_table = "select Z.* from ((select A.ProgramID AS ProgramID,A.ProgramName AS ProgramName,B.IPAddress AS IPAddress,A.AuditUser AS AuditUser,A.SubmitUser AS SubmitUser,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRSCODE,B.GPRS_STATE AS GPRSSTATE,C.ScreenID AS ScreenID,C.SectionID AS SectionID,C.AuditState AS AuditState,B.ScreenName AS ScreenName,A.Width AS Width,B.Height AS Height,B.GroupCode AS GroupCode,D.GroupName AS GroupName from M_Program A,M_Screen B,R_ScreenProgram C,M_GroupCode D "
                    + "where (B.GroupCode like '" + EscapeSqlText(LoginUserInfo.getInstance().GroupCode) + "%') and B.ScreenID=C.ScreenID and C.AuditState in (2,6) and C.ProgramID=A.ProgramID and B.GroupCode=D.GroupCode)";
            s_table += " union all ";
            s_table += "(select A.ProgramID AS ProgramID,A.ProgramName AS ProgramName,B.IPAddress AS IPAddress,A.AuditUser AS AuditUser,A.SubmitUser AS SubmitUser,B.DeviceType AS DeviceType,B.GPRS_CODE AS GPRSCODE,B.GPRS_STATE AS GPRSSTATE,C.ScreenID AS ScreenID,C.SectionID AS SectionID,C.AuditState AS AuditState,B.ScreenName AS ScreenName,A.Width AS Width,B.Height AS Height,B.GroupCode AS GroupCode,D.GroupName AS GroupName from M_Program A,M_Screen B,R_ScreenProgram C,M_GroupCode D,S_User E "
                    + "where (B.GroupCode like '" + EscapeSqlText(LoginUserInfo.getInstance().GroupCode) + "%') and B.ScreenID=C.ScreenID and (C.AuditState=1) and (A.SubmitUser=E.UserID) and (E.EditFlag=1) and C.ProgramID=A.ProgramID and B.GroupCode=D.GroupCode)) Z";
            // Rows are ordered by GPRSSTATE descending before the query is handed to dgvWait.
            dgvWait.InitSQLStr(s_table + " order by GPRSSTATE desc");
        }

        /// <summary>
        /// Copies rows between tables whose columns are matched by name; a destination column
        /// missing from the source is left null. Example: destination columns A,B,C and source
        /// columns C,A give the map [1,-1,0], so each copied row gets A from source column 1, B
        /// null and C from source column 0.
        /// </summary>
        public void LoadDataSetEx(DataTable nSrc, DataTable nDec)
        {
            /*获取和表结构相对应的表列索引*/
            int[] ColIndex = new int[nDec.Columns.Count];
            for (int i = 0; i < nDec.Columns.Count; i++)
            {
                // IndexOf returns -1 for a missing column, and the check below relies on that.
                ColIndex[i] = nSrc.Columns.IndexOf(nDec.Columns[i].ColumnName);
            }
            /*合并数据集合*/
            object[] objs;
            foreach (DataRow row in nSrc.Rows)
            {
                objs = new object[ColIndex.Length];
                for (int i = 0; i < ColIndex.Length; i++)
                {
                    if(ColIndex[i]>=0)
                        objs[i] = row.ItemArray[ColIndex[i]];
                }
                // Rows.Add fills the values in destination column order and applies the
                // destination's constraints and defaults.
                nDec.Rows.Add(objs);
            }
        }
        #endregion

        #region 重用后台组件
        /// <summary>
        /// 初始化后台组件
        /// </summary>
        void FormatRunObject(ref BackgroundWorker backgroundWorker,
            bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            //检查该组件可报告进度,若无法报告进度,进度条无法显示进度
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress;
            //检查该组件是否可中途取消,若无法中途取消,进度条无法中途取消
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;
            //DoWork方法执行完成后，将调用RunWorkerCompleted方法。
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerObject_DoWork);
            //ProgressChanged方法调用进度条事件改变数据视图时,使用
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerObject_ProgressChanged);
            //RunWorkerCompleted方法用于 后台线程结束后,处理后续数据UI展示
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerObject_RunWorkerCompleted);
        }

        /// <summary>
        /// 独立线程类执行器-执行方法时的匹配处理
        /// </summary>
        void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument given to RunWorkerAsync is a control on this form; comparing by
            // reference picks the job it starts, and an unknown argument does nothing.
            if (e.Argument.Equals(btnRefresh))
            {
                RunLoadData(e);
            }
            else if (e.Argument.Equals(btnSendSingle))
            {
                RunSendSingleData(e);
            }
            else if (e.Argument.Equals(btnSendAll))
            {
                RunSendAllData(e);
            }
            else if (e.Argument.Equals(timDefault))
            {
                RunBackgroundQuery(e);
            }
            else if (e.Argument.Equals(btnCancelSingle))
            {
                RunCancelSingleData(e);
            }
            else if (e.Argument.Equals(btnCancelAll))
            {
                RunCancelAllData(e);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        void RunLoadData(DoWorkEventArgs e)
        {
            // Asks the service for programs in send state 2; the ref parameter gives back the
            // filled table.
            _waitList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();
            int? outRetVal = _client.SendConfigGetSendProgram(COM.Control.Base.UserID, COM.Control.Base.UserPWD, 2, ref _waitList); //发送状态 1;未发送/2.等提交发送/4.发送结果未知 
            // A negative result cancels the job; a null result falls through and is treated as
            // success.
            if (outRetVal < 0 && outRetVal != null)
            {
                e.Cancel = true;
                return;
            }
            (base.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(0);            
            if (_waitList.Count > 0)
            {
                int num;
                object[] objs;
                // Each row reports progress scaled to the dialog's maximum; with CurrentMax 100
                // and 4 rows the values are 25, 50, 75 and 100, and each report carries the row
                // index, the total and btnRefresh so ProgressChanged can route it.
                for (int index = 0; index < _waitList.Count; index++)
                {
                    //检查取消操作是否已启动,如果启动则立即退出线程
                    if ((base.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancellationPending)
                    {
                        // A cancel requested through Progress_CancelRun stops the loop before the
                        // next row.
                        e.Cancel = true;
                        return;
                    }
                    //计算进度位置
                    num = Convert.ToInt32(((float)(index + 1) * Convert.ToInt32((base.Tag as TORNEVIO.Control.fProgress).CurrentMax)) / (float)_waitList.Count);
                    // 初始化UI列表参数                    
                    objs = new object[] { index, _waitList.Count, btnRefresh };
                    // 提交UI视图改变
                    (base.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.ReportProgress(num, objs);
                    // 模拟处理事件
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// 发送单条记录
        /// </summary>
        void RunSendSingleData(DoWorkEventArgs e)
        {
            // The tracking table may not exist yet if no page has loaded.
            if (_tempList == null)
            {
                _tempList = new BllService.R_ScreenProgram.R_SendProgramDataTable();
            }
            // For each selected row two records are built: a T_Send record with Flag 0 from the
            // current user, and an R_ScreenProgram record with AuditState 7.
            BllService.R_ScreenProgram.R_ScreenProgramDataTable nWaitList = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();

            BllService.T_Send.T_SendDataTable nSendList = new BllService.T_Send.T_SendDataTable();
            // This reads dgvWait cells directly, so it works only on the UI thread;
            // btnSendSingle_Click calls it there, and the DoWorkEventArgs parameter is not read.
            foreach (DataGridViewRow row in dgvWait.SelectedRows)
            {
                Int32 iScreenID = Convert.ToInt32(row.Cells["colScreenIDW"].Value);
                String sScreenName = Convert.ToString(row.Cells["colScreenNameW"].Value);
                Int32 iSectionID = Convert.ToInt32(row.Cells["colSectionIDW"].Value);
                Int32 iProgramID = Convert.ToInt32(row.Cells["colProgramIDW"].Value);
                String sProgramName = Convert.ToString(row.Cells["colProgramNameW"].Value);
                Int32 iWidth = Convert.ToInt32(row.Cells["colWidthW"].Value);
                Int32 iHeight = Convert.ToInt32(row.Cells["colHeightW"].Value);
                Int32 iDeviceType = Convert.ToInt32(row.Cells["colDeviceTypeW"].Value);
                String sIPAddress = Convert.ToString(row.Cells["colIPAddressW"].Value);
                String sGprsCode = Convert.ToString(row.Cells["colGprsCodeW"].Value);
                Int32 iAuditState = Convert.ToInt32(row.Cells["colAuditStateW"].Value);
                String sSubmitUser = Convert.ToString(row.Cells["colSubmitUserW"].Value);
                String sAuditUser = Convert.ToString(row.Cells["colAuditUserW"].Value);

                BllService.T_Send.T_SendRow dtSendRow = (BllService.T_Send.T_SendRow)nSendList.NewT_SendRow();
                dtSendRow.ScreenID = iScreenID;
                dtSendRow.SectionID = iSectionID;
                dtSendRow.ProgramID = iProgramID;
                dtSendRow.SetCommandNull();
                dtSendRow.SetSendRankNull();
                dtSendRow.SetAuditUserNull();
                dtSendRow.AuditUser = sAuditUser;
                dtSendRow.SendUser = COM.Control.Base.UserID;
                dtSendRow.Flag = 0;
                nSendList.AddT_SendRow(dtSendRow);

                BllService.R_ScreenProgram.R_ScreenProgramRow drSPrr = (BllService.R_ScreenProgram.R_ScreenProgramRow)nWaitList.NewR_ScreenProgramRow();
                drSPrr.ScreenID = iScreenID;
                drSPrr.SectionID = iSectionID;
                drSPrr.ProgramID = iProgramID;
                drSPrr.AuditState = 7;
                nWaitList.AddR_ScreenProgramRow(drSPrr);

                // Only untracked keys are added, so sending the same assignment twice does not add
                // a duplicate key to _tempList.
                if (this._tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID) == null)
                {
                    BllService.R_ScreenProgram.R_SendProgramRow drRow = _tempList.NewR_SendProgramRow();
                    drRow.ScreenID = iScreenID;
                    drRow.ScreenName = sScreenName;
                    drRow.SectionID = iSectionID;
                    drRow.ProgramID = iProgramID;
                    drRow.ProgramName = sProgramName;
                    drRow.Width = iWidth;
                    drRow.Height = iHeight;
                    drRow.DeviceType = iDeviceType;
                    drRow.IPAddress = sIPAddress;
                    drRow.GPRS_CODE = sGprsCode;
                    // The tracked copy starts at state 7, the same value written to
                    // R_ScreenProgram, so the poll can later see it change to 5 or 6.
                    drRow.AuditState = drSPrr.AuditState;
                    drRow.SubmitUser = sSubmitUser;
                    drRow.AuditUser = sAuditUser;
                    this._tempList.AddR_SendProgramRow(drRow);
                }
            }
            // Both tables go to the service in one call.
            _client.SendConfigSetSendAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, nWaitList, nSendList); //状态0为未发送1为已通过2已撤消
        }

        /// <summary>
        /// 发送全部记录
        /// </summary>
        void RunSendAllData(DoWorkEventArgs e)
        {
            // Created here as well because bulk sends may run before any page has loaded.
            if (_tempList == null)
            {
                _tempList = new BllService.R_ScreenProgram.R_SendProgramDataTable();
            }
            // This path needs the table of rows to send as the argument; OnSelfGetPageTable
            // supplies the filtered result.
            if (e.Argument == null || (e.Argument as DataTable) == null)
            {
                throw new Exception("e.Argument is not DataTable");
            }

            // Turning the timer off and raising the flag keeps timDefault_Tick from polling
            // _tempList while rows are being added to it.
            if(!m_SelfFlushSendState)
            {
                timDefault.Enabled = false;
                m_SelfFlushSendState = true;
            }
            BllService.R_ScreenProgram.R_ScreenProgramDataTable nWaitList = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            BllService.T_Send.T_SendDataTable nSendList = new BllService.T_Send.T_SendDataTable();

            // Every row gets its own batch: an INSERT into T_Send and an UPDATE setting the
            // assignment to state 7.
            for (Int32 i_index=0;i_index<((DataTable)e.Argument).Rows.Count;i_index++)
            {
                DataRow dr = ((DataTable)e.Argument).Rows[i_index];
                Int32 iScreenID = Convert.ToInt32(dr["ScreenID"].ToString());
                String sScreenName = Convert.ToString(dr["ScreenName"].ToString());
                Int32 iSectionID = Convert.ToInt32(dr["SectionID"].ToString());
                Int32 iProgramID = Convert.ToInt32(dr["ProgramID"].ToString());
                String sProgramName = Convert.ToString(dr["ProgramName"].ToString());
                Int32 iWidth = Convert.ToInt32(dr["Width"].ToString());
                Int32 iHeight =Convert.ToInt32(dr["Height"].ToString());
                Int32 iDeviceType = Convert.ToInt32(dr["DeviceType"].ToString());
                String sIPAddress = Convert.ToString(dr["IPAddress"].ToString());
                // The query aliases this column GPRSCODE; the DataRow name indexer falls back to a
                // case-insensitive match, so GprsCode finds it.
                String sGprsCode =Convert.ToString(dr["GprsCode"].ToString());
                Int32 iAuditState = Convert.ToInt32(dr["AuditState"].ToString());
                String sSubmitUser = Convert.ToString(dr["SubmitUser"].ToString());
                String sAuditUser = Convert.ToString(dr["AuditUser"].ToString());

                BllService.T_Send.T_SendRow dtSendRow = (BllService.T_Send.T_SendRow)nSendList.NewT_SendRow();
                // Text values are escaped with EscapeSqlText; the IDs are Int32 and are written as
                // plain numbers.
                string strSql = "INSERT INTO T_Send(SCREENID,SECTIONID,PROGRAMID,AUDITUSER,SENDUSER,FLAG) values(" + iScreenID.ToString()
                    + "," + iSectionID.ToString() + "," + iProgramID.ToString() + ",'" + EscapeSqlText(sAuditUser) + "','" + EscapeSqlText(COM.Control.Base.UserID) + "',0);";
                strSql += "UPDATE R_ScreenProgram SET AUDITSTATE=7 WHERE SCREENID=" + iScreenID.ToString()
                    + " AND SECTIONID=" + iSectionID.ToString()
                    + " AND PROGRAMID=" + iProgramID.ToString();

                // Already tracked assignments are not added again.
                if (_tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID) == null)
                {
                    BllService.R_ScreenProgram.R_SendProgramRow drRow = _tempList.NewR_SendProgramRow();
                    drRow.ScreenID = iScreenID;
                    drRow.ScreenName = sScreenName;
                    drRow.SectionID = iSectionID;
                    drRow.ProgramID = iProgramID;
                    drRow.ProgramName = sProgramName;
                    drRow.Width = iWidth;
                    drRow.Height = iHeight;
                    drRow.DeviceType = iDeviceType;
                    drRow.IPAddress = sIPAddress;
                    drRow.GPRS_CODE = sGprsCode;
                    drRow.AuditState = 7;
                    drRow.SubmitUser = sSubmitUser;
                    drRow.AuditUser = sAuditUser;
                    this._tempList.AddR_SendProgramRow(drRow);
                }
                string sErrorInfo=string.Empty;
                TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
                // One round trip per row; a null result stops the loop with an exception after the
                // timer and flag are restored, so a failure does not leave polling switched off.
                DataSet ds = SendService.ExceSQLEx(strSql, ref sErrorInfo);
                if (ds == null)
                {
                    timDefault.Enabled = true;
                    m_SelfFlushSendState = false;
                    throw new Exception(sErrorInfo);
                }
            }
            // Polling resumes once every row has been written.
            if (m_SelfFlushSendState)
            {
                timDefault.Enabled = true;
                m_SelfFlushSendState = false;
            }
        }

        /// <summary>
        /// 取消指定节目
        /// </summary>
        void RunCancelSingleData(DoWorkEventArgs e)
        {
            // Each selected row becomes an R_ScreenProgram record set back to AuditState 1.
            BllService.R_ScreenProgram.R_ScreenProgramDataTable nWaitList = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (DataGridViewRow row in dgvWait.SelectedRows)
            {
                Int32 iScreenID = Convert.ToInt32(row.Cells["colScreenIDW"].Value);
                Int32 iSectionID = Convert.ToInt32(row.Cells["colSectionIDW"].Value);
                Int32 iProgramID = Convert.ToInt32(row.Cells["colProgramIDW"].Value);

                BllService.R_ScreenProgram.R_ScreenProgramRow drSPrr = (BllService.R_ScreenProgram.R_ScreenProgramRow)nWaitList.NewR_ScreenProgramRow();
                drSPrr.ScreenID = iScreenID;
                drSPrr.SectionID = iSectionID;
                drSPrr.ProgramID = iProgramID;
                drSPrr.AuditState = 1;
                nWaitList.AddR_ScreenProgramRow(drSPrr);

                // A withdrawn assignment is removed from _tempList so the timer stops polling it.
                if (this._tempList != null && this._tempList.Count > 0)
                {
                    BllService.R_ScreenProgram.R_SendProgramRow drRow = this._tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                    if (drRow != null)
                    {
                        this._tempList.Rows.Remove(drRow);
                    }
                }
            }
            // A null or negative result marks the job cancelled, which RunWorkerCompleted reports
            // with the SYS_ERROR message.
            int? result = _client.SendConfigSetCancelAll(COM.Control.Base.UserID, COM.Control.Base.UserPWD, nWaitList); //状态0为未发送1为已通过2已撤消
            if (result < 0 || result == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 取消所有节目
        /// </summary>
        void RunCancelAllData(DoWorkEventArgs e)
        {
            // The argument must be the table of rows to withdraw, as passed by OnSelfGetPageTable.
            if (e.Argument == null || (e.Argument as DataTable) == null)
            {
                throw new Exception("e.Argument is not DataTable");
            }
            // All updates are collected into one semicolon-separated batch, one UPDATE per row
            // that resets it to AuditState 1.
            StringBuilder execSql = new StringBuilder();
            foreach (DataRow dr in ((DataTable)e.Argument).Rows)
            {
                Int32 iScreenID = Convert.ToInt32(dr["ScreenID"].ToString());
                Int32 iSectionID = Convert.ToInt32(dr["SectionID"].ToString());
                Int32 iProgramID = Convert.ToInt32(dr["ProgramID"].ToString());

                execSql.Append("UPDATE R_ScreenProgram SET AUDITSTATE=1 WHERE SCREENID=" + iScreenID.ToString()
                    + " AND SECTIONID=" + iSectionID.ToString()
                    + " AND PROGRAMID=" + iProgramID.ToString() + ";");

                // Withdrawn rows stop being tracked for polling.
                if (this._tempList != null && this._tempList.Count > 0)
                {
                    BllService.R_ScreenProgram.R_SendProgramRow drRow = this._tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                    if (drRow != null)
                    {
                        this._tempList.Rows.Remove(drRow);
                    }
                }
            }
            string err = string.Empty;
            TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
            DataSet ds = null;
            // More than 1000 rows are sent as bytes through the binary endpoint; smaller batches
            // are sent as text.
            if (((DataTable)e.Argument).Rows.Count > 1000)
            {
                ds = COM.Library.ConfigHelper.CovertBytesToDateSet(SendService.ExceSQLExBin(COM.Library.ConfigHelper.CovertStringToBytes(execSql.ToString()), ref err));
            }
            else 
            {                
                ds = SendService.ExceSQLEx(execSql.ToString(), ref err);
            }
            // A null DataSet means the batch failed; err carries the service's message.
            if (ds == null)
            {                
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Polls the state of tracked rows for the DoWork path; it shares the dgvSend lock and
        /// m_SelfFlushSendState with timDefault_Tick, so the two never run a poll at the same time.
        /// </summary>
        void RunBackgroundQuery(DoWorkEventArgs e)
        {
            lock (dgvSend)
            {
                if (!m_SelfFlushSendState)
                {
                    if (_tempList != null && _tempList.Rows.Count > 0)
                    {
                        string sConSql = string.Empty;
                        foreach (DataRow dataRow in _tempList.Rows)
                        {
                            if (sConSql == string.Empty)
                            {
                                // Builds an OR of exact key matches, one parenthesised term per
                                // tracked row.
                                sConSql = "(ScreenID=" + dataRow["ScreenID"].ToString()
                                    +" and SectionID=" + dataRow["SectionID"].ToString() 
                                    + " and ProgramID=" + dataRow["ProgramID"].ToString() + ")";                            
                            }else
                            {
                                sConSql +=" or (ScreenID=" + dataRow["ScreenID"].ToString()
                                    +" and SectionID=" + dataRow["SectionID"].ToString() 
                                    + " and ProgramID=" + dataRow["ProgramID"].ToString() + ")";   
                            }

                        }
                        // Raised before the query so that a timer tick arriving meanwhile skips
                        // its own poll.
                        m_SelfFlushSendState = true;
                        string err = string.Empty;
                        TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
                        string strSql = "select * from R_ScreenProgram where " + sConSql;
                        DataSet ds = SendService.ExceSQL(strSql,ref err);
                        if (ds == null)
                        {
                            // On failure the error is shown, and the flag is cleared so later
                            // polls can run.
                            MessageBox.Show(err);
                            m_SelfFlushSendState = false;
                            return;
                        }
                        if (_sendList == null)
                        {
                            _sendList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();
                        }
                        DataTable dt = ds.Tables[0];
                        foreach (DataRow r in dt.Rows)
                        {
                            // The direct casts require these columns to come back as int.
                            int iScreenID = (int)r["ScreenID"];
                            int iSectionID = (int)r["SectionID"];
                            int iProgramID = (int)r["ProgramID"];
                            int iAuditState = (int)r["nAuditState"];
                            BllService.R_ScreenProgram.R_SendProgramRow rowMonitor = this._tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                            if (rowMonitor != null)
                            {
                                // The polled state is copied onto the tracked row, and rows at
                                // state 5 leave _tempList.
                                rowMonitor.AuditState = iAuditState;
                                if (rowMonitor.AuditState == 5)
                                {
                                    this._tempList.Rows.Remove(rowMonitor);
                                    this._waitList.ImportRow(rowMonitor);
                                }
                                else
                                {
                                    if (rowMonitor.AuditState == 5)
                                    {
                                        this._tempList.Rows.Remove(rowMonitor);
                                        this._sendList.ImportRow(rowMonitor);
                                    }
                                }
                            }
                        }
                        // The flag is cleared only after _tempList has been updated.
                        ds.Dispose();
                        m_SelfFlushSendState = false;
                    }
                }
            }
        }
        #endregion

        #region 后台组件控制项ＵＩ

        /// <summary>
        /// 后台执行器执行过程中报告进度时的匹配处理
        /// </summary>
        void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report without user state is the one RunLoadData sends before its loop; it only
            // sets the dialog title.
            if (e.UserState == null)
            {
                (base.Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ...";
                return;
            }
            // User state layout: row index, total, source control, and for timer reports a fourth
            // element with the row values.
            object[] param = e.UserState as object[];
            int index = Convert.ToInt32(param[0]);
            int total = Convert.ToInt32(param[1]);
            if (param[2].Equals(btnRefresh))
            {
                RunLoadDataChanged(e.ProgressPercentage, index, total);
            }
            else if (param[2].Equals(timDefault))
            {
                // Timer reports carry the audit state as their percentage and the grid row as the
                // fourth element.
                RunBackgroundQueryChanged(e.ProgressPercentage, param[3]);
            }
        }

        /// <summary>
        /// 刷新数据的UI
        /// </summary>
        /// <param name="current"></param>
        /// <param name="index"></param>
        /// <param name="total"></param>
        void RunLoadDataChanged(int current, int index, int total)
        {
            (base.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", (index + 1), total);
            (base.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);
            // On the last row at 100 percent the bar is switched to block style.
            if (((index + 1) == total) && current == 100)
            {
                //设置进度条样式,全部为方块
                (base.Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }
            #region 加载行数据
            // Nullable typed columns are guarded with their IsXxxNull checks, so empty fields
            // become empty strings or null instead of throwing.
            int Screen = _waitList[index].ScreenID;
            string Name = _waitList[index].ScreenName;
            int Sec = _waitList[index].SectionID;
            int Prog = _waitList[index].ProgramID;
            string ProgName = _waitList[index].ProgramName;
            string Width = string.Empty;
            if (!_waitList[index].IsWidthNull())
            {
                Int32 _Width = _waitList[index].Width;
                Width = Convert.ToString(_Width);
            }
            string Height = string.Empty;
            if (!_waitList[index].IsHeightNull())
            {
                Int32 _Height = _waitList[index].Height;
                Height = Convert.ToString(_Height);
            }
            int? DevType = null;
            if (!_waitList[index].IsDeviceTypeNull())
            {
                DevType = _waitList[index].DeviceType;
            }
            string IPAddress = string.Empty;
            if (!_waitList[index].IsIPAddressNull())
            {
                IPAddress = _waitList[index].IPAddress;
            }
            string Gprs = string.Empty;
            if (!_waitList[index].IsGPRS_CODENull())
            {
                Gprs = _waitList[index].GPRS_CODE;
            }
            int? Audit = null;
            if (!_waitList[index].IsAuditStateNull())
            {
                Audit = _waitList[index].AuditState;
            }
            string SubUser = string.Empty;
            if (!_waitList[index].IsSubmitUserNull())
            {
                SubUser = _waitList[index].SubmitUser;
            }
            string AuditUser = string.Empty;
            if (!_waitList[index].IsAuditUserNull())
            {
                AuditUser = _waitList[index].AuditUser;
            }

            int gprsState = _waitList[index].GPRS_STATE;
            #endregion
            // The array order must match the column order of dgvWait, because Rows.Add fills the
            // cells by position.
            this.dgvWait.Rows.Add(new Object[] { Screen, Name, Sec, Prog, ProgName, Width, Height,
                DevType, IPAddress, Gprs, Audit, SubUser, AuditUser, gprsState });
        }

        void RunBackgroundQueryChanged(int auditState, object sender)
        {
            // The percentage argument carries an audit state here: 5 adds the row to the sent grid
            // and 6 puts it back in the wait grid.
            if (auditState == 5)
            {
                dgvSend.Rows.Add(sender as object[]);
            }
            else if (auditState == 6)
            {
                dgvWait.Rows.Add(sender as object[]);
            }
        }

        /// <summary>
        /// 后台组件线程运行后的匹配处理
        /// </summary>
        void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A non-null Tag marks a foreground operation; Tag holds either the progress dialog or
            // the button that started the job, and a null Tag means a background refresh of the
            // sent grid.
            if (base.Tag != null)
            {
                // The table bound to the wait grid, which the branches below edit.
                DataTable dt = (DataTable)dgvWait.DataSource;// 获取原始数据绑定数据表
                // When a progress dialog owns the job, it is only closed.
                if (this.Tag is TORNEVIO.Control.fProgress)
                {
                    (this.Tag as TORNEVIO.Control.fProgress).Close();
                }
                else if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message);
                }
                else if (e.Cancelled)
                {
                    new COM.Control.Message("SYS_ERROR", "TIT_ERROR", string.Empty).ShowDialog(this);
                }
                else if (this.Tag.Equals(btnSendSingle))
                {
                    // The bound rows behind the selection are collected first, then the grid is
                    // detached, the rows are removed and the table is bound again.
                    int count = this.dgvWait.SelectedRows.Count;
                    ArrayList dRows = new ArrayList();
                    while (count > 0)
                    {
                        count--;
                        dRows.Add(((DataRowView)this.dgvWait.SelectedRows[count].DataBoundItem).Row);
                    }
                    this.dgvWait.DataSource = null;
                    foreach (DataRow dtRow in dRows)
                    {
                        dt.Rows.Remove(dtRow);
                    }
                    this.dgvWait.DataSource = dt;
                }
                else if (this.Tag.Equals(btnSendAll))
                {
                    this.dgvWait.DataSource = null;
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                    dt.Rows.Clear();
                }
                else if (this.Tag.Equals(btnCancelSingle))
                {
                    // The same removal as for a single send, applied to the withdrawn rows.
                    int index = this.dgvWait.SelectedRows.Count;
                    ArrayList dRows = new ArrayList();
                    while (index > 0)
                    {
                        index--;
                        dRows.Add(((DataRowView)this.dgvWait.SelectedRows[index].DataBoundItem).Row);
                    }
                    this.dgvWait.DataSource = null;
                    foreach (DataRow dtRow in dRows)
                    {
                        dt.Rows.Remove(dtRow);
                    }
                    this.dgvWait.DataSource = dt;
                }
                else if (this.Tag.Equals(btnCancelAll))
                {
                    this.dgvWait.DataSource = null;
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                    dt.Rows.Clear();
                }
                dt = null;
                //回传。
                base.Tag = null;
            }
            else
            {
                // Background path: under the shared lock the sent grid is rebound to _sendList if
                // it shows another table, which is then disposed.
                lock(this.dgvSend)
                {
                    if (this.dgvSend.DataSource != this._sendList)
                    {
                        DataTable xx = (DataTable)this.dgvSend.DataSource;// 获取原始数据绑定数据表
                        dgvSend.DataSource = this._sendList;
                        if (xx != null)
                        {
                            xx.Dispose();
                        }
                    }
                }
            }

            // The record count follows the rows in _waitList, or is left blank when there is none.
            if (_waitList != null)
            {
                tSP_RecordCount.Text = "记录数:" + _waitList.Count.ToString();
            }
            else
            {
                tSP_RecordCount.Text = "记录数:";
            }
        }
        #endregion

        /// <summary>
        /// 取消任务-对应窗体页面关闭
        /// </summary>
        void Progress_CancelRun()
        {
            // With no operation in progress there is nothing to cancel.
            if (base.Tag == null)
            {
                return;
            }
            (base.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync();
        }

        /// <summary>
        /// 发送单条记录
        /// </summary>
        void btnSendSingle_Click(object sender, EventArgs e)
        {
            // Requires a selection and a Yes in the confirmation dialog before anything is sent.
            if (this.dgvWait.SelectedRows == null)
            {
                return;
            }
            if (this.dgvWait.SelectedRows.Count <= 0)
            {
                return;
            }
            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            #region
            // Same GPRS check as OnSelfGetPageTable, applied to the selected rows, with the ID
            // list built in Search used directly in the IN clause.
            if (AppInfo.getInstance().AppOfYBFlatFlage)
            {
                List<int> Screen = new List<int>();
                StringBuilder Search = new StringBuilder();
                foreach (DataGridViewRow r in dgvWait.SelectedRows)
                {
                    if (r.Selected)
                    {
                        int i_ScreenID = Convert.ToInt32(r.Cells["colScreenIDW"].Value);
                        if (Screen.IndexOf(i_ScreenID) < 0)
                        {
                            Screen.Add(i_ScreenID);
                            if (Search.Length < 1)
                            {
                                Search.Append(i_ScreenID.ToString());
                            }
                            else 
                            {
                                Search.Append("," + i_ScreenID.ToString());
                            }
                        }
                    }
                }
                Screen.Sort();
                // Ordered by ScreenID so the merge below can walk it alongside the sorted Screen
                // list.
                string s_table = "select A.ScreenID AS ScreenID,A.GPRS_CODE AS GPRS_CODE,B.GPRS_VALID AS GPRS_VALID,B.GPRS_EndTime AS GPRS_EndTime from M_Screen A,T_GPRS B where A.ScreenID in (" + Search.ToString() + ") and  A.GPRS_CODE=B.GPRS_ID order by A.ScreenID";
                string err = string.Empty;
                TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();                
                DataSet dataSet = SendService.ExceSQL(s_table, ref err);
                // A failed query shows the error and cancels the whole send.
                if (dataSet == null)
                {
                    MessageBox.Show(err);
                    return;
                }

                DataTable dataTable = dataSet.Tables[0];
                DateTime dateTime = SendService.GetServerDateTime();
                Int32 index_Sql = 0;
                Int32 index_Al = 0;
                StringBuilder outScreenSb = new StringBuilder();

                if (dataTable.Rows.Count <= 0)
                {
                    foreach (Int32 outVal in Screen)
                    {
                        outScreenSb.AppendLine("屏" + outVal.ToString() + "未上线过；");
                    }
                }
                else
                {
                    DataRow dataRow;
                    Int32 dbVal;
                    while (index_Sql < dataTable.Rows.Count)
                    {
                        dataRow = dataTable.Rows[index_Sql];
                        dbVal = Convert.ToInt32(dataRow["ScreenID"].ToString());
                        while (index_Al < Screen.Count)
                        {
                            if (dbVal == Screen[index_Al])
                            {
                                if (dataRow["GPRS_VALID"] == null || !dataRow["GPRS_VALID"].ToString().Equals("True"))
                                {
                                    outScreenSb.AppendLine("屏" + dbVal.ToString() + "无效；");
                                    index_Sql++;
                                    index_Al++;
                                    break;
                                }
                                if (Convert.ToDateTime(dataRow["GPRS_EndTime"].ToString()) < dateTime)
                                {
                                    outScreenSb.AppendLine("屏" + dbVal.ToString() + "已超有效期；");
                                    index_Sql++;
                                    index_Al++;
                                    break;
                                }
                                Screen.RemoveAt(index_Al);
                                index_Sql++;
                                break;
                            }
                            else if (dbVal > Screen[index_Al])
                            {
                                outScreenSb.AppendLine("屏" + Screen[index_Al].ToString() + "未上线过；");
                                index_Al++;
                                break;
                            }
                            else
                            {
                                index_Sql++;
                                break;
                            }
                        }
                        if (index_Al >= Screen.Count)
                        {
                            break;
                        }
                    }

                    while (index_Al < Screen.Count)
                    {
                        outScreenSb.AppendLine("屏" + Screen[index_Al].ToString() + "未上线过；");
                        index_Al++;
                    }
                }
                // Screens left in Screen failed the check; their reasons are shown and their rows
                // are taken out of the grid before sending.
                if (Screen.Count > 0)
                {
                    if (outScreenSb.Length > 0)
                    {
                        MessageBox.Show(outScreenSb.ToString());
                    }
                    index_Sql = 0;
                    // A removed row also leaves SelectedRows, so the index steps back to read the
                    // row that moved into its slot.
                    for (; index_Sql < dgvWait.SelectedRows.Count; index_Sql++)
                    {
                        DataGridViewRow dvRow = dgvWait.SelectedRows[index_Sql];
                        if (dvRow.Selected)
                        {
                            Int32 dbVal = Convert.ToInt32(dvRow.Cells["colScreenIDW"].Value);
                            if (Screen.IndexOf(dbVal) >= 0)
                            {
                                dgvWait.Rows.Remove(dvRow);
                                index_Sql--;
                            }
                        }
                    }
                }
                dataSet.Dispose();
            }
            #endregion
            // The send runs synchronously on the UI thread using the selection that remains after
            // the GPRS filter.
            RunSendSingleData(null);
            #region 处理抛出数据
            // The rows just sent are removed from the bound table; the grid is detached while they
            // are removed and then bound again.
            DataTable dt = (DataTable)dgvWait.DataSource;
            int count = this.dgvWait.SelectedRows.Count;
            ArrayList dRows = new ArrayList();
            while (count > 0)
            {
                count--;
                dRows.Add(((DataRowView)this.dgvWait.SelectedRows[count].DataBoundItem).Row);
            }
            this.dgvWait.DataSource = null;
            foreach (DataRow dtRow in dRows)
            {
                dt.Rows.Remove(dtRow);
            }
            this.dgvWait.DataSource = dt;
            #endregion
        }
        /// <summary>
        /// 发送全部记录
        /// </summary>
        void btnSendAll_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.Rows == null)
            {
                return;
            }
            if (this.dgvWait.Rows.Count <= 0)
            {
                return;
            }
            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            // Tag marks the bulk send as in progress.
            base.Tag = btnSendAll;
            // DELETE is the value OnSelfGetPageTable maps to sending; the remaining arguments go
            // to the helper unchanged.
            mWaitExchangeDataSendAllEx.AutoProcExchangeDataEx("DELETE", 1, 12);
            #region 处理抛出数据
            // The bound table is emptied in place while the binding is kept; OnCompleteSendAllProc
            // reloads it afterwards.
            DataTable dt = (DataTable)dgvWait.DataSource;
            dgvWait.DataSource = null;
            dt.Rows.Clear();
            dgvWait.DataSource = dt;
            #endregion
        }

        /// <summary>
        /// 取消选择记录
        /// </summary>
        void btnCancelSingle_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.SelectedRows == null)
            {
                return;
            }
            if (this.dgvWait.SelectedRows.Count <= 0)
            {
                return;
            }
            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            //调用启动
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            // A new worker is built for each click, so its handlers are attached exactly once.
            FormatRunObject(ref backgroundWorker, true, true);
            // btnCancelSingle as the argument selects RunCancelSingleData in DoWork.
            backgroundWorker.RunWorkerAsync(btnCancelSingle);
            // BackgroundWorker raises its completion on the UI thread only after this handler
            // returns, so Tag is already set when RunWorkerCompleted checks it.
            base.Tag = btnCancelSingle;
        }

        /// <summary>
        /// 取消全部记录
        /// </summary>
        void btnCancelAll_Click(object sender, EventArgs e)
        {
            if (this.dgvWait.Rows == null)
            {
                return;
            }
            if (this.dgvWait.Rows.Count <= 0)
            {
                return;
            }
            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }
            // Tag marks an operation in progress, with the same value btnSendAll_Click uses.
            base.Tag = btnSendAll;
            // Any value other than DELETE makes OnSelfGetPageTable withdraw the rows.
            mWaitExchangeDataCancelAllEx.AutoProcExchangeDataEx("INSERT", 2, 22);
            #region 处理抛出数据
            DataTable dt = (DataTable)dgvWait.DataSource;// 获取原始数据绑定数据表
            dgvWait.DataSource = null;
            dt.Rows.Clear();
            dgvWait.DataSource = dt;
            #endregion
        }
        /// <summary>
        /// 按名称搜索指定屏或节目
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty or blank search term leaves the previous results untouched.
            if (this.txtName.Text.Trim().Length <= 0)
            {
                return;
            }
            _Screen = new List<DataGridViewRow>();
            _Index = 0;
            string name = string.Empty;
            // Index 0 of cmbType searches screen names and index 1 searches program names, in both
            // languages.
            if (cmbType.SelectedIndex == 0)
            {
                name = "colScreenNameW";
            }
            else
            {
                name = "colProgramNameW";
            }
            foreach (DataGridViewRow row in this.dgvWait.Rows)
            {
                // Case-insensitive substring match against the trimmed search text.
                if (row.Cells[name].Value.ToString().ToLower().IndexOf(this.txtName.Text.Trim().ToLower()) >= 0)
                {
                    _Screen.Add(row);
                }
            }
            if (_Screen.Count > 0)
            {
                btnNext.Enabled = true;               
                for (int i = 0; i < this.dgvWait.Rows.Count; i++)
                {
                    this.dgvWait.Rows[i].Selected = false; 
                }
                // The first match is selected and _Index moves to the next one; with matches in
                // grid rows 2, 7 and 9, row 2 is selected now and Next selects 7, then 9, then 2
                // again.
                int index = _Screen[_Index].Index;
                this.dgvWait.Rows[index].Selected = true;
                _Index++;
            }
            else
            {
                btnNext.Enabled = false;
            }
        }
        /// <summary>
        /// 生成下一条记录
        /// </summary>
        void btnNext_Click(object sender, EventArgs e)
        {
            // Matches whose rows have left the grid are dropped before moving on.
            _Screen.RemoveAll(r => r.DataGridView == null);
            if (_Screen.Count == 0)
            {
                return;
            }
            // Wraps to the first match after the last.
            if (_Index >= _Screen.Count)
            {
                _Index = 0;
            }
            for (int i = 0; i < this.dgvWait.Rows.Count; i++)
            {
                this.dgvWait.Rows[i].Selected = false;
            }
            int index = _Screen[_Index].Index;
           
            this.dgvWait.Rows[index].Selected = true;

            // Scrolls the selected row to the top of the visible area.
            dgvWait.SourceDataGridView.FirstDisplayedScrollingRowIndex = index;
            _Index++;
        }

        /// <summary>
        /// 已发送明细时执行
        /// </summary>
        void timDefault_Tick(object sender, EventArgs e)
        {
            // Nothing is tracked, so there is nothing to poll.
            if (_tempList == null)
            {
                return;
            }
            if (_tempList.Count <= 0)
            {
                return;
            }
            // The lock and flag keep this poll from overlapping RunBackgroundQuery or a running
            // bulk send.
            lock (dgvSend)
            {
                if (!m_SelfFlushSendState)
                {
                    // Raised at once so a reentrant tick, for example during the MessageBox below,
                    // skips its poll.
                    m_SelfFlushSendState = true;
                    if (_tempList != null && _tempList.Rows.Count > 0)
                    {
                        string sConSql = string.Empty;
                        foreach (DataRow r in _tempList.Rows)
                        {
                            if (sConSql == string.Empty)
                            {
                                sConSql = "(ScreenID=" + r["ScreenID"].ToString()
                                    + " and SectionID=" + r["SectionID"].ToString()
                                    + " and ProgramID=" + r["ProgramID"].ToString() + ")";
                            }
                            else
                            {
                                sConSql += " or (ScreenID=" + r["ScreenID"].ToString()
                                    + " and SectionID=" + r["SectionID"].ToString()
                                    + " and ProgramID=" + r["ProgramID"].ToString() + ")";
                            }

                        }
                        // Only rows already in a final state come back; for tracked keys (1,0,10)
                        // and (2,0,11) the condition reads AuditState in (5,6) and ((ScreenID=1
                        // and SectionID=0 and ProgramID=10) or (ScreenID=2 and SectionID=0 and
                        // ProgramID=11)).
                        sConSql = "AuditState in (5,6) and (" + sConSql + ")";
                        string err = string.Empty;
                        TORNEVIO.SendService.SendService SendService = new TORNEVIO.SendService.SendService();
                        string strSql = "select * from R_ScreenProgram where " + sConSql;
                        DataSet ds = SendService.ExceSQL(strSql,ref err);
                        // On failure the error is shown and the flag is cleared so the next tick
                        // can try again.
                        if (ds == null)
                        {
                            MessageBox.Show(err);
                            m_SelfFlushSendState = false;
                            return;
                        }
                        if (_sendList == null)
                        {
                            _sendList = new TORNEVIO.BllService.R_ScreenProgram.R_SendProgramDataTable();                            
                        }                        
                        DataTable dt = ds.Tables[0];
                        // The sent grid is detached while rows are moved into _sendList and is
                        // bound again below.
                        dgvSend.DataSource = null;
                        foreach (DataRow r in dt.Rows)
                        {
                            int iScreenID = (int)r["ScreenID"];
                            int iSectionID = (int)r["SectionID"];
                            int iProgramID = (int)r["ProgramID"];
                            int iAuditState = (int)r["AuditState"];
                            BllService.R_ScreenProgram.R_SendProgramRow rowMonitor = this._tempList.FindByScreenIDSectionIDProgramID(iScreenID, iSectionID, iProgramID);
                            if (rowMonitor != null)
                            {
                                rowMonitor.AuditState = iAuditState;
                                // State 6 copies the row back into _waitList and 5 copies it into
                                // _sendList; either way it is then removed from _tempList and no
                                // longer polled.
                                if (rowMonitor.AuditState == 6)
                                {
                                    _waitList.ImportRow(rowMonitor);
                                    this._tempList.Rows.Remove(rowMonitor);
                                }
                                else if (rowMonitor.AuditState == 5)
                                {
                                    _sendList.ImportRow(rowMonitor);
                                    this._tempList.Rows.Remove(rowMonitor);
                                }
                            }
                        }
                        ds.Dispose();
                        // Rebinds the sent grid to _sendList and disposes whatever table it showed
                        // before.
                        if (dgvSend.DataSource != _sendList )
                        {
                            dt = (DataTable)dgvSend.DataSource;// 获取原始数据绑定数据表
                            dgvSend.DataSource =_sendList;
                            if (dt != null)
                            {
                                dt.Dispose();
                            }
                        }
                    }
                    // Cleared on every path that reaches the end, including when _tempList became
                    // empty under the lock.
                    m_SelfFlushSendState = false;
                }
            }
        }

        /// <summary>
        /// 本页全选
        /// </summary>
        private void tSB_PageSelectAll_Click(object sender, EventArgs e)
        {
            // Select All is applied only when the wait grid has a bound source.
            if (dgvWait.DataSource != null)
            {
                dgvWait.SelectAll();
            }
        }
    }
}
