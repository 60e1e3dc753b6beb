/*
 * Holds the F_Group table of the M_Group DataSet, with columns for group ID, name and parent ID
 * that the row class exposes as typed properties.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet M_Group: F_Group.</summary>
    public partial class M_Group : DataSet
    {
        public class F_GroupDataTable : TypedTable<F_GroupRow>
        {
            public F_GroupDataTable() : base("F_Group", "int GroupID, string GroupName, int ParentID") { }
        }

        public class F_GroupRow : TypedRow
        {
            internal F_GroupRow(DataRowBuilder rb) : base(rb) { }
            public int GroupID { get => Get<int>(); set => Set(value); }
            public string GroupName { get => Get<string>(); set => Set(value); }
            public int ParentID { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// GroupID and ParentID get null tests, which is worth checking before reading their
            /// int properties; GroupName has none.
            /// </summary>
            public bool IsGroupIDNull() => IsNull("GroupID");
            public bool IsParentIDNull() => IsNull("ParentID");
        }
    }
}
