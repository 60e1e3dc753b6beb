/*
 * Declares the three typed tables of the R_SectionUser DataSet. R_SectionUserInfo and
 * R_SectionSubmit both use (ScreenID, SectionID) as primary key, so each pair appears at most once
 * per table and FindByScreenIDSectionID can locate it. R_SectionUser has no key and its row has no
 * typed properties, so its columns are reached through the DataRow indexer by name. Row properties
 * go through TypedRow, which maps each property to the column of the same name.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet R_SectionUser: R_SectionUserInfo, R_SectionSubmit, R_SectionUser.</summary>
    public partial class R_SectionUser : DataSet
    {
        public class R_SectionUserInfoDataTable : TypedTable<R_SectionUserInfoRow>
        {
            public R_SectionUserInfoDataTable() : base("R_SectionUserInfo", "int ScreenID, string ScreenName, int SectionID, string SubmitUser, string AuditUser", "ScreenID,SectionID") { }
            /// <summary>
            /// The new row is detached until AddR_SectionUserInfoRow; adding a ScreenID and
            /// SectionID pair that is already present throws ConstraintException.
            /// </summary>
            public R_SectionUserInfoRow NewR_SectionUserInfoRow() => New();
            public void AddR_SectionUserInfoRow(R_SectionUserInfoRow row) => Rows.Add(row);
            public R_SectionUserInfoRow FindByScreenIDSectionID(int ScreenID, int SectionID) => Find(ScreenID, SectionID);
        }

        public class R_SectionUserInfoRow : TypedRow
        {
            internal R_SectionUserInfoRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public string SubmitUser { get => Get<string>(); set => Set(value); }
            public string AuditUser { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// SubmitUser and AuditUser may be DBNull; test them here before reading, because the
            /// getters throw StrongTypingException on DBNull.
            /// </summary>
            public bool IsSubmitUserNull() => IsNull("SubmitUser");
            public bool IsAuditUserNull() => IsNull("AuditUser");
            public void SetSubmitUserNull() => SetNull("SubmitUser");
            public void SetAuditUserNull() => SetNull("AuditUser");
        }

        public class R_SectionSubmitDataTable : TypedTable<R_SectionSubmitRow>
        {
            public R_SectionSubmitDataTable() : base("R_SectionSubmit", "int ScreenID, int SectionID, string ScreenName, int Width, int Height, int ScreenType, int DeviceType, string ProgramName, int TypeA", "ScreenID,SectionID") { }
            /// <summary>
            /// The values go into ItemArray in declared column order, so the arguments must follow
            /// the column string. A null ScreenName or ProgramName leaves that column DBNull, which
            /// IsProgramNameNull then reports as true. The row is created, filled, added and
            /// returned in one step.
            /// </summary>
            public R_SectionSubmitRow AddR_SectionSubmitRow(int ScreenID, int SectionID, string ScreenName, int Width, int Height, int ScreenType, int DeviceType, string ProgramName, int TypeA) =>
                Add(ScreenID, SectionID, ScreenName, Width, Height, ScreenType, DeviceType, ProgramName, TypeA);
            public R_SectionSubmitRow FindByScreenIDSectionID(int ScreenID, int SectionID) => Find(ScreenID, SectionID);
        }

        public class R_SectionSubmitRow : TypedRow
        {
            internal R_SectionSubmitRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int TypeA { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// ProgramName and TypeA are the only columns of this row with a null test.
            /// </summary>
            public bool IsProgramNameNull() => IsNull("ProgramName");
            public bool IsTypeANull() => IsNull("TypeA");
        }

        public class R_SectionUserDataTable : TypedTable<R_SectionUserRow>
        {
            /// <summary>
            /// With no key argument the table has no primary key, so duplicate rows are accepted
            /// and Rows.Find cannot be used.
            /// </summary>
            public R_SectionUserDataTable() : base("R_SectionUser", "int ScreenID, int SectionID, string UserID") { }
        }

        public class R_SectionUserRow : TypedRow
        {
            /// <summary>
            /// Its ScreenID, SectionID and UserID columns are read and written through the DataRow
            /// indexer by name.
            /// </summary>
            internal R_SectionUserRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
