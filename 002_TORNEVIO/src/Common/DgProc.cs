namespace TORNEVIO.Common
{
    /// <summary>
    /// 委托：无参数过程（如跨线程关闭等待窗口）
    /// </summary>
    public delegate void DgProc();

    /// <summary>
    /// 委托：跨线程显示消息
    /// </summary>
    /// <param name="message">消息</param>
    public delegate void DgMessageProc(string message);
}
