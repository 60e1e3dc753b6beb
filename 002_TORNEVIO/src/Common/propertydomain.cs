/*
 * Declares static entry points into the native sun_view.dll, all using the standard-call
 * convention, plus a process-wide preview handle field. Createpreviewform marshals its path string
 * as ANSI and returns an int. Its state argument is passed as an enum whose only member is Window.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEVIO.Common
{
    /// <summary>
    /// 预览窗口状态
    /// </summary>
    public enum previewwindowstate
    {
        /// <summary>
        /// The only defined state; it crosses the native boundary as the integer 0, so its value
        /// must stay fixed.
        /// </summary>
        Window = 0
    }

    /// <summary>
    /// 预览桌面和Build对象（sun_view.dll）
    /// </summary>
    public static class propertydomain
    {
        /// <summary>
        /// 预览窗口句柄，小于等于0时不能预览
        /// </summary>
        public static int Preview_handle = 0;

        /// <summary>
        /// 创建预览窗口，返回其句柄
        /// </summary>
        [DllImport("sun_view.dll", EntryPoint = "Createpreviewform", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Createpreviewform(int languageid, previewwindowstate state, IntPtr apphandle, string path);

        /// <summary>
        /// 创建Build对象
        /// </summary>
        [DllImport("sun_view.dll", EntryPoint = "Createbuild", CallingConvention = CallingConvention.StdCall)]
        public static extern int Createbuild(IntPtr apphandle);

        /// <summary>
        /// 释放Build对象
        /// </summary>
        [DllImport("sun_view.dll", EntryPoint = "Freebuild", CallingConvention = CallingConvention.StdCall)]
        public static extern int Freebuild();
    }
}
