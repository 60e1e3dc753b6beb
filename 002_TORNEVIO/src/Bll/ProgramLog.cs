/*
 * Lists send-log records in a paging grid and can replay a selected record's stored data package
 * in a native preview window. The user filters by screen name, section, program name, send flag
 * and whether the program's end time has passed. btnSearch_Click turns those filters into an SQL
 * join over T_SendLog, M_Screen, M_Program and M_GroupCode and passes it to dgvList. The grid then
 * calls GetRowInfoOfPage for each page, which runs the SQL through the send service and loads the
 * rows into a typed send-log table. On the first page that finds a rule row, the last row of
 * M_AutoFitRule is also pushed into the two native display libraries. The two preview buttons copy
 * the selected row's DataPackage bytes to a native window with WM_COPYDATA.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using COM.Control;
using COM.Library;
using TORNEVIO.BllService;
using TORNEVIO.Common;
using TORNEVIO.Model;
using TORNEVIO.Dal;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using TORNEVIO.Bll;

namespace TORNEVIO.Bll
{
    public class ProgramLog : Child
    {
        /// <summary>
        /// Called once from GetRowInfoOfPage with the font, colour and two style/speed/stay groups
        /// of the last M_AutoFitRule row.
        /// </summary>
        [DllImport("sun_view.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "AutotextFit")]
        private static extern int AutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Opens the preview sized to the row's Width and Height before btnPreview_Click sends the
        /// package to propertydomain.Preview_handle.
        /// </summary>
        [DllImport("sun_view.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ShowPreviewForm")]
        private static extern int ShowPreviewForm(string advid, int pw, int ph, int pc, int pp, int pcard);

        /// <summary>
        /// SendMessage is synchronous, so the receiver has finished reading the copied block before
        /// the call returns; that is why the preview handlers can free the memory right after it.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        private static extern int SendMessage(int hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Receives the same rule values as AutotextFit, for the sun_edshow.dll display.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "DymaticAutotextFit")]
        private static extern int DymaticAutotextFit(string fontname, int h, int color, int nbold, int nitalic, int nunderline, int style1, int speed1, int stay1, int style2, int speed2, int stay2);

        /// <summary>
        /// Called from FormatControl with this form's window handle.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "Createshow")]
        private static extern int Createshow(System.IntPtr apphandle);

        /// <summary>
        /// Returns the window handle that btnPreview1_Click stores in handle1 and uses as the
        /// WM_COPYDATA target.
        /// </summary>
        [DllImport("sun_edshow.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "Createshowform")]
        private static extern int Createshowform(int languageid, System.IntPtr apphandle, string path);

        [DllImport("sun_edshow.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ShowDymaticForm")]
        private static extern int ShowDymaticForm(String advid, string tempid, int pw, int ph, int pc, int pp, int pcard);

        /// <summary>
        /// Windows message whose lParam points to a COPYDATASTRUCT; the receiving window reads
        /// cbData bytes from lpData.
        /// </summary>
        const int WM_COPYDATA = 0x004A; // Copy Data

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.TextBox txtScreenName;
        private System.Windows.Forms.Label lblScreenName;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtProgramName;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.ComboBox cmbSection;
        /// <summary>
        /// Paging grid: btnSearch_Click hands it the full SQL through InitSQLStr, and it pulls each
        /// page back through GetRowInfoOfPage.
        /// </summary>
        private TORNEVIO.Common.PageDataGridViewEx dgvList;
        private System.Windows.Forms.ComboBox cmbIsRun;
        private System.Windows.Forms.Label lblIsRun;

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSectionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        /// <summary>
        /// Shows the fFlag value through the Message text of the state list that FormatControl
        /// assigns.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIsRun;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.GroupBox grpResult;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPreview1;

        private TORNEVIO.BllService.BllService _client;
        private SecuritySoapHeader _header;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both the search group (docked top) and the result group (fill) are laid out here. Each
        /// grid column binds by DataPropertyName to an alias in btnSearch_Click's SELECT, so
        /// renaming an alias there breaks that column's binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.btnPreview1 = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbIsRun = new System.Windows.Forms.ComboBox();
            this.lblIsRun = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtProgramName = new System.Windows.Forms.TextBox();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.cmbSection = new System.Windows.Forms.ComboBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.txtScreenName = new System.Windows.Forms.TextBox();
            this.lblScreenName = new System.Windows.Forms.Label();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.dgvList = new TORNEVIO.Common.PageDataGridViewEx();
            this.colScreenID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRun = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSearch.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.btnPreview1);
            this.grpSearch.Controls.Add(this.btnPreview);
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Controls.Add(this.cmbIsRun);
            this.grpSearch.Controls.Add(this.lblIsRun);
            this.grpSearch.Controls.Add(this.cmbState);
            this.grpSearch.Controls.Add(this.lblState);
            this.grpSearch.Controls.Add(this.txtProgramName);
            this.grpSearch.Controls.Add(this.lblProgramName);
            this.grpSearch.Controls.Add(this.cmbSection);
            this.grpSearch.Controls.Add(this.lblSection);
            this.grpSearch.Controls.Add(this.txtScreenName);
            this.grpSearch.Controls.Add(this.lblScreenName);
            this.grpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSearch.Location = new System.Drawing.Point(0, 0);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(910, 54);
            this.grpSearch.TabIndex = 0;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search";
            // 
            // btnPreview1
            // 
            this.btnPreview1.Location = new System.Drawing.Point(825, 18);
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Size = new System.Drawing.Size(75, 23);
            this.btnPreview1.TabIndex = 12;
            this.btnPreview1.Text = "Preview";
            this.btnPreview1.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(744, 18);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 11;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(663, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // cmbIsRun
            // 
            this.cmbIsRun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsRun.FormattingEnabled = true;
            this.cmbIsRun.Location = new System.Drawing.Point(620, 20);
            this.cmbIsRun.Name = "cmbIsRun";
            this.cmbIsRun.Size = new System.Drawing.Size(37, 20);
            this.cmbIsRun.TabIndex = 9;
            // 
            // lblIsRun
            // 
            this.lblIsRun.AutoSize = true;
            this.lblIsRun.Location = new System.Drawing.Point(579, 23);
            this.lblIsRun.Name = "lblIsRun";
            this.lblIsRun.Size = new System.Drawing.Size(35, 12);
            this.lblIsRun.TabIndex = 8;
            this.lblIsRun.Text = "IsRun";
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(516, 20);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(57, 20);
            this.cmbState.TabIndex = 7;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(475, 23);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(35, 12);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "State";
            // 
            // txtProgramName
            // 
            this.txtProgramName.Location = new System.Drawing.Point(369, 20);
            this.txtProgramName.Name = "txtProgramName";
            this.txtProgramName.Size = new System.Drawing.Size(100, 21);
            this.txtProgramName.TabIndex = 5;
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Location = new System.Drawing.Point(292, 23);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(71, 12);
            this.lblProgramName.TabIndex = 4;
            this.lblProgramName.Text = "ProgramName";
            // 
            // cmbSection
            // 
            this.cmbSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSection.FormattingEnabled = true;
            this.cmbSection.Location = new System.Drawing.Point(242, 20);
            this.cmbSection.Name = "cmbSection";
            this.cmbSection.Size = new System.Drawing.Size(44, 20);
            this.cmbSection.TabIndex = 3;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(189, 23);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(47, 12);
            this.lblSection.TabIndex = 2;
            this.lblSection.Text = "Section";
            // 
            // txtScreenName
            // 
            this.txtScreenName.Location = new System.Drawing.Point(83, 20);
            this.txtScreenName.Name = "txtScreenName";
            this.txtScreenName.Size = new System.Drawing.Size(100, 21);
            this.txtScreenName.TabIndex = 1;
            // 
            // lblScreenName
            // 
            this.lblScreenName.AutoSize = true;
            this.lblScreenName.Location = new System.Drawing.Point(12, 23);
            this.lblScreenName.Name = "lblScreenName";
            this.lblScreenName.Size = new System.Drawing.Size(65, 12);
            this.lblScreenName.TabIndex = 0;
            this.lblScreenName.Text = "ScreenName";
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.dgvList);
            this.grpResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResult.Location = new System.Drawing.Point(0, 54);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(910, 386);
            this.grpResult.TabIndex = 1;
            this.grpResult.TabStop = false;
            this.grpResult.Text = "Result";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScreenID,
            this.colScreenName,
            this.colSectionID,
            this.colProgramID,
            this.colProgramName,
            this.colStartTime,
            this.colEndTime,
            this.colState,
            this.colStart,
            this.colEnd,
            this.colIsRun,
            this.GroupName});
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(3, 17);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(904, 366);
            this.dgvList.TabIndex = 1;
            // 
            // colScreenID
            // 
            this.colScreenID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colScreenID.DataPropertyName = "fScreenID";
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
            this.colSectionID.DataPropertyName = "fSectionID";
            this.colSectionID.HeaderText = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.ReadOnly = true;
            this.colSectionID.Width = 84;
            // 
            // colProgramID
            // 
            this.colProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colProgramID.DataPropertyName = "fProgramID";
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
            // colStartTime
            // 
            this.colStartTime.DataPropertyName = "fStartTime";
            this.colStartTime.HeaderText = "Start";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.Width = 140;
            // 
            // colEndTime
            // 
            this.colEndTime.DataPropertyName = "fEndTime";
            this.colEndTime.HeaderText = "End";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.ReadOnly = true;
            this.colEndTime.Width = 140;
            // 
            // colState
            // 
            this.colState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colState.DataPropertyName = "fFlag";
            this.colState.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colState.Width = 60;
            // 
            // colStart
            // 
            this.colStart.DataPropertyName = "StartTime";
            this.colStart.HeaderText = "Start";
            this.colStart.Name = "colStart";
            this.colStart.ReadOnly = true;
            this.colStart.Width = 140;
            // 
            // colEnd
            // 
            this.colEnd.DataPropertyName = "EndTime";
            this.colEnd.HeaderText = "End";
            this.colEnd.Name = "colEnd";
            this.colEnd.ReadOnly = true;
            this.colEnd.Width = 140;
            // 
            // colIsRun
            // 
            this.colIsRun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsRun.DataPropertyName = "IsRun";
            this.colIsRun.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colIsRun.HeaderText = "IsRun";
            this.colIsRun.Name = "colIsRun";
            this.colIsRun.ReadOnly = true;
            this.colIsRun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIsRun.Visible = false;
            this.colIsRun.Width = 60;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            this.GroupName.HeaderText = "所属分组";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            // 
            // ProgramLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(910, 440);
            this.Controls.Add(this.grpResult);
            this.Controls.Add(this.grpSearch);
            this.Name = "ProgramLog";
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ProgramLog()
        {
            // InitializeComponent must run first, because RegionEvent attaches handlers to
            // controls created there.
            InitializeComponent();
            RegionEvent();
        }

        public static ProgramLog Create_ProgramLog()
        {
            return new ProgramLog();
        }

        private void RegionEvent()
        {
            this.Load += new EventHandler(ProgramLog_Load);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnPreview.Click += new EventHandler(btnPreview_Click);
            this.FormClosing += new FormClosingEventHandler(ProgramLog_FormClosing);
            btnPreview1.Click += new EventHandler(btnPreview1_Click);
            // Registers GetRowInfoOfPage as the callback the grid uses to fetch each page of the
            // SQL given to InitSQLStr.
            this.dgvList.SetSelfProcDataEvent(null, new TORNEVIO.Common.DgSelfGetPageTable(this.GetRowInfoOfPage));
        }

        private void ProgramLog_Load(object sender, EventArgs e)
        {
            // Builds the SOAP security header from the inherited SecurityCode and attaches it to
            // the new service client.
            _header = new SecuritySoapHeader();
            _header.SecurityCode = SecurityCode;
            _client = new TORNEVIO.BllService.BllService();
            _client.SecuritySoapHeaderValue = _header;
            FormatControl();
        }

        private void FormatControl()
        {
            LangHelper lang_help = new LangHelper();
            lang_help.SetLanguage(this, AppLang, LangPath);
            // Keeps the query's extra columns, such as fCommand and DataPackage, out of the grid;
            // only the designer columns show.
            dgvList.AutoGenerateColumns = false;
            // Index 0 is an empty "any section" entry and index i holds the text of i, so
            // btnSearch_Click can use SelectedIndex directly as the section ID (index 7 means
            // section 7).
            string[] item = new string[256];
            item[0] = "";
            for (int i = 1; i <= 255; i++)
            {
                item[i] = i.ToString();
            }
            cmbSection.Items.AddRange(item);
            cmbSection.SelectedIndex = 0;

            List<EnumInfo> stateItem = new List<EnumInfo>();

            // Only the labels depend on AppLang; the Index values are the same in both branches,
            // so the filter logic does not change with language.
            if (AppLang == "EN")
            {
                stateItem.Add(new EnumInfo((int)StateCode1.all, "all"));
                stateItem.Add(new EnumInfo((int)StateCode1.failure, "failure"));
                stateItem.Add(new EnumInfo((int)StateCode1.success, "success"));
            }
            else
            {
                stateItem.Add(new EnumInfo((int)StateCode1.all, "全部"));
                stateItem.Add(new EnumInfo((int)StateCode1.failure, "失败"));
                stateItem.Add(new EnumInfo((int)StateCode1.success, "成功"));
            }

            this.cmbState.DisplayMember = "Message";
            this.cmbState.ValueMember = "Index";
            this.cmbState.DataSource = stateItem;
            this.cmbState.SelectedValue = (int)StateCode1.all;

            this.colState.DisplayMember = "Message";
            this.colState.ValueMember = "Index";
            // The grid column shares this list, so stored values are shown with the same labels as
            // the filter.
            this.colState.DataSource = stateItem;

            // Reuses StateCode1 values with other meanings: failure (N) means the program's end
            // time has passed, and success (Y) means it has not.
            List<EnumInfo> isRunItem = new List<EnumInfo>();
            isRunItem.Add(new EnumInfo((int)StateCode1.all, ""));
            isRunItem.Add(new EnumInfo((int)StateCode1.failure, "N"));
            isRunItem.Add(new EnumInfo((int)StateCode1.success, "Y"));

            this.cmbIsRun.DisplayMember = "Message";
            this.cmbIsRun.ValueMember = "Index";
            this.cmbIsRun.DataSource = isRunItem;
            this.cmbIsRun.SelectedValue = (int)StateCode1.all;

            // Passing this.Handle forces the form's window handle to exist before the native
            // library gets it.
            Createshow(this.Handle);
        }

        /// <summary>
        /// Returns null when either service call returns null. Otherwise it returns a new DataSet
        /// holding one typed T_SendLogDataTable with the requested page of rows.
        /// </summary>
        private System.Data.DataSet GetRowInfoOfPage(String sInSql, int nStartRowNO, int nRowCount, ref string nErrorInfo)
        {
            string str_err = string.Empty;
            TORNEVIO.SendService.SendService service = new TORNEVIO.SendService.SendService();
            string strsql = string.Empty;
            DataSet dsInset = null;
            // IsFitDll is static, so the rule load happens at most once per process across all
            // instances. It is set only when a rule row exists, so an empty rule table is queried
            // again on the next page fetch.
            if (!IsFitDll)
            {
                strsql = "select * from M_AutoFitRule";
                dsInset = service.ExceSQL(strsql, ref str_err);
                if (dsInset == null)
                {
                    return dsInset;
                }
                TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleDataTable dtAutoFit = new TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleDataTable();
                dtAutoFit.Load(dsInset.Tables[0].CreateDataReader());
                dsInset.Dispose();
                if (dtAutoFit.Rows.Count > 0)
                {
                    // Only the last row of the rule table is used.
                    TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleRow dr = dtAutoFit.Rows[dtAutoFit.Rows.Count - 1] as TORNEVIO.SendService.M_AutoFitRule.M_AutoFitRuleRow;
                    AutotextFit(dr.rule_font, dr.rule_height, dr.rule_color, dr.rule_fontbold, dr.rule_fontitalic, dr.rule_fontunderline,
                        dr.rule_style1, dr.rule_speed1, dr.rule_stay1, dr.rule_style2, dr.rule_speed2, dr.rule_stay2);
                    DymaticAutotextFit(dr.rule_font, dr.rule_height, dr.rule_color, dr.rule_fontbold, dr.rule_fontitalic, dr.rule_fontunderline,
                        dr.rule_style1, dr.rule_speed1, dr.rule_stay1, dr.rule_style2, dr.rule_speed2, dr.rule_stay2);
                    IsFitDll = true;
                }
            }

            // Fetches nRowCount rows starting at nStartRowNO for the SQL the grid holds.
            dsInset = service.ExceSQLPage(sInSql, nStartRowNO, nRowCount, ref str_err);
            if (dsInset == null)
            {
                return dsInset;
            }

            TORNEVIO.BllService.T_Send.T_SendLogDataTable dtSendLog = new TORNEVIO.BllService.T_Send.T_SendLogDataTable();
            // String columns that give the query's GroupCode and GroupName aliases a place in the
            // typed table.
            dtSendLog.Columns.Add("GroupCode", typeof(string));
            dtSendLog.Columns.Add("GroupName", typeof(string));
            // ReadOnly is cleared on every column so Load can fill them, then set back, matching
            // the read-only grid.
            foreach (DataColumn dc in dtSendLog.Columns)
            {
                dc.ReadOnly = false;
            }
            dtSendLog.Load(dsInset.Tables[0].CreateDataReader());
            foreach (DataColumn dc in dtSendLog.Columns)
            {
                dc.ReadOnly = true;
            }
            dsInset.Dispose();
            // The typed table is returned in place of the service's raw one, because
            // btnPreview_Click casts the grid's bound row to T_SendLogRow to read Width, Height
            // and DataPackage.
            dsInset = new DataSet();
            dsInset.Tables.Add(dtSendLog);
            return dsInset;
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string ScreenName = txtScreenName.Text.Trim();
            string SectionID = string.Empty;
            // Index 0 is the empty entry, so no section filter is added; otherwise the index is
            // the section number.
            if (this.cmbSection.SelectedIndex > 0)
            {
                SectionID = Convert.ToString(cmbSection.SelectedIndex);
            }
            string ProgramName = txtProgramName.Text.Trim();
            int State = Convert.ToInt32(this.cmbState.SelectedValue);

            int fIsRun = Convert.ToInt32(this.cmbIsRun.SelectedValue);


            string strsql = string.Empty;
            string where = string.Empty;
            // Single quotes are doubled so the typed text stays inside the LIKE literal.
            if (ScreenName.Length > 0)
            {
                where = where + " and B.ScreenName LIKE '%" + ScreenName.Replace("'", "''") + "%'";
            }
            if (SectionID.Length > 0)
            {
                where = where + " and A.fSectionID = " + SectionID;
            }
            if (ProgramName.Length > 0)
            {
                where = where + " and C.ProgramName LIKE '%" + ProgramName.Replace("'", "''") + "%'";
            }
            // The failure filter matches fFlag 0, success matches fFlag 1, and all adds no
            // condition.
            switch (State)
            {
                case (int)StateCode1.failure:
                    where += " and A.fFlag = 0";
                    break;
                case (int)StateCode1.success:
                    where += " and A.fFlag = 1";
                    break;
                case (int)StateCode1.all:
                    break;
            }
            // Compares C.EndTime with the current local time in the current culture's "G" format,
            // so "N" keeps programs whose end time has passed and "Y" keeps the rest.
            switch (fIsRun)
            {
                case (int)StateCode1.failure:
                    where += " and C.EndTime < '" + DateTime.Now.ToString("G") + "'";
                    break;
                case (int)StateCode1.success:
                    where += " and C.EndTime >= '" + DateTime.Now.ToString("G") + "'";
                    break;
                case (int)StateCode1.all:
                    break;
            }

            // The chosen fIsRun value is written as a constant IsRun column, so every row carries
            // the filter value rather than its own status. The GroupCode LIKE prefix limits rows
            // to the user's group code and any codes that start with it, for example "01" matching
            // "0102". Rows are sorted by send start time.
            strsql = "select A.fScreenID AS fScreenID" +
                ",A.fSectionID AS fSectionID" +
            ",A.fProgramID AS fProgramID" +
            ",A.fCommand As fCommand" +
                ",A.fFlag AS fFlag" +
            ",A.fStartTime AS fStartTime" +
            ",A.fEndTime AS fEndTime" +

            ",B.ScreenName AS ScreenName" +
            ",B.DeviceType AS DeviceType" +
            ",B.Width AS Width" +
            ",B.Height AS Height" +
            ",B.ScreenType AS ScreenType" +
            ",C.ProgramName AS ProgramName" +
            ",C.DataPackage AS DataPackage" +
            ",C.StartTime AS StartTime" +
            ",C.EndTime AS EndTime" +
            "," + fIsRun.ToString() + " AS IsRun" +
            ",B.GroupCode AS GroupCode" +
            ",D.GroupName AS GroupName" +
             " from T_SendLog A" +
            ",M_Screen B" +
            ",M_Program C" +
            ",M_GroupCode D" +
            " where A.fScreenID=B.ScreenID" +
            " and A.fProgramID=C.ProgramID" +
            " and B.GroupCode=D.GroupCode" +
            " and B.GroupCode like '" + LoginUserInfo.getInstance().GroupCode + "%'" + where +
            " order by fStartTime";



            // This only stores the SQL; the rows arrive when the grid calls GetRowInfoOfPage.
            this.dgvList.InitSQLStr(strsql);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Continues only with exactly one selected row, a current row and a positive preview
            // handle; the next guards skip rows that are not typed or have no package.
            if (dgvList.SelectedRows.Count <= 0) return;
            if (dgvList.SelectedRows.Count > 1) return;
            if (dgvList.CurrentRow == null) return;
            if (propertydomain.Preview_handle <= 0) return;
            int fScreenID = Convert.ToInt32(dgvList.CurrentRow.Cells["colScreenID"].Value);
            int fSectionID = Convert.ToInt32(dgvList.CurrentRow.Cells["colSectionID"].Value);
            int fProgramID = Convert.ToInt32(dgvList.CurrentRow.Cells["colProgramID"].Value);
            TORNEVIO.BllService.T_Send.T_SendLogRow dr = (this.dgvList.CurrentRow.DataBoundItem as DataRowView).Row as TORNEVIO.BllService.T_Send.T_SendLogRow;
            if (dr == null) return;
            if (dr.IsDataPackageNull()) return;
            ShowPreviewForm(dr.fProgramID.ToString(), dr.Width, dr.Height, dr.ScreenType, 1, dr.DeviceType);
            byte[] dat = dr.DataPackage;
            COPYDATASTRUCT copyData;
            // The dwData tag of 101 and the byte count let the receiver know what the block holds;
            // lpData points to an unmanaged copy of the package bytes.
            copyData.dwData = (IntPtr)101;
            copyData.cbData = dat.Length;
            copyData.lpData = Marshal.AllocHGlobal(dat.Length);
            Marshal.Copy(dat, 0, copyData.lpData, dat.Length);
            // lParam must point to a COPYDATASTRUCT in unmanaged memory, so the struct is
            // marshalled into its own block.
            IntPtr ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
            Marshal.StructureToPtr(copyData, ptrCopyData, true);
            try
            {
                SendMessage(propertydomain.Preview_handle, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
            }
            finally
            {
                // The cleanup sits in finally, so both unmanaged blocks are released even if
                // SendMessage throws.
                Marshal.FreeHGlobal(copyData.lpData);
                Marshal.DestroyStructure(ptrCopyData, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptrCopyData);
            }
        }

        private void ProgramLog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Works like btnPreview_Click, except each click creates a new show window through
        /// Createshowform (language id 2, this form's handle, the application base directory). The
        /// package is sent to that window's handle, kept in handle1, rather than to Preview_handle.
        /// The Preview_handle check still applies.
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count <= 0) return;
            if (dgvList.SelectedRows.Count > 1) return;
            if (dgvList.CurrentRow == null) return;
            if (propertydomain.Preview_handle <= 0) return;
            int fScreenID = Convert.ToInt32(dgvList.CurrentRow.Cells["colScreenID"].Value);
            int fSectionID = Convert.ToInt32(dgvList.CurrentRow.Cells["colSectionID"].Value);
            int fProgramID = Convert.ToInt32(dgvList.CurrentRow.Cells["colProgramID"].Value);
            TORNEVIO.BllService.T_Send.T_SendLogRow dr = (this.dgvList.CurrentRow.DataBoundItem as DataRowView).Row as TORNEVIO.BllService.T_Send.T_SendLogRow;
            if (dr == null) return;
            if (dr.IsDataPackageNull()) return;
            handle1 = Createshowform(2, this.Handle, AppDomain.CurrentDomain.BaseDirectory);
            // Called with an empty second argument after the new window exists, and before the
            // package bytes are sent.
            ShowDymaticForm(dr.fProgramID.ToString(), string.Empty, dr.Width, dr.Height, dr.ScreenType, 1, dr.DeviceType);
            byte[] dat = dr.DataPackage;
            COPYDATASTRUCT copyData;
            copyData.dwData = (IntPtr)101;
            copyData.cbData = dat.Length;
            copyData.lpData = Marshal.AllocHGlobal(dat.Length);
            Marshal.Copy(dat, 0, copyData.lpData, dat.Length);
            IntPtr ptrCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
            Marshal.StructureToPtr(copyData, ptrCopyData, true);
            try
            {
                SendMessage(handle1, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
            }
            finally
            {
                Marshal.FreeHGlobal(copyData.lpData);
                Marshal.DestroyStructure(ptrCopyData, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptrCopyData);
            }
        }

        /// <summary>
        /// Shared by all instances; see GetRowInfoOfPage for when it becomes true.
        /// </summary>
        private static bool IsFitDll = false;
        /// <summary>
        /// Holds the handle from the latest Createshowform call, which is replaced on each
        /// btnPreview1 click.
        /// </summary>
        int handle1 = 0;
    }
}
