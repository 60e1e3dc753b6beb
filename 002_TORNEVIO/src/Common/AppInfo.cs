/*
 * Loads application settings once into a process-wide singleton and exposes them as read-only
 * properties. The private constructor first sets a flag by comparing three web service address
 * settings with fixed addresses. It then reads the AppName, AppCompany, AppIcon, ConnTimeOut and
 * AddPageCountStr keys from the config file's appSettings. Callers reach the single instance
 * through getInstance.
 */
using System;

namespace TORNEVIO.Common
{
    sealed class AppInfo
    {
        /// <summary>
        /// These defaults come from static initializers that sit above the instance field, so they
        /// run before the constructor and do not overwrite what it loads. Moving instance above
        /// them would reset every loaded value.
        /// </summary>
        private static string m_AppName = string.Empty;
        private static string m_AppCompany = string.Empty;
        private static string m_AppIcon = string.Empty;
        private static int m_ConnTimeOut = 30;
        private static string m_AddPageCountStr = string.Empty;
        private static bool m_App_Of_YBFlat = false;

        //使用单件设计模式
        private static readonly AppInfo instance = new AppInfo();
        private AppInfo()
        {
            try
            {
                //是否是院边系统
                InitAppOfYBFlat();

                // A missing key makes ToString throw. The empty catch below swallows the
                // exception, so this setting and every later one keep their defaults.
                m_AppName = System.Configuration.ConfigurationManager.AppSettings["AppName"].ToString();
                m_AppCompany = System.Configuration.ConfigurationManager.AppSettings["AppCompany"].ToString();
                m_AppIcon = System.Configuration.ConfigurationManager.AppSettings["AppIcon"].ToString();

                if (m_AppName == null || m_AppName == string.Empty || m_AppName == "")
                {
                    m_AppName = string.Empty;
                }
                if (m_AppCompany == null || m_AppCompany == string.Empty || m_AppCompany == "")
                {
                    m_AppCompany = string.Empty;
                }
                if (m_AppIcon == null || m_AppIcon == string.Empty || m_AppIcon == "")
                {
                    m_AppIcon = string.Empty;
                }

                // A value that int.Parse rejects, such as "30s", leaves the timeout at 30. It also
                // skips the AddPageCountStr read, so that setting stays empty.
                m_ConnTimeOut = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ConnTimeOut"].ToString());
                m_AddPageCountStr = System.Configuration.ConfigurationManager.AppSettings["AddPageCountStr"].ToString();
            }
            catch (Exception)
            {
            }   
        }

        /// <summary>
        /// 初始化产品是否扩展院边系统
        /// 院边系统的标志只是产品与院边系统使用同--服务器，客户端的同--构造方式．        
        /// </summary>
        private void InitAppOfYBFlat()
        {
            string nSendService_SendService = Properties.Settings.Default.Client_SendService_SendService;
            string nConfigService_ConfigService = Properties.Settings.Default.Client_ConfigService_ConfigService;
            string nBllService_BllService = Properties.Settings.Default.Client_BllService_BllService;
            // All three address settings must equal their fixed strings exactly, using
            // case-sensitive ordinal comparison, for the flag to become true. If any one differs,
            // the flag is false.
            if (nSendService_SendService.Equals("http://203.0.113.10:8088/LedShowWB2011-Server/SendService.asmx") &&
                nConfigService_ConfigService.Equals("http://203.0.113.10:8088/LedShowWB2011-Server/ConfigService.asmx") &&
                nBllService_BllService.Equals("http://203.0.113.10:8088/LedShowWB2011-Server/BllService.asmx"))
            {
                m_App_Of_YBFlat = true;
            }
            else
            {
                m_App_Of_YBFlat = false;
            }
        }        

        //公共属性方法
        public string AppName
        {
            get
            {
                return m_AppName;
            }
        }
        public string AppCompany
        {
            get
            {
                return m_AppCompany;
            }
        }
        public string AppIcon
        {
            get
            {
                return m_AppIcon;
            }
        }
        public int ConnTimeOut
        {
            get
            {
                return m_ConnTimeOut;
            }
        }
        public string AddPageCountStr
        {
            get
            {
                return m_AddPageCountStr;
            }
        }
        public string AppProductInfo(String nAppLang)
        {
            return string.Format("{0} : {1}", m_AppName, System.Windows.Forms.Application.ProductVersion);            
        }
        /// <summary>
        /// 是否是院边系统标志属性，其意义在于判断产品是否扩展到其它公司的客户端
        /// </summary>
        public bool AppOfYBFlatFlage
        {
            get
            {
                return m_App_Of_YBFlat;
            }
        }
        //此创造类的公共实例件
        public static AppInfo getInstance()
        {
            return instance;            
        }
    }
}
