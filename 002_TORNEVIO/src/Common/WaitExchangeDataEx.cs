/*
 * Runs one paged SQL query on a background thread while a modal wait dialog blocks the owner form,
 * then hands back the fetched page. AutoProcExchangeDataEx resets the shared fields, starts
 * ThreadRunEx and calls ShowDialog. The worker counts rows (wrapping the statement in count(*) or
 * calling a supplied counter), moves the start row back onto the last page when it runs past the
 * end, and fetches the page through the service or a supplied fetcher. It posts the count and
 * completion callbacks to the wait form with BeginInvoke, and its finally block closes the dialog.
 * Only then does the calling thread report any error and return the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace TORNEVIO.Common
{
    /// <summary>
    /// Custom row counter: receives the full statement and returns the total row count, used
    /// instead of the default count(*) query.
    /// </summary>
    public delegate int DgSelfGetAllCount(string nSql);
    /// <summary>
    /// Custom page fetcher: receives the statement, a zero-based start row and a row count; a null
    /// DataSet is treated as failure and oErrorStr becomes the error text shown to the user.
    /// </summary>
    public delegate DataSet DgSelfGetPageTable(string nSqlStr, int StartRowNo, int GetRowsCount, ref string oErrorStr);

    /// <summary>
    /// 异步数据交换方法(扩展实现)
    /// WaitExchangeDataEx
    /// 该成就支持数据的分页,以提供ExchangeData.AutoProcExchangeDataEx(sqlStr, nPageRows, nPageNO)调用．
    /// 另外，可以扩展实现自己的计算方法．
    /// 此方法控件提供了回调方法，用于显示，并未开启线程及延时．因此必须自己目控制．
    /// </summary>
    /// <param name="nDataTable">分页查询后，返回的数据集表</param>
    public delegate void DgCompleteProc(DataTable nDataTable);
    /// <summary>
    /// 委托：提供回调方法，用于显示数据量．
    /// 并未开启线程及延时．因此必须自己目控制．
    /// </summary>
    /// <param name="nAllCountProc">数据量计数方法 -- 返回计数数量．必须非０</param>
    public delegate void DgCountProc(int nAllCountProc);
    
    /// <summary>
    /// Each instance keeps one wait dialog and one worker thread reference, both reused across
    /// calls.
    /// </summary>
    class WaitExchangeDataEx
    {
        //成员变量
        Thread mThread;        
        /// <summary>
        /// The same dialog instance is shown for every query; its IsHandStop flag is read by both
        /// threads to tell whether the wait was stopped by hand.
        /// </summary>
        Form_Wait m_FrmWait = new Form_Wait();//交换过程中的持久窗口
        /// <summary>
        /// Serialises AutoProcExchangeDataEx calls; ThreadRunEx does not take this lock.
        /// </summary>
        object m_SycObj = new object();
        string m_LastErrorStr = string.Empty;
        string m_InSqlStr = string.Empty;
        /// <summary>
        /// Zero-based first row of the requested page; the worker may lower it to the start of the
        /// last page.
        /// </summary>
        int m_StartRowNo;
        int m_GetRowsCount;
        /// <summary>
        /// Total rows from the count step; 1 for statements that are not SELECT, 0 until the worker
        /// sets it.
        /// </summary>
        int m_CountAll;
        DataTable m_OutDataResult = null;
        DgCompleteProc m_OnCompleteProc;//完成后通知
        DgCountProc m_OnAllCountProc;
        Form m_Form;
        DgSelfGetAllCount m_OnSelfGetAllCount;//自定义计算方法
        DgSelfGetPageTable m_OnSelfGetPageTable;

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="nOwner">数据业务所有者的窗口名柄</param>
        /// <param name="nOnCompleteProc">数据交换完成后的回调方法</param>
        /// <param name="nShowAllCountProc">显示数据查询共有数量的回调方法．</param>
        public WaitExchangeDataEx(Form nOwner, DgCompleteProc nOnCompleteProc, DgCountProc nShowAllCountProc)
        {
            m_Form = nOwner;
            //完成回调函数
            this.m_OnCompleteProc = nOnCompleteProc;
            //显示数量回调函数
            this.m_OnAllCountProc = nShowAllCountProc;
        }
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="nOwner">数据业务所有者的窗口名柄</param>
        /// <param name="nOnCompleteProc">数据交换完成后的回调方法</param>
        /// <param name="nShowAllCountProc">显示数据查询共有数量的回调方法</param>        
        /// <param name="nSelfGetAllCount">自定义的计数方法．如果没有设置．默认方法为　select count(*) from (select语句) MyPageTable</param>
        /// <param name="nSelfGetPageTable">自定义的数据交换方法．不设置的话，采用默认的ExceSQLPage方法</param>
        public WaitExchangeDataEx(Form nOwner, DgCompleteProc nOnCompleteProc, DgCountProc nShowAllCountProc, DgSelfGetAllCount nSelfGetAllCount, DgSelfGetPageTable nSelfGetPageTable)
        {
            m_Form = nOwner;
            //完成回调函数
            this.m_OnCompleteProc = nOnCompleteProc;
            //显示数量回调函数
            this.m_OnAllCountProc = nShowAllCountProc;
            //自定义计算方法
            this.m_OnSelfGetAllCount = nSelfGetAllCount;
            //自定义查询方法
            this.m_OnSelfGetPageTable = nSelfGetPageTable;
        }

        /// <summary>
        /// Sql语句属性
        /// </summary>
        public string InSqlStr
        {
            get { return m_InSqlStr; }
            set { m_InSqlStr = value; }
        }
        /// <summary>
        /// 起始行属性
        /// </summary>
        public int StartRowNo
        {
            get { return m_StartRowNo; }
            set { m_StartRowNo = value; }
        }
        /// <summary>
        /// 取行数属性
        /// </summary>
        public int GetRowsCount
        {
            get { return m_GetRowsCount; }
            set { m_GetRowsCount = value; }
        }
        /// <summary>
        /// 计数属性
        /// </summary>
        public int CountAll
        {
            get { return m_CountAll; }
            set { m_CountAll = value; }
        }
        /// <summary>
        /// 自定义计数属性
        /// </summary>
        public DgSelfGetAllCount OnSelfGetAllCount
        {
            set { m_OnSelfGetAllCount = value; }
            get { return m_OnSelfGetAllCount; }
        }
        /// <summary>
        /// 自定义数据交换回调属性
        /// </summary>
        public DgSelfGetPageTable OnSelfGetPageTable
        {
            set { m_OnSelfGetPageTable = value; }
            get { return m_OnSelfGetPageTable; }
        }
        /// <summary>
        /// 自动处理数据交换,使用阻断机理到主窗体上
        /// </summary>
        /// <param name="nPageRows">每页包含行数</param>
        /// <param name="nPageNO">页号</param>
        /// <returns></returns>
        public DataTable AutoProcExchangeDataEx(int nPageRows, int nPageNO)
        {
            // The SQL must be set through InSqlStr before this overload is used.
            if (m_InSqlStr == string.Empty)
            {
                throw new Exception("未初始化SQL语句。");
            }
            // Uses the owner form and callbacks stored by the constructor or an earlier call.
            return AutoProcExchangeDataEx(m_Form, m_InSqlStr, nPageRows, nPageNO, m_OnCompleteProc, m_OnAllCountProc);
        }

        /// <summary>
        /// 自动处理数据交换,使用阻断机理到主窗体上
        /// </summary>
        /// <param name="nSQLStr"></param>
        /// <param name="nPageRows">每页包含行数</param>
        /// <param name="nPageNO">页号</param>
        /// <returns></returns>
        public DataTable AutoProcExchangeDataEx(string nSQLStr, int nPageRows, int nPageNO)
        {
            // Same as above but takes the SQL directly; the stored statement is overwritten by it.
            return AutoProcExchangeDataEx(m_Form, nSQLStr, nPageRows, nPageNO, m_OnCompleteProc, m_OnAllCountProc);
        }
        /// <summary>
        /// 自动处理数据交换,使用阻断机理到主窗体上
        /// </summary>
        /// <param name="nOwner"></param>
        /// <param name="nSQLStr"></param>
        /// <param name="nPageRows">每页包含行数</param>
        /// <param name="nPageNO">页号</param>
        /// <param name="nOnCompleteProc">数据交换完成后的回调方法</param>
        /// <param name="nShowAllCountProc">显示数据查询共有数量的回调方法．</param>
        /// <returns></returns>
        public DataTable AutoProcExchangeDataEx(Form nOwner, string nSQLStr, int nPageRows, int nPageNO, DgCompleteProc nOnCompleteProc, DgCountProc nShowAllCountProc)
        {
            lock (m_SycObj)
            {                
                //首先检测线程是否有效,若有效先终止线程．
                if (mThread != null)
                {
                    // A previous worker still referenced here is aborted before a new one replaces
                    // it.
                    mThread.Abort();
                    mThread = null;
                }
                //创建线程                
                m_Form = nOwner;
                mThread = new Thread(ThreadRunEx);
                //记录完成后委托方法
                m_OnCompleteProc = nOnCompleteProc;
                m_OnAllCountProc = nShowAllCountProc;
                //执行线程                

                m_InSqlStr = nSQLStr;
                // Page numbers start at 1: page 3 with 20 rows per page gives start row 40, page 1
                // gives 0.
                m_StartRowNo = (nPageNO - 1) * nPageRows;
                m_GetRowsCount = nPageRows;
                m_CountAll = 0;
                m_LastErrorStr = string.Empty;
                m_OutDataResult = null;
                // Reset before starting the worker, because the worker's wait loops exit early
                // once this flag is true.
                m_FrmWait.IsHandStop = false;
                // Started before ShowDialog, so the worker may finish its query first; its
                // callbacks then wait in polling loops until the dialog is visible.
                mThread.Start();
                // Blocks this thread, with the owner disabled, until the dialog closes, normally
                // through the Close posted by the worker's finally block.
                m_FrmWait.ShowDialog(nOwner);

                // After a stop by hand the worker is aborted and no error message is shown.
                if(m_FrmWait.IsHandStop==true)
                {
                    //使另外线程无效
                    mThread.Abort();
                }
                else
                {
                    //使另外线程有效
                    if (m_LastErrorStr != string.Empty)
                    {
                        // Errors are shown only after the dialog is gone, parented to the owner.
                        MessageBox.Show(nOwner, m_LastErrorStr);
                    }
                }
            }
            // Null unless the worker obtained a table before the dialog closed.
            return m_OutDataResult;           
        }

        #region 线程控制       
        /// <summary>
        /// Worker body: it writes results only into fields and touches the UI only through
        /// BeginInvoke on the wait form.
        /// </summary>
        private void ThreadRunEx()
        {
            // Set only when a DataSet came back; it gates the completion callback, so failed
            // fetches never reach it.
            bool ExchangeOK = false;
            try
            {
                try
                {
                    TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
                    string ErrorStr = string.Empty;
                    string CaptionStr = string.Empty;
                    // Tokens come from splitting on single spaces, so doubled spaces or line
                    // breaks shift the token positions the ORDER checks below rely on.
                    string[] TmpStr = m_InSqlStr.Split(' ');
                    DataSet ds = null;
                    // Only statements whose first token is SELECT, in any case, are counted and
                    // paged.
                    if (TmpStr[0].ToUpper().Equals("SELECT"))
                    {
                        //查询方法
                        if (m_OnSelfGetAllCount == null)
                        {
                            //获取计数
                            if (TmpStr[TmpStr.Length - 3].ToUpper().Equals("ORDER"))
                            {
                                //手工扩展设置．后续的委托扩展方法更佳
                                int nLen = TmpStr[TmpStr.Length - 3].Length;
                                // A trailing "ORDER BY col" is cut so the count query wraps only
                                // the selection: for "select * from t order by id" the three
                                // tokens total 9 characters plus 3 spaces, and Substring keeps the
                                // first 27 - 12 = 15 characters, "select * from t".
                                nLen += TmpStr[TmpStr.Length - 2].Length;
                                nLen += TmpStr[TmpStr.Length - 1].Length;
                                CaptionStr = m_InSqlStr.Substring(0, m_InSqlStr.Length - (nLen + 3));
                            }
                            else if (TmpStr[TmpStr.Length - 4].ToUpper().Equals("ORDER"))
                            {
                                //手工扩展设置．后续的委托扩展方法更佳
                                int nLen = TmpStr[TmpStr.Length - 4].Length;
                                // Four-token form such as "ORDER BY col DESC": the four token
                                // lengths plus four separating spaces are cut.
                                nLen += TmpStr[TmpStr.Length - 3].Length;
                                nLen += TmpStr[TmpStr.Length - 2].Length;
                                nLen += TmpStr[TmpStr.Length - 1].Length;
                                CaptionStr = m_InSqlStr.Substring(0, m_InSqlStr.Length - (nLen + 4));
                            }
                            else
                            {
                                // ORDER in any other position, e.g. with two sort columns, stays
                                // in the subquery unchanged; a statement of three tokens or fewer
                                // throws IndexOutOfRangeException in the checks above, which the
                                // catch records as the error.
                                CaptionStr = m_InSqlStr;
                            }
                            //获取计数
                            ds = ws.ExceSQL("select count(*) from (" + CaptionStr + ") MyPageTable", ref ErrorStr);
                            // A null DataSet is treated as failure; throwing routes ErrorStr to
                            // the catch.
                            if (ds == null)
                            {
                                throw new Exception(ErrorStr);
                            }
                            // Reads the single count cell; the cast requires the value to be boxed
                            // as int.
                            m_CountAll = (int)ds.Tables[0].Rows[0][0];

                        }
                        else if (m_OnSelfGetAllCount != null)
                        {
                            // The custom counter gets the full statement, including any ORDER BY.
                            m_CountAll = m_OnSelfGetAllCount(m_InSqlStr);
                        }
                        else
                        {
                            m_CountAll = 0;
                        }

                        //回调方法
                        if (m_OnAllCountProc != null)
                        {
                            //确认完成窗口已经显示或用户已停止
                            while (!m_FrmWait.Visible && !m_FrmWait.IsHandStop)
                            {
                                // Polls every 100 ms until the dialog is visible, because
                                // BeginInvoke needs the dialog's window handle; a stop by hand
                                // also ends the wait.
                                Thread.Sleep(100);
                            }
                            //异步回调
                            m_FrmWait.BeginInvoke(new DgCountProc(m_OnAllCountProc), m_CountAll);
                        }

                        //检测起始行是否合法
                        if (m_CountAll > 0)
                        {
                            //查询的总数大于等0
                            if (m_CountAll < m_StartRowNo)
                            {
                                // With 45 rows, 20 per page and start 60: 2 full pages, remainder
                                // 5, so start becomes 40 (page 3). With 40 rows and start 60 the
                                // remainder is 0, so start becomes 20 (page 2). A start equal to
                                // the count is left unchanged.
                                int nMaxPageCount = m_CountAll / m_GetRowsCount;
                                //最后一页还有行
                                if ((m_CountAll % m_GetRowsCount) > 0)
                                {
                                    m_StartRowNo = (nMaxPageCount) * m_GetRowsCount;
                                }
                                else
                                {
                                    //最后一页正好一页
                                    m_StartRowNo = (nMaxPageCount - 1) * m_GetRowsCount;
                                }
                            }
                        }
                        else
                        {
                            //查询的总数为0
                            m_StartRowNo = 0;
                        }
                    }
                    else
                    {
                        //其它方法，只有执行一次，没有翻页
                        m_CountAll = 1;
                        // Non-SELECT statements run once through the same page fetch with start 0,
                        // and the count callback is not invoked for them.
                        m_StartRowNo = 0;
                    }

                    // The default fetch goes through the service's ExceSQLPage unless a custom
                    // fetcher was supplied.
                    if (m_OnSelfGetPageTable == null)
                    {
                        //统一的数据交换方法
                        ds = ws.ExceSQLPage(m_InSqlStr, m_StartRowNo, m_GetRowsCount, ref ErrorStr);
                    }
                    else
                    {
                        ds = m_OnSelfGetPageTable(m_InSqlStr, m_StartRowNo, m_GetRowsCount, ref ErrorStr);
                    }

                    // A null DataSet leaves the result null and keeps ErrorStr for the message
                    // shown after the dialog closes.
                    if (ds == null)
                    {
                        m_LastErrorStr = ErrorStr;
                    }
                    else
                    {
                        //获取数据
                        m_OutDataResult = ds.Tables[0];
                        // Only the first table of the returned DataSet is kept.
                        ExchangeOK = true;
                    }

                    //回调方法
                    if (m_OnCompleteProc != null && m_FrmWait != null)
                    {
                        // The completion callback runs only after a successful fetch.
                        if (ExchangeOK)
                        {
                            //确认完成窗口已经显示或用户已停止
                            while (!m_FrmWait.Visible && !m_FrmWait.IsHandStop)
                            {
                                Thread.Sleep(100);
                            }
                            //异步回调
                            m_FrmWait.BeginInvoke(new DgCompleteProc(this.m_OnCompleteProc), m_OutDataResult);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the count or fetch steps becomes the message shown after
                    // the dialog closes.
                    m_LastErrorStr = ex.Message;
                }
            }
            finally
            {
                // Runs on every path through the try, so the dialog is closed after success,
                // failure or exception.
                if (m_FrmWait != null)
                {
                    //确认完成窗口已经显示或用户已停止
                    while (!m_FrmWait.Visible && !m_FrmWait.IsHandStop)
                    {
                        // Same visibility wait as above; the Close posted next is what ends
                        // ShowDialog on the calling thread.
                        Thread.Sleep(100);
                    }
                    //异步关闭
                    m_FrmWait.BeginInvoke(new DgProc(m_FrmWait.Close));
                }
            }
        }
        #endregion   
    }
}
