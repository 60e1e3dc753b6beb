/*
 * Lets the user pick Chinese or English and saves the choice as the AppLang entry in the running
 * program's configuration file. Load localizes the form and checks the radio button that matches
 * the current AppLang. OK rewrites that entry and closes with OK, while Cancel closes without
 * writing. The form does not reread its own settings after saving.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using COM.Control;
using COM.Library;

namespace TORNEVIO.Default
{
    /// <summary>
    /// 语言选择窗体：选择写入 client.exe.config 的 appSettings AppLang（CN 或 EN）
    /// </summary>
    public partial class Language : Base
    {
        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public Language()
        {
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }

        #endregion

        #region FormatVariable

        /// <summary>
        /// 格式化变量
        /// </summary>
        private void FormatVariable()
        {
            FormatConfig();
        }

        #endregion

        #region RegionEvent

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegionEvent()
        {
            Load += new EventHandler(Language_Load);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
        }

        #endregion

        #region FormatControl

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatControl()
        {
            new LangHelper().SetLanguage(this, AppLang, LangPath);
            // Any AppLang other than "EN", including null, selects Chinese, so exactly one button
            // ends up checked.
            rdoEN.Checked = (AppLang == "EN");
            rdoCN.Checked = !rdoEN.Checked;
        }

        #endregion

        #region ControlEvent

        private void Language_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        /// <summary>
        /// 保存语言；主窗体收到OK后用 FormatConfig 重新读取
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XmlDocument doc = new XmlDocument();
            // Keeps the file's original spacing and line breaks when it is saved back.
            doc.PreserveWhitespace = true;
            doc.Load(file);
            // The file must already contain an appSettings add element keyed AppLang; otherwise
            // node is null and SetAttribute throws before anything is saved.
            XmlElement node = (XmlElement)doc.SelectSingleNode("//appSettings/add[@key='AppLang']");
            node.SetAttribute("value", rdoEN.Checked ? "EN" : "CN");
            doc.Save(file);

            DialogResult = DialogResult.OK;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
