/*
 * Carries notifications from MDI child forms to the main form through two events: a child being
 * activated or closed, and a request to log in again. CallLogout defers the handler with
 * BeginInvoke on the first open form that has MDI children, so the handler runs after the current
 * event returns, and calls it directly when no form has children.
 */
using System.Windows.Forms;

namespace COM.Library
{
    /// <summary>
    /// 主窗体与MDI子窗体之间的联系对象（Main创建，一个实例共享给所有子窗体）
    /// </summary>
    public class WinHelper
    {
        #region Delegate / Event

        /// <summary>
        /// 子窗体激活(isExists=true)或关闭(isExists=false)
        /// </summary>
        public delegate void ActivateHandler(string name, bool isExists);

        /// <summary>
        /// 要求重新登录
        /// </summary>
        public delegate void LogoutHandler();

        public event ActivateHandler Activate;

        public event LogoutHandler Logout;

        #endregion

        #region PublicMethod

        /// <summary>
        /// 通知主窗体：子窗体已激活或已关闭
        /// </summary>
        public void CallActivate(string name, bool isExists)
        {
            // With no subscriber, raising the notification does nothing.
            if (Activate != null)
            {
                Activate(name, isExists);
            }
        }

        /// <summary>
        /// 通知主窗体：重新登录。有子窗体时（可能正在其Load中）待其事件返回后再登录，
        /// 因为登录会关闭并释放所有子窗体
        /// </summary>
        public void CallLogout()
        {
            if (Logout != null)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.MdiChildren.Length > 0)
                    {
                        // BeginInvoke only queues Logout on that form's UI thread and returns at
                        // once, so the calling child's handler can finish before children are
                        // closed and disposed.
                        form.BeginInvoke(Logout);
                        return;
                    }
                }
                // No form has MDI children, so nothing can be disposed under the caller and the
                // handler runs at once.
                Logout();
            }
        }

        #endregion
    }
}
