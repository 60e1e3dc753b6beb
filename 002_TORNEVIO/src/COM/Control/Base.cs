/*
 * Base form whose static fields are shared by every form in the process: the login user and
 * password, the security code, the language code and the language directory. FormatConfig reopens
 * the exe configuration to refresh the last three, and Dialog and Message call it before
 * translating. ExitApplication hides tray icons held in the derived form's fields before ending
 * the process. CreateHandle puts back the designed client size on forms without a control box.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace COM.Control
{
    /// <summary>
    /// 窗体基类：保存全局会话（用户、密码）和全局配置（语言、安全码）
    /// </summary>
    public class Base : Form
    {
        #region StaticVariable

        /// <summary>
        /// 登录用户ID（由Login设置）
        /// </summary>
        public static string UserID = string.Empty;

        /// <summary>
        /// 登录用户密码（由Login设置）
        /// </summary>
        public static string UserPWD = string.Empty;

        /// <summary>
        /// 服务安全码（appSettings SecurityCode）
        /// </summary>
        public static string SecurityCode = string.Empty;

        /// <summary>
        /// 语言代码（appSettings AppLang：CN 或 EN）
        /// </summary>
        public static string AppLang = "CN";

        /// <summary>
        /// 语言文件目录（appSettings LangPath，相对于程序目录）
        /// </summary>
        public static string LangPath = "Lang";

        #endregion

        #region PropertyVariable

        /// <summary>
        /// 当前登录用户ID
        /// </summary>
        protected string LoginUserID
        {
            get { return UserID; }
        }

        /// <summary>
        /// 产品信息（托盘提示，NotifyIcon.Text 最多63个字符）
        /// </summary>
        public string ProductInfo
        {
            get
            {
                string info = string.Format("{0} : {1}", ConfigurationManager.AppSettings["AppName"] ?? Application.ProductName, Application.ProductVersion);
                // A longer string is cut to its first 63 characters; for example, a 70-character
                // name and version keeps only characters 0 to 62.
                return info.Length > 63 ? info.Substring(0, 63) : info;
            }
        }

        #endregion

        #region FormatMethod

        /// <summary>
        /// 加载全局配置。配置文件可能已被语言窗体改写，所以每次重新打开
        /// （Mono 的 RefreshSection 不重读文件）
        /// </summary>
        public void FormatConfig()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppLang = GetAppSetting(config, "AppLang", AppLang);
            LangPath = GetAppSetting(config, "LangPath", LangPath);
            SecurityCode = GetAppSetting(config, "SecurityCode", SecurityCode);
        }

        private static string GetAppSetting(Configuration config, string key, string value)
        {
            KeyValueConfigurationElement element = config.AppSettings.Settings[key];
            // A missing key returns the value passed in, so an absent entry leaves the static
            // field as it was.
            return element == null ? value : element.Value;
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        public void ExitApplication()
        {
            // 先隐藏窗体的托盘图标：Mono 在 Environment.Exit 时终结仍显示的托盘图标会抛 ObjectDisposedException
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Only non-public instance fields are scanned; an icon kept in a public field or
                // outside any field stays visible.
                NotifyIcon icon = field.GetValue(this) as NotifyIcon;
                if (icon != null)
                {
                    icon.Visible = false;
                }
            }
            Application.Exit();
            // Environment.Exit(0) ends the process even if a form cancels its closing or other
            // threads keep running after Application.Exit.
            Environment.Exit(0);
        }

        #endregion

        #region Override

        /// <summary>
        /// 保持设计的客户区大小：Mono 计算无控制框窗体的大小时不算标题栏，建窗后客户区矮了标题栏的高度
        /// </summary>
        protected override void CreateHandle()
        {
            Size designed = ClientSize;
            base.CreateHandle();
            // Forms that have a control box keep whatever size handle creation produced.
            if (!ControlBox)
            {
                ClientSize = designed;
            }
        }

        #endregion
    }
}
