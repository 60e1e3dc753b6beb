/*
 * Defines the typed user table exchanged by UserGetData and UserSetData. It is keyed on UserID,
 * holds UserName and UserPWD as strings and Flag as an integer, and offers NewS_UserRow and
 * AddS_UserRow for building rows to send.
 */
using System.Data;

namespace TORNEVIO.ConfigService
{
    /// <summary>Typed DataSet S_User: S_User.</summary>
    public partial class S_User : DataSet
    {
        public class S_UserDataTable : TypedTable<S_UserRow>
        {
            public S_UserDataTable() : base("S_User", "string UserID, string UserName, string UserPWD, int Flag", "UserID") { }
            public S_UserRow NewS_UserRow() => New();
            public void AddS_UserRow(S_UserRow row) => Rows.Add(row);
        }

        public class S_UserRow : TypedRow
        {
            internal S_UserRow(DataRowBuilder rb) : base(rb) { }
            public string UserID { get => Get<string>(); set => Set(value); }
            public string UserName { get => Get<string>(); set => Set(value); }
            public string UserPWD { get => Get<string>(); set => Set(value); }
            public int Flag { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Lets callers detect a null Flag, which the int-typed Flag property has no way to
            /// represent.
            /// </summary>
            public bool IsFlagNull() => IsNull("Flag");
        }
    }
}
