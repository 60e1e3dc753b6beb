/*
 * Keeps the ID and Title list of the M_ProgramGroup table, with helpers to create a row, append it
 * to Rows and find it by ID.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet M_ProgramGroup: M_ProgramGroup.</summary>
    public partial class M_ProgramGroup : DataSet
    {
        public class M_ProgramGroupDataTable : TypedTable<M_ProgramGroupRow>
        {
            /// <summary>
            /// FindByID searches on the single column named in the key spec "+ID" passed here.
            /// </summary>
            public M_ProgramGroupDataTable() : base("M_ProgramGroup", "int ID, string Title", "+ID") { }
            /// <summary>
            /// The returned row is not part of Rows until it is passed to AddM_ProgramGroupRow.
            /// </summary>
            public M_ProgramGroupRow NewM_ProgramGroupRow() => New();
            public void AddM_ProgramGroupRow(M_ProgramGroupRow row) => Rows.Add(row);
            public M_ProgramGroupRow FindByID(int ID) => Find(ID);
        }

        public class M_ProgramGroupRow : TypedRow
        {
            internal M_ProgramGroupRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get => Get<int>(); set => Set(value); }
            public string Title { get => Get<string>(); set => Set(value); }
        }
    }
}
