/*
 * Declares the T_Send and T_SendLog typed tables, neither of which has a primary key, so their
 * rows are added and enumerated but never found by key. T_Send rows are made with NewT_SendRow,
 * filled through properties or the Set...Null methods, then appended with AddT_SendRow. T_SendLog
 * holds the f-prefixed columns next to screen and program details and a byte[] DataPackage column.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet T_Send: T_Send, T_SendLog.</summary>
    public partial class T_Send : DataSet
    {
        public class T_SendDataTable : TypedTable<T_SendRow>
        {
            public T_SendDataTable() : base("T_Send", "int ScreenID, int SectionID, int ProgramID, string Command, int SendRank, string AuditUser, string SendUser, int Flag") { }
            public T_SendRow NewT_SendRow() => New();
            /// <summary>
            /// Without a primary key, the same ScreenID, SectionID and ProgramID can be added more
            /// than once.
            /// </summary>
            public void AddT_SendRow(T_SendRow row) => Rows.Add(row);
        }

        public class T_SendRow : TypedRow
        {
            internal T_SendRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string Command { get => Get<string>(); set => Set(value); }
            public string AuditUser { get => Get<string>(); set => Set(value); }
            public string SendUser { get => Get<string>(); set => Set(value); }
            public int Flag { get => Get<int>(); set => Set(value); }
            public void SetAuditUserNull() => SetNull("AuditUser");
            public void SetCommandNull() => SetNull("Command");
            /// <summary>
            /// SendRank has no typed property on this row; it can only be cleared here or set
            /// through the indexer by name.
            /// </summary>
            public void SetSendRankNull() => SetNull("SendRank");
        }

        public class T_SendLogDataTable : TypedTable<T_SendLogRow>
        {
            public T_SendLogDataTable() : base("T_SendLog", "int fScreenID, int fSectionID, int fProgramID, string fCommand, int fFlag, DateTime fStartTime, DateTime fEndTime, string ScreenName, int DeviceType, int Width, int Height, int ScreenType, string ProgramName, byte[] DataPackage, DateTime StartTime, DateTime EndTime, int IsRun") { }
        }

        public class T_SendLogRow : TypedRow
        {
            internal T_SendLogRow(DataRowBuilder rb) : base(rb) { }
            public int fProgramID { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Call IsDataPackageNull first, because a DBNull package makes this getter throw
            /// StrongTypingException.
            /// </summary>
            public byte[] DataPackage { get => Get<byte[]>(); set => Set(value); }
            public bool IsDataPackageNull() => IsNull("DataPackage");
        }
    }
}
