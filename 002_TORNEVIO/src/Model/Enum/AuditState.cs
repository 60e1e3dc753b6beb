namespace TORNEVIO.Model.Enum
{
    /// <summary>
    /// 节目审核/发送状态（R_ScreenProgram.AuditState）
    /// </summary>
    public enum AuditState
    {
        /// <summary>审核失败</summary>
        AuditFailed = 3,
        /// <summary>发送成功</summary>
        SendSucceed = 5,
        /// <summary>发送失败</summary>
        SendFailed = 6,
        /// <summary>待发送</summary>
        PreSend = 7
    }
}
