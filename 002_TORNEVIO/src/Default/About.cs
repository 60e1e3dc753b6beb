/*
 * About box filled in when the form loads: the language helper translates the form, then product
 * text in the current language and the company name are read from the AppInfo singleton into the
 * two labels. The constructor builds the controls and runs base configuration before wiring Load,
 * so FormatControl runs only once the form loads.
 */
using System;
using System.Windows.Forms;
using COM.Control;
using COM.Library;
using TORNEVIO.Common;

namespace TORNEVIO.Default
{
    /// <summary>
    /// 关于窗体：产品名称、版本和公司（AppInfo）
    /// </summary>
    public partial class About : Base
    {
        #region ConstructMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public About()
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
            Load += new EventHandler(About_Load);
        }

        #endregion

        #region FormatControl

        /// <summary>
        /// 格式化控件
        /// </summary>
        private void FormatControl()
        {
            new LangHelper().SetLanguage(this, AppLang, LangPath);
            // Product text depends on AppLang, while the company name is read without any language
            // argument.
            lblProductInfo.Text = AppInfo.getInstance().AppProductInfo(AppLang);
            lblCompanyInfo.Text = AppInfo.getInstance().AppCompany;
        }

        #endregion

        #region ControlEvent

        private void About_Load(object sender, EventArgs e)
        {
            FormatControl();
        }

        #endregion
    }
}
