using System;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using AutoUpdate.Common;
using COM.Control;
using TORNEVIO.Common;

namespace TORNEVIO.Default
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 检查升级、首次登录，然后运行主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //皮肤引擎
            SkinEngine skin = new SkinEngine();

            // The update check reports back through the login form (its dialogs and the exit
            // after starting AutoUpdate.exe are invoked on it), so its handle is created first.
            Login login = new Login();
            IntPtr handle = login.Handle;

            //检查升级：有新版本时启动升级程序并退出本程序
            ExecUpdatePorc.getInstance().AutoProcUpdateCheck(login);

            //首次登录；取消时登录窗体自己结束程序
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //封装成singleton对象，以便全局使用
            LoginUserInfo.getInstance().initLoginUserInfo(Base.UserID);

            Application.Run(new Main(skin, login.MenuList));
        }
    }
}
