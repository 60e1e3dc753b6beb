/*
 * Typed table and row for M_ProgramCMD records, which SendService.GetScreen, SetSend and
 * SetSendCancel send to the server and take back. Each property forwards to the Get and Set
 * helpers of the TypedRow base, and the column layout is declared once in the table constructor.
 */
using System.Data;

namespace TORNEVIO.SendService
{
    /// <summary>Typed DataSet M_Program: M_ProgramCMD.</summary>
    public partial class M_Program : DataSet
    {
        public class M_ProgramCMDDataTable : TypedTable<M_ProgramCMDRow>
        {
            /// <summary>
            /// Declares the table name, the eleven typed columns and ProgramID,ScreenID,SectionID
            /// as the key. FindByProgramIDScreenIDSectionID below hands its three values to Find in
            /// that same order, so keep the two matched.
            /// </summary>
            public M_ProgramCMDDataTable() : base("M_ProgramCMD", "int ProgramID, int ScreenID, int SectionID, string ProgramName, string ScreenName, int DeviceType, string area, string GPRS_CODE, string IPAddress, string AuditUser, int AuditState", "ProgramID,ScreenID,SectionID") { }
            public M_ProgramCMDRow NewM_ProgramCMDRow() => New();
            /// <summary>
            /// Rows.Add accepts a row made by this table through NewM_ProgramCMDRow. A row that
            /// already belongs to another table makes it throw.
            /// </summary>
            public void AddM_ProgramCMDRow(M_ProgramCMDRow row) => Rows.Add(row);
            public M_ProgramCMDRow FindByProgramIDScreenIDSectionID(int ProgramID, int ScreenID, int SectionID) => Find(ProgramID, ScreenID, SectionID);
        }

        public class M_ProgramCMDRow : TypedRow
        {
            internal M_ProgramCMDRow(DataRowBuilder rb) : base(rb) { }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public string area { get => Get<string>(); set => Set(value); }
            public string GPRS_CODE { get => Get<string>(); set => Set(value); }
            public string IPAddress { get => Get<string>(); set => Set(value); }
            public string AuditUser { get => Get<string>(); set => Set(value); }
            public int AuditState { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// IsNull and SetNull helpers exist only for AuditUser, GPRS_CODE and IPAddress.
            /// </summary>
            public bool IsAuditUserNull() => IsNull("AuditUser");
            public bool IsGPRS_CODENull() => IsNull("GPRS_CODE");
            public bool IsIPAddressNull() => IsNull("IPAddress");
            public void SetAuditUserNull() => SetNull("AuditUser");
            public void SetGPRS_CODENull() => SetNull("GPRS_CODE");
            public void SetIPAddressNull() => SetNull("IPAddress");
        }
    }
}
