/*
 * Drives the client's audit and send forms end to end against a running server and database, from
 * the UI thread that Gui owns. Each test first sets the AuditState of programs 601..607 with
 * States, then opens a form by its full type name. It presses the form's private toolstrip items
 * found by field name and reads or selects grid rows by program ID. It then checks AuditState in
 * the database and the message boxes Gui recorded. Screens answer a send a little later, so
 * WaitState and Gui.WaitFor poll for those results. The forms' timer handlers and private fields
 * are reached by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.Common;
using Xunit;
using static Tests.Services;

namespace Tests
{
    /// <summary>
    /// Audit and sending (AuditConfig, SubmitConfig, SendConfig, SendProgram, CmdSend) as user
    /// "sender" of group 调度中心 runs them on the rows of db/seed_send.sql: screens 61 (online, GPRS
    /// valid), 62 (online, GPRS expired), 63 (offline, GPRS invalid), 64 (unknown, never online);
    /// programs 601..607 on them. The stand-in's screens take a queued send after a second or two.
    /// </summary>
    [Collection("services")]
    public class SendTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in as "sender"
        /// with an empty box record.
        /// </summary>
        public SendTests()
        {
            // Tests that put "refused" into UserPWD restore "123456" in a finally block, so later
            // tests log in normally.
            Services.LoginAs("sender");
            // Boxes is static and outlives each test; clearing it lets Boxes.Last() and
            // Boxes.Count refer only to this test's boxes.
            Gui.Boxes.Clear();
        }

        #region helpers

        /// <summary>The module as Main opens it from its menu row.</summary>
        static Form Open(string fullSpace)
        {
            // Runs on the UI thread and names the form after the last segment of its type name,
            // e.g. "TORNEVIO.Bll.AuditConfig" becomes "AuditConfig".
            return Gui.Open(fullSpace);
        }

        /// <summary>AuditState of programs 601..607; the queue and log of screens 61..64 emptied.</summary>
        static void States(params int[] states)
        {
            // Builds one SQL batch of two deletes plus one update per argument, with argument i
            // going to program 601+i. For example, States(1,1,1,2,2,2,6) sets 601..603 to 1,
            // 604..606 to 2 and 607 to 6. Programs past the last argument keep their state, and
            // States() with no arguments only empties the queue and log.
            Sql("delete from T_Send where SCREENID between 61 and 64;delete from T_SendLog where fScreenID between 61 and 64;" + string.Concat(states.Select((state, i) =>
                "update R_ScreenProgram set AuditState=" + state + " where ProgramID=" + (601 + i) + ";")));
        }

        static int State(int program)
        {
            // Reads only the first row, so a program with several screen rows reports one of them.
            // The unboxing cast needs the column to come back as an Int32.
            return (int)Sql("select AuditState from R_ScreenProgram where ProgramID=" + program).Rows[0][0];
        }

        /// <summary>Waits for the screens' answer to a send: program, state, program, state, ...</summary>
        static void WaitState(params int[] pairs)
        {
            for (int p = 0; p < pairs.Length; p += 2)
            {
                // Polls at most 50 times at 200 ms, about 10 s, per program. The assert after it
                // then reports the state actually reached if the answer never came.
                for (int i = 0; i < 50 && State(pairs[p]) != pairs[p + 1]; i++) Thread.Sleep(200);
                Assert.Equal(pairs[p + 1], State(pairs[p]));
            }
        }

        static T F<T>(object form, string name)
        {
            // Gui.Field searches the form's type and its base types for a private instance field,
            // and throws MissingFieldException if none has that name.
            return Gui.Field<T>(form, name);
        }

        static void Click(object form, string button)
        {
            // The click handler runs inside Gui.Do, so any modal box it opens is answered by Gui's
            // timer before Click returns. An exception in the handler surfaces here as
            // TargetInvocationException.
            Gui.Do(() => F<ToolStripItem>(form, button).PerformClick());
        }

        /// <summary>The program IDs in a grid's column.</summary>
        static int[] Ids(DataGridView grid, string column)
        {
            // Convert.ToInt32 accepts whatever numeric type the bound column holds.
            return Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[column].Value)).ToArray());
        }

        /// <summary>Selects the rows whose column holds one of the programs.</summary>
        static void Select(DataGridView grid, string column, params int[] programs)
        {
            Gui.Do(() =>
            {
                // Clearing first makes the selection exactly the given programs, whatever an
                // earlier search or click selected.
                grid.ClearSelection();
                foreach (DataGridViewRow r in grid.Rows) r.Selected = programs.Contains(Convert.ToInt32(r.Cells[column].Value));
            });
        }

        static void Search(object form, int type, string text, string combo = "cmbType")
        {
            Gui.Do(() =>
            {
                // The index picks the search type; tests use 0 and 1, and SendProgram's combo is
                // named "cmbSearch" rather than "cmbType".
                F<ToolStripComboBox>(form, combo).SelectedIndex = type;
                F<ToolStripTextBox>(form, "txtName").Text = text;
            });
            Click(form, "btnSearch");
        }

        static int[] Selected(DataGridView grid, string column)
        {
            // Used after a search to see which row the search selected.
            return Gui.Do(() => grid.SelectedRows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[column].Value)).ToArray());
        }

        static void Close(Form form)
        {
            // Each test calls this in finally, so a failed assertion does not leave the form open
            // on the shared UI thread.
            Gui.Do(() => form.Close());
        }

        #endregion

        [Fact]
        public void AuditConfigListsSearchesPreviewsAndAudits()
        {
            // Only 601..603 are at state 1, and the next assert shows they are exactly the rows
            // AuditConfig lists.
            States(1, 1, 1, 2, 2, 2, 6);
            Form form = Open("TORNEVIO.Bll.AuditConfig");
            try
            {
                DataGridView grid = F<PageDataGridViewEx>(form, "dgvAudit").SourceDataGridView;
                Click(form, "btnRefresh");
                Assert.Equal(new[] { 601, 602, 603 }, Ids(grid, "colProgramID"));

                // The first search type with "东站" selects 601, and btnNext then moves the
                // selection to the next match, 602.
                Search(form, 0, "东站");
                Assert.Equal(new[] { 601 }, Selected(grid, "colProgramID"));
                Click(form, "btnNext");
                Assert.Equal(new[] { 602 }, Selected(grid, "colProgramID"));

                // the preview window Main creates at start
                propertydomain.Preview_handle = Gui.Do(() => propertydomain.Createpreviewform(2, previewwindowstate.Window, form.Handle, AppDomain.CurrentDomain.BaseDirectory));
                // Makes the second row, program 602, current before the two preview buttons are
                // pressed. Nothing about the preview is asserted, only that neither click throws.
                Gui.Do(() => { grid.CurrentCell = grid.Rows[1].Cells[0]; });
                Click(form, "btnPreview");
                Click(form, "btnPreview1");

                Select(grid, "colProgramID", 601);
                Click(form, "btnAuditSingle");
                // The grid is reloaded after the click, so the test waits for the row count rather
                // than reading it at once.
                Gui.WaitFor(() => grid.Rows.Count == 2);
                Select(grid, "colProgramID", 602);
                Click(form, "btnCancelSingle");
                Gui.WaitFor(() => grid.Rows.Count == 1);
                // 601 audited gives 2 and 602 cancelled gives 3; 603 and 604 keep the 1 and 2 that
                // States set.
                Assert.Equal(new[] { 2, 3, 1, 2 }, new[] { 601, 602, 603, 604 }.Select(State));
                // The audit records the logged-in user as AuditUser.
                Assert.Equal("sender", Sql("select AuditUser from M_Program where ProgramID=601").Rows[0][0]);

                Select(grid, "colProgramID", 603);
                Click(form, "btnCancelAll");
                // Cancel-all empties the grid before this synchronous check, and 603 ends at 3
                // like a single cancel.
                Assert.Equal(0, Gui.Do(() => grid.Rows.Count));
                Assert.Equal(3, State(603));
            }
            finally { Close(form); }
        }

        [Fact]
        public void AuditAllOfMoreThanAThousandRowsGoesAsOneBinaryBatch()
        {
            // 601 is the only program at state 1, so the grid's rows all belong to it.
            States(1, 3, 3, 2, 2, 2, 6);
            // generate_series(101, 1101) is inclusive and adds 1001 rows for 601 on screen 61.
            // Together with the seeded row that makes 1002.
            Sql("insert into R_ScreenProgram (ScreenID, SectionID, ProgramID, AuditState) select 61, g, 601, 1 from generate_series(101, 1101) g");
            Form form = Open("TORNEVIO.Bll.AuditConfig");
            try
            {
                DataGridView grid = F<PageDataGridViewEx>(form, "dgvAudit").SourceDataGridView;
                Click(form, "btnRefresh");
                // AllCount is the paged grid's total across all pages, not the rows shown on the
                // current page.
                Assert.Equal(1002, F<PageDataGridViewEx>(form, "dgvAudit").AllCount);
                Select(grid, "colProgramID", 601);
                Click(form, "btnAuditAll");
                Assert.Equal(0, Gui.Do(() => grid.Rows.Count));
                // All 1002 rows reach state 2, not just the page on screen.
                Assert.Equal(1002, (int)Sql("select count(*) from R_ScreenProgram where ProgramID=601 and AuditState=2").Rows[0][0]);
            }
            finally
            {
                Close(form);
                // Removes the added rows even after a failure, so later tests see only the seeded
                // row for 601.
                Sql("delete from R_ScreenProgram where ScreenID=61 and SectionID > 100");
            }
        }

        /// <summary>SubmitConfig with the rows of the programs in its waiting grid.</summary>
        static Form OpenSubmit(out DataGridView wait)
        {
            Form form = Open("TORNEVIO.Bll.SubmitConfig");
            // SourceDataGridView is the inner grid of the paged control, and it holds the rows the
            // helpers read. The grid is returned through the out parameter because callers need
            // both the form and this grid.
            wait = F<PageDataGridViewEx>(form, "dgvWait").SourceDataGridView;
            Click(form, "btnRefresh");
            return form;
        }

        [Fact]
        public void SubmitConfigSendsCancelsAndFollowsTheResults()
        {
            States(3, 3, 3, 2, 2, 2, 6);
            DataGridView wait;
            Form form = OpenSubmit(out wait);
            try
            {
                // Rows come back in an order this test does not fix, so they are sorted before
                // comparing.
                Assert.Equal(new[] { 604, 605, 606, 607 }, Ids(wait, "colProgramIDW").OrderBy(i => i));
                Assert.Equal("记录数:4", Gui.Do(() => F<ToolStripLabel>(form, "tSP_RecordCount").Text));
                Search(form, 1, "路况");
                Assert.Equal(new[] { 605 }, Selected(wait, "colProgramIDW"));

                // 2 -> 7 -> 5 on the online screen 61, 6 on the offline screen 63, each sent alone
                Select(wait, "colProgramIDW", 604);
                Click(form, "btnSendSingle");
                Select(wait, "colProgramIDW", 606);
                Click(form, "btnSendSingle");
                // Sent programs leave the waiting grid at once; the other two keep their order.
                Assert.Equal(new[] { 607, 605 }, Ids(wait, "colProgramIDW"));
                Assert.Equal(new[] { 7, 7 }, new[] { State(604), State(606) });
                WaitState(604, 5, 606, 6);
                // a status query that fails once
                int boxes = Gui.Boxes.Count;
                // With the table renamed, the timer's status query fails. The finally renames it
                // back even if the tick throws.
                Sql("alter table R_ScreenProgram rename to R_ScreenProgram_off");
                try { Gui.Do(() => Gui.Call(form, "timDefault_Tick", null, EventArgs.Empty)); }
                finally { Sql("alter table R_ScreenProgram_off rename to R_ScreenProgram"); }
                // The failed query shows a box instead of throwing, since Gui.Do would otherwise
                // rethrow.
                Assert.True(Gui.Boxes.Count > boxes);
                Gui.Call(form, "timDefault_Tick", null, EventArgs.Empty);
                // After a good tick, 604 at 5 is in the send grid and 606 at 6 is back at the end
                // of the waiting grid.
                Assert.Equal(new[] { 604 }, Ids(F<DataGridView>(form, "dgvSend"), "colProgramIDS"));
                Assert.Equal(new[] { 607, 605, 606 }, Ids(wait, "colProgramIDW"));
                DataTable log = Sql("select fFlag, fSendUser, fAuditUser from T_SendLog where fProgramID in (604, 606) order by fProgramID");
                // Both log rows are flattened in program order: 604 with flag 1, then 606 with
                // flag 0, each with "sender" as send and audit user.
                Assert.Equal(new object[] { 1, "sender", "sender", 0, "sender", "sender" }, log.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

                // a cancel that the server refuses keeps its row
                Select(wait, "colProgramIDW", 605);
                // The test expects the server to reject calls made with this password; the finally
                // restores the real one.
                COM.Control.Base.UserPWD = "refused";
                try
                {
                    Click(form, "btnCancelSingle");
                    // The form's Tag is cleared when the cancel completes, and the test waits on
                    // that.
                    Gui.WaitFor(() => form.Tag == null);
                }
                finally { COM.Control.Base.UserPWD = "123456"; }
                // The refused cancel leaves all three rows and 605 at 2, and the last box asks the
                // user to log in again.
                Assert.Equal(new object[] { 3, 2, "操作失败，请重新登录。" }, new object[] { Gui.Do(() => wait.Rows.Count), State(605), Gui.Boxes.Last() });
                Click(form, "btnCancelSingle");
                Gui.WaitFor(() => wait.Rows.Count == 2);
                // A cancel in SubmitConfig returns the program to 1, whereas SendConfig's cancel
                // sets 3.
                Assert.Equal(1, State(605));
            }
            finally { Close(form); }
        }

        [Fact]
        public void SubmitConfigSendsAllAndCancelsAll()
        {
            // 603 through 606 form the waiting grid here, and 607 at 3 stays out of it.
            States(3, 3, 1, 2, 2, 6, 3);
            DataGridView wait;
            Form form = OpenSubmit(out wait);
            try
            {
                // a send-all whose first row fails leaves the status refresh on
                Sql("alter table T_Send rename to T_Send_off");
                try { Click(form, "btnSendAll"); }
                finally { Sql("alter table T_Send_off rename to T_Send"); }
                // The send-all that failed on its first row must still leave the status timer
                // running.
                Assert.True(Gui.Do(() => F<System.Windows.Forms.Timer>(form, "timDefault").Enabled));
                Click(form, "btnRefresh");
                Click(form, "btnSendAll");
                Assert.Equal(0, Gui.Do(() => wait.Rows.Count));
                Assert.Equal(new[] { 7, 7, 7, 7 }, new[] { 603, 604, 605, 606 }.Select(State));
                // 603 and 606 end at 6, and 604 and 605 end at 5.
                WaitState(603, 6, 604, 5, 605, 5, 606, 6);

                Click(form, "btnRefresh");
                // After a refresh, only the programs whose send failed (state 6) are waiting
                // again.
                Assert.Equal(new[] { 603, 606 }, Ids(wait, "colProgramIDW").OrderBy(i => i));
                Click(form, "btnCancelAll");
                Assert.Equal(0, Gui.Do(() => wait.Rows.Count));
                // Cancel-all moves both back to 1.
                Assert.Equal(new[] { 1, 1 }, new[] { State(603), State(606) });
            }
            finally { Close(form); }
        }

        [Fact]
        public void SubmitConfigChecksGprsValidityAgainstServerTime()
        {
            // The private static flag is shared by the whole run, so it is set back to false in
            // finally. While true, SubmitConfig runs the GPRS check asserted below.
            FieldInfo yb = typeof(AppInfo).GetField("m_App_Of_YBFlat", BindingFlags.NonPublic | BindingFlags.Static);
            AppInfo.getInstance();
            yb.SetValue(null, true);
            States(3, 3, 3, 2, 2, 2, 6);
            // The end time is computed from the database's localtimestamp, so validity is judged
            // against the server's clock and not the test machine's.
            Sql("update T_GPRS set GPRS_EndTime=localtimestamp + interval '1 minute' where GPRS_ID='G0102'");
            DataGridView wait;
            Form form = OpenSubmit(out wait);
            try
            {
                Select(wait, "colProgramIDW", 605);
                Click(form, "btnSendSingle");
                // A valid GPRS gives only the confirmation box and no validity message.
                Assert.Equal(new[] { "确定要执行此操作吗？" }, Gui.Boxes);
                Assert.Equal(7, State(605));

                // What is sent after a screen fails the check is not asserted: Mono's grid keeps a
                // bound row that the check removed among its SelectedRows.
                Sql("update T_GPRS set GPRS_EndTime=localtimestamp - interval '1 minute' where GPRS_ID='G0102'");
                // With G0102 now a minute expired, the states are reset so all four programs are
                // back in the waiting grid.
                States(3, 3, 3, 2, 2, 2, 6);
                Click(form, "btnRefresh");
                Select(wait, "colProgramIDW", 604, 605, 606, 607);
                Click(form, "btnSendSingle");
                // One line per failing screen; screen 61 passes and is not listed. Carriage
                // returns are stripped so the line endings compare equal on any platform.
                Assert.Equal("屏62已超有效期；\n屏63无效；\n屏64未上线过；\n", Gui.Boxes.Last().Replace("\r", ""));
            }
            finally
            {
                yb.SetValue(null, false);
                Close(form);
            }
        }

        [Fact]
        public void SendConfigSendsCancelsAndFollowsTheResults()
        {
            States(3, 3, 3, 2, 2, 2, 6);
            Form form = Open("TORNEVIO.Bll.SendConfig");
            try
            {
                DataGridView wait = F<DataGridView>(form, "dgvWait");
                // the test ticks the poll itself: the form's 10 s timer would move rows while a cancel reads the selection,
                // and each tick is waited out before the next step
                System.Windows.Forms.Timer poll = F<System.Windows.Forms.Timer>(form, "timDefault");
                // The timer's Tag holds the BackgroundWorker that runs the poll, and the test
                // waits for it to go idle.
                Func<bool> polled = () => !((System.ComponentModel.BackgroundWorker)poll.Tag).IsBusy;
                Gui.Do(() => poll.Enabled = false);
                Click(form, "btnRefresh");
                // SendConfig lists all four waiting programs, with 607 first.
                Assert.Equal(new[] { 607, 604, 605, 606 }, Ids(wait, "colProgramIDW"));
                Search(form, 0, "南站");
                Assert.Equal(new[] { 606 }, Selected(wait, "colProgramIDW"));

                // a send that the server refuses keeps its rows
                COM.Control.Base.UserPWD = "refused";
                try
                {
                    Select(wait, "colProgramIDW", 604);
                    Click(form, "btnSendSingle");
                    Gui.WaitFor(() => form.Tag == null);
                }
                finally { COM.Control.Base.UserPWD = "123456"; }
                Assert.Equal(new[] { 607, 604, 605, 606 }, Ids(wait, "colProgramIDW"));
                // The refused send leaves 604 at 2 and shows the log-in message.
                Assert.Equal(new object[] { 2, "操作失败，请重新登录。" }, new object[] { State(604), Gui.Boxes.Last() });

                Select(wait, "colProgramIDW", 604, 606);
                Click(form, "btnSendSingle");
                Gui.WaitFor(() => wait.Rows.Count == 2);
                Assert.Equal(new[] { 7, 7 }, new[] { State(604), State(606) });
                WaitState(604, 5, 606, 6);
                Gui.Call(form, "timDefault_Tick", null, EventArgs.Empty);
                // Waits until 606 is back in the waiting grid, 604 is in the send grid and the
                // poll worker has finished.
                Gui.WaitFor(() => wait.Rows.Count == 3 && F<DataGridView>(form, "dgvSend").Rows.Count == 1 && polled());
                Assert.Equal(new[] { 604 }, Ids(F<DataGridView>(form, "dgvSend"), "colProgramIDS"));

                Select(wait, "colProgramIDW", 605);
                Click(form, "btnCancelSingle");
                Gui.WaitFor(() => wait.Rows.Count == 2);
                // Cancel here sets 3, unlike SubmitConfig's cancel, which sets 1.
                Assert.Equal(3, State(605));

                Click(form, "btnSendAll");
                Gui.WaitFor(() => form.Tag == null);
                Assert.Equal(0, Gui.Do(() => wait.Rows.Count));
                Assert.Equal(new[] { 7, 7 }, new[] { State(606), State(607) });
                // Both 606 and 607 end at 6.
                WaitState(606, 6, 607, 6);
                Gui.Call(form, "timDefault_Tick", null, EventArgs.Empty);
                // The poll returns both failed programs to the waiting grid before the cancel-all.
                Gui.WaitFor(() => wait.Rows.Count == 2 && polled());
                Click(form, "btnCancelAll");
                Gui.WaitFor(() => form.Tag == null);
                Assert.Equal(0, Gui.Do(() => wait.Rows.Count));
                Assert.Equal(new[] { 3, 3 }, new[] { State(606), State(607) });
            }
            finally { Close(form); }
        }

        [Fact]
        public void SendProgramMovesSendsAndCancelsTheList()
        {
            // 604 at 2 and 606 at 6 are listed, while 605 at 3 is not.
            States(3, 3, 3, 2, 3, 6, 3);
            // Only the form's construction runs in English; the finally restores "CN" for later
            // tests.
            COM.Control.Base.AppLang = "EN";
            Form form;
            try { form = Open("TORNEVIO.Bll.SendProgram"); }
            finally { COM.Control.Base.AppLang = "CN"; }
            try
            {
                DataGridView mast = F<DataGridView>(form, "dgvMast"), send = F<DataGridView>(form, "dgvSend");
                // btnDown is a Button, not a ToolStripItem, so it is clicked through Gui.Do rather
                // than Click.
                Action moveAll = () =>
                {
                    Click(form, "btnRefAll");
                    Click(form, "itemAllCheck");
                    Gui.Do(() => F<Button>(form, "btnDown").PerformClick());
                    Click(form, "itemAllCheck1");
                };
                Click(form, "btnRefAll");
                // Lists the programs at states 2 and 6.
                Assert.Equal(new[] { 604, 606 }, Ids(mast, "colProgramID"));
                // in English too the search starts on screen names
                Gui.Do(() => F<ToolStripTextBox>(form, "txtName").Text = "南站");
                Click(form, "btnSearch");
                Assert.Equal(new[] { 606 }, Selected(mast, "colProgramID"));
                // "cmbSearch" is SendProgram's own combo; its second type with "须知" selects 606.
                Search(form, 1, "须知", "cmbSearch");
                Assert.Equal(new[] { 606 }, Selected(mast, "colProgramID"));

                // a refresh empties the send list, so the same rows move down again
                moveAll();
                moveAll();
                Assert.Equal(0, Gui.Do(() => mast.Rows.Count));
                Assert.Equal(new[] { 604, 606 }, Ids(send, "ColProgramID1"));
                Click(form, "btnSubSend1");
                Assert.Equal(0, Gui.Do(() => send.Rows.Count));
                // The send empties the list and sets both to 7 before the screens answer.
                Assert.Equal(new[] { 7, 7 }, new[] { State(604), State(606) });
                WaitState(604, 5, 606, 6);
                // With the list empty, Cancel leaves the sent programs alone ...
                Click(form, "btnCanSend1");
                // 604 and 606 keep the 5 and 6 their screens gave.
                Assert.Equal(new[] { 5, 6 }, new[] { State(604), State(606) });

                moveAll();
                // Only 606 at 6 is listed again, because 604 at 5 no longer is.
                Assert.Equal(new[] { 606 }, Ids(send, "ColProgramID1"));
                Click(form, "btnCanSend1");
                Assert.Equal(1, State(606));
                // ... and Send does not send the cancelled one.
                Click(form, "btnSubSend1");
                // The cancelled program stays at 1 after Send.
                Assert.Equal(1, State(606));
            }
            finally { Close(form); }
        }

        [Fact]
        public void CmdSendBrowsesScreensAndSendsCommands()
        {
            // Empties only the queue and the log of screens 61..64; no program state is changed.
            States();
            Form form = Open("TORNEVIO.Bll.CmdSend");
            try
            {
                DataGridView grid = F<DataGridView>(form, "dgvScreenList");
                Click(form, "toolStripButton8");
                Gui.Do(() => { TreeView tree = F<TreeView>(form, "trvGroupTree"); tree.SelectedNode = tree.Nodes[0]; });
                Func<string[]> names = () => Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colScreenName"].Value).ToArray());
                Assert.Equal(new[] { "东站屏", "西站屏", "南站屏", "北站屏" }, names());
                Gui.Do(() => F<ToolStripTextBox>(form, "txtName").Text = "南");
                Click(form, "btnSearch");
                // "南" matches the third row, 南站屏, at index 2.
                Assert.Equal(2, Gui.Do(() => grid.SelectedRows[0].Index));

                // Clicks rows 0 and 2, which the log assert below shows are screens 61 and 63.
                foreach (int row in new[] { 0, 2 })
                    Gui.Do(() => Gui.Call(form, "dgvScreenList_CellClick", grid, new DataGridViewCellEventArgs(0, row)));
                Click(form, "toolStripButton1");
                // The two clicked screens leave the list.
                Assert.Equal(new[] { "西站屏", "北站屏" }, names());
                // Polls up to about 10 s until both screens have a log row.
                for (int i = 0; i < 50 && Sql("select 1 from T_SendLog where fScreenID between 61 and 64").Rows.Count < 2; i++) Thread.Sleep(200);
                DataTable log = Sql("select fScreenID, fFlag, fSendUser from T_SendLog where fScreenID between 61 and 64 and fCommand='101' order by fScreenID");
                // Command '101' is logged with flag 1 for screen 61 and flag 0 for screen 63, both
                // sent by "sender".
                Assert.Equal(new object[] { 61, 1, "sender", 63, 0, "sender" }, log.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            }
            finally { Close(form); }
        }
    }
}
