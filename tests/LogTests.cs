/*
 * Tests four modules of the client in-process: the auto-fit rule editor, the send log, the program
 * send log and the device status list. Each test logs in through Services, opens a module with
 * Gui.Open, calls its private button handlers on the UI thread through Gui.Do and Gui.Call, and
 * reads results from the module's private grid and controls. Search and Filter require that a
 * search shows no message box, and Export feeds the save dialog a temp path through SavePaths and
 * reads the written workbook back with NPOI. Expected counts follow from the seed rows and the
 * static constructor's cleanup; the "services" collection keeps these tests from running in
 * parallel with others in it, and finally blocks close each form and restore the admin login and
 * any changed rule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using COM.Library;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TORNEVIO.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The auto-fit rule (AutoConfig), the send log (CMDLog), the program send log
    /// (ProgramLog) and the device status (Frm_DeviceStat), on seed_log.sql's rows.
    /// </summary>
    [Collection("services")]
    public class LogTests
    {
        /// <summary>
        /// Full type names as Gui.Open expects them.
        /// </summary>
        const string Cmd = "TORNEVIO.Bll.CMDLog", Prog = "TORNEVIO.Bll.ProgramLog", Dev = "TORNEVIO.Config.Frm_DeviceStat";

        /// <summary>Paths that the next SaveFileDialogs get (Cancel when none is queued).</summary>
        static readonly Queue<string> SavePaths = new Queue<string>();

        static LogTests()
        {
            // The counts below are those of db/seed_log.sql: the sends and commands that other tests
            // queued, and the log rows the stand-in's screens made of them, are taken out first.
            string error = "";
            // Runs once before the first test of this class; a null result from ExceSQLEx fails
            // here, while the error text is not checked.
            Assert.NotNull(new TORNEVIO.SendService.SendService().ExceSQLEx("delete from T_Send;" +
                "delete from T_SendLog where not (fProgramID between 701 and 703 or fCommand in ('CLOSE','OPEN','TIME'))", ref error));
            // The timer runs on the UI thread and every 50 ms answers the first visible save
            // dialog: with a queued path it types the path and presses Save, otherwise Cancel.
            // This is how Export's modal dialog returns with no user; the timer is never stopped,
            // so it serves dialogs for the rest of the run.
            Gui.Do(() =>
            {
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!f.Visible || f.GetType().Name != "DialogForm") continue;
                        // The dialog window's private owner field holds the FileDialog, whose
                        // private click handlers are invoked below.
                        object dlg = Get(f, "owner");
                        string path = SavePaths.Count > 0 ? SavePaths.Dequeue() : null;
                        if (path != null) ((ComboBox)Get(dlg, "fileNameComboBox")).Text = path;
                        typeof(FileDialog).GetMethod(path != null ? "OnClickOpenSaveButton" : "OnClickCancelButton", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(dlg, new object[] { null, EventArgs.Empty });
                        // At most one dialog is answered per tick.
                        return;
                    }
                };
                timer.Start();
            });
        }

        static object Get(object o, string field)
        {
            // Walks up the base types until the private field is found; a field found on no type
            // ends in an exception once BaseType runs out.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
        }

        /// <summary>A module as Main opens it from its menu row: created by name, WinObject set, shown.</summary>
        static Form Open(string fullSpace, WinHelper win = null)
        {
            return Gui.Open(fullSpace, win);
        }

        /// <summary>
        /// Shorthand for a private field of the form, such as a control.
        /// </summary>
        static T C<T>(Form f, string name) { return Gui.Field<T>(f, name); }

        static PageDataGridViewEx Grid(Form f)
        {
            // Each module keeps its paging grid in a differently named field, chosen by the form's
            // type; any other form is taken to hold pageDataGridViewEx1.
            return C<PageDataGridViewEx>(f, f is TORNEVIO.Bll.CMDLog ? "dgvMast" : f is TORNEVIO.Bll.ProgramLog ? "dgvList" : "pageDataGridViewEx1");
        }

        static DataRow[] Rows(Form f)
        {
            // Reads the rows bound to the grid's DataSource, which holds only the current page, as
            // the paging tests below show.
            return Gui.Do(() => ((DataTable)Grid(f).DataSource).Rows.Cast<DataRow>().ToArray());
        }

        /// <summary>Sets the search fields, presses the module's search button; no box may show.</summary>
        static DataRow[] Search(Form f, Action set = null)
        {
            // The box count before and after shows whether the handler showed a message; set and
            // the handler run together on the UI thread, so the fields are set before the handler
            // reads them.
            int boxes = Gui.Boxes.Count;
            string handler = f is TORNEVIO.Bll.CMDLog ? "btn_so_Click" : f is TORNEVIO.Bll.ProgramLog ? "btnSearch_Click" : "bt_Search_Click";
            Gui.Do(() => { set?.Invoke(); Gui.Call(f, handler, null, EventArgs.Empty); });
            Assert.Equal(boxes, Gui.Boxes.Count);
            return Rows(f);
        }

        /// <summary>A fresh module (admin unless a user is given) searched with the fields set.</summary>
        static DataRow[] Filter(string module, Func<Form, Action> set, string user = "admin")
        {
            // The login comes before the module opens because what it shows depends on the user
            // (auditor sees fewer rows); admin is restored in finally even when the search throws.
            Services.LoginAs(user);
            Form f = Open(module);
            // set(f) builds the action once the form exists, so the lambda can reach its controls.
            try { return Search(f, set(f)); }
            finally { Gui.Do(() => f.Close()); Services.LoginAs("admin"); }
        }

        /// <summary>
        /// Presses the export button, the save dialog is given a new file; returns the workbook's rows
        /// as text, null when no file was written.
        /// </summary>
        static List<string[]> Export(Form f)
        {
            // A fresh name for each call, so a file left by one export cannot pass for another.
            string path = Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N") + ".xls");
            SavePaths.Enqueue(path);
            // The handler's save dialog is answered by the static constructor's timer from the
            // queue; Clear drops the path if no dialog took it, so it cannot answer a later
            // export.
            Gui.Do(() => Gui.Call(f, "btn_save_Click", null, EventArgs.Empty));
            SavePaths.Clear();
            // No file means no dialog was shown or it was cancelled.
            if (!File.Exists(path)) return null;
            try
            {
                using (var s = File.OpenRead(path))
                {
                    ISheet sheet = new HSSFWorkbook(s).GetSheet("Sheet1");
                    // Rows 0 through LastRowNum, header included, each cell read as
                    // StringCellValue, which expects every cell to hold text.
                    return Enumerable.Range(0, sheet.LastRowNum + 1)
                        .Select(i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray()).ToList();
                }
            }
            finally { File.Delete(path); }
        }

        #region AutoConfig

        [Fact]
        public void AutoConfigShowsTheRuleAndSavesAChange()
        {
            Services.LoginAs("admin");
            // A direct service client, used to read the stored rule apart from the form; stored
            // keeps the rule as found so finally can put it back.
            var bll = new TORNEVIO.BllService.BllService { SecuritySoapHeaderValue = new TORNEVIO.BllService.SecuritySoapHeader { SecurityCode = "LedServer" } };
            var stored = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable();
            // Exactly one rule row is expected before the form opens.
            Assert.Equal(1, bll.AutoConfigGetAutoFitRule("admin", "123456", ref stored));
            Form f = Open("TORNEVIO.Bll.AutoConfig");
            try
            {
                // The values the form shows for the seeded rule: height 16, caption and speed list
                // set from it.
                Assert.Equal(16m, Gui.Do(() => C<NumericUpDown>(f, "numHeight").Value));
                Assert.Equal("高度<=16", Gui.Do(() => C<GroupBox>(f, "grpRuleA").Text));
                Assert.Equal(3, Gui.Do(() => C<ComboBox>(f, "cmbStepB").SelectedValue));

                Gui.Do(() =>
                {
                    C<NumericUpDown>(f, "numHeight").Value = 48;
                    C<CheckBox>(f, "chkBold").Checked = true;
                    C<ComboBox>(f, "cmbSpeedB").SelectedValue = 15;
                    C<ComboBox>(f, "cmbColor").SelectedValue = 1;
                });
                // Group B's caption follows numHeight, so at 48 it names the rule above 48.
                Assert.Equal("高度>48", Gui.Do(() => C<GroupBox>(f, "grpRuleB").Text));
                Func<TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleRow> read = () =>
                {
                    var t = new TORNEVIO.BllService.M_AutoFitRule.M_AutoFitRuleDataTable();
                    Assert.Equal(1, bll.AutoConfigGetAutoFitRule("admin", "123456", ref t));
                    return t[0];
                };
                // Answered No: nothing is saved.
                Gui.Answers.Enqueue(DialogResult.No);
                Gui.Do(() => Gui.Call(f, "btnSave_Click", null, EventArgs.Empty));
                // Answering No left the stored height at 16.
                Assert.Equal(16, read().rule_height);

                // Saved again with no queued answer; the row then holds height 48, bold 1, italic
                // 0, speed 15, stay 3 and colour 1.
                Gui.Do(() => Gui.Call(f, "btnSave_Click", null, EventArgs.Empty));
                var row = read();
                Assert.Equal(new object[] { 48, 1, 0, 15, 3, 1 }, new object[] { row.rule_height, row.rule_fontbold, row.rule_fontitalic, row.rule_speed2, row.rule_stay1, row.rule_color });
                // The help text is stored as the mark (line ends as XML carries them).
                Assert.Equal(Gui.Do(() => C<TextBox>(f, "txtInfo").Text).Replace("\r\n", "\n"), row.rule_mark);
                // Reopened, the module shows the saved colour.
                Form g = Open("TORNEVIO.Bll.AutoConfig");
                Assert.Equal(1, Gui.Do(() => C<ComboBox>(g, "cmbColor").SelectedValue));
                Gui.Do(() => g.Close());
            }
            finally
            {
                Gui.Do(() => f.Close());
                // Restores the rule read before the form opened, even when an assertion failed.
                bll.AutoConfigSetAutoFitRule("admin", "123456", ref stored);
            }
        }

        [Fact]
        public void AutoConfigRefusedWarnsAndLogsOut()
        {
            // A wrong password makes the module's server call be refused; the WinHelper passed in
            // is the one whose Logout event the module is expected to raise.
            Services.LoginAs("admin", "wrong");
            var win = new WinHelper();
            bool logout = false;
            win.Logout += () => logout = true;
            int boxes = Gui.Boxes.Count;
            Form f = Open("TORNEVIO.Bll.AutoConfig", win);
            Gui.Do(() => f.Close());
            Services.LoginAs("admin");
            Assert.True(logout);
            // Exactly one box is shown, with the permission message.
            Assert.Equal("没有操作权限，请重新登录。", Gui.Boxes.Skip(boxes).Single());
        }

        #endregion

        #region CMDLog

        [Fact]
        public void CmdLogSearchesTodaysSendsPaged()
        {
            Services.LoginAs("admin");
            Form f = Open(Cmd);
            try
            {
                DataRow[] rows = Search(f);
                PageDataGridViewEx g = Grid(f);
                // per is the grid's private page size, so the checks hold for any size; e.g. with
                // 20 per page, 57 rows make (57 + 19) / 20 = 3 pages, the first with 20 rows and
                // the last with 57 - 20 * 2 = 17.
                int per = Gui.Field<int>(g, "m_PageRows");
                Assert.Equal(57, Gui.Do(() => g.AllCount));
                Assert.Equal((57 + per - 1) / per, Gui.Do(() => g.AllPage));
                Assert.Equal(Math.Min(per, 57), rows.Length);
                Assert.Equal("门口屏", rows[0]["ScreenName"]);
                // Pages forward to the last page; Rows then reads only that page.
                Gui.Do(() => { while (g.CurrentPage < g.AllPage) g.NextPage(); });
                rows = Rows(f);
                Assert.Equal(57 - per * (Gui.Do(() => g.AllPage) - 1), rows.Length);
                // Commands have no program: the last one of the day.
                Assert.Equal("校时", rows.Last()["fEvent"]);
                Assert.True(rows.Last().IsNull("ProgramName"));
            }
            finally { Gui.Do(() => f.Close()); }
        }

        [Fact]
        public void CmdLogFiltersNarrowTheRows()
        {
            // Result 1 and 0 split today's 57 rows into 29 and 28, each matching its fFlag.
            DataRow[] ok = Filter(Cmd, f => () => C<ComboBox>(f, "cmbResult").SelectedValue = 1);
            DataRow[] failed = Filter(Cmd, f => () => C<ComboBox>(f, "cmbResult").SelectedValue = 0);
            Assert.Equal(new[] { 29, 28 }, new[] { ok.Length, failed.Length });
            Assert.True(ok.All(r => (int)r["fFlag"] == 1) && failed.All(r => (int)r["fFlag"] == 0));

            // A program name leaves out the commands.
            DataRow[] rows = Filter(Cmd, f => () => C<TextBox>(f, "tx_ad").Text = "新闻");
            Assert.Equal(18, rows.Length);
            Assert.All(rows, r => Assert.Equal("晚间新闻", r["ProgramName"]));
            rows = Filter(Cmd, f => () => C<TextBox>(f, "tx_drive").Text = "门口");
            Assert.Equal(19, rows.Length);
            Assert.All(rows, r => Assert.Equal("门口屏", r["ScreenName"]));
            // 0002 matches G0002, so the code is matched by partial text, not only from its start.
            rows = Filter(Cmd, f => () => C<TextBox>(f, "tx_GPRS").Text = "0002");
            Assert.Equal(19, rows.Length);
            Assert.All(rows, r => Assert.Equal("G0002", r["GPRS_CODE"]));
            rows = Filter(Cmd, f => () => C<TextBox>(f, "txb_IP").Text = "192.168");
            Assert.Equal(19, rows.Length);
            Assert.All(rows, r => Assert.Equal("大厅屏", r["ScreenName"]));
            // Only three commands carry admin as their user, in this order.
            rows = Filter(Cmd, f => () => C<TextBox>(f, "txtUser").Text = "admin");
            Assert.Equal(new object[] { "关机", "开机", "校时" }, rows.Select(r => r["fEvent"]));
            rows = Filter(Cmd, f => () =>
            {
                // From yesterday 00:00 to one second before today: only yesterday's 4 rows.
                C<DateTimePicker>(f, "Startdt").Value = DateTime.Today.AddDays(-1);
                C<DateTimePicker>(f, "enddt").Value = DateTime.Today.AddSeconds(-1);
            });
            Assert.Equal(4, rows.Length);
            Assert.All(rows, r => Assert.Equal(DateTime.Today.AddDays(-1), ((DateTime)r["fStartTime"]).Date));
            // auditor's group 001001 holds screens 1 and 2.
            rows = Filter(Cmd, f => () => { }, "auditor");
            // 38 of today's 57 rows belong to those two screens.
            Assert.Equal(38, rows.Length);
            Assert.DoesNotContain(rows, r => (string)r["ScreenName"] == "总部屏");
        }

        [Fact]
        public void CmdLogExportsEveryPageFromTheFirst()
        {
            Services.LoginAs("admin");
            Form f = Open(Cmd);
            try
            {
                Search(f);
                // The export starts from page 2, yet the sheet holds all 57 rows plus the header,
                // 58 in all.
                Gui.Do(() => Grid(f).NextPage());
                int boxes = Gui.Boxes.Count;
                List<string[]> sheet = Export(f);
                // The completion box is the only box shown by the export.
                Assert.Equal("导出Excel完成!", Gui.Boxes.Skip(boxes).Single());
                Assert.Equal(new[] { "屏名称", "节目位置", "事件", "命令", "开始时间", "结束时间", "节目名称", "审核用户", "GPRS编号", "IP地址", "发送大小", "更新时间", "所属分组" }, sheet[0]);
                Assert.Equal(58, sheet.Count);
                // Columns 0 to 3 of the first data row; the command column is empty for a program
                // send.
                Assert.Equal(new[] { "门口屏", "2", "发送节目", "" }, sheet[1].Take(4));
                Assert.Equal(new[] { "节日广告", "auditor", "G0001", "", "1025" }, sheet[1].Skip(6).Take(5));
                Assert.Equal("一分部一组", sheet[1][12]);
                // Rows in the order of the log across the pages (the 50th and 51st sends).
                Assert.Equal(new[] { "总部屏", "大厅屏" }, new[] { sheet[50][0], sheet[51][0] });
                // The last sheet row is the day's time command.
                Assert.Equal(new[] { "大厅屏", "0", "校时", "TIME" }, sheet[57].Take(4));

                // An empty search exports nothing and asks for no file.
                DataRow[] rows = Search(f, () => C<DateTimePicker>(f, "Startdt").Value = DateTime.Today.AddDays(1));
                Assert.Empty(rows);
                Assert.Equal(0, Gui.Do(() => Grid(f).AllCount));
                Assert.Null(Export(f));
                Assert.Equal(boxes + 1, Gui.Boxes.Count);
            }
            finally { Gui.Do(() => f.Close()); }
        }

        #endregion

        #region ProgramLog

        [Fact]
        public void ProgramLogSearchesAllSendsPagedAndPreviews()
        {
            Services.LoginAs("admin");
            Form f = Open(Prog);
            try
            {
                DataRow[] rows = Search(f);
                PageDataGridViewEx g = Grid(f);
                int per = Gui.Field<int>(g, "m_PageRows");
                // 61 rows, the sends of every day rather than only today, the first from three
                // days ago.
                Assert.Equal(61, Gui.Do(() => g.AllCount));
                Assert.Equal((61 + per - 1) / per, Gui.Do(() => g.AllPage));
                Assert.Equal(Math.Min(per, 61), rows.Length);
                Assert.Equal(DateTime.Today.AddDays(-3), ((DateTime)rows[0]["fStartTime"]).Date);

                // Both previews of the first row (a program with a package) reach the viewer's calls.
                int boxes = Gui.Boxes.Count;
                Gui.Do(() =>
                {
                    // A non-zero handle for the two preview calls, put back to 0 even if they
                    // throw.
                    propertydomain.Preview_handle = 1;
                    try
                    {
                        // Setting CurrentCell on the wrapped grid selects row 0; Single checks
                        // that exactly one row, the one the preview handlers read, is selected.
                        g.SourceDataGridView.CurrentCell = g.Rows[0].Cells[1];
                        Assert.Single(g.SelectedRows);
                        Gui.Call(f, "btnPreview_Click", null, EventArgs.Empty);
                        Gui.Call(f, "btnPreview1_Click", null, EventArgs.Empty);
                    }
                    finally { propertydomain.Preview_handle = 0; }
                });
                // Neither preview showed a box.
                Assert.Equal(boxes, Gui.Boxes.Count);

                Gui.Do(() => { while (g.CurrentPage < g.AllPage) g.NextPage(); });
                Assert.Equal(61 - per * (Gui.Do(() => g.AllPage) - 1), Rows(f).Length);
            }
            finally { Gui.Do(() => f.Close()); }
        }

        [Fact]
        public void ProgramLogFiltersNarrowTheRows()
        {
            DataRow[] rows = Filter(Prog, f => () => C<TextBox>(f, "txtScreenName").Text = "总部");
            Assert.Equal(20, rows.Length);
            Assert.All(rows, r => Assert.Equal("总部屏", r["ScreenName"]));
            // SelectedIndex 2 is expected to select section 2, giving 27 rows.
            rows = Filter(Prog, f => () => C<ComboBox>(f, "cmbSection").SelectedIndex = 2);
            Assert.Equal(27, rows.Length);
            Assert.All(rows, r => Assert.Equal(2, r["fSectionID"]));
            rows = Filter(Prog, f => () => C<TextBox>(f, "txtProgramName").Text = "广告");
            Assert.Equal(21, rows.Length);
            Assert.All(rows, r => Assert.Equal("节日广告", r["ProgramName"]));

            // State reads fFlag as CMDLog does: 0 failed, 1 sent.
            DataRow[] failed = Filter(Prog, f => () => C<ComboBox>(f, "cmbState").SelectedValue = (int)TORNEVIO.Dal.StateCode1.failure);
            DataRow[] ok = Filter(Prog, f => () => C<ComboBox>(f, "cmbState").SelectedValue = (int)TORNEVIO.Dal.StateCode1.success);
            // 30 + 31 = 61: every send falls into one of the two states.
            Assert.Equal(new[] { 30, 31 }, new[] { failed.Length, ok.Length });
            Assert.True(failed.All(r => (int)r["fFlag"] == 0) && ok.All(r => (int)r["fFlag"] == 1));

            // Run state: N the programs that have ended, Y those still running.
            DataRow[] ended = Filter(Prog, f => () => C<ComboBox>(f, "cmbIsRun").SelectedValue = (int)TORNEVIO.Dal.StateCode1.failure);
            DataRow[] running = Filter(Prog, f => () => C<ComboBox>(f, "cmbIsRun").SelectedValue = (int)TORNEVIO.Dal.StateCode1.success);
            // 21 + 40 = 61, each checked against the current time by its EndTime.
            Assert.Equal(new[] { 21, 40 }, new[] { ended.Length, running.Length });
            Assert.True(ended.All(r => (DateTime)r["EndTime"] < DateTime.Now) && running.All(r => (DateTime)r["EndTime"] >= DateTime.Now));
        }

        #endregion

        #region Frm_DeviceStat

        static string[] Codes(DataRow[] rows)
        {
            // Device codes in grid order, for comparing whole results.
            return rows.Select(r => (string)r["DeviceCode"]).ToArray();
        }

        [Fact]
        public void DeviceStatListsEachScreenWithItsLatestSession()
        {
            Services.LoginAs("admin");
            Form f = Open(Dev);
            try
            {
                DataRow[] rows = Search(f);
                // All four screens in this order, IP-coded ones first.
                Assert.Equal(new[] { "192.168.1.101", "192.168.1.102", "G0001", "G0002" }, Codes(rows));
                // The first screen has no session, so both session times are null.
                Assert.True(rows[0].IsNull("GPRS_NowTime") && rows[0].IsNull("GPRS_LastTime"));
                Assert.InRange((DateTime)rows[2]["GPRS_NowTime"], DateTime.Now.AddHours(-3), DateTime.Now);
                // GPRS_STATE 1, 1, 1, 0 is shown in the grid's third column as formatted text.
                Assert.Equal(new object[] { 1, 1, 1, 0 }, rows.Select(r => r["GPRS_STATE"]));
                Assert.Equal(new object[] { "在线", "在线", "在线", "脱机" }, Gui.Do(() => Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue).ToArray()));
            }
            finally { Gui.Do(() => f.Close()); }
        }

        [Fact]
        public void DeviceStatFiltersNarrowTheRows()
        {
            Assert.Equal(new[] { "G0001" }, Codes(Filter(Dev, f => () => C<TextBox>(f, "tB_Name").Text = "门口")));
            Assert.Empty(Filter(Dev, f => () => C<TextBox>(f, "tB_Name").Text = "无此屏"));
            Assert.Equal(new[] { "G0002" }, Codes(Filter(Dev, f => () => C<TextBox>(f, "tB_DeviceCode").Text = "G0002")));
            Assert.Equal(new[] { "192.168.1.101" }, Codes(Filter(Dev, f => () => C<TextBox>(f, "tB_DeviceCode").Text = "192.168.1.101")));
            // cB_State index 1 is expected to keep the state-0 screen, index 2 the three with
            // state 1.
            Assert.Equal(new[] { "G0002" }, Codes(Filter(Dev, f => () => C<ComboBox>(f, "cB_State").SelectedIndex = 1)));
            Assert.Equal(new[] { "192.168.1.101", "192.168.1.102", "G0001" }, Codes(Filter(Dev, f => () => C<ComboBox>(f, "cB_State").SelectedIndex = 2)));
            Assert.Equal(new[] { "192.168.1.101", "192.168.1.102", "G0001" }, Codes(Filter(Dev, f => () => C<TextBox>(f, "tB_Address").Text = "一分部")));
            // Date bounds (from: two days ago by default) keep only screens with a session.
            Assert.Equal(new[] { "G0001" }, Codes(Filter(Dev, f => () => C<CheckBox>(f, "cB_LastOnlineDT_Q").Checked = true)));
            Assert.Equal(new[] { "G0001" }, Codes(Filter(Dev, f => () => C<CheckBox>(f, "cB_LastLeaveDT_Q").Checked = true)));
            // An upper bound on last online time of two days ago keeps only G0002.
            Assert.Equal(new[] { "G0002" }, Codes(Filter(Dev, f => () =>
            {
                C<CheckBox>(f, "cB_LastOnlineDT_Z").Checked = true;
                C<DateTimePicker>(f, "Dtp_LastOnlineDT_Z").Value = DateTime.Now.AddDays(-2);
            })));
            Assert.Equal(new[] { "G0001", "G0002" }, Codes(Filter(Dev, f => () => C<CheckBox>(f, "cB_LastLeaveDT_Z").Checked = true)));
            // auditor's group leaves G0002 out.
            Assert.Equal(new[] { "192.168.1.101", "192.168.1.102", "G0001" }, Codes(Filter(Dev, f => () => { }, "auditor")));
        }

        [Fact]
        public void DeviceStatExportsTheRowsShown()
        {
            Services.LoginAs("admin");
            Form f = Open(Dev);
            try
            {
                Search(f);
                int boxes = Gui.Boxes.Count;
                List<string[]> sheet = Export(f);
                Assert.Equal("导出Excel完成!", Gui.Boxes.Skip(boxes).Single());
                // The header row uses the grid's column captions.
                Assert.Equal(new[] { "设备名称", "设备编码", "状态", "最近离线时间", "最近上线时间", "安装位置" }, sheet[0]);
                // A screen with no session gets blank cells for both times.
                Assert.Equal(new[] { "大厅屏", "192.168.1.101", "在线", "", "", "一分部大厅" }, sheet[1]);
                Assert.Equal(new[] { "门口屏", "G0001", "在线" }, sheet[3].Take(3));
                Assert.Equal(new[] { "总部屏", "G0002", "脱机" }, sheet[4].Take(3));
                // Header plus the four screens.
                Assert.Equal(5, sheet.Count);

                // A name that matches nothing gives no rows; the export then writes no file and
                // adds no box.
                Assert.Empty(Search(f, () => C<TextBox>(f, "tB_Name").Text = "无此屏"));
                Assert.Null(Export(f));
                Assert.Equal(boxes + 1, Gui.Boxes.Count);
            }
            finally { Gui.Do(() => f.Close()); }
        }

        #endregion
    }
}
