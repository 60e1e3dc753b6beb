/*
 * Declares the R_ScreenUserInfo typed table, keyed by ScreenID alone, with typed access to its
 * SendUser and OperUser columns and methods that clear them to DBNull.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet R_ScreenUser: R_ScreenUserInfo.</summary>
    public partial class R_ScreenUser : DataSet
    {
        public class R_ScreenUserInfoDataTable : TypedTable<R_ScreenUserInfoRow>
        {
            public R_ScreenUserInfoDataTable() : base("R_ScreenUserInfo", "int ScreenID, string ScreenName, string SendUser, string OperUser", "ScreenID") { }
            /// <summary>
            /// Returns null when no row has this ScreenID.
            /// </summary>
            public R_ScreenUserInfoRow FindByScreenID(int ScreenID) => Find(ScreenID);
        }

        public class R_ScreenUserInfoRow : TypedRow
        {
            internal R_ScreenUserInfoRow(DataRowBuilder rb) : base(rb) { }
            public string SendUser { get => Get<string>(); set => Set(value); }
            public string OperUser { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// Writes DBNull; reading SendUser then throws StrongTypingException until a new value
            /// is set.
            /// </summary>
            public void SetSendUserNull() => SetNull("SendUser");
            public void SetOperUserNull() => SetNull("OperUser");
        }
    }
}
