/*
 * Runs Form_Update on an STA thread with visual styles; SetCompatibleTextRenderingDefault must run
 * before that form is created, or it throws.
 */
using System;
using System.Windows.Forms;

namespace AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// 升级程序入口：显示升级窗体，窗体的 Shown 事件执行升级
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Update());
        }
    }
}
