/*
 * Declares the ProgramUser table of the R_ProgramGroup DataSet, which pairs a GroupID with a
 * program's ID, name and TypeA, each exposed as a typed row property.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet R_ProgramGroup: ProgramUser.</summary>
    public partial class R_ProgramGroup : DataSet
    {
        public class ProgramUserDataTable : TypedTable<ProgramUserRow>
        {
            public ProgramUserDataTable() : base("ProgramUser", "int GroupID, int ProgramID, string ProgramName, int TypeA") { }
        }

        public class ProgramUserRow : TypedRow
        {
            internal ProgramUserRow(DataRowBuilder rb) : base(rb) { }
            public int GroupID { get => Get<int>(); set => Set(value); }
            public int ProgramID { get => Get<int>(); set => Set(value); }
            public string ProgramName { get => Get<string>(); set => Set(value); }
            public int TypeA { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// TypeA is the only column with a null test here. Check it before relying on the int
            /// property, since an int cannot hold null.
            /// </summary>
            public bool IsTypeANull() => IsNull("TypeA");
        }
    }
}
