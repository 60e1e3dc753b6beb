/*
 * Defines a typed CMDLog table built from one column-spec string of type and name pairs. Its row
 * class exposes six of the table's 21 columns as typed properties.
 */
using System.Data;

namespace TORNEVIO.SendService
{
    /// <summary>Typed DataSet CMDLog: CMDLog.</summary>
    public partial class CMDLog : DataSet
    {
        public class CMDLogDataTable : TypedTable<CMDLogRow>
        {
            public CMDLogDataTable() : base("CMDLog", "string fEvent, string fCommand, string fSendUser, string fAuditUser, int fProgramID, int fScreenID, int fSectionID, int fFlag, DateTime fStartTime, DateTime fEndTime, int fSendSize, string ScreenName, string IPAddress, int DeviceType, string GPRS_CODE, int Width, int Height, int ScreenType, string ProgramName, DateTime UpdateTime, byte[] DataPackage") { }
        }

        public class CMDLogRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, so rows come from the table
            /// rather than being constructed by callers.
            /// </summary>
            internal CMDLogRow(DataRowBuilder rb) : base(rb) { }
            public int fProgramID { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public byte[] DataPackage { get => Get<byte[]>(); set => Set(value); }
            /// <summary>
            /// Tests DataPackage by its name string, which must match the column name in the table
            /// spec.
            /// </summary>
            public bool IsDataPackageNull() => IsNull("DataPackage");
        }
    }
}
