/*
 * Yes/No dialog whose title and message are looked up by key when the form loads, not when it is
 * built. The constructor refreshes the language settings through FormatConfig and stores the keys.
 * On Load the form is translated with SetLanguage, then the title and label are set, each falling
 * back to its own key.
 */
using System;
using COM.Library;

namespace COM.Control
{
    /// <summary>
    /// 确认对话框（是/否），消息和标题按语言键取得，没有翻译时显示键本身
    /// </summary>
    public partial class Dialog : Base
    {
        #region MemberVariable
        private string _messageKey;
        private string _titleKey;
        #endregion

        #region ConstructMethod
        public Dialog(string messageKey, string titleKey)
        {
            InitializeComponent();
            FormatVariable(messageKey, titleKey);
            RegionEvent();
        }
        #endregion

        #region FormatVariable
        private void FormatVariable(string messageKey, string titleKey)
        {
            FormatConfig();
            _messageKey = messageKey;
            _titleKey = titleKey;
        }
        #endregion

        #region RegionEvent
        private void RegionEvent()
        {
            Load += new EventHandler(Dialog_Load);
        }
        #endregion

        #region FormatControl
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, AppLang, LangPath);
            // Setting Text after SetLanguage lets the title key override any translation found
            // under the form's Name.
            Text = lang.GetText(_titleKey, _titleKey, AppLang, LangPath);
            lblMessage.Text = lang.GetText(_messageKey, _messageKey, AppLang, LangPath);
        }
        #endregion

        #region ControlEvent
        private void Dialog_Load(object sender, EventArgs e)
        {
            FormatControl();
        }
        #endregion
    }
}
