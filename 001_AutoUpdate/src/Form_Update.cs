/*
 * Update window holding a progress bar, a message box and a cancel button. When first shown it
 * hands itself to the ExecUpdatePorc singleton's AutoProcUpdate, which can reach these controls
 * through the public properties.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using AutoUpdate.Common;

namespace AutoUpdate
{
    public partial class Form_Update : Form
    {
       

        private bool isFirstRun = true;
        private CancelUpdateMessage m_OnCancelUpdateMessage;

        public Form_Update()
        {
            InitializeComponent();

        }

        public ProgressBar pBarProgress
        {
            get { return pB_Process; }
        }

        public RichTextBox RtbMessage
        {
            get { return Rtb_Message; }
        }

        public Button BtCancel
        {
            get { return bt_Cancel; }
        }

  

        /// <summary>
        /// Optional cancel callback; when unset, a confirmed cancel exits the application instead.
        /// </summary>
        public CancelUpdateMessage OnCancelUpdateMessage
        {
            get { return m_OnCancelUpdateMessage; }
            set { m_OnCancelUpdateMessage = value; }
        }

        public void DownloadControlVersionFile()
        {
            XmlDocument xmldoc = new XmlDocument();
        }

        public static bool DownLoadFile(string urlfile, string nlocalPath)
        {
            bool isDownLoadSucceed = false;
           
          return isDownLoadSucceed;
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Only a Yes answer cancels; No leaves the update running.
            if (MessageBox.Show("你是否要真的取消本次升级？", "警告", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (m_OnCancelUpdateMessage != null)
                {
                    m_OnCancelUpdateMessage();
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        private void Form_Update_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form becomes visible, so the controls exist before the update
            // is started.
            ExecUpdatePorc iUpdate = ExecUpdatePorc.getInstance();
            iUpdate.AutoProcUpdate(this);
        }


        


    }
}
