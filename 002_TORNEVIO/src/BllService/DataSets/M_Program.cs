/*
 * Describes programs through the three tables of the M_Program DataSet. M_Program and
 * M_ProgramDetail are declared with the same seventeen columns under different table names.
 * M_ProgramInfo adds screen and section columns and a three-part key for lookups. Only M_Program
 * has helpers to create and append rows, and only M_ProgramInfo has a key lookup. Each row class
 * exposes part of its table's columns, plus null tests, and the first two row classes also have
 * null setters for two columns.
 */
using System;
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet M_Program: M_Program, M_ProgramDetail, M_ProgramInfo.</summary>
    public partial class M_Program : DataSet
    {
        public class M_ProgramDataTable : TypedTable<M_ProgramRow>
        {
            /// <summary>
            /// AuditUser and PalyType are declared here, but M_ProgramRow has no typed property for
            /// them. DataPackage and TypeA are also repeated as strings in the row's null helpers,
            /// so renaming either one here means changing those strings as well.
            /// </summary>
            public M_ProgramDataTable() : base("M_Program", "int ProgramID, string ProgramName, int Width, int Height, int ScreenType, int DeviceType, DateTime RegionTime, DateTime UpdateTime, string SubmitUser, DateTime SubmitTime, string AuditUser, int Flag, int TypeA, int PalyType, DateTime StartTime, DateTime EndTime, byte[] DataPackage") { }
            /// <summary>
            /// Only returns New(). The row joins Rows through AddM_ProgramRow, so fill it in first
            /// and then add it once.
            /// </summary>
            public M_ProgramRow NewM_ProgramRow() => New();
            /// <summary>
            /// Rows.Add throws if the row already belongs to this table or to another one, so each
            /// new row must be added exactly once.
            /// </summary>
            public void AddM_ProgramRow(M_ProgramRow row) => Rows.Add(row);
        }

        public class M_ProgramRow : TypedRow
        {
            internal M_ProgramRow(DataRowBuilder rb) : base(rb) { }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public DateTime RegionTime { get => Get<DateTime>(); set => Set(value); }
            public DateTime UpdateTime { get => Get<DateTime>(); set => Set(value); }
            public string SubmitUser { get => Get<string>(); set => Set(value); }
            public DateTime SubmitTime { get => Get<DateTime>(); set => Set(value); }
            public int Flag { get => Get<int>(); set => Set(value); }
            public int TypeA { get => Get<int>(); set => Set(value); }
            public DateTime StartTime { get => Get<DateTime>(); set => Set(value); }
            public DateTime EndTime { get => Get<DateTime>(); set => Set(value); }
            public byte[] DataPackage { get => Get<byte[]>(); set => Set(value); }
            /// <summary>
            /// DataPackage and TypeA are the only columns with null tests and null setters here.
            /// TypeA is an int property and cannot be assigned null, so SetTypeANull is how it is
            /// cleared.
            /// </summary>
            public bool IsDataPackageNull() => IsNull("DataPackage");
            public bool IsTypeANull() => IsNull("TypeA");
            public void SetDataPackageNull() => SetNull("DataPackage");
            public void SetTypeANull() => SetNull("TypeA");
        }

        public class M_ProgramDetailDataTable : TypedTable<M_ProgramDetailRow>
        {
            /// <summary>
            /// Uses the same column spec as M_ProgramDataTable, but has no row helpers and no key.
            /// M_ProgramDetailRow leaves out RegionTime, AuditUser, Flag and PalyType.
            /// </summary>
            public M_ProgramDetailDataTable() : base("M_ProgramDetail", "int ProgramID, string ProgramName, int Width, int Height, int ScreenType, int DeviceType, DateTime RegionTime, DateTime UpdateTime, string SubmitUser, DateTime SubmitTime, string AuditUser, int Flag, int TypeA, int PalyType, DateTime StartTime, DateTime EndTime, byte[] DataPackage") { }
        }

        public class M_ProgramDetailRow : TypedRow
        {
            internal M_ProgramDetailRow(DataRowBuilder rb) : base(rb) { }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public DateTime UpdateTime { get => Get<DateTime>(); set => Set(value); }
            public string SubmitUser { get => Get<string>(); set => Set(value); }
            public DateTime SubmitTime { get => Get<DateTime>(); set => Set(value); }
            public int TypeA { get => Get<int>(); set => Set(value); }
            public DateTime StartTime { get => Get<DateTime>(); set => Set(value); }
            public DateTime EndTime { get => Get<DateTime>(); set => Set(value); }
            public byte[] DataPackage { get => Get<byte[]>(); set => Set(value); }
            public bool IsDataPackageNull() => IsNull("DataPackage");
            public bool IsTypeANull() => IsNull("TypeA");
            public void SetDataPackageNull() => SetNull("DataPackage");
            public void SetTypeANull() => SetNull("TypeA");
        }

        public class M_ProgramInfoDataTable : TypedTable<M_ProgramInfoRow>
        {
            /// <summary>
            /// The third argument names ProgramID, ScreenID and SectionID as the key columns that
            /// FindByProgramIDScreenIDSectionID searches on, in that order.
            /// </summary>
            public M_ProgramInfoDataTable() : base("M_ProgramInfo", "int ProgramID, string ProgramName, int ScreenID, int SectionID, DateTime RegionTime, DateTime UpdateTime, int Width, int Height, int ScreenType, int PalyType, string SubmitUser, DateTime SubmitTime, int AuditState, int Flag, DateTime StartTime, DateTime EndTime, string ScreenName, int DeviceType, byte[] DataPackage", "ProgramID,ScreenID,SectionID") { }
            /// <summary>
            /// Passes the three values to Find by position, so their order must match the key spec.
            /// For example, (5, 2, 1) is read as ProgramID 5, ScreenID 2, SectionID 1.
            /// </summary>
            public M_ProgramInfoRow FindByProgramIDScreenIDSectionID(int ProgramID, int ScreenID, int SectionID) => Find(ProgramID, ScreenID, SectionID);
        }

        /// <summary>
        /// Exposes thirteen of the nineteen declared columns. RegionTime, UpdateTime, AuditState,
        /// Flag, StartTime and EndTime have no typed property.
        /// </summary>
        public class M_ProgramInfoRow : TypedRow
        {
            internal M_ProgramInfoRow(DataRowBuilder rb) : base(rb) { }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int ScreenID { get => Get<int>(); set => Set(value); }
            public int SectionID { get => Get<int>(); set => Set(value); }
            public int Width { get => Get<int>(); set => Set(value); }
            public int Height { get => Get<int>(); set => Set(value); }
            public int ScreenType { get => Get<int>(); set => Set(value); }
            public int PalyType { get => Get<int>(); set => Set(value); }
            public string SubmitUser { get => Get<string>(); set => Set(value); }
            public DateTime SubmitTime { get => Get<DateTime>(); set => Set(value); }
            public string ScreenName { get => Get<string>(); set => Set(value); }
            public int DeviceType { get => Get<int>(); set => Set(value); }
            public byte[] DataPackage { get => Get<byte[]>(); set => Set(value); }
            /// <summary>
            /// Seven columns get null tests here, but none has a null setter, unlike the other two
            /// row classes in this file.
            /// </summary>
            public bool IsDataPackageNull() => IsNull("DataPackage");
            public bool IsWidthNull() => IsNull("Width");
            public bool IsHeightNull() => IsNull("Height");
            public bool IsScreenTypeNull() => IsNull("ScreenType");
            public bool IsPalyTypeNull() => IsNull("PalyType");
            public bool IsSubmitUserNull() => IsNull("SubmitUser");
            public bool IsSubmitTimeNull() => IsNull("SubmitTime");
        }
    }
}
