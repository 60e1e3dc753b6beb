/*
 * Defines the typed user-role table. Each row pairs a UserID string with a RoleID string, and rows
 * are created through NewR_UserRoleRow and appended with AddR_UserRoleRow. The table travels to
 * and from the service through UserSetUserRole's ref argument.
 */
using System.Data;

namespace TORNEVIO.ConfigService
{
    /// <summary>Typed DataSet R_UserRole: R_UserRole.</summary>
    public partial class R_UserRole : DataSet
    {
        public class R_UserRoleDataTable : TypedTable<R_UserRoleRow>
        {
            public R_UserRoleDataTable() : base("R_UserRole", "string UserID, string RoleID") { }
            public R_UserRoleRow NewR_UserRoleRow() => New();
            public void AddR_UserRoleRow(R_UserRoleRow row) => Rows.Add(row);
        }

        public class R_UserRoleRow : TypedRow
        {
            internal R_UserRoleRow(DataRowBuilder rb) : base(rb) { }
            public string UserID { get => Get<string>(); set => Set(value); }
            public string RoleID { get => Get<string>(); set => Set(value); }
        }
    }
}
