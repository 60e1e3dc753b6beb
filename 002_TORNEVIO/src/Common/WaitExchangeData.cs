/*
 * Runs a SQL query through the SendService web service on a worker thread while a modal wait form
 * blocks the owner window. The caller resets the shared input, output and error fields, starts the
 * worker and calls ShowDialog. The worker stores the first table or the error text, waits until
 * the wait form is visible, then posts Close to it so ShowDialog returns. The caller then shows
 * any error and returns the table, which is null after a failure. The Ex variant also posts a
 * completion callback with the table before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace TORNEVIO.Common
{
    /// <summary>
    /// 异步数据交换方法
    /// WaitExchangeData
    /// </summary>
    class WaitExchangeData
    {
        //使用单件设计模式
        private static readonly WaitExchangeData instance = new WaitExchangeData();
        private WaitExchangeData()
        {
        }
        public static WaitExchangeData getInstance()
        {
            return instance;
        }
        
        //成员变量
        Thread mThread;
        /// <summary>
        /// One wait form is reused by every call made through the single instance.
        /// </summary>
        Form_Wait m_FrmWait = new Form_Wait();
        object m_SycObj = new object();
        object m_InParam = null;
        object m_OutParam = null;
        string m_LastErrorStr = string.Empty;
        /// <summary>
        /// Set by AutoProcExchangeDataEx before its worker starts; ThreadRunEx invokes it on the
        /// wait form's UI thread.
        /// </summary>
        DgCompleteProc m_OnCompleteProc; //完成后通知

        /// <summary>
        /// 自动处理数据交换，使用阻断模式
        /// 阻断到宿主窗体上
        /// </summary>
        /// <param name="nOwner"></param>
        /// <param name="nSQLStr"></param>
        /// <returns></returns>
        public DataTable AutoProcExchangeData(Form nOwner, string nSQLStr)
        {
            lock (m_SycObj)
            {
                //首先检测线程是否有效,若有效先终止线程．
                if (mThread != null)
                {
                    // Any previous worker is aborted before the shared fields are reset, so only
                    // the new worker writes them.
                    mThread.Abort();
                    mThread = null;
                }

                //创建线程
                mThread = new Thread(ThreadRun);
                //执行线程
                m_OutParam = null;
                // Inputs and outputs are reset before Start, so the worker reads the new SQL and a
                // failed query does not return an earlier table.
                m_InParam = nSQLStr;
                m_LastErrorStr = string.Empty;
                mThread.Start();

                //阻断应用
                m_FrmWait.ShowDialog(nOwner);

                //使另外线程有效
                if (m_LastErrorStr != string.Empty)
                {
                    MessageBox.Show(nOwner, m_LastErrorStr);
                }
            }
            
            // Null when the query failed or threw.
            return (DataTable)this.m_OutParam;
        }
        
        /// <summary>
        /// 自动处理数据交换,使用阻断机理到主窗体上
        /// </summary>
        /// <param name="nOwner"></param>
        /// <param name="nSQLStr"></param>
        /// <param name="nOnCompleteProc"></param>
        /// <returns></returns>
        public DataTable AutoProcExchangeDataEx(Form nOwner, string nSQLStr, DgCompleteProc nOnCompleteProc)
        {
            lock (m_SycObj)
            {
                //首先检测线程是否有效,若有效先终止线程．
                if (mThread != null)
                {
                    mThread.Abort();
                    mThread = null;
                }

                //创建线程
                mThread = new Thread(ThreadRunEx);
                //记录完成后委托方法
                m_OnCompleteProc = nOnCompleteProc;
                //执行线程
                m_OutParam = null;
                m_InParam = nSQLStr;
                m_LastErrorStr = string.Empty;
                mThread.Start();
                m_FrmWait.ShowDialog(nOwner);

                //使另外线程有效
                if (m_LastErrorStr != string.Empty)
                {
                    MessageBox.Show(nOwner, m_LastErrorStr);
                }
            }
            return (DataTable)this.m_OutParam;
        }

        #region 线程控制
        //线程执行方法

        private void ThreadRun()
        {
            try
            {
                try
                {
                    TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
                    string ErrorStr = string.Empty;
                    DataSet ds = ws.ExceSQL((string)m_InParam, ref ErrorStr);
                    if (ds == null)
                    {
                        m_LastErrorStr = ErrorStr;
                    }
                    else
                    {
                        m_OutParam = ds.Tables[0];
                    }
                }
                catch (Exception ex)
                {
                    m_LastErrorStr = ex.Message;
                }
            }
            finally
            {
                //异步
                WaitDialogShown();
                // Close is posted to the form's UI thread only after the wait, so the dialog is
                // already shown. Closing earlier would leave ShowDialog open later with nothing
                // left to close it.
                m_FrmWait.BeginInvoke(new DgProc(m_FrmWait.Close));
            }
        }

        //等待阻断窗体显示或用户已停止
        private void WaitDialogShown()
        {
            // Polls every 10 ms until the dialog is visible or IsHandStop is set. BeginInvoke also
            // needs the form's window handle, which exists once the form is shown.
            while (!m_FrmWait.Visible && !m_FrmWait.IsHandStop)
            {
                Thread.Sleep(10);
            }
        }

        private void ThreadRunEx()
        {
            try
            {
                try
                {
                    TORNEVIO.SendService.SendService ws = new TORNEVIO.SendService.SendService();
                    string ErrorStr = string.Empty;
                    DataSet ds = ws.ExceSQL((string)m_InParam, ref ErrorStr);
                    if (ds == null)
                    {
                        m_LastErrorStr = ErrorStr;
                    }
                    else
                    {
                        m_OutParam = ds.Tables[0];
                    }

                    //回调方法
                    WaitDialogShown();
                    // The callback is queued before the Close posted in finally, so it runs first
                    // on the UI thread. It may receive null after a failed query. When the call
                    // throws, the callback is skipped.
                    m_FrmWait.BeginInvoke(new DgCompleteProc(this.m_OnCompleteProc), (DataTable)m_OutParam);
                }
                catch (Exception ex)
                {
                    m_LastErrorStr = ex.Message;
                }
            }
            finally
            {
                //异步
                WaitDialogShown();
                m_FrmWait.BeginInvoke(new DgProc(m_FrmWait.Close));
            }
        }

        #endregion                
    }
}
