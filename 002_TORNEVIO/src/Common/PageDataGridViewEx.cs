/*
 * Grid with a pager bar that loads one page of a SQL query at a time through a WaitExchangeDataEx.
 * Each load sends the SQL, the page size and the requested page number to the exchange, then reads
 * back the total count and start row to work out the page number and label shown. The exchange is
 * built on first use and dropped whenever the custom count or page callbacks change. Most other
 * members pass straight through to the inner DataGridView.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEVIO.Common
{
    /// <summary>
    /// 分页表格：内含一个DataGridView和翻页栏，数据通过WaitExchangeDataEx分页取得。
    /// InitSQLStr/FirstPage/NextPage/FlushSelfData 同步执行（等待窗口阻断到宿主窗体）。
    /// 每页行数取自 AppInfo.AddPageCountStr（appSettings AddPageCountStr，如 "20,50,100" 的第一项），默认50。
    /// </summary>
    public partial class PageDataGridViewEx : UserControl
    {
        #region MemberVariable
        /// <summary>
        /// Built on the first load and reused for every page after it; SetSelfProcDataEvent clears
        /// it so the next load rebuilds it with the new callbacks.
        /// </summary>
        private WaitExchangeDataEx m_Exchange = null;
        /// <summary>
        /// Custom count callback handed to the exchange unchanged; null leaves counting to the
        /// exchange.
        /// </summary>
        private DgSelfGetAllCount m_OnSelfGetAllCount = null;
        /// <summary>
        /// Custom page callback, called through OnSelfGetPageTable rather than directly.
        /// </summary>
        private DgSelfGetPageTable m_OnSelfGetPageTable = null;
        /// <summary>
        /// Empty until InitSQLStr is called; LoadPage does nothing while it is empty.
        /// </summary>
        private string m_SQLStr = string.Empty;
        /// <summary>
        /// Rows per page; stays 50 unless FormatVariable reads a positive number.
        /// </summary>
        private int m_PageRows = 50;
        /// <summary>
        /// Total record count from the last load, 0 before any load.
        /// </summary>
        private int m_AllCount = 0;
        /// <summary>
        /// One-based, and taken from the exchange's start row after each load rather than from the
        /// page that was requested.
        /// </summary>
        private int m_CurrentPage = 1;
        #endregion

        #region ConstructMethod
        public PageDataGridViewEx()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }
        #endregion

        #region FormatVariable
        private void FormatVariable()
        {
            int rows;
            // Only the first comma-separated item counts: "20,50,100" gives 20 rows; an empty,
            // non-numeric, zero or negative first item keeps 50.
            if (int.TryParse(AppInfo.getInstance().AddPageCountStr.Split(',')[0], out rows) && rows > 0)
            {
                m_PageRows = rows;
            }
        }
        #endregion

        #region RegionEvent
        private void RegionEvent()
        {
            btnFirstPage.Click += new EventHandler(btnFirstPage_Click);
            btnPrevPage.Click += new EventHandler(btnPrevPage_Click);
            btnNextPage.Click += new EventHandler(btnNextPage_Click);
            btnLastPage.Click += new EventHandler(btnLastPage_Click);
        }
        #endregion

        #region 分页接口
        /// <summary>
        /// 设置自定义的计数方法（可为null，即 select count(*)）和取页方法（可为null，即 ExceSQLPage）
        /// </summary>
        public void SetSelfProcDataEvent(DgSelfGetAllCount nSelfGetAllCount, DgSelfGetPageTable nSelfGetPageTable)
        {
            m_OnSelfGetAllCount = nSelfGetAllCount;
            m_OnSelfGetPageTable = nSelfGetPageTable;
            // The exchange holds the old callbacks, so it is discarded and LoadPage builds a new
            // one.
            m_Exchange = null;
        }

        /// <summary>
        /// 设置SQL语句并读取第一页
        /// </summary>
        public void InitSQLStr(string nSQLStr)
        {
            // Always starts at page 1, since the old page number may not exist for the new query.
            m_SQLStr = nSQLStr;
            LoadPage(1);
        }

        /// <summary>
        /// 重新读取当前页
        /// </summary>
        public void FlushSelfData()
        {
            // Reloads the same page number, so edits to the data show without moving away.
            LoadPage(m_CurrentPage);
        }

        public void FirstPage()
        {
            LoadPage(1);
        }

        public void NextPage()
        {
            // Does nothing on the last page, and also when there are no records, because AllPage
            // is then 0.
            if (m_CurrentPage < AllPage)
            {
                LoadPage(m_CurrentPage + 1);
            }
        }

        /// <summary>
        /// 总记录数（取页方法执行时已有效）
        /// </summary>
        public int AllCount
        {
            get { return m_AllCount; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int AllPage
        {
            // Ceiling division: 101 records at 50 per page gives (101 + 49) / 50 = 3 pages; 100
            // records gives 2; 0 records gives 0.
            get { return (m_AllCount + m_PageRows - 1) / m_PageRows; }
        }

        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        public int CurrentPage
        {
            get { return m_CurrentPage; }
        }

        /// <summary>
        /// 内部的DataGridView
        /// </summary>
        public DataGridView SourceDataGridView
        {
            get { return dgvSource; }
        }
        #endregion

        #region 分页实现
        private void LoadPage(int nPageNO)
        {
            // Paging buttons pressed before any query has been set do nothing here.
            if (m_SQLStr == string.Empty)
            {
                return;
            }
            // Created here rather than in the constructor, because FindForm returns null until the
            // control sits on a form.
            if (m_Exchange == null)
            {
                // A custom page callback is wrapped so the total count is recorded before it runs;
                // null is passed on as null so the exchange uses its own paging.
                m_Exchange = new WaitExchangeDataEx(FindForm(), OnCompleteProc, OnAllCountProc, m_OnSelfGetAllCount,
                    m_OnSelfGetPageTable == null ? null : new DgSelfGetPageTable(OnSelfGetPageTable));
            }
            // The lines below read CountAll and StartRowNo, so they rely on this call having
            // finished the exchange by the time it returns.
            m_Exchange.AutoProcExchangeDataEx(FindForm(), m_SQLStr, m_PageRows, nPageNO, OnCompleteProc, OnAllCountProc);
            m_AllCount = m_Exchange.CountAll;
            // Start rows are zero-based: with 50 rows per page a start row of 100 gives page 100 /
            // 50 + 1 = 3.
            m_CurrentPage = m_Exchange.StartRowNo / m_PageRows + 1;
            // For example 3 of 5 pages with 230 records reads "3/5  (230)".
            lblPageInfo.Text = string.Format("{0}/{1}  ({2})", m_CurrentPage, AllPage, m_AllCount);
        }

        /// <summary>
        /// 取页（工作线程）：计数已完成，先记录总数再调用自定义取页方法
        /// </summary>
        private DataSet OnSelfGetPageTable(string nSqlStr, int StartRowNo, int GetRowsCount, ref string oErrorStr)
        {
            // Lets the custom page method read AllCount while it builds the page; LoadPage assigns
            // the same CountAll again once the exchange returns.
            m_AllCount = m_Exchange.CountAll;
            // oErrorStr is passed by ref so any error text set by the custom method reaches the
            // exchange.
            return m_OnSelfGetPageTable(nSqlStr, StartRowNo, GetRowsCount, ref oErrorStr);
        }

        private void OnAllCountProc(int nAllCountProc)
        {
            // Count reported by the exchange; LoadPage overwrites it with CountAll after the load.
            m_AllCount = nAllCountProc;
        }

        private void OnCompleteProc(DataTable nDataTable)
        {
            // Binding the fetched table replaces whatever page the grid showed before.
            dgvSource.DataSource = nDataTable;
        }
        #endregion

        #region ControlEvent
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            FirstPage();
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // Ignored on page 1.
            if (m_CurrentPage > 1)
            {
                LoadPage(m_CurrentPage - 1);
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            NextPage();
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            // Ignored when already on the last page or when there are no records.
            if (m_CurrentPage < AllPage)
            {
                LoadPage(AllPage);
            }
        }
        #endregion

        #region DataGridView 属性、方法和事件
        /// <summary>
        /// These pass-throughs keep no state of their own: every get and set goes to dgvSource, so
        /// host code can treat the control as the grid.
        /// </summary>
        public object DataSource { get { return dgvSource.DataSource; } set { dgvSource.DataSource = value; } }
        public string DataMember { get { return dgvSource.DataMember; } set { dgvSource.DataMember = value; } }
        public DataGridViewRowCollection Rows { get { return dgvSource.Rows; } }
        public DataGridViewSelectedRowCollection SelectedRows { get { return dgvSource.SelectedRows; } }
        public DataGridViewRow CurrentRow { get { return dgvSource.CurrentRow; } }
        public DataGridViewColumnCollection Columns { get { return dgvSource.Columns; } }
        /// <summary>
        /// When false, the binding in OnCompleteProc shows only columns already defined in Columns.
        /// </summary>
        public bool AutoGenerateColumns { get { return dgvSource.AutoGenerateColumns; } set { dgvSource.AutoGenerateColumns = value; } }
        public int ColumnCount { get { return dgvSource.ColumnCount; } set { dgvSource.ColumnCount = value; } }
        public int RowCount { get { return dgvSource.RowCount; } set { dgvSource.RowCount = value; } }
        public int FirstDisplayedScrollingRowIndex { get { return dgvSource.FirstDisplayedScrollingRowIndex; } set { dgvSource.FirstDisplayedScrollingRowIndex = value; } }
        public DataGridViewCell CurrentCell { get { return dgvSource.CurrentCell; } set { dgvSource.CurrentCell = value; } }
        /// <summary>
        /// Mono 不接受 null，设计器赋 null 时忽略
        /// </summary>
        public DataGridViewCell FirstDisplayedCell { get { return dgvSource.FirstDisplayedCell; } set { if (value != null) dgvSource.FirstDisplayedCell = value; } }
        public int HorizontalScrollingOffset { get { return dgvSource.HorizontalScrollingOffset; } set { dgvSource.HorizontalScrollingOffset = value; } }
        public bool AllowUserToAddRows { get { return dgvSource.AllowUserToAddRows; } set { dgvSource.AllowUserToAddRows = value; } }
        public bool AllowUserToDeleteRows { get { return dgvSource.AllowUserToDeleteRows; } set { dgvSource.AllowUserToDeleteRows = value; } }
        public bool AllowUserToOrderColumns { get { return dgvSource.AllowUserToOrderColumns; } set { dgvSource.AllowUserToOrderColumns = value; } }
        public bool AllowUserToResizeColumns { get { return dgvSource.AllowUserToResizeColumns; } set { dgvSource.AllowUserToResizeColumns = value; } }
        public bool AllowUserToResizeRows { get { return dgvSource.AllowUserToResizeRows; } set { dgvSource.AllowUserToResizeRows = value; } }
        public DataGridViewCellStyle AlternatingRowsDefaultCellStyle { get { return dgvSource.AlternatingRowsDefaultCellStyle; } set { dgvSource.AlternatingRowsDefaultCellStyle = value; } }
        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return dgvSource.AutoSizeColumnsMode; } set { dgvSource.AutoSizeColumnsMode = value; } }
        public DataGridViewAutoSizeRowsMode AutoSizeRowsMode { get { return dgvSource.AutoSizeRowsMode; } set { dgvSource.AutoSizeRowsMode = value; } }
        public Color BackgroundColor { get { return dgvSource.BackgroundColor; } set { dgvSource.BackgroundColor = value; } }
        public DataGridViewCellBorderStyle CellBorderStyle { get { return dgvSource.CellBorderStyle; } set { dgvSource.CellBorderStyle = value; } }
        public DataGridViewClipboardCopyMode ClipboardCopyMode { get { return dgvSource.ClipboardCopyMode; } set { dgvSource.ClipboardCopyMode = value; } }
        public DataGridViewHeaderBorderStyle ColumnHeadersBorderStyle { get { return dgvSource.ColumnHeadersBorderStyle; } set { dgvSource.ColumnHeadersBorderStyle = value; } }
        public DataGridViewCellStyle ColumnHeadersDefaultCellStyle { get { return dgvSource.ColumnHeadersDefaultCellStyle; } set { dgvSource.ColumnHeadersDefaultCellStyle = value; } }
        public int ColumnHeadersHeight { get { return dgvSource.ColumnHeadersHeight; } set { dgvSource.ColumnHeadersHeight = value; } }
        public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode { get { return dgvSource.ColumnHeadersHeightSizeMode; } set { dgvSource.ColumnHeadersHeightSizeMode = value; } }
        public bool ColumnHeadersVisible { get { return dgvSource.ColumnHeadersVisible; } set { dgvSource.ColumnHeadersVisible = value; } }
        public DataGridViewCellStyle DefaultCellStyle { get { return dgvSource.DefaultCellStyle; } set { dgvSource.DefaultCellStyle = value; } }
        public DataGridViewEditMode EditMode { get { return dgvSource.EditMode; } set { dgvSource.EditMode = value; } }
        public bool EnableHeadersVisualStyles { get { return dgvSource.EnableHeadersVisualStyles; } set { dgvSource.EnableHeadersVisualStyles = value; } }
        public Color GridColor { get { return dgvSource.GridColor; } set { dgvSource.GridColor = value; } }
        public bool MultiSelect { get { return dgvSource.MultiSelect; } set { dgvSource.MultiSelect = value; } }
        public bool ReadOnly { get { return dgvSource.ReadOnly; } set { dgvSource.ReadOnly = value; } }
        public DataGridViewHeaderBorderStyle RowHeadersBorderStyle { get { return dgvSource.RowHeadersBorderStyle; } set { dgvSource.RowHeadersBorderStyle = value; } }
        public DataGridViewCellStyle RowHeadersDefaultCellStyle { get { return dgvSource.RowHeadersDefaultCellStyle; } set { dgvSource.RowHeadersDefaultCellStyle = value; } }
        public bool RowHeadersVisible { get { return dgvSource.RowHeadersVisible; } set { dgvSource.RowHeadersVisible = value; } }
        public int RowHeadersWidth { get { return dgvSource.RowHeadersWidth; } set { dgvSource.RowHeadersWidth = value; } }
        public DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode { get { return dgvSource.RowHeadersWidthSizeMode; } set { dgvSource.RowHeadersWidthSizeMode = value; } }
        public DataGridViewCellStyle RowsDefaultCellStyle { get { return dgvSource.RowsDefaultCellStyle; } set { dgvSource.RowsDefaultCellStyle = value; } }
        public DataGridViewRow RowTemplate { get { return dgvSource.RowTemplate; } set { dgvSource.RowTemplate = value; } }
        public ScrollBars ScrollBars { get { return dgvSource.ScrollBars; } set { dgvSource.ScrollBars = value; } }
        public DataGridViewSelectionMode SelectionMode { get { return dgvSource.SelectionMode; } set { dgvSource.SelectionMode = value; } }
        public bool ShowCellErrors { get { return dgvSource.ShowCellErrors; } set { dgvSource.ShowCellErrors = value; } }
        public bool ShowCellToolTips { get { return dgvSource.ShowCellToolTips; } set { dgvSource.ShowCellToolTips = value; } }
        public bool ShowEditingIcon { get { return dgvSource.ShowEditingIcon; } set { dgvSource.ShowEditingIcon = value; } }
        public bool ShowRowErrors { get { return dgvSource.ShowRowErrors; } set { dgvSource.ShowRowErrors = value; } }
        public bool StandardTab { get { return dgvSource.StandardTab; } set { dgvSource.StandardTab = value; } }
        public DataGridViewHeaderCell TopLeftHeaderCell { get { return dgvSource.TopLeftHeaderCell; } set { dgvSource.TopLeftHeaderCell = value; } }
        public bool VirtualMode { get { return dgvSource.VirtualMode; } set { dgvSource.VirtualMode = value; } }
        /// <summary>
        /// 右键菜单放在内部表格上
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip { get { return dgvSource.ContextMenuStrip; } set { dgvSource.ContextMenuStrip = value; } }

        /// <summary>
        /// Selects only the rows loaded for the current page, not every record the query returns.
        /// </summary>
        public void SelectAll()
        {
            dgvSource.SelectAll();
        }

        /// <summary>
        /// Handlers are attached to the inner grid's event, so sender is dgvSource, not this
        /// control.
        /// </summary>
        public event DataGridViewCellEventHandler CellClick { add { dgvSource.CellClick += value; } remove { dgvSource.CellClick -= value; } }
        /// <summary>
        /// Row and column indexes in the event arguments count from the top of the current page.
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellMouseDoubleClick { add { dgvSource.CellMouseDoubleClick += value; } remove { dgvSource.CellMouseDoubleClick -= value; } }
        #endregion
    }
}
