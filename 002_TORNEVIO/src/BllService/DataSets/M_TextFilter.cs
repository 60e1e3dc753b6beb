/*
 * Declares the M_TextFilter table with a single string column, fFilter. Its row class adds no
 * typed property, so the value has no typed accessor here.
 */
using System.Data;

namespace TORNEVIO.BllService
{
    /// <summary>Typed DataSet M_TextFilter: M_TextFilter.</summary>
    public partial class M_TextFilter : DataSet
    {
        public class M_TextFilterDataTable : TypedTable<M_TextFilterRow>
        {
            public M_TextFilterDataTable() : base("M_TextFilter", "string fFilter") { }
        }

        public class M_TextFilterRow : TypedRow
        {
            internal M_TextFilterRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
