/*
 * Keeps the Win32 field order for marshalling: a tag, the byte count, then a pointer to the bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEVIO.Bll
{
    /// <summary>
    /// WM_COPYDATA(0x4A) 的数据结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}
