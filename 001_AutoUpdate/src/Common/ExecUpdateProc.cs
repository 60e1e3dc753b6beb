/*
 * Runs the application's update check and update on background threads and routes their messages
 * back to the main form's thread. AutoProcUpdateCheck starts ThreadRun, which asks the AutoUpdate
 * object whether a self-update is needed and, if so, launches the update program and exits.
 * AutoProcUpdate starts ThreadRunEx, which updates files while a Form_Update window shows
 * progress, restarts the application on success and then exits. Both workers share one thread slot
 * guarded by a lock; starting either one aborts whichever worker is still running. Callbacks from
 * the workers reach the UI through Control.Invoke, so each dialog blocks the worker until it
 * closes.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AutoUpdate.Common
{
    /// <summary>
    /// Signature of the blocking question callback; the bool carries the user's answer back to the
    /// worker.
    /// </summary>
    public delegate bool ShowUpdateMessage(string sMessage, string caption, AUTOUPDATE_MSG_INFOTYPE MsgType);

    /// <summary>
    /// Signature of the progress callback; percent is written directly to a progress bar after
    /// rounding.
    /// </summary>
    public delegate void SendDownloadMessage(AUTOUPDATE_MSG_INFOTYPE MsgType, string caption, string msg, double percent);

    public delegate void CancelUpdateMessage();

    /// <summary>
    /// Parameterless signature used to marshal ExitApplicaton onto the main form's thread.
    /// </summary>
    public delegate void SelfExitApplication();

    #region 执行升级 更新的类


    /// <summary>
    /// Single shared instance, obtained through getInstance, that owns the worker thread and the
    /// forms it reports to.
    /// </summary>
    internal class ExecUpdatePorc
    {
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile,
           StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        /// <summary>
        /// Lock that makes aborting the old worker and starting the new one a single step, so two
        /// calls cannot both start workers.
        /// </summary>
        private Object m_SycObj = new Object();
        private Thread mThread = null;
        /// <summary>
        /// Form whose thread runs every Invoke from the workers; it must be set before a worker
        /// starts.
        /// </summary>
        private Form m_MainForm;
        private Form_Update m_UpdateForm;

        /// <summary>
        /// Holds the message of the last exception caught by a worker and is cleared each time a
        /// worker starts.
        /// </summary>
        private string m_LastErrorStr = String.Empty;
        private AutoUpdate _AutoUpdate = null;

        /// <summary>
        /// Created once when the class is first used; the private constructor blocks any other
        /// instances.
        /// </summary>
        private static readonly ExecUpdatePorc instance =
        new ExecUpdatePorc();
        //创建类的实例
        private ExecUpdatePorc()
        {
        }
        /// <summary>
        /// 自取消消息
        /// </summary>
        public void SelfCancelUpdateMessage()
        {
            // _AutoUpdate is only non-null while a worker is running, because each worker clears
            // it in finally.
            if (_AutoUpdate != null)
            {
                _AutoUpdate.IsDoing = false;
            }
            ExitApplicaton();
        }

        public static ExecUpdatePorc getInstance()
        {
            return instance;
        }

        /// <summary>
        /// 程序退出
        /// </summary>
        public void ExitApplicaton()
        {
            Application.Exit();
        }

        #region 以上为检查使用
        /// <summary>
        /// 自动检查是否需要升级,自升级标志
        /// </summary>
        /// <param name="nOwner"></param>
        public void AutoProcUpdateCheck(Form nOwner)
        {
            m_MainForm = nOwner;
            lock (m_SycObj)
            {
                if (mThread != null)
                {
                    // Aborts a worker still running from an earlier call before replacing it.
                    mThread.Abort();
                    mThread = null;
                }
                mThread = new Thread(ThreadRun);
                m_LastErrorStr = String.Empty;
                mThread.Start();
            }
        }

        /// <summary>
        /// 执行线程
        /// </summary>
        private void ThreadRun()
        {
            try
            {
                // No progress callback is passed here, so the check reports only through question
                // dialogs.
                _AutoUpdate = new AutoUpdate(
                    ThreadCanUpdateMessage, null);
                String reFilePath = String.Empty;
                // When the flag is true, the update program is opened in the SELF_PATHNAME
                // directory with show command 1 (normal window), and this program then exits so
                // the update can proceed.
                if (_AutoUpdate.GetRunUpdateFlag(
                    AutoUpdate.APPLICATION_UPDATEFILE, ref reFilePath))
                {
                    //进行自升级
                    ShellExecute(
                        IntPtr.Zero, new StringBuilder("Open"),
                        new StringBuilder(AutoUpdate.APPLICATION_UPDATEFILE),
                        new StringBuilder(""),
                        new StringBuilder(AutoUpdate.SELF_PATHNAME), 1);
                    //退出本程序
                    m_MainForm.Invoke(new SelfExitApplication(ExitApplicaton), null);
                }
            }
            catch (Exception exp)
            {
                m_LastErrorStr = exp.Message;
            }
            finally
            {
                _AutoUpdate = null;
            }
        }

        /// <summary>
        /// 自升级消息
        /// </summary>
        private bool ThreadCanUpdateMessage(string sMessage,
            string caption, AUTOUPDATE_MSG_INFOTYPE MsgType)
        {
            // Invoke blocks the worker until CanUpdateMessage returns on the UI thread; its object
            // result is converted back to bool.
            return Convert.ToBoolean(m_MainForm.Invoke(
                new ShowUpdateMessage(CanUpdateMessage),
                new Object[] { sMessage, caption, MsgType }));
        }

        private bool CanUpdateMessage(string sMessage,
            string caption, AUTOUPDATE_MSG_INFOTYPE MsgType)
        {
            // Message types with no branch below, such as DOWNLOAD_INIT, show no dialog and return
            // false.
            bool reFlag = false;
            if (MsgType == AUTOUPDATE_MSG_INFOTYPE.CAN_UPDATE || MsgType == AUTOUPDATE_MSG_INFOTYPE.CAN_REDO)
            {
                Form_Select FormSelect = new Form_Select();
                FormSelect.Text = caption;
                FormSelect.RtbMessage.Text = sMessage;
                FormSelect.ShowDialog();
                // CAN_UPDATE and CAN_REDO return whether the user confirmed with OK.
                reFlag = FormSelect.IsOK;
                FormSelect.Dispose();
            }
            if (MsgType == AUTOUPDATE_MSG_INFOTYPE.MESSAGECHK)
            {
                Form_Select FormSelect = new Form_Select();
                FormSelect.Text = caption;
                FormSelect.cBNextShow.Visible = true;
                FormSelect.RtbMessage.Text = sMessage;
                FormSelect.ShowDialog();
                // MESSAGECHK returns the state of the extra checkbox, not which button was
                // pressed.
                reFlag = FormSelect.cBNextShow.Checked;
                FormSelect.Dispose();
            }
            if (MsgType == AUTOUPDATE_MSG_INFOTYPE.MUST_UPDATE ||
                MsgType == AUTOUPDATE_MSG_INFOTYPE.MESSAGE ||
                MsgType == AUTOUPDATE_MSG_INFOTYPE.MUST_EXIT ||
                MsgType == AUTOUPDATE_MSG_INFOTYPE.UPDATE_END)
            {
                Form_Select FormSelect = new Form_Select();
                FormSelect.Text = caption;
                FormSelect.RtbMessage.Text = sMessage;
                FormSelect.btCancel.Visible = false;
                // With Cancel hidden, the OK button is centred: a 400-wide form and an 80-wide
                // button give Left = 160.
                FormSelect.btOK.Left = (FormSelect.Width - FormSelect.btOK.Width) / 2;
                FormSelect.ShowDialog();
                FormSelect.Dispose();
                // These dialogs offer only OK; MESSAGE returns false, while MUST_UPDATE, MUST_EXIT
                // and UPDATE_END return true.
                if (MsgType != AUTOUPDATE_MSG_INFOTYPE.MESSAGE)
                    reFlag = true;
            }
            return reFlag;
        }
        #endregion

        #region 以下为升级处理
        /// <summary>
        /// 自动升级处理
        /// </summary>
        /// <param name="nOwner"></param>
        public void AutoProcUpdate(Form nOwner)
        {
            // If the owner is itself a Form_Update it doubles as the progress window; otherwise a
            // separate one is created.
            m_MainForm = nOwner;
            //转换为升级容器
            if (nOwner is Form_Update)
            {
                m_UpdateForm = (Form_Update)nOwner;
            }
            else
                m_UpdateForm = new Form_Update();
            //定义取消升级处理
            m_UpdateForm.OnCancelUpdateMessage = SelfCancelUpdateMessage;
            lock (m_SycObj)
            {
                if (mThread != null)
                {
                    mThread.Abort();
                    mThread = null;
                }
                mThread = new Thread(ThreadRunEx);
                m_LastErrorStr = String.Empty;
                mThread.Start();
            }
        }

        /// <summary>
        /// 限制性升级信息
        /// </summary>
        private void ThreadRunEx()
        {
            try
            {
                _AutoUpdate = new AutoUpdate(
                    ThreadCanUpdateMessage, ThreadUpdateMessage);
                String reFilePath = String.Empty;
                // On success the main application is relaunched from SELF_PATHNAME; with or
                // without success, this process exits after the attempt.
                if (_AutoUpdate.UpdateFiles(ref reFilePath))
                {
                    //重启程序 防止出现异常
                    ShellExecute(
                        IntPtr.Zero, new StringBuilder("Open"),
                        new StringBuilder(AutoUpdate.APPLICATION_FILE),
                        new StringBuilder(""),
                        new StringBuilder(AutoUpdate.SELF_PATHNAME), 1);
                }
                //退出本程序
                m_MainForm.Invoke(new SelfExitApplication(ExitApplicaton), null);
            }
            catch (Exception exp)
            {
                // Errors are recorded; while the window is still there (not closed by a cancel)
                // they are shown to the user, and the program then exits.
                m_LastErrorStr = exp.Message;
                // ThreadAbortException is skipped, so a worker aborted by a newer call exits
                // silently instead of showing a message.
                if (!(exp is ThreadAbortException) && m_MainForm.IsHandleCreated)
                {
                    ThreadCanUpdateMessage(exp.Message, String.Empty, AUTOUPDATE_MSG_INFOTYPE.MESSAGE);
                    m_MainForm.Invoke(new SelfExitApplication(ExitApplicaton), null);
                }
            }
            finally
            {
                _AutoUpdate = null;
            }
        }


        /// <summary>
        /// 进度信息
        /// </summary>
        private void ThreadUpdateMessage(AUTOUPDATE_MSG_INFOTYPE MsgType,
           string caption, string msg, Double percent)
        {
            // Marshals progress reports onto the main form's thread, because the progress window's
            // controls can only be changed there.
            m_MainForm.Invoke(new SendDownloadMessage(UpdateMessage),
                new Object[] { MsgType, caption, msg, percent });
        }

        //检查下载的更新情况
        private void UpdateMessage(AUTOUPDATE_MSG_INFOTYPE MsgType,
            string caption, string msg, Double percent)
        {
            // Only download and install stages update the window; other message types are ignored
            // here.
            if (MsgType == AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING ||
                MsgType == AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_ING ||
                MsgType == AUTOUPDATE_MSG_INFOTYPE.DOWNLOAD_INIT)
            {
                m_UpdateForm.Text = caption;
                m_UpdateForm.RtbMessage.Text = msg;
                // percent must lie within the progress bar's range; 42.6 rounds to 43, while 42.5
                // rounds to 42 because Math.Round defaults to rounding to even.
                m_UpdateForm.pBarProgress.Value = (int)Math.Round(percent);
                //显示升级
                if (!m_UpdateForm.Visible)
                    m_UpdateForm.Show();
                // Cancel is disabled while files are being replaced and enabled again during the
                // download stages.
                if (MsgType == AUTOUPDATE_MSG_INFOTYPE.UPDATE_ING)
                    m_UpdateForm.BtCancel.Enabled = false;
                else
                    m_UpdateForm.BtCancel.Enabled = true;
            }
        }
        #endregion 以下为升级处理
    }
    #endregion 执行升级 更新的类

    /// <summary>
    /// Values run from 0 to 9 in declaration order; CanUpdateMessage and UpdateMessage choose their
    /// behaviour from them.
    /// </summary>
    public enum AUTOUPDATE_MSG_INFOTYPE : int
    {
        /// <summary>
        /// 一般信息消息
        /// </summary>
        MESSAGE = 0,
        /// <summary>
        /// 选中提示
        /// </summary>
        MESSAGECHK,
        /// <summary>
        /// 可以选择更新消息
        /// </summary>
        CAN_UPDATE,
        /// <summary>
        /// 必须升级消息
        /// </summary>
        MUST_UPDATE,
        /// <summary>
        /// 升级进度信息-必升级
        /// </summary>
        MUST_EXIT,
        /// <summary>
        /// 开始升级
        /// </summary>
        DOWNLOAD_INIT,
        /// <summary>
        /// 升级下载中
        /// </summary>
        DOWNLOAD_ING,
        /// <summary>
        /// 进行升级
        /// </summary>
        UPDATE_ING,
        /// <summary>
        /// 升级结束
        /// </summary>
        UPDATE_END,
        /// <summary>
        /// Takes the value 9 and is answered the same way as CAN_UPDATE, with the result of the OK
        /// button.
        /// </summary>
        CAN_REDO

    }
}
