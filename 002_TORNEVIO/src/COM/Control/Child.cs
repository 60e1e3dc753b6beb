/*
 * MDI child base that reports its activation and closing to WinObject by form Name, passing true
 * on Activated and false on FormClosed. Both handlers do nothing while WinObject is null, so
 * events raised before it is set are never reported.
 */
using System;
using System.Windows.Forms;
using COM.Library;

namespace COM.Control
{
    /// <summary>
    /// MDI子窗体基类：激活或关闭时通知主窗体的Windows菜单
    /// </summary>
    public class Child : Base
    {
        #region PropertyVariable

        /// <summary>
        /// 主窗体对象（由Main通过反射设置）
        /// </summary>
        public WinHelper WinObject { get; set; }

        #endregion

        #region ConstructMethod

        public Child()
        {
            RegionEvent();
        }

        #endregion

        #region RegionEvent

        private void RegionEvent()
        {
            Activated += new EventHandler(Child_Activated);
            FormClosed += new FormClosedEventHandler(Child_FormClosed);
        }

        #endregion

        #region ControlEvent

        private void Child_Activated(object sender, EventArgs e)
        {
            if (WinObject != null)
            {
                WinObject.CallActivate(Name, true);
            }
        }

        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (WinObject != null)
            {
                WinObject.CallActivate(Name, false);
            }
        }

        #endregion
    }
}
