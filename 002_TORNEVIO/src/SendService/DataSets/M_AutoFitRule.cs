/*
 * Defines a typed M_AutoFitRule table of 13 columns from one spec string of type and name pairs.
 * Its row class reads and writes twelve of those columns through TypedRow's Get and Set.
 */
using System.Data;

namespace TORNEVIO.SendService
{
    /// <summary>Typed DataSet M_AutoFitRule: M_AutoFitRule.</summary>
    public partial class M_AutoFitRule : DataSet
    {
        public class M_AutoFitRuleDataTable : TypedTable<M_AutoFitRuleRow>
        {
            /// <summary>
            /// Columns run in this order: rule_font, then height, color and three font-style
            /// integers, then two matching groups of style, speed and stay numbered 1 and 2, and
            /// finally rule_mark, which has no typed property in the row.
            /// </summary>
            public M_AutoFitRuleDataTable() : base("M_AutoFitRule", "string rule_font, int rule_height, int rule_color, int rule_fontbold, int rule_fontitalic, int rule_fontunderline, int rule_style1, int rule_speed1, int rule_stay1, int rule_style2, int rule_speed2, int rule_stay2, string rule_mark") { }
        }

        public class M_AutoFitRuleRow : TypedRow
        {
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, so rows are created by the
            /// table.
            /// </summary>
            internal M_AutoFitRuleRow(DataRowBuilder rb) : base(rb) { }
            public string rule_font { get => Get<string>(); set => Set(value); }
            public int rule_height { get => Get<int>(); set => Set(value); }
            public int rule_color { get => Get<int>(); set => Set(value); }
            public int rule_fontbold { get => Get<int>(); set => Set(value); }
            public int rule_fontitalic { get => Get<int>(); set => Set(value); }
            public int rule_fontunderline { get => Get<int>(); set => Set(value); }
            public int rule_style1 { get => Get<int>(); set => Set(value); }
            public int rule_speed1 { get => Get<int>(); set => Set(value); }
            public int rule_stay1 { get => Get<int>(); set => Set(value); }
            public int rule_style2 { get => Get<int>(); set => Set(value); }
            public int rule_speed2 { get => Get<int>(); set => Set(value); }
            public int rule_stay2 { get => Get<int>(); set => Set(value); }
        }
    }
}
