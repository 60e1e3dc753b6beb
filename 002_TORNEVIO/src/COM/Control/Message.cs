/*
 * OK message box that works like the dialog: the constructor refreshes the configuration and
 * stores the keys, and Load translates the form and fills the title and label. When an argument is
 * given, the message text acts as a format string. Its {0} takes the text of the owner's control
 * with that name, or else the translation of the argument used as a key.
 */
using System;
using COM.Library;

namespace COM.Control
{
    /// <summary>
    /// 提示框（确定）。消息按语言键取得；第三个参数是标签控件名，
    /// 该标签的文字填入消息的 {0}
    /// </summary>
    public partial class Message : Base
    {
        #region MemberVariable
        private string _messageKey;
        private string _titleKey;
        private string _argument;
        #endregion

        #region ConstructMethod
        public Message(string messageKey, string titleKey, string argument)
        {
            InitializeComponent();
            FormatVariable(messageKey, titleKey, argument);
            RegionEvent();
        }
        #endregion

        #region FormatVariable
        private void FormatVariable(string messageKey, string titleKey, string argument)
        {
            FormatConfig();
            _messageKey = messageKey;
            _titleKey = titleKey;
            _argument = argument;
        }
        #endregion

        #region RegionEvent
        private void RegionEvent()
        {
            Load += new EventHandler(Message_Load);
        }
        #endregion

        #region FormatControl
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, AppLang, LangPath);
            Text = lang.GetText(_titleKey, _titleKey, AppLang, LangPath);
            string text = lang.GetText(_messageKey, _messageKey, AppLang, LangPath);
            // A null or empty argument skips string.Format, so a message containing braces is
            // shown as it is; with an argument, text that is not a valid format string makes
            // string.Format throw FormatException.
            if (!string.IsNullOrEmpty(_argument))
            {
                text = string.Format(text, GetArgumentText(lang));
            }
            lblMessage.Text = text;
        }

        /// <summary>
        /// 取得标签的文字：先在所有者窗体中查找该控件，找不到时按语言键取得
        /// </summary>
        private string GetArgumentText(LangHelper lang)
        {
            if (Owner != null)
            {
                System.Windows.Forms.Control[] found = Owner.Controls.Find(_argument, true);
                // Controls.Find searches nested children too and the first match wins; if Owner is
                // not set, for example without ShowDialog(owner), the language-key fallback is
                // used.
                if (found.Length > 0)
                {
                    return found[0].Text;
                }
            }
            return lang.GetText(_argument, _argument, AppLang, LangPath);
        }
        #endregion

        #region ControlEvent
        private void Message_Load(object sender, EventArgs e)
        {
            FormatControl();
        }
        #endregion
    }
}
