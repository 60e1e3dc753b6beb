/*
 * A WinForms child window listing R_ScreenProgram assignments still at AuditState 1 whose programs
 * were submitted by editors linked to the logged-in auditor in R_Edit_Audit_AssociateUser, letting
 * the auditor move them to AuditState 2 (Audit) or 3 (Cancel). Refresh hands a SQL string to the
 * paging grid dgvAudit, which has GetRowInfoOfPage registered as its page loader; each loaded page
 * replaces _dtInfo, which the preview buttons later search by key. Single audit or cancel runs on
 * a BackgroundWorker, with this.Tag holding the clicked button until RunWorkerCompleted removes
 * the handled rows. The All variants go through WaitExchangeDataEx helpers whose
 * OnSelfGetPageTable callback updates every pending row in one SQL script and then refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// 临时信息审核
    /// </summary>
    public partial class AuditConfig : COM.Control.Child
    {
        /// <summary>
        /// Native entry point in sun_view.dll taking a font name plus eleven style integers;
        /// GetRowInfoOfPage feeds it the fields of one M_AutoFitRule row.
        /// </summary>
        [DllImport("sun_view.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int AutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Win32 SendMessage, used here only to deliver WM_COPYDATA to a preview window; the window
        /// handle is passed as an int, matching Preview_handle and handle1.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        private static extern int SendMessage(int hWnd, // handle to destination window 
            int Msg, // message
            IntPtr wParam, // first message parameter
            IntPtr lParam // second message parameter 
            );

        /// <summary>
        /// Opens the sun_view.dll preview for one program; btnPreview_Click passes the program ID
        /// as text, then width, height, screen type, the constant 1 and device type.
        /// </summary>
        [DllImport("sun_view.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int ShowPreviewForm(string advid, int pw, int ph, int pc, int pp,int pcard);

        /// <summary>
        /// sun_edshow.dll counterpart of AutotextFit with the same twelve parameters; it receives
        /// the same rule values so both native libraries share one setting.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int DymaticAutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Given this form's window handle; FormatControl calls it during Load, once the handle
        /// exists.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int Createshow(IntPtr apphandle);

        /// <summary>
        /// Returns a window handle that btnPreview1_Click stores in handle1 and then sends the
        /// WM_COPYDATA message to.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int Createshowform(int languageid,IntPtr apphandle, string path);

        /// <summary>
        /// sun_edshow.dll preview call; like ShowPreviewForm but with an extra template ID, which
        /// btnPreview1_Click passes as an empty string.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int ShowDymaticForm(string advid, string tempid, int pw, int ph, int pc, int pp, int pcard);

        /// <summary>
        /// Managed mirror of the Win32 COPYDATASTRUCT; sequential layout keeps the field order
        /// dwData, cbData, lpData that WM_COPYDATA receivers read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Integer tag the receiver reads; both preview buttons set it to 101.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// Byte count of the buffer at lpData.
            /// </summary>
            public int cbData;
            /// <summary>
            /// Unmanaged buffer holding the copied bytes; the sender allocates and frees it around
            /// SendMessage.
            /// </summary>
            public IntPtr lpData;
        }


        /// <summary>
        /// Win32 message number for WM_COPYDATA.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        /// <summary>
        /// Web-service client and its security header, both built in AuditConfig_Load; the single
        /// audit and cancel paths call through _client, so they need Load to have run first.
        /// </summary>
        private BllService.BllService _client;
        private BllService.SecuritySoapHeader _header;
        /// <summary>
        /// Typed table for the page currently shown in dgvAudit, rebuilt by every GetRowInfoOfPage
        /// call; preview lookups and RunLoadDataChanged read from it.
        /// </summary>
        private BllService.M_Program.M_ProgramInfoDataTable _dtInfo;
        /// <summary>
        /// Auto-fit rule table, loaded on the first GetRowInfoOfPage call; once non-null it is
        /// never reloaded, so the native rule is set once per form.
        /// </summary>
        private BllService.M_AutoFitRule.M_AutoFitRuleDataTable _dtFit;

        /// <summary>
        /// Search state: _Screen holds the grid rows that matched the last search and _Index is the
        /// position of the next match btnNext_Click will select.
        /// </summary>
        private List<DataGridViewRow> _Screen;
        private int _Index;

        /// <summary>
        /// Helpers for the All operations; both share OnSelfGetPageTable as their data callback and
        /// differ only in the completion callback and the string passed to AutoProcExchangeDataEx.
        /// </summary>
        TORNEVIO.Common.WaitExchangeDataEx mWaitExchangeDataAuditAllEx;
        TORNEVIO.Common.WaitExchangeDataEx mWaitExchangeDataCancelAllEx;

        /// <summary>
        /// Handle returned by Createshowform in btnPreview1_Click; WM_COPYDATA goes to it.
        /// </summary>
        int handle1;

        /// <summary>
        /// Controls must exist before RegionEvent attaches handlers to them, so InitializeComponent
        /// comes first.
        /// </summary>
        public AuditConfig()
        {
            InitializeComponent();

            RegionEvent();

            // OnSelfGetPageTable goes in the last constructor argument of both helpers; each
            // helper's completion callback triggers a refresh.
            mWaitExchangeDataAuditAllEx = new TORNEVIO.Common.WaitExchangeDataEx(this, OnCompleteAuditAllProc, null, null, OnSelfGetPageTable);
            mWaitExchangeDataCancelAllEx = new TORNEVIO.Common.WaitExchangeDataEx(this, OnCompleteCancelAllProc, null, null, OnSelfGetPageTable);

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Callback for both All helpers: the paging arguments are not used; it re-queries every
        /// pending row (only ProgramID, ScreenID and SectionID) for the current auditor, then runs
        /// the update inline. An sInSql of "DELETE", which AuditAllButton_Click passes, sets
        /// AuditState 2; any other value, such as the "INSERT" from CancelAllButton_Click, sets
        /// AuditState 3.
        /// </summary>
        public DataSet OnSelfGetPageTable(string sInSql, int iStartRowNo, int iRowsCount, ref string ErrorInfo)
        {
            string ProcName = string.Empty;
            ProcName = "select A.ProgramID AS ProgramID,B.ScreenID AS ScreenID,B.SectionID AS SectionID from M_Program A,R_ScreenProgram B,M_Screen C,M_GroupCode D where (A.SubmitUser in (select EditUserID from R_Edit_Audit_AssociateUser where AuditUserID='" + EscapeSqlValue(LoginUserID) + "')) and A.ProgramID=B.ProgramID and (B.AuditState = 1) and B.ScreenID=C.ScreenID and C.GroupCode=D.GroupCode order by ScreenID,SectionID";
            string strErr = string.Empty;
            TORNEVIO.SendService.SendService service = new TORNEVIO.SendService.SendService();
            // The query result comes back as bytes and is converted to a DataSet; a null result
            // means failure, and strErr carries the server's message.
            DataSet dst = COM.Library.ConfigHelper.CovertBytesToDateSet(service.ExceSQLBin(ProcName, ref strErr));
            if (dst == null)
            {
                throw new Exception(strErr);
            }
            if (sInSql.Equals("DELETE"))
            {
                // The update helpers expect a DataTable in DoWorkEventArgs.Argument, so the
                // query's first table is wrapped in a new DoWorkEventArgs rather than going
                // through a BackgroundWorker.
                RunAuditAllData(new DoWorkEventArgs(dst.Tables[0]));
            }
            else
            {
                RunCancelAllData(new DoWorkEventArgs(dst.Tables[0]));
            }
            return dst;
        }

        /// <summary>
        /// Both completion callbacks ignore the table they receive and rerun the refresh query, so
        /// the grid reloads only the rows still at AuditState 1.
        /// </summary>
        public void OnCompleteAuditAllProc(DataTable nDt)
        {
            btnRefresh_Click(this, new EventArgs());
        }

        public void OnCompleteCancelAllProc(DataTable nDt)
        {
            btnRefresh_Click(this, new EventArgs());
        }

        public static AuditConfig Create_AuditConfig()
        {
            AuditConfig xfrmAuditConfig = new AuditConfig();
            return xfrmAuditConfig;
        }

        /// <summary>
        /// Wires every toolbar and form event in code; tSB_PageSelectAll is the exception and is
        /// wired in the designer.
        /// </summary>
        private void RegionEvent()
        {
            this.Load += AuditConfig_Load;
            this.FormClosing += new FormClosingEventHandler(AuditConfig_FormClosing);

            btnRefresh.Click += btnRefresh_Click;

            btnAuditSingle.Click += AuditButton_Click;
            btnAuditAll.Click += AuditAllButton_Click;
            btnCancelSingle.Click += CancelButton_Click;
            btnCancelAll.Click += CancelAllButton_Click;
            btnSearch.Click += btnSearch_Click;
            btnNext.Click += btnNext_Click;
            btnPreview.Click += new EventHandler(btnPreview_Click);
            btnPreview1.Click += new EventHandler(btnPreview1_Click);

            // Registers GetRowInfoOfPage as the grid's data callback; the first argument is null.
            dgvAudit.SetSelfProcDataEvent(null, GetRowInfoOfPage);
        }

        private void AuditConfig_Load(object sender, EventArgs e)
        {
            // The security code is copied into a SOAP header attached to every _client call.
            _header = new BllService.SecuritySoapHeader { SecurityCode = COM.Control.Base.SecurityCode };
            _client = new BllService.BllService { SecuritySoapHeaderValue = _header };

            FormatControl();
        }

        private void FormatControl()
        {
            // Applies the language resources before the combo items are replaced, so with AppLang
            // "EN" the Chinese designer items become "screen" and "program".
            new COM.Library.LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
            if(COM.Control.Base.AppLang=="EN")
            {
                cmbType.Items.Clear();
                cmbType.Items.AddRange(new object[] { "screen", "program" });
            }
            // Index 0 makes btnSearch_Click match on screen name; index 1 matches on program name.
            cmbType.SelectedIndex = 0;
            btnNext.Enabled = false;

            // With auto-generation off, only the designer columns appear, each bound to a result
            // column by DataPropertyName.
            dgvAudit.AutoGenerateColumns = false;

            FormatScreenType(this.colScreenType);
            Createshow(this.Handle);
        }

        /// <summary>
        /// Binds the ScreenType combo column to the list from Model.ScreenInfo.GetScreenType, so a
        /// stored Index value is shown as its Message text.
        /// </summary>
        private void FormatScreenType(DataGridViewComboBoxColumn sender)
        {
            sender.DisplayMember = "Message";
            sender.ValueMember = "Index";
            sender.DataSource = Model.ScreenInfo.GetScreenType();
        }

        /// <summary>
        /// Every worker created by the single buttons is wired to the same three handlers;
        /// BackgroundWorkerObject_DoWork tells the operations apart by RunWorkerAsync's argument.
        /// </summary>
        private void FormatRunObject(ref BackgroundWorker backgroundWorker, bool isWorkerReportsProgress, bool isWorkerSupportsCancellation)
        {
            backgroundWorker.WorkerReportsProgress = isWorkerReportsProgress; //允许反应进度  
            backgroundWorker.WorkerSupportsCancellation = isWorkerSupportsCancellation;//允许取消  
            backgroundWorker.DoWork += BackgroundWorkerObject_DoWork;
            backgroundWorker.ProgressChanged += BackgroundWorkerObject_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += BackgroundWorkerObject_RunWorkerCompleted;
        }

        /// <summary>
        /// Page loader for dgvAudit: it runs sInSql for the rows starting at nStartRowNO, nRowCount
        /// long, loads them into a new typed _dtInfo and returns a fresh DataSet holding only that
        /// table. A null service result is passed back unchanged.
        /// </summary>
        private DataSet GetRowInfoOfPage(string sInSql, int nStartRowNO, int nRowCount, ref string nErrorInfo)
        {
            string ProName = string.Empty;
            TORNEVIO.SendService.SendService service = new TORNEVIO.SendService.SendService();
            string strSql = string.Empty;
            DataSet ds = null;
            // Done once: the rule table is loaded and its last row is handed to both native
            // auto-fit functions with identical arguments.
            if(_dtFit == null)
            {
                _dtFit = new BllService.M_AutoFitRule.M_AutoFitRuleDataTable();
                strSql = "select * from M_AutoFitRule";
                ds = service.ExceSQL(strSql, ref ProName);
                if (ds == null)
                {
                    return ds;
                }

                _dtFit.Load(ds.Tables[0].CreateDataReader());
                ds.Dispose();

                // With several rules in M_AutoFitRule, the last row in the result order is the one
                // used.
                var fitRule = _dtFit.Rows[_dtFit.Rows.Count - 1] as BllService.M_AutoFitRule.M_AutoFitRuleRow;
                AutotextFit(fitRule.rule_font, fitRule.rule_height, fitRule.rule_color, fitRule.rule_fontbold, fitRule.rule_fontitalic, fitRule.rule_fontunderline, fitRule.rule_style1, fitRule.rule_speed1, fitRule.rule_stay1, fitRule.rule_style2, fitRule.rule_speed2, fitRule.rule_stay2);
                DymaticAutotextFit(fitRule.rule_font, fitRule.rule_height, fitRule.rule_color, fitRule.rule_fontbold, fitRule.rule_fontitalic, fitRule.rule_fontunderline, fitRule.rule_style1, fitRule.rule_speed1, fitRule.rule_stay1, fitRule.rule_style2, fitRule.rule_speed2, fitRule.rule_stay2);
            }

            // A new table on each call means _dtInfo only ever holds the page just loaded, so
            // preview lookups fail for rows from earlier pages.
            _dtInfo = new BllService.M_Program.M_ProgramInfoDataTable();

            ds = service.ExceSQLPage(sInSql, nStartRowNO, nRowCount, ref ProName);
            if (ds == null)
            {
                return ds;
            }
            // GroupCode and GroupName come from the refresh query's joins; the columns are added
            // to the typed table before Load so their values are kept and the GroupCode column can
            // bind to GroupName.
            _dtInfo.Columns.Add("GroupCode", typeof(String));
            _dtInfo.Columns.Add("GroupName", typeof(String));
            _dtInfo.Load(ds.Tables[0].CreateDataReader());
            ds.Dispose();
            // The typed table is placed in a new DataSet because the service's DataSet was
            // disposed just above.
            ds = new DataSet();
            ds.Tables.Add(_dtInfo);
            return ds;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Joins the program, its screen assignment, the screen and its group; only AuditState
            // 1 rows whose SubmitUser is an editor linked to LoginUserID are selected, ordered by
            // ScreenID then SectionID, which is the order rows appear in the grid.
            string sql = "select A.ProgramID AS ProgramID,A.ProgramName AS ProgramName,B.ScreenID AS ScreenID,B.SectionID AS SectionID,A.RegionTime AS RegionTime,A.UpdateTime AS UpdateTime,A.Width AS Width,A.Height AS Height,A.ScreenType AS ScreenType,A.PalyType AS PalyType,A.SubmitUser AS SubmitUser,A.SubmitTime AS SubmitTime,B.AuditState AS AuditState,A.Flag AS Flag,A.StartTime AS StartTime,A.EndTime AS EndTime,C.ScreenName AS ScreenName,A.DeviceType AS DeviceType,A.DataPackage AS DataPackage,C.GroupCode AS GroupCode,D.GroupName AS GroupName from M_Program A,R_ScreenProgram B,M_Screen C,M_GroupCode D where (A.SubmitUser in (select EditUserID from R_Edit_Audit_AssociateUser where AuditUserID='" + EscapeSqlValue(LoginUserID) + "')) and A.ProgramID=B.ProgramID and (B.AuditState = 1) and B.ScreenID=C.ScreenID and C.GroupCode=D.GroupCode order by ScreenID,SectionID";

            // The grid keeps this SQL and, through the registered callback, pages it through
            // GetRowInfoOfPage.
            dgvAudit.InitSQLStr(sql);
        }

        /// <summary>
        /// Nothing happens unless at least one row is selected and the user answers Yes in the
        /// SYS_UPDATE dialog.
        /// </summary>
        private void AuditButton_Click(object sender, EventArgs e)
        {
            if(this.dgvAudit.SelectedRows == null)
            {
                return;
            }
            if(this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            BackgroundWorker _backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref _backgroundWorker, true, true);
            // this.Tag keeps the clicked button until RunWorkerCompleted, which uses it to decide
            // which rows to remove; sender is also the worker argument that DoWork dispatches on.
            this.Tag = sender;
            _backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// Same flow as AuditButton_Click; the difference is the AuditState written by
        /// RunCancelSingleData.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.SelectedRows == null)
            {
                return;
            }
            if (this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            BackgroundWorker _backgroundWorker = new BackgroundWorker();
            FormatRunObject(ref _backgroundWorker, true, true);
            this.Tag = sender;
            _backgroundWorker.RunWorkerAsync(sender);
        }

        /// <summary>
        /// Needs a selection and a Yes answer like the single action, but it updates every pending
        /// row for this auditor, not only the selected ones.
        /// </summary>
        private void AuditAllButton_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.SelectedRows == null)
            {
                return;
            }
            if (this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // "DELETE" is the value OnSelfGetPageTable checks to choose audit over cancel; 1 and
            // 12 are passed as the start row and row count, which that callback does not use.
            mWaitExchangeDataAuditAllEx.AutoProcExchangeDataEx("DELETE", 1, 12);

            // Detaching DataSource before clearing the rows and reattaching it empties the grid in
            // one step rather than row by row.
            DataTable dt = (DataTable)this.dgvAudit.DataSource;
            this.dgvAudit.DataSource = null;
            dt.Rows.Clear();

            this.dgvAudit.DataSource = dt;
        }

        private void CancelAllButton_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.SelectedRows == null)
            {
                return;
            }
            if (this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }

            if (new COM.Control.Dialog("SYS_UPDATE", "TIT_MESSAGE").ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Any value other than "DELETE" makes OnSelfGetPageTable run the cancel update,
            // setting AuditState 3.
            mWaitExchangeDataCancelAllEx.AutoProcExchangeDataEx("INSERT", 1, 12);

            DataTable dt = (DataTable)this.dgvAudit.DataSource;
            this.dgvAudit.DataSource = null;
            dt.Rows.Clear();

            this.dgvAudit.DataSource = dt;
        }

        /// <summary>
        /// Runs on the worker thread and dispatches on the button given to RunWorkerAsync; in this
        /// class only the single Audit and Cancel handlers start a worker.
        /// </summary>
        private void BackgroundWorkerObject_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument.Equals(this.btnRefresh))
            {
                RunLoadData(e);
            }
            else if (e.Argument.Equals(this.btnAuditSingle))
            {
                RunAuditSingleData(e);
            }
            else if (e.Argument.Equals(this.btnAuditAll))
            {
                RunAuditAllData(e);
            }
            else if (e.Argument.Equals(this.btnCancelSingle))
            {
                RunCancelSingleData(e);
            }
            else if (e.Argument.Equals(this.btnCancelAll))
            {
                RunCancelAllData(e);
            }
        }

        private void RunLoadData(DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Builds an R_ScreenProgram row with AuditState 2 for each selected grid row, keyed by
        /// ScreenID, SectionID and ProgramID from the cells, then sends all rows in one
        /// AuditConfigSetAudit call with the user ID and password.
        /// </summary>
        private void RunAuditSingleData(DoWorkEventArgs e)
        {
            var dtAudit = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (System.Windows.Forms.DataGridViewRow item in this.dgvAudit.SelectedRows)
            {
                int screenId = Convert.ToInt32(item.Cells["colScreenID"].Value);
                int sectionId = Convert.ToInt32(item.Cells["colSectionID"].Value);
                int programId = Convert.ToInt32(item.Cells["colProgramID"].Value);
                var dr = dtAudit.NewR_ScreenProgramRow();
                dr.ScreenID = screenId;
                dr.SectionID = sectionId;
                dr.ProgramID = programId;
                dr.AuditState = 2;
                dtAudit.AddR_ScreenProgramRow(dr);
            }
            _client.AuditConfigSetAudit(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtAudit);
        }

        /// <summary>
        /// Turns each row of the table in e.Argument into one UPDATE that sets AuditState 2 for its
        /// ScreenID, SectionID and ProgramID, and joins them into one semicolon-separated script; a
        /// missing or non-DataTable argument throws.
        /// </summary>
        private void RunAuditAllData(DoWorkEventArgs e)
        {
            if ((e.Argument == null) || !(e.Argument is DataTable))
            {
                throw new Exception("e.Argument is not DataTable.");
            }
            StringBuilder sb = new StringBuilder();
            int screenId;
            int sectionId;
            int programId;
            foreach (DataRow item in ((DataTable)e.Argument).Rows)
            {
                // Keys are parsed back to int before being put into the SQL, so only digits and a
                // sign can enter the script.
                screenId = System.Convert.ToInt32(item["ScreenID"].ToString());
                sectionId = System.Convert.ToInt32(item["SectionID"].ToString());
                programId = System.Convert.ToInt32(item["ProgramID"].ToString());
                sb.Append( "UPDATE R_ScreenProgram SET AUDITSTATE=2 WHERE SCREENID=" + screenId.ToString() + " AND SECTIONID=" + sectionId.ToString() + " AND PROGRAMID=" + programId.ToString() + ";");
            }
            string strErr = string.Empty;
            TORNEVIO.SendService.SendService service = new TORNEVIO.SendService.SendService();
            DataSet dst = null;
            // Above 1000 rows the script goes as bytes through ExceSQLExBin and its result is
            // converted back; e.g. 1001 rows takes the byte path, while 1000 rows is sent as text
            // through ExceSQLEx.
            if (((DataTable)e.Argument).Rows.Count > 1000)
            {
                dst = COM.Library.ConfigHelper.CovertBytesToDateSet(service.ExceSQLExBin(COM.Library.ConfigHelper.CovertStringToBytes(sb.ToString()), ref strErr));
            }
            else
            {
                dst = service.ExceSQLEx(sb.ToString(), ref strErr);
            }
            // Either path gives null on failure; the exception carries strErr, and the callback's
            // caller is the one that sees it.
            if (dst == null)
            {
                throw new Exception(strErr);
            }
        }

        /// <summary>
        /// Same as RunAuditSingleData except that each row is written with AuditState 3.
        /// </summary>
        private void RunCancelSingleData(DoWorkEventArgs e)
        {
            var dtAudit = new BllService.R_ScreenProgram.R_ScreenProgramDataTable();
            foreach (System.Windows.Forms.DataGridViewRow item in this.dgvAudit.SelectedRows)
            {
                int screenId = Convert.ToInt32(item.Cells["colScreenID"].Value);
                int sectionId = Convert.ToInt32(item.Cells["colSectionID"].Value);
                int programId = Convert.ToInt32(item.Cells["colProgramID"].Value);
                var dr = dtAudit.NewR_ScreenProgramRow();
                dr.ScreenID = screenId;
                dr.SectionID = sectionId;
                dr.ProgramID = programId;
                dr.AuditState = 3;
                dtAudit.AddR_ScreenProgramRow(dr);
            }
            _client.AuditConfigSetAudit(COM.Control.Base.UserID, COM.Control.Base.UserPWD, dtAudit);
        }

        /// <summary>
        /// Same as RunAuditAllData, including the 1000-row switch, but each UPDATE sets AuditState
        /// 3.
        /// </summary>
        private void RunCancelAllData(DoWorkEventArgs e)
        {
            if ((e.Argument == null) || !(e.Argument is DataTable))
            {
                throw new Exception("e.Argument is not DataTable.");
            }
            StringBuilder sb = new StringBuilder();
            int screenId;
            int sectionId;
            int programId;
            foreach (DataRow item in ((DataTable)e.Argument).Rows)
            {
                screenId = System.Convert.ToInt32(item["ScreenID"].ToString());
                sectionId = System.Convert.ToInt32(item["SectionID"].ToString());
                programId = System.Convert.ToInt32(item["ProgramID"].ToString());
                sb.Append("UPDATE R_ScreenProgram SET AUDITSTATE=3 WHERE SCREENID=" + screenId.ToString() + " AND SECTIONID=" + sectionId.ToString() + " AND PROGRAMID=" + programId.ToString() + ";");
            }
            string strErr = string.Empty;
            TORNEVIO.SendService.SendService service = new TORNEVIO.SendService.SendService();
            DataSet dst = null;
            if (((DataTable)e.Argument).Rows.Count > 1000)
            {
                dst = COM.Library.ConfigHelper.CovertBytesToDateSet(service.ExceSQLExBin(COM.Library.ConfigHelper.CovertStringToBytes(sb.ToString()), ref strErr));
            }
            else
            {
                dst = service.ExceSQLEx(sb.ToString(), ref strErr);
            }
            if (dst == null)
            {
                throw new Exception(strErr);
            }
        }

        /// <summary>
        /// A null UserState only retitles the progress form; otherwise UserState is read as an
        /// object array of index, total and the button that started the work, and only the Refresh
        /// button's reports are handled.
        /// </summary>
        private void BackgroundWorkerObject_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentTitle = "Load Data ...";
                return;
            }
            object[] item = e.UserState as object[];
            int index = Convert.ToInt32(item[0]);
            int total = Convert.ToInt32(item[1]);
            if (item[2].Equals(this.btnRefresh))
            {
                RunLoadDataChanged(e.ProgressPercentage, index, total);
            }

        }

        /// <summary>
        /// Shows progress as index+1 of total and turns the bar into blocks on the last item at
        /// 100%; e.g. index 4, total 5, current 100 gives "5/5", "100%" and Blocks. It then appends
        /// the row at _dtInfo[index] to the grid.
        /// </summary>
        private void RunLoadDataChanged(int current, int index, int total)
        {
            (this.Tag as TORNEVIO.Control.fProgress).CurrentTotal = string.Format("{0}/{1}", index + 1, total);
            (this.Tag as TORNEVIO.Control.fProgress).CurrentProgress = string.Format("{0}%", current);
            if ((index + 1) == total && current == 100)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentStyle = ProgressBarStyle.Blocks;
            }

            int screenId = _dtInfo[index].ScreenID;
            string screenName = _dtInfo[index].ScreenName;
            int sectionId = _dtInfo[index].SectionID;
            int programId = _dtInfo[index].ProgramID;
            string programName = _dtInfo[index].ProgramName;
            string width = string.Empty;
            // Nullable columns are checked first, because reading a null typed column throws; null
            // width, height, play type, submitter and time become empty strings and a null screen
            // type stays null.
            if (!_dtInfo[index].IsWidthNull())
            {
                width = _dtInfo[index].Width.ToString();
            }
            string height = string.Empty;
            if (!_dtInfo[index].IsHeightNull())
            {
                height = _dtInfo[index].Height.ToString();
            }
            int? screenType = null;
            if (!_dtInfo[index].IsScreenTypeNull())
            {
                screenType = _dtInfo[index].ScreenType;
            }
            string palyType = string.Empty;
            if (!_dtInfo[index].IsPalyTypeNull())
            {
                palyType = _dtInfo[index].PalyType.ToString();
            }
            string submitUser = string.Empty;
            if (!_dtInfo[index].IsSubmitUserNull())
            {
                submitUser = _dtInfo[index].SubmitUser;
            }
            string submitTime = string.Empty;
            if (!_dtInfo[index].IsSubmitTimeNull())
            {
                submitTime = _dtInfo[index].SubmitTime.ToString();
            }
            // The values go in the order of the grid's first eleven columns; GroupCode is left
            // empty.
            this.dgvAudit.Rows.Add(screenId, screenName, sectionId, programId, programName, width, height, screenType, palyType, submitUser, submitTime);
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends, and only when this.Tag still holds the
        /// starting object; Tag is cleared afterwards. When e.Error is set, its message is shown
        /// and the rows stay in the grid.
        /// </summary>
        private void BackgroundWorkerObject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.Tag != null)
            {
                DataTable dtSource = (DataTable)this.dgvAudit.DataSource;
                if (this.Tag is TORNEVIO.Control.fProgress)
                {
                    (this.Tag as TORNEVIO.Control.fProgress).Close();
                }
                else if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message);
                }
                else if(this.Tag.Equals(this.btnAuditSingle))
                {
                    // Each removal drops that row from SelectedRows, so SelectedRows[0] is read
                    // again on every pass; the loop runs once per row selected at the start, e.g.
                    // 3 selected rows give 3 removals.
                    for (int index = this.dgvAudit.SelectedRows.Count; index > 0; index--)
                    {
                        dtSource.Rows.Remove(((DataRowView)this.dgvAudit.SelectedRows[0].DataBoundItem).Row);
                    }
                }
                else if (this.Tag.Equals(this.btnAuditAll))
                {
                    // For the All buttons the whole source table is unbound and disposed instead
                    // of being removed row by row.
                    this.dgvAudit.DataSource = null;
                    if (dtSource != null)
                    {
                        dtSource.Dispose();
                    }
                }
                else if (this.Tag.Equals(this.btnCancelSingle))
                {
                    for (int index = this.dgvAudit.SelectedRows.Count; index > 0; index--)
                    {
                        dtSource.Rows.Remove(((DataRowView)this.dgvAudit.SelectedRows[0].DataBoundItem).Row);
                    }
                }
                else if (this.Tag.Equals(this.btnCancelAll))
                {
                    this.dgvAudit.DataSource = null;
                    if (dtSource != null)
                    {
                        dtSource.Dispose();
                    }
                }
                dtSource = null;
                this.Tag = null;               
            }            
        }

        /// <summary>
        /// Cancels the worker stored on the progress form, when Tag holds one; for any other Tag it
        /// does nothing.
        /// </summary>
        private void Progress_CancelRun()
        {
            if (this.Tag == null)
            {
                return;
            }
            if (this.Tag is TORNEVIO.Control.fProgress)
            {
                (this.Tag as TORNEVIO.Control.fProgress).CurrentRunObject.CancelAsync();
            }
        }

        /// <summary>
        /// Collects every grid row whose screen or program name, chosen by cmbType, contains the
        /// trimmed search text, ignoring case, then selects the first match and enables Next; a
        /// blank search text returns without changing the previous search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.txtName.Text.Trim().Length <= 0)
            {
                return;
            }
            _Screen = new List<DataGridViewRow>();
            _Index = 0;
            string controlName = string.Empty;
            if (this.cmbType.SelectedIndex == 0)
            {
                controlName = "colScreenName";
            }
            else
            {
                controlName = "colProgramName";
            }
            foreach (DataGridViewRow item in this.dgvAudit.Rows)
            {
                // Substring test on lower-cased text, so "abc" matches "xABCy".
                if (item.Cells[controlName].Value.ToString().ToLower().IndexOf(this.txtName.Text.Trim().ToLower()) >= 0)
                {
                    _Screen.Add(item);
                }
            }

            if (_Screen.Count > 0)
            {
                this.btnNext.Enabled = true;

                // All rows are deselected first so only the match stays selected.
                for (int i = 0; i < this.dgvAudit.Rows.Count; i++)
                {
                    this.dgvAudit.Rows[i].Selected = false;
                }
                int index = _Screen[_Index].Index;
                this.dgvAudit.Rows[index].Selected = true;
                // After the first match _Index is 1, so the next click on Next selects the second
                // match.
                _Index++;
            }
            else
            {
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the next search match, wrapping at the end; e.g. with 3 matches, the click after
        /// the third sets _Index back to 0 and selects the first again.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Rows removed from the grid after an audit or cancel have a null DataGridView, so
            // they are dropped before indexing; if none remain, the click does nothing.
            _Screen.RemoveAll(r => r.DataGridView == null);
            if (_Screen.Count == 0)
            {
                return;
            }
            if (_Index >= _Screen.Count)
            {
                _Index = 0;
            }
            for (int i = 0; i < this.dgvAudit.Rows.Count; i++)
            {
                this.dgvAudit.Rows[i].Selected = false;
            }
            int index = _Screen[_Index].Index;
            this.dgvAudit.Rows[index].Selected = true;
            _Index++;
        }

        private void AuditConfig_FormClosing(object sender, FormClosingEventArgs e)
        {

        }    

        /// <summary>
        /// Works only for exactly one selected row with a current row and a positive
        /// Preview_handle; the program is found in the current page's _dtInfo by program, screen
        /// and section ID and must have a DataPackage.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }
            if (this.dgvAudit.SelectedRows.Count > 1)
            {
                return;
            }
            if (this.dgvAudit.CurrentRow == null)
            {
                return;
            }

            if (TORNEVIO.Common.propertydomain.Preview_handle <= 0)
            {
                return;
            }

            int screenId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colScreenID"].Value);
            int sectionId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colSectionID"].Value);
            int programId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colProgramID"].Value);
            BllService.M_Program.M_ProgramInfoRow drPro = _dtInfo.FindByProgramIDScreenIDSectionID(programId, screenId, sectionId);
            if (drPro == null)
            {
                return;
            }
            if (drPro.IsDataPackageNull())
            {
                return;
            }

            // The preview window is set up with the program's size, screen type and device type
            // before its data is sent.
            ShowPreviewForm(drPro.ProgramID.ToString(), drPro.Width, drPro.Height, drPro.ScreenType, 1, drPro.DeviceType);

            byte[] strBinary = drPro.DataPackage;

            COPYDATASTRUCT cds;

            // The package bytes go into unmanaged memory, and a pointer to the struct pointing at
            // them is passed in SendMessage's lParam.
            cds.dwData = (IntPtr)101;//命令码，对应接收程序中的Index
            cds.cbData = strBinary.Length; //长度
            cds.lpData = Marshal.AllocHGlobal(strBinary.Length);
            Marshal.Copy(strBinary, 0, cds.lpData, strBinary.Length);
            IntPtr ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, ptrCopyData, true);

            try
            {
                // SendMessage returns only after the receiving window has handled the message, so
                // both buffers can be freed afterwards.
                SendMessage(TORNEVIO.Common.propertydomain.Preview_handle, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
            }
            finally
            {
                // Both unmanaged blocks are released in finally, so they are freed even when
                // SendMessage throws.
                Marshal.FreeHGlobal(cds.lpData);
                Marshal.DestroyStructure(ptrCopyData, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptrCopyData);
            }
        }

        /// <summary>
        /// Same checks and data transfer as btnPreview_Click, except that the receiving window
        /// comes from Createshowform and is opened through ShowDymaticForm; a positive
        /// Preview_handle is still required even though the message goes to handle1.
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.SelectedRows.Count <= 0)
            {
                return;
            }
            if (this.dgvAudit.SelectedRows.Count > 1)
            {
                return;
            }
            if (this.dgvAudit.CurrentRow == null)
            {
                return;
            }

            if (TORNEVIO.Common.propertydomain.Preview_handle <= 0)
            {
                return;
            }

            int screenId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colScreenID"].Value);
            int sectionId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colSectionID"].Value);
            int programId = Convert.ToInt32(this.dgvAudit.CurrentRow.Cells["colProgramID"].Value);
            BllService.M_Program.M_ProgramInfoRow drPro = _dtInfo.FindByProgramIDScreenIDSectionID(programId, screenId, sectionId);
            if (drPro == null)
            {
                return;
            }
            if (drPro.IsDataPackageNull())
            {
                return;
            }
            // Passes 2 as the language argument, this form's handle and the application's base
            // directory; a new window handle is requested on every click.
            handle1 = Createshowform(2, this.Handle, AppDomain.CurrentDomain.BaseDirectory);

            ShowDymaticForm(drPro.ProgramID.ToString(), string.Empty, drPro.Width, drPro.Height, drPro.ScreenType, 1, drPro.DeviceType);

            byte[] strBinary = drPro.DataPackage;

            COPYDATASTRUCT cds;

            cds.dwData = (IntPtr)101;//命令码，对应接收程序中的Index
            cds.cbData = strBinary.Length; //长度
            cds.lpData = Marshal.AllocHGlobal(strBinary.Length);
            Marshal.Copy(strBinary, 0, cds.lpData, strBinary.Length);
            IntPtr ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, ptrCopyData, true);

            try
            {
                SendMessage(handle1, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
            }
            finally
            {
                Marshal.FreeHGlobal(cds.lpData);
                Marshal.DestroyStructure(ptrCopyData, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptrCopyData);
            }
        }

        /// <summary>
        /// Selects every row on the current page, and only when the grid has a data source bound.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.dgvAudit.DataSource != null)
            {
                this.dgvAudit.SelectAll();
            }
        }
    }
}
