namespace COM.Library
{
    /// <summary>
    /// Windows 消息常量
    /// </summary>
    public enum WindowsMessages
    {
        WM_SYSCOMMAND = 0x0112,
        SC_CLOSE = 0xF060
    }
}
