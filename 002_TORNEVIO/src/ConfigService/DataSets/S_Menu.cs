/*
 * Defines the typed menu table that UserLogin fills through its ref argument. The schema string
 * declares five columns, but rows expose accessors only for MenuID, FullSpace and AppName. Null
 * checks exist only for FullSpace and AppName.
 */
using System.Data;

namespace TORNEVIO.ConfigService
{
    /// <summary>Typed DataSet S_Menu: P_UserMenu.</summary>
    public partial class S_Menu : DataSet
    {
        public class P_UserMenuDataTable : TypedTable<P_UserMenuRow>
        {
            public P_UserMenuDataTable() : base("P_UserMenu", "string MenuID, string ParentID, int MenuIndex, string FullSpace, string AppName") { }
        }

        public class P_UserMenuRow : TypedRow
        {
            internal P_UserMenuRow(DataRowBuilder rb) : base(rb) { }
            public string MenuID { get => Get<string>(); set => Set(value); }
            public string FullSpace { get => Get<string>(); set => Set(value); }
            public string AppName { get => Get<string>(); set => Set(value); }
            public bool IsFullSpaceNull() => IsNull("FullSpace");
            public bool IsAppNameNull() => IsNull("AppName");
        }
    }
}
