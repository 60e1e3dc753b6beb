/*
 * Describes display screens through the three tables of the M_Screen DataSet. The first table
 * holds screen details keyed by ScreenID, and the second holds rules of size, device type and
 * screen type. The third holds search results that pair screens and sections with program and
 * audit fields. M_ScreenInfo supports lookup by key and removal by row. M_ScreenSearch adds rows
 * from plain values and makes three of its columns read-only when the table is built.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet M_Screen: M_ScreenInfo, M_ScreenRule, M_ScreenSearch.</summary>
    public partial class M_Screen : DataSet
    {
        public class M_ScreenInfoDataTable : TypedTable<M_ScreenInfoRow>
        {
            /// <summary>
            /// M_ScreenInfoRow exposes only ScreenID, ScreenName, GroupID and SectCount out of the
            /// eighteen declared columns. This table spells the flag IsCheck, while M_ScreenSearch
            /// uses IsChecked.
            /// </summary>
            public M_ScreenInfoDataTable() : base("M_ScreenInfo", "int ScreenID, int IsCheck, string ScreenName, int GroupID, int SectCount, int Width, int Height, int ScreenType, int DeviceType, string IPAddress, string Port, string GPRS_CODE, string GPRS_PHONE, int GPRS_STATE, string DevAddress, string CurLength, string AllLength, string GroupCode", "ScreenID") { }
            public M_ScreenInfoRow FindByScreenID(int ScreenID) => Find(ScreenID);
            /// <summary>
            /// Rows.Remove takes the row out of the table at once instead of marking it as deleted,
            /// so the removal is not tracked as a pending change.
            /// </summary>
            public void RemoveM_ScreenInfoRow(M_ScreenInfoRow row) => Rows.Remove(row);
        }

        public class M_ScreenInfoRow : TypedRow
        {
            internal M_ScreenInfoRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int GroupID { get => Get<int>(); set => Set(value); }
            public int SectCount { get => Get<int>(); set => Set(value); }
            public bool IsGroupIDNull() => IsNull("GroupID");
        }

        public class M_ScreenRuleDataTable : TypedTable<M_ScreenRuleRow>
        {
            /// <summary>
            /// Size is kept as a string, unlike the separate int Width and Height columns of the
            /// other tables.
            /// </summary>
            public M_ScreenRuleDataTable() : base("M_ScreenRule", "string Size, int DeviceType, int ScreenType") { }
        }

        public class M_ScreenRuleRow : TypedRow
        {
            internal M_ScreenRuleRow(DataRowBuilder rb) : base(rb) { }
            public string Size { get => Get<string>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
        }

        public class M_ScreenSearchDataTable : TypedTable<M_ScreenSearchRow>
        {
            /// <summary>
            /// The column properties read Columns by name, which works because the base constructor
            /// has already built the columns from the spec. Once a row is in the table, assigning
            /// ScreenID, IsExists or AuditState through the row properties throws, because ADO.NET
            /// rejects changes to read-only columns.
            /// </summary>
            public M_ScreenSearchDataTable() : base("M_ScreenSearch", "int ScreenID, int IsChecked, string ScreenName, int Width, int Height, int DeviceType, int ScreenType, int SectionID, int IsExists, int ProgramID, string ProgramName, int AuditState, int GroupID") { ScreenIDColumn.ReadOnly = IsExistsColumn.ReadOnly = AuditStateColumn.ReadOnly = true; }
            /// <summary>
            /// The values follow the spec's column order after ScreenID. ScreenID is passed as
            /// null, so callers never supply it.
            /// </summary>
            public M_ScreenSearchRow AddM_ScreenSearchRow(int IsChecked, string ScreenName, int Width, int Height, int DeviceType, int ScreenType, int SectionID, int IsExists, int ProgramID, string ProgramName, int AuditState, int GroupID) =>
                Add(null, IsChecked, ScreenName, Width, Height, DeviceType, ScreenType, SectionID, IsExists, ProgramID, ProgramName, AuditState, GroupID);
            /// <summary>
            /// DataColumnCollection's string indexer returns null for an unknown name, so a
            /// misspelled name here would surface as a NullReferenceException in the constructor.
            /// </summary>
            public DataColumn ScreenIDColumn => Columns["ScreenID"];
            public DataColumn IsExistsColumn => Columns["IsExists"];
            public DataColumn AuditStateColumn => Columns["AuditState"];
        }

        public class M_ScreenSearchRow : TypedRow
        {
            internal M_ScreenSearchRow(DataRowBuilder rb) : base(rb) { }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int IsExists { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int AuditState { get => Get<int>(); set => Set(value); }
            public int GroupID { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Only AuditState, ProgramID and ProgramName have null tests, and ProgramID is the
            /// only column with a null setter.
            /// </summary>
            public bool IsAuditStateNull() => IsNull("AuditState");
            public bool IsProgramIDNull() => IsNull("ProgramID");
            public bool IsProgramNameNull() => IsNull("ProgramName");
            public void SetProgramIDNull() => SetNull("ProgramID");
        }
    }
}
