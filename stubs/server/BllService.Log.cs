// Part of the server stand-in: BllService.asmx, saving the auto-fit text rule (AutoConfig; the editing
// modules read it through AutoConfigGetAutoFitRule in BllService.Program.cs). Results: the number of
// rule rows, -1 for a wrong header, user or password or a user without the AutoConfig menu, null on
// error.
using System;
using TORNEVIO.BllService;

namespace StubServer
{
    public partial class BllService
    {
        /// <summary>The table sent back replaces the stored rule rows.</summary>
        public int? AutoConfigSetAutoFitRule(string user, string password, ref M_AutoFitRule.M_AutoFitRuleDataTable dtView)
        {
            try
            {
                if (!LoginOk(user, password, "AutoConfig")) return -1;
                Db.Execute("delete from M_AutoFitRule");
                foreach (M_AutoFitRule.M_AutoFitRuleRow row in dtView.Rows)
                {
                    Db.Execute("insert into M_AutoFitRule (rule_font, rule_height, rule_color, rule_fontbold, rule_fontitalic, rule_fontunderline, " +
                        "rule_style1, rule_speed1, rule_stay1, rule_style2, rule_speed2, rule_stay2, rule_mark) " +
                        "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)", row.ItemArray);
                }
                dtView.AcceptChanges();
                return dtView.Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }
    }
}
