/*
 * Shows a read-only message above OK and Cancel buttons in a fixed, centered dialog and records
 * which one closed it: OK sets IsOK to true, Cancel sets it to false, and both close the form.
 */
using System;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// 升级提示及选择窗体：显示消息，OK 时 IsOK 为 true
    /// </summary>
    public partial class Form_Select : Form
    {
        /// <summary>
        /// Starts false, so closing the window without either button reads as not confirmed.
        /// </summary>
        private bool m_IsOK = false;

        public Form_Select()
        {
            InitializeComponent();
        }

        public RichTextBox RtbMessage
        {
            get { return Rtb_Message; }
        }

        public CheckBox cBNextShow
        {
            get { return cB_NextShow; }
        }

        public Button btOK
        {
            get { return bt_OK; }
        }

        public Button btCancel
        {
            get { return bt_Cancel; }
        }

        public bool IsOK
        {
            get { return m_IsOK; }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            m_IsOK = true;
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            m_IsOK = false;
            this.Close();
        }
    }
}
