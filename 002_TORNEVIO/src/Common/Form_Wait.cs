/*
 * Modal wait dialog shown during data exchange, with a stop button that records that the user
 * cancelled and closes the dialog. The hidden BeginInvoke drops posted callbacks once stop has
 * been pressed, and the hidden Visible reports true only after the window handle exists, so
 * callers can test it before posting. WndProc ends the modal loop on WM_CLOSE.
 */
using System;
using System.Windows.Forms;
using COM.Library;

namespace TORNEVIO.Common
{
    /// <summary>
    /// 数据交换时的等待窗口（模态，重复使用）
    /// </summary>
    public partial class Form_Wait : COM.Control.Base
    {
        #region MemberVariable
        /// <summary>
        /// Declared volatile so a write made on the UI thread is seen by reads from other threads
        /// without locking.
        /// </summary>
        private volatile bool m_IsHandStop = false;
        #endregion

        #region PropertyVariable
        /// <summary>
        /// 用户是否按了停止（工作线程启动前复位）
        /// </summary>
        public bool IsHandStop
        {
            get { return m_IsHandStop; }
            set { m_IsHandStop = value; }
        }

        /// <summary>
        /// 已显示且已建窗（Mono 在建窗之前就报告 Visible，此时 BeginInvoke 会抛异常）
        /// </summary>
        public new bool Visible
        {
            // A shown form without a handle reads as not visible, so posting to it is skipped.
            get { return base.Visible && IsHandleCreated; }
            set { base.Visible = value; }
        }
        #endregion

        #region ConstructMethod
        public Form_Wait()
        {
            InitializeComponent();
            RegionEvent();
        }
        #endregion

        #region RegionEvent
        private void RegionEvent()
        {
            Load += new EventHandler(Form_Wait_Load);
            btnStop.Click += new EventHandler(btnStop_Click);
        }
        #endregion

        #region ControlEvent
        private void Form_Wait_Load(object sender, EventArgs e)
        {
            new LangHelper().SetLanguage(this, COM.Control.Base.AppLang, COM.Control.Base.LangPath);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so any BeginInvoke that arrives afterwards is already
            // dropped.
            m_IsHandStop = true;
            Close();
        }
        #endregion

        #region PublicMethod
        /// <summary>
        /// 用户停止后窗口已关闭（线程被终止），不再投递回调和关闭
        /// </summary>
        public new IAsyncResult BeginInvoke(Delegate method, params object[] args)
        {
            // When stopped this returns null instead of an IAsyncResult; any caller passing the
            // result to EndInvoke must check for null first.
            return m_IsHandStop ? null : base.BeginInvoke(method, args);
        }
        #endregion

        #region WndProc
        /// <summary>
        /// WM_CLOSE时结束模态：Mono丢弃发给非当前模态窗体的WM_CLOSE（完成回调中又打开了等待窗口时），
        /// 否则本窗口一直显示
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0010 is WM_CLOSE; setting DialogResult on a modal form makes ShowDialog return,
            // and Cancel is the value used.
            if (m.Msg == 0x0010 && Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
