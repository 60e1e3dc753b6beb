// Part of the server stand-in: SendService.asmx, group maintenance (GroupPower.DeleteGroupCode).
// The client calls it without a user or header.
using System;

namespace StubServer
{
    public partial class SendService
    {
        /// <summary>
        /// Deletes the group and its subgroups and returns their number; 0 with the reason in
        /// errorInfo when users or screens still belong to them, -1 on error.
        /// </summary>
        public int DeleteGroupCode(string groupCode, ref string errorInfo)
        {
            try
            {
                if (Db.Select("select UserID from S_User where GroupCode like @p0 union all select ScreenName from M_Screen where GroupCode like @p0",
                    groupCode + "%").Rows.Count > 0)
                {
                    errorInfo = "分组" + groupCode + "下还有用户或屏。";
                    return 0;
                }
                return Db.Execute("delete from M_GroupCode where GroupCode like @p0", groupCode + "%");
            }
            catch (Exception e)
            {
                errorInfo = e.Message;
                return -1;
            }
        }
    }
}
