/*
 * Typed table and row for T_Send records, which SendService.SetSends, SetSend and SetSendCancel
 * send to the server and replace with the server's copy. Each property forwards to the TypedRow
 * Get and Set helpers.
 */
using System.Data;

namespace TORNEVIO.SendService
{
    /// <summary>Typed DataSet T_Send: T_Send.</summary>
    public partial class T_Send : DataSet
    {
        public class T_SendDataTable : TypedTable<T_SendRow>
        {
            /// <summary>
            /// Unlike M_ProgramCMD, no key columns are named here and no Find method is declared,
            /// so rows are only created and added.
            /// </summary>
            public T_SendDataTable() : base("T_Send", "int ScreenID, int SectionID, int ProgramID, string Command, int SendRank, string AuditUser, string SendUser, int Flag") { }
            public T_SendRow NewT_SendRow() => New();
            public void AddT_SendRow(T_SendRow row) => Rows.Add(row);
        }

        public class T_SendRow : TypedRow
        {
            internal T_SendRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string Command { get => Get<string>(); set => Set(value); }
            public int SendRank { get => Get<int>(); set => Set(value); }
            public string AuditUser { get => Get<string>(); set => Set(value); }
            public string SendUser { get => Get<string>(); set => Set(value); }
            public int Flag { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Null setters cover AuditUser, Command, ProgramID and SendRank, but this row declares
            /// no IsNull checks.
            /// </summary>
            public void SetAuditUserNull() => SetNull("AuditUser");
            public void SetCommandNull() => SetNull("Command");
            public void SetProgramIDNull() => SetNull("ProgramID");
            public void SetSendRankNull() => SetNull("SendRank");
        }
    }
}
