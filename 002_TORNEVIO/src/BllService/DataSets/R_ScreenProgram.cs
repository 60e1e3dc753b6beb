/*
 * Declares the two typed tables of the R_ScreenProgram DataSet, with row classes whose properties
 * read and write the column named like the property. TypedTable builds each table's columns and
 * its composite primary key (ScreenID, SectionID, ProgramID) from the strings passed to its
 * constructor. R_ScreenProgram holds four int columns. R_SendProgram uses the same key and adds
 * name, size, device, address and user columns. Rows are made with New*, filled, then added with
 * Add*, and Find* looks them up by the three ids.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet R_ScreenProgram: R_ScreenProgram, R_SendProgram.</summary>
    public partial class R_ScreenProgram : DataSet
    {
        public class R_ScreenProgramDataTable : TypedTable<R_ScreenProgramRow>
        {
            /// <summary>
            /// The key argument makes the three ids together the primary key, so adding a second
            /// row with the same ScreenID, SectionID and ProgramID throws ConstraintException.
            /// </summary>
            public R_ScreenProgramDataTable() : base("R_ScreenProgram", "int ScreenID, int SectionID, int ProgramID, int AuditState", "ScreenID,SectionID,ProgramID") { }
            /// <summary>
            /// The row is detached and has this table's schema; it only joins the table after
            /// AddR_ScreenProgramRow.
            /// </summary>
            public R_ScreenProgramRow NewR_ScreenProgramRow() => New();
            public void AddR_ScreenProgramRow(R_ScreenProgramRow row) => Rows.Add(row);
            /// <summary>
            /// Arguments go in key-column order, and the method returns null when no row matches
            /// all three values.
            /// </summary>
            public R_ScreenProgramRow FindByScreenIDSectionIDProgramID(int ScreenID, int SectionID, int ProgramID) => Find(ScreenID, SectionID, ProgramID);
        }

        public class R_ScreenProgramRow : TypedRow
        {
            internal R_ScreenProgramRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Reading a column that holds DBNull throws StrongTypingException from TypedRow.Get,
            /// so set a value before reading it.
            /// </summary>
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public int AuditState { get => Get<int>(); set => Set(value); }
        }

        public class R_SendProgramDataTable : TypedTable<R_SendProgramRow>
        {
            /// <summary>
            /// Uses the same three-id key as R_ScreenProgram, so one set of ids finds the matching
            /// row in either table.
            /// </summary>
            public R_SendProgramDataTable() : base("R_SendProgram", "int ScreenID, string ScreenName, int SectionID, int ProgramID, string ProgramName, int Width, int Height, int DeviceType, string IPAddress, string GPRS_CODE, int AuditState, string SubmitUser, string AuditUser, int GPRS_STATE", "ScreenID,SectionID,ProgramID") { }
            public R_SendProgramRow NewR_SendProgramRow() => New();
            public void AddR_SendProgramRow(R_SendProgramRow row) => Rows.Add(row);
            /// <summary>
            /// Rows.Remove takes the row out of the collection instead of marking it Deleted, so
            /// GetChanges has no deletion to report for it.
            /// </summary>
            public void RemoveR_SendProgramRow(R_SendProgramRow row) => Rows.Remove(row);
            public R_SendProgramRow FindByScreenIDSectionIDProgramID(int ScreenID, int SectionID, int ProgramID) => Find(ScreenID, SectionID, ProgramID);
        }

        public class R_SendProgramRow : TypedRow
        {
            internal R_SendProgramRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public string IPAddress { get => Get<string>(); set => Set(value); }
            public string GPRS_CODE { get => Get<string>(); set => Set(value); }
            public int AuditState { get => Get<int>(); set => Set(value); }
            public string SubmitUser { get => Get<string>(); set => Set(value); }
            public string AuditUser { get => Get<string>(); set => Set(value); }
            public int GPRS_STATE { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Width through AuditUser may hold DBNull; call the matching test before reading,
            /// because the getter throws on DBNull.
            /// </summary>
            public bool IsWidthNull() => IsNull("Width");
            public bool IsHeightNull() => IsNull("Height");
            public bool IsDeviceTypeNull() => IsNull("DeviceType");
            public bool IsIPAddressNull() => IsNull("IPAddress");
            public bool IsGPRS_CODENull() => IsNull("GPRS_CODE");
            public bool IsAuditStateNull() => IsNull("AuditState");
            public bool IsSubmitUserNull() => IsNull("SubmitUser");
            public bool IsAuditUserNull() => IsNull("AuditUser");
        }
    }
}
