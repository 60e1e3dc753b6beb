/*
 * Defines the typed role table returned by UserGetData and UserGetRoleByUser. Its schema string
 * has two string columns and names RoleID as the key, which FindByRoleID uses to look up a single
 * row.
 */
using System.Data;

namespace TORNEVIO.ConfigService
{
    /// <summary>Typed DataSet S_Role: S_Role.</summary>
    public partial class S_Role : DataSet
    {
        public class S_RoleDataTable : TypedTable<S_RoleRow>
        {
            public S_RoleDataTable() : base("S_Role", "string RoleID, string RoleName", "RoleID") { }
            public S_RoleRow FindByRoleID(string RoleID) => Find(RoleID);
        }

        public class S_RoleRow : TypedRow
        {
            internal S_RoleRow(DataRowBuilder rb) : base(rb) { }
            public string RoleID { get => Get<string>(); set => Set(value); }
            public string RoleName { get => Get<string>(); set => Set(value); }
        }
    }
}
