/*
 * Declares the S_UserInfo typed table with two string columns, UserID and UserName, and no primary
 * key, so duplicate rows are allowed and lookups must scan the rows.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet S_User: S_UserInfo.</summary>
    public partial class S_User : DataSet
    {
        public class S_UserInfoDataTable : TypedTable<S_UserInfoRow>
        {
            public S_UserInfoDataTable() : base("S_UserInfo", "string UserID, string UserName") { }
        }

        public class S_UserInfoRow : TypedRow
        {
            internal S_UserInfoRow(DataRowBuilder rb) : base(rb) { }
            public string UserID { get => Get<string>(); set => Set(value); }
            public string UserName { get => Get<string>(); set => Set(value); }
        }
    }
}
