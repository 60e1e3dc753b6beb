using System;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using AutoUpdate.Common;
using COM.Control;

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
            Main main = new Main(skin, null);

            // The update check reports back through the main form (its dialogs and the exit after
            // starting AutoUpdate.exe are invoked on it), so its handle is created first.
            IntPtr handle = main.Handle;

            //检查升级：有新版本时启动升级程序并退出本程序
            ExecUpdatePorc.getInstance().AutoProcUpdateCheck(main);

            // 首次登录走主窗体自己的登录流程（登录窗体、冻结检查、菜单），与"重新登录"相同；
            // 取消时登录窗体自己结束程序
            main.Load += delegate { main.WinObject.CallLogout(); };
            try
            {
                Application.Run(main);
            }
            catch (ObjectDisposedException)
            {
                // 升级检查在登录时启动了升级程序并退出本程序
            }
        }
    }
}
