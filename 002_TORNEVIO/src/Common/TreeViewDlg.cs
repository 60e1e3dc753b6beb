/*
 * Borderless form kept out of the taskbar that holds a TreeView for use as a drop-down. It raises
 * the tree's selection changes and key presses again as its own two events, so the host can react
 * without attaching to the tree itself.
 */
using System;
using System.Windows.Forms;

namespace TORNEVIO.Common
{
    /// <summary>
    /// 下拉树窗口（由宿主定位并切换Visible）
    /// </summary>
    public partial class TreeViewDlg : Form
    {
        #region Event
        /// <summary>
        /// 树的选择改变
        /// </summary>
        public event EventHandler SelectChanged;

        /// <summary>
        /// 树的按键（sender 为树）
        /// </summary>
        public event KeyEventHandler TVKeyDown;
        #endregion

        #region ConstructMethod
        public TreeViewDlg()
        {
            InitializeComponent();
            RegionEvent();
        }
        #endregion

        #region RegionEvent
        private void RegionEvent()
        {
            tView.AfterSelect += new TreeViewEventHandler(tView_AfterSelect);
            tView.KeyDown += new KeyEventHandler(tView_KeyDown);
        }
        #endregion

        #region ControlEvent
        private void tView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (SelectChanged != null)
            {
                // The sender is this form, not the tree, and the node arguments are not passed on;
                // handlers read the selection from tView.SelectedNode.
                SelectChanged(this, EventArgs.Empty);
            }
        }

        private void tView_KeyDown(object sender, KeyEventArgs e)
        {
            if (TVKeyDown != null)
            {
                // The tree is passed as sender along with the same KeyEventArgs, so a handler that
                // sets Handled or SuppressKeyPress changes how the tree itself processes the key.
                TVKeyDown(sender, e);
            }
        }
        #endregion
    }
}
