/*
 * Drives three program-editing modules through their private controls and handlers and checks each
 * outcome in the database through Sql. Every control access goes through Gui.Do, and named members
 * are reached by reflection through Gui.Field and Gui.Call. Modal dialogs are answered by a queue
 * that a GUI timer drains: When registers the action before the click that shows the dialog, and
 * the timer runs it once a visible dialog of that exact type appears. Form.Tag becoming null is
 * the sign that a module's background work has finished. Several tests change seeded rows directly
 * and put them back in finally blocks, so later tests see the seeded values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TORNEVIO.Common;
using TORNEVIO.Control;
using Xunit;
using static Tests.Services;

namespace Tests
{
    /// <summary>
    /// The program editing modules (EditConfig, ItemSubmitConfig, ProgramConfig) opened as Main opens
    /// them, driven through their handlers and dialogs, against the stand-in server, the seeded
    /// database (db/seed_program.sql) and the native editor and preview stand-ins.
    /// </summary>
    [Collection("services")]
    public class ProgramTests
    {
        /// <summary>
        /// FIFO of expected dialog types and the actions to run on them. It is shared between the
        /// test thread (When, constructor) and the timer, so every access locks the list itself.
        /// Only the head is ever examined, so a queued dialog cannot be handled before the ones
        /// registered ahead of it.
        /// </summary>
        static readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();

        /// <summary>
        /// Runs once for the class. The timer is created inside Gui.Do, the wrapper used for all
        /// control access here, and a Windows Forms timer raises Tick on the thread that created
        /// it, so the queued actions can touch the dialog's controls directly.
        /// </summary>
        static ProgramTests()
        {
            Gui.Do(() =>
            {
                // Polls every 50 ms, so a shown dialog waits roughly one interval before its
                // action runs.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    KeyValuePair<Type, Action<Form>> p;
                    // The lock is held only to read the head. The action itself runs outside the
                    // lock, so a long action does not block When on the test thread.
                    lock (pending) { if (pending.Count == 0) return; p = pending[0]; }
                    // Matches the exact type, not subclasses, and only visible forms. If the
                    // dialog has not shown yet, the entry stays at the head and the next tick
                    // retries.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == p.Key && x.Visible);
                    if (form == null) return;
                    // The entry is removed before the action runs. A tick that arrives while the
                    // action is still busy (for instance behind a message box it raised) cannot
                    // run the same entry twice.
                    lock (pending) pending.RemoveAt(0);
                    p.Value(form);
                };
                timer.Start();
            });
        }

        /// <summary>
        /// xUnit builds a new instance per test. Leftover entries from a test that failed before
        /// its dialog appeared are dropped, and recorded message boxes are cleared so Assert.Equal
        /// on Gui.Boxes sees only this test's boxes. Logging in as "editor" matters because the
        /// send and submit-user queries compare against that name.
        /// </summary>
        public ProgramTests()
        {
            lock (pending) pending.Clear();
            Gui.Boxes.Clear();
            Services.LoginAs("editor");
        }

        /// <summary>What the user does in the next dialog of type T once it shows.</summary>
        static void When<T>(Action<T> act) where T : Form
        {
            // The cast cannot fail because the timer matched the exact type T. Register before
            // clicking whatever opens the dialog; several registrations are served in the order
            // made.
            lock (pending) pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        /// <summary>
        /// Returns the first column of the first row. Rows[0] throws when the query returns no
        /// rows, so callers use it only for counts and for rows the test knows exist.
        /// </summary>
        static object One(string sql) => Sql(sql).Rows[0][0];

        /// <summary>
        /// The program name is concatenated into the SQL as given by the tests. Any non-byte[]
        /// value, such as DBNull after a program's package is cleared, yields null; that is how
        /// deletions are checked with Assert.Null. Packages are read as UTF-8 text so assertions
        /// can look at lines like "name=..." and "edits=N".
        /// </summary>
        static string Package(string program)
        {
            object p = One("select DataPackage from M_Program where ProgramName='" + program + "'");
            return p is byte[] ? Encoding.UTF8.GetString((byte[])p) : null;
        }

        /// <summary>As Main opens a menu row: CreateInstance, WinObject, Show.</summary>
        static Form Open(string name, Action<Form> test)
        {
            // The module is created from its full type name under TORNEVIO.Bll.
            Form form = Gui.Open("TORNEVIO.Bll." + name);
            // The finally closes the module even when an assertion inside test throws, so a failed
            // test does not leave it open for the next one.
            try { test(form); }
            finally { Gui.Do(() => form.Close()); }
            // Callers here ignore the returned, already closed form.
            return form;
        }

        /// <summary>
        /// Looks up a member by its designer name. A renamed control in a module breaks these tests
        /// at run time, not at compile time.
        /// </summary>
        static T F<T>(object owner, string name) => Gui.Field<T>(owner, name);
        /// <summary>
        /// ToolStripItem is checked first because it is not a Control. Any other member is cast to
        /// Control and throws InvalidCastException if it is neither.
        /// </summary>
        static bool On(Form f, string name) => Gui.Do(() =>
        {
            object c = F<object>(f, name);
            return c is ToolStripItem ? ((ToolStripItem)c).Enabled : ((System.Windows.Forms.Control)c).Enabled;
        });

        /// <summary>
        /// Clicks without waiting. When the handler starts background work, use Run instead.
        /// </summary>
        static void Click(object owner, string name)
        {
            Gui.Do(() =>
            {
                object c = F<object>(owner, name);
                // Buttons and tool-strip items both go through PerformClick. Anything that is not
                // a Button is assumed to be a ToolStripItem.
                if (c is Button) ((Button)c).PerformClick(); else ((ToolStripItem)c).PerformClick();
            });
        }

        /// <summary>Clicks and lets the started worker finish.</summary>
        static void Run(Form f, string name)
        {
            // Clicks, then blocks until the module clears Tag, the finish signal used throughout
            // this class.
            Click(f, name);
            Gui.WaitFor(() => f.Tag == null);
        }

        /// <summary>
        /// Calls the one shared handler MenuItemIsChecked_Click with the item as sender, as the
        /// real menu click would. The same handler serves itemSending, itemDefault,
        /// itemPageSelected, itemAllSelected, itemAllUnSelected and itemAuditFailure.
        /// </summary>
        static void Menu(Form f, string item) => Gui.Do(() => Gui.Call(f, "MenuItemIsChecked_Click", F<object>(f, item), EventArgs.Empty));
        /// <summary>
        /// Setting SelectedIndex raises the combo's change event, so the module reacts as if the
        /// user had picked the entry.
        /// </summary>
        static void Set(object owner, string combo, int index) => Gui.Do(() => F<ToolStripComboBox>(owner, combo).SelectedIndex = index);
        /// <summary>
        /// Whether the text is sought in the tree or in the screen grid depends on cmbType, as the
        /// search test shows.
        /// </summary>
        static void Find(Form f, string text) { Gui.Do(() => F<ToolStripTextBox>(f, "txtSrcName").Text = text); Click(f, "btnSearch"); }

        /// <summary>
        /// Walks from the roots by exact node text, expanding each match on the way down. It
        /// returns null at the first level with no match, and with duplicate texts the first match
        /// wins. For example, ("大厅屏", "3") finds the root and then its child "3".
        /// </summary>
        static TreeNode Node(Form f, params string[] path)
        {
            return Gui.Do(() =>
            {
                TreeNodeCollection nodes = F<TreeView>(f, "trvType").Nodes;
                TreeNode node = null;
                foreach (string text in path)
                {
                    node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
                    if (node == null) return null;
                    node.Expand();
                    nodes = node.Nodes;
                }
                return node;
            });
        }

        /// <summary>
        /// With no path it lists the root texts; otherwise it lists the children of the node at
        /// path. A path that does not exist gives a null node, and .Nodes then throws
        /// NullReferenceException.
        /// </summary>
        static string[] Texts(Form f, params string[] path) =>
            Gui.Do(() => (path.Length == 0 ? F<TreeView>(f, "trvType").Nodes : Node(f, path).Nodes).Cast<TreeNode>().Select(n => n.Text).ToArray());

        /// <summary>
        /// Setting SelectedNode triggers the module's selection handling, which may load data, so
        /// it waits for Tag to clear like Run. A missing path sets the selection to null.
        /// </summary>
        static void Select(Form f, params string[] path)
        {
            Gui.Do(() => F<TreeView>(f, "trvType").SelectedNode = Node(f, path));
            Gui.WaitFor(() => f.Tag == null);
        }

        /// <summary>
        /// Throws when nothing is selected.
        /// </summary>
        static string Selected(Form f) => Gui.Do(() => F<TreeView>(f, "trvType").SelectedNode.Text);

        /// <summary>
        /// Formats a grid row as "screen-section:audit", for example "门口屏-1:4" for section 1 with
        /// AuditState 4. Tick matches the prefix up to the colon, so "站台屏-6:" cannot match
        /// "站台屏-60:0".
        /// </summary>
        static string Row(DataGridViewRow r) => r.Cells["colScreenName"].Value + "-" + r.Cells["colSectionID"].Value + ":" + r.Cells["colAuditState"].Value;
        /// <summary>
        /// Rows are read inside Gui.Do because the grid belongs to the GUI thread.
        /// </summary>
        static string[] Rows(DataGridViewRowCollection rows) => Gui.Do(() => rows.Cast<DataGridViewRow>().Select(Row).ToArray());

        /// <summary>
        /// Clears the highlight first, so only rows passing the predicate end up selected.
        /// </summary>
        static void SelectRows(DataGridView grid, Func<DataGridViewRow, bool> which) =>
            Gui.Do(() => { grid.ClearSelection(); foreach (DataGridViewRow r in grid.Rows) r.Selected = which(r); });

        /// <summary>
        /// Counts ticked rows in the module's D_LastSectionProgramData table rather than in the
        /// grid. Ticks on pages not shown are therefore counted too; that is why itemAllSelected
        /// yields the full binding count.
        /// </summary>
        static int Ticked(Form f) => Gui.Do(() => F<DataTable>(f, "D_LastSectionProgramData").Rows.Cast<DataRow>().Count(r => Convert.ToBoolean(r["Selected"])));

        /// <summary>The user ticks column 0 of the row on the shown page.</summary>
        static void Tick(object owner, PageDataGridViewEx grid, string row) =>
            Gui.Do(() => Gui.Call(owner, owner is ScreenDialogEx ? "dgvTerminal_CellClick" : "dgvScreen_CellClick", grid,
                new DataGridViewCellEventArgs(0, grid.Rows.Cast<DataGridViewRow>().First(r => Row(r).StartsWith(row + ":")).Index)));

        /// <summary>
        /// Counts the T_Send rows for one screen and section with this command code, FLAG 1 and
        /// SENDUSER 'editor'. The tests compare it before and after a Clear to see exactly one new
        /// row.
        /// </summary>
        static int Sends(int screen, int section) =>
            (int)One("select count(*) from T_Send where SCREENID=" + screen + " and SECTIONID=" + section + " and Command='100' and FLAG=1 and SENDUSER='editor'");

        /// <summary>
        /// Returns "programName:auditState" for each R_ScreenProgram row of the section, joined by
        /// commas. Because of the left join, a row with no program gives ":0". With no row at all
        /// the result is "". After a commit, for instance, it reads "New Program:1".
        /// </summary>
        static string Binding(int screen, int section) =>
            string.Join(",", Sql("select coalesce(B.ProgramName, ''), A.AuditState from R_ScreenProgram A left join M_Program B on A.ProgramID=B.ProgramID where A.ScreenID=" + screen + " and A.SectionID=" + section).Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));

        #region EditConfig

        /// <summary>
        /// Default filter first, then the second filter, then a load cancelled through its progress
        /// window.
        /// </summary>
        [Fact]
        public void EditConfigLoadsMySectionsWithEitherFilterAndCancels()
        {
            Open("EditConfig", f =>
            {
                Click(f, "btnLoadProgram");   // 空节目: my sections without my program
                // The three screens appear as roots in this order.
                Assert.Equal(new[] { "大厅屏", "门口屏", "站台屏" }, Texts(f));
                Assert.Contains("4", Texts(f, "大厅屏"));
                // In the default mode the section nodes carry only their number, never a "-name"
                // suffix.
                Assert.All(new[] { "大厅屏", "门口屏", "站台屏" }.SelectMany(s => Texts(f, s)), t => Assert.DoesNotContain("-", t));

                Set(f, "cmbEnum", 1);         // 非空节目: sections holding my program, named
                Click(f, "btnLoadProgram");
                Assert.Contains("2-天气预报", Texts(f, "大厅屏"));
                Assert.Equal(new[] { "1-促销广告" }, Texts(f, "门口屏"));
                Assert.Equal("1-早间新闻", Texts(f, "站台屏")[0]);
                // The image index differs with the binding's state. Section 1, with AuditState 0,
                // shows 4; section 2, whose AuditState is 2, shows 3.
                Assert.Equal(new[] { 4, 3 }, Gui.Do(() => new[] { Node(f, "大厅屏", "1-早间新闻").ImageIndex, Node(f, "大厅屏", "2-天气预报").ImageIndex }));

                // fProgress: closing it by the title bar cancels the load; what was loaded stays.
                When<fProgress>(p => Gui.Do(() => typeof(fProgress).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(p, new object[] { System.Windows.Forms.Message.Create(p.Handle, 0x112, (IntPtr)0xF060, IntPtr.Zero) })));
                // The progress window shows during this load, and the queued action closes it.
                Click(f, "btnLoadProgram");
                // Waits for the cancelled worker to clear Tag. Fewer than three roots proves the
                // load stopped part way.
                Gui.WaitFor(() => f.Tag == null);
                Assert.True(Texts(f).Length < 3);
            });
        }

        /// <summary>
        /// Opens a bound section's program in the editor, discards one edit and keeps the next.
        /// </summary>
        [Fact]
        public void EditConfigOpensASectionsProgramModifiesAndSavesIt()
        {
            Open("EditConfig", f =>
            {
                Set(f, "cmbEnum", 1);
                Click(f, "btnLoadProgram");
                Select(f, "大厅屏", "1-早间新闻");
                // With a program bound, Update, Delete and Commit are enabled and New is not.
                Assert.True(On(f, "btnUpdProgram") && On(f, "btnDelProgram") && On(f, "btnCommit") && !On(f, "btnNewProgram"));
                // SelectedValue 0 is the seeded AuditState of this binding.
                Assert.Equal(0, Gui.Do(() => F<ComboBox>(f, "cmbAuditState").SelectedValue));
                string before = Package("早间新闻");

                // Upd, then No at the save question: nothing saved, the stored program back in the editor.
                Click(f, "btnUpdProgram");
                // The tree is disabled while editing, so the selection cannot change under an open
                // editor.
                Assert.True(On(f, "btnSavProgram") && !On(f, "trvType") && !On(f, "btnUpdProgram"));
                // Gui.Answers supplies the reply to the next message box, here the save question.
                Gui.Answers.Enqueue(DialogResult.No);
                Click(f, "btnSavProgram");
                Assert.Equal(before, Package("早间新闻"));
                Assert.True(On(f, "btnUpdProgram") && On(f, "trvType"));

                // Upd, Save: the editor answers with the program it was opened with, modified once more.
                Click(f, "btnUpdProgram");
                Click(f, "btnSavProgram");
                // The package's last "=" field is its edit count, and int.Parse accepts the
                // trailing newline. For example "edits=3\n" gives "3\n", parsed as 3, and the
                // saved package must then read "edits=4".
                int edits = int.Parse(before.Split('=').Last());
                Assert.Equal(before.Replace("edits=" + edits, "edits=" + (edits + 1)), Package("早间新闻"));
                // After saving, the same node is selected again.
                Assert.Equal("1-早间新闻", Selected(f));
                Assert.True(On(f, "btnUpdProgram") && On(f, "trvType"));
            });
        }

        /// <summary>
        /// Works on empty section 3 of the first screen, from new program through to deletion.
        /// </summary>
        [Fact]
        public void EditConfigCreatesSubmitsClearsAndDeletesASectionsProgram()
        {
            Open("EditConfig", f =>
            {
                Click(f, "btnLoadProgram");
                // Default filter, so section 3 shows only its number and has no program.
                Select(f, "大厅屏", "3");
                Assert.True(On(f, "btnNewProgram") && !On(f, "btnUpdProgram"));

                // TypeADialog picks kind 2, which is later checked in M_Program.TypeA.
                When<TypeADialog>(d => { F<ComboBox>(d, "cmbTypeA").SelectedValue = 2; Click(d, "btnYes"); });
                Run(f, "btnNewProgram");
                Assert.True(On(f, "btnSavProgram") && !On(f, "trvType"));
                // The section's node shows image 5 while the new program is being edited.
                Assert.Equal(5, Gui.Do(() => Node(f, "大厅屏", "3").ImageIndex));
                Click(f, "btnSavProgram");
                // Saving creates the program and binds it to screen 1 section 3 with AuditState 0.
                // The node is renamed to "3-New Program".
                Assert.Equal("New Program:0", Binding(1, 3));
                Assert.StartsWith("name=New Program\n", Package("New Program"));
                Assert.Equal(2, One("select TypeA from M_Program where ProgramName='New Program'"));
                Assert.Equal("3-New Program", Selected(f));

                // Commit moves the binding's AuditState from 0 to 1.
                Run(f, "btnCommit");
                Assert.Equal("New Program:1", Binding(1, 3));
                Assert.Equal(1, Gui.Do(() => F<ComboBox>(f, "cmbAuditState").SelectedValue));

                // Clear must add exactly one matching T_Send row.
                int sends = Sends(1, 3);
                Run(f, "btnClear");
                Assert.Equal(sends + 1, Sends(1, 3));

                // Del asks twice (its own question, then Clear's), clears the section and takes the
                // auto-fit program off it.
                int asked = Gui.Boxes.Count;
                // Plain Click plus WaitFor, because Delete raises two boxes and then background
                // work. The wait ends only when the binding is ":0", a second send exists and Tag
                // is clear.
                Click(f, "btnDelProgram");
                Gui.WaitFor(() => Binding(1, 3) == ":0" && Sends(1, 3) == sends + 2 && f.Tag == null);
                Assert.Equal(2, Gui.Boxes.Count - asked);
                // The node keeps its "3-New Program" text but shows image 6.
                Assert.Equal(6, Gui.Do(() => Node(f, "大厅屏", "3-New Program").ImageIndex));
                Assert.True(On(f, "btnNewProgram") && !On(f, "btnUpdProgram"));
            });
        }

        /// <summary>
        /// Update is refused for a binding with AuditState 2 and for one with AuditState 4, and
        /// Save stores nothing once the audit passes mid-edit.
        /// </summary>
        [Fact]
        public void UpdAndSaveRefuseProgramsPassedOrSending()
        {
            Open("EditConfig", f =>
            {
                Set(f, "cmbEnum", 1);
                Click(f, "btnLoadProgram");
                Select(f, "大厅屏", "2-天气预报");
                // The seeded binding of section 2 has AuditState 2.
                Assert.Equal(2, Gui.Do(() => F<ComboBox>(f, "cmbAuditState").SelectedValue));
                Click(f, "btnUpdProgram");
                Select(f, "门口屏", "1-促销广告");
                Click(f, "btnUpdProgram");
                // Both refusals land in Gui.Boxes in click order, and no editor opens.
                Assert.Equal(new[] { "节目审核已通过.无法修改.", "节目发送中,无法修改." }, Gui.Boxes);
                Assert.True(!On(f, "btnSavProgram") && On(f, "trvType"));

                // The audit passes while the program is in the editor: Save stores nothing.
                Select(f, "大厅屏", "1-早间新闻");
                Click(f, "btnUpdProgram");
                string before = Package("早间新闻");
                // The audit state is changed directly in the database while the editor is open.
                // The finally restores 0 so other tests see the seeded row.
                Sql("update R_ScreenProgram set AuditState=2 where ScreenID=1 and SectionID=1");
                try
                {
                    Click(f, "btnSavProgram");
                    Assert.Equal(before, Package("早间新闻"));
                }
                finally { Sql("update R_ScreenProgram set AuditState=0 where ScreenID=1 and SectionID=1"); }
            });
            // The same refusal in ItemSubmitConfig: this program's package must come back
            // unchanged after Update and Save.
            Open("ItemSubmitConfig", f =>
            {
                Click(f, "btnLoadProgram");
                Select(f, "新闻", "天气预报");
                Click(f, "btnUpdProgram");
                string before = Package("天气预报");
                Click(f, "btnSavProgram");
                Assert.Equal(before, Package("天气预报"));
            });
        }

        #endregion

        #region ItemSubmitConfig

        /// <summary>
        /// Loads the group tree, then adds, renames and deletes a group, and finally tries to
        /// delete the default group.
        /// </summary>
        [Fact]
        public void ItemSubmitConfigLoadsAndKeepsProgramGroups()
        {
            Open("ItemSubmitConfig", f =>
            {
                Click(f, "btnLoadProgram");
                // Take(3) ignores any groups after the seeded three.
                Assert.Equal(new[] { "默认分组", "新闻", "广告" }, Texts(f).Take(3));
                Assert.Equal(new[] { "早间新闻", "天气预报" }, Texts(f, "新闻"));
                // Image 7 marks a program with no package, like the emptied program in the next
                // test.
                Assert.Equal(new[] { 4, 3, 7 }, Gui.Do(() => new[] { Node(f, "新闻", "早间新闻").ImageIndex, Node(f, "新闻", "天气预报").ImageIndex, Node(f, "广告", "空节目").ImageIndex }));

                // TypeDialog serves add, rename and delete. Each use queues its own action before
                // the click.
                When<TypeDialog>(d => { F<TextBox>(d, "txtTitle").Text = "体育"; Click(d, "btnYes"); });
                Run(f, "btnAddType");
                Assert.Equal("体育", Texts(f).Last());
                Select(f, "体育");
                // The rename dialog opens pre-filled with the selected group's title.
                When<TypeDialog>(d => { Assert.Equal("体育", F<TextBox>(d, "txtTitle").Text); F<TextBox>(d, "txtTitle").Text = "赛事"; Click(d, "btnYes"); });
                Run(f, "btnUpdType");
                Assert.Equal("赛事", Texts(f).Last());
                Assert.Equal(1, One("select count(*) from M_ProgramGroup where Title='赛事'"));
                // Delete confirms through the same TypeDialog; Yes removes the group from the tree
                // and from M_ProgramGroup.
                When<TypeDialog>(d => Click(d, "btnYes"));
                Run(f, "btnDelType");
                Assert.DoesNotContain("赛事", Texts(f));
                Assert.Equal(0, One("select count(*) from M_ProgramGroup where Title='赛事'"));

                Select(f, "默认分组");
                // The default group is refused with one message box, and no TypeDialog is queued
                // or shown.
                Click(f, "btnDelType");
                Assert.Equal(new[] { "默认项不能修改或删除。" }, Gui.Boxes);
            });
        }

        /// <summary>
        /// Adds a program to a group, edits it, deletes it, and re-creates it from its emptied row.
        /// </summary>
        [Fact]
        public void ItemSubmitConfigCreatesEditsAndDeletesPrograms()
        {
            Open("ItemSubmitConfig", f =>
            {
                // without an auto-fit rule too
                Sql("create table KeepRule as select * from M_AutoFitRule; delete from M_AutoFitRule");
                try
                {
                    Click(f, "btnLoadProgram");
                    Select(f, "广告", "促销广告");  // Add is enabled once a program is open
                    Assert.True(On(f, "btnUpdProgram"));
                }
                finally { Sql("insert into M_AutoFitRule select * from KeepRule; drop table KeepRule"); }
                // RuleDialog gets the name and the group; the program lands in that group.
                When<RuleDialog>(d => { F<TextBox>(d, "txtName").Text = "新节目"; F<ComboBox>(d, "cmbType").Text = "广告"; Click(d, "btnYes"); });
                Click(f, "btnAddProgram");
                Assert.Contains("新节目", Texts(f, "广告"));
                // The new row holds TypeA 2, SubmitUser 'editor' and no package yet.
                Assert.Equal("2,editor", string.Join(",", Sql("select TypeA, SubmitUser from M_Program where ProgramName='新节目' and DataPackage is null").Rows[0].ItemArray));

                Select(f, "广告", "新节目");
                Assert.True(On(f, "btnNewProgram") && !On(f, "btnUpdProgram"));
                Click(f, "btnNewProgram");    // it has a kind: straight into the editor
                Assert.True(On(f, "btnSavProgram") && !On(f, "trvType"));
                Click(f, "btnSavProgram");
                Assert.StartsWith("name=新节目\n", Package("新节目"));
                Assert.True(On(f, "btnUpdProgram") && On(f, "trvType"));
                Click(f, "btnUpdProgram");
                Click(f, "btnSavProgram");
                // One Update and Save after the first save leaves the edit count at 1.
                Assert.EndsWith("edits=1\n", Package("新节目"));

                // Delete keeps the M_Program row: One returns DBNull for TypeA rather than
                // throwing, and the package is gone.
                Run(f, "btnDelProgram");
                Assert.Equal("确认彻底删除该节目", Gui.Boxes.Last());
                Assert.DoesNotContain("新节目", Texts(f, "广告"));
                Assert.Equal(DBNull.Value, One("select TypeA from M_Program where ProgramName='新节目'"));
                Assert.Null(Package("新节目"));

                // Emptied, it comes back without a kind: New asks for one (RuleDialog) first, showing
                // the program's own name, size and group, which it keeps.
                Sql("update M_Program set Width=64, Height=16 where ProgramName='新节目'");
                Click(f, "btnLoadProgram");
                Select(f, "广告", "新节目");
                // The emptied program shows image 7 again.
                Assert.Equal(7, Gui.Do(() => Node(f, "广告", "新节目").ImageIndex));
                string shown = null;
                When<RuleDialog>(d =>
                {
                    shown = F<TextBox>(d, "txtName").Text + "," + F<TextBox>(d, "txtSize").Text + "," + F<ComboBox>(d, "cmbType").Text;
                    F<ComboBox>(d, "cmbTypeA").SelectedValue = 1;
                    Click(d, "btnYes");
                });
                Click(f, "btnNewProgram");
                Gui.WaitFor(() => f.Tag == null);
                Assert.Equal("新节目,64x16,广告", shown);
                // The kind picked in the dialog is stored, and the width and height are kept.
                Assert.Equal("1,64,16", string.Join(",", Sql("select TypeA, Width, Height from M_Program where ProgramName='新节目'").Rows[0].ItemArray));
                Click(f, "btnSavProgram");
                Assert.StartsWith("name=新节目\n", Package("新节目"));
            });
        }

        /// <summary>
        /// Binds a section to a program, then submits, highlights by state, clears and unbinds it.
        /// </summary>
        [Fact]
        public void ItemSubmitConfigBindsSubmitsSelectsClearsAndUnbindsSections()
        {
            Open("ItemSubmitConfig", f =>
            {
                // Here dgvScreen is a plain DataGridView, read straight through its Rows.
                DataGridView grid = F<DataGridView>(f, "dgvScreen");
                Click(f, "btnLoadProgram");
                Select(f, "广告", "促销广告");
                // Only the seeded binding, with AuditState 4, is listed.
                Assert.Equal(new[] { "门口屏-1:4" }, Rows(grid.Rows));

                // ScreenDialog offers my sections of the program's size, not those passed or sending.
                for (int i = 0; i < 2; i++)
                {
                    When<ScreenDialog>(d =>
                    {
                        // Search index 0, then search, must list exactly one free section.
                        Gui.Field<ComboBox>(d, "cmbSearchIndex").SelectedIndex = 0;
                        Click(d, "btnSearch");
                        DataGridView list = F<DataGridView>(d, "dgvTerminal");
                        Assert.Equal(new[] { "门口屏-2" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colScreenName"].Value + "-" + r.Cells["colSectionID"].Value));
                        list.Rows[0].Selected = true;
                        Click(d, "btnYes");
                    });
                    Run(f, "btnAddTerminal");
                    Assert.Equal(new[] { "门口屏-1:4", "门口屏-2:0" }, Rows(grid.Rows));
                    Assert.Equal("促销广告:0", Binding(2, 2));
                    if (i > 0) break;
                    SelectRows(grid, r => Row(r) == "门口屏-2:0");
                    Run(f, "btnCommit");
                    Assert.Equal(new[] { "门口屏-1:4", "门口屏-2:1" }, Rows(grid.Rows));
                    Assert.Equal("促销广告:1", Binding(2, 2));
                }

                // itemSending highlights only the row with AuditState 4.
                Menu(f, "itemSending");
                Assert.Equal(new[] { "门口屏-1:4" }, Rows(grid.Rows).Where((r, i) => Gui.Do(() => grid.Rows[i].Selected)));
                // itemDefault highlights only the row with AuditState 0, which Clear and Delete
                // Terminal then act on.
                Menu(f, "itemDefault");
                Assert.Equal(new[] { "门口屏-2:0" }, Rows(grid.Rows).Where((r, i) => Gui.Do(() => grid.Rows[i].Selected)));
                int sends = Sends(2, 2);
                Run(f, "btnClear");
                Assert.Equal(sends + 1, Sends(2, 2));
                // Unbinding removes section 2 entirely, while section 1 keeps its binding with
                // AuditState 4.
                Run(f, "btnDelTerminal");
                Assert.Equal(new[] { "门口屏-1:4" }, Rows(grid.Rows));
                Assert.Equal("", Binding(2, 2));
                Assert.Equal("促销广告:4", Binding(2, 1));
            });
        }

        #endregion

        #region ProgramConfig

        /// <summary>
        /// Loads groups and keeps them through add, rename, delete and reload; the default group is
        /// refused twice.
        /// </summary>
        [Fact]
        public void ProgramConfigLoadsAndKeepsProgramGroups()
        {
            Open("ProgramConfig", f =>
            {
                Click(f, "btnLoadProgram");   // through WaitExchangeDataEx and Form_Wait
                Assert.Equal(new[] { "默认分组", "新闻", "广告" }, Texts(f).Take(3));
                // Program nodes carry a tooltip starting with a start-time label.
                Assert.StartsWith("开始时间：", Gui.Do(() => Node(f, "新闻", "早间新闻").ToolTipText));
                Assert.Equal(7, Gui.Do(() => Node(f, "广告", "空节目").ImageIndex));

                When<TypeDialog>(d => { F<TextBox>(d, "txtTitle").Text = "影视"; Click(d, "btnYes"); });
                Click(f, "btnAddType");
                // The group buttons here use Click without waiting for Tag.
                Assert.Equal("影视", Texts(f).Last());
                Select(f, "影视");
                When<TypeDialog>(d => { F<TextBox>(d, "txtTitle").Text = "电影"; Click(d, "btnYes"); });
                Click(f, "btnUpdType");
                Assert.Equal("电影", Texts(f).Last());
                Assert.Equal(1, One("select count(*) from M_ProgramGroup where Title='电影'"));
                When<TypeDialog>(d => Click(d, "btnYes"));
                Click(f, "btnDelType");
                Assert.DoesNotContain("电影", Texts(f));
                Assert.Equal(0, One("select count(*) from M_ProgramGroup where Title='电影'"));

                // Renamed (same title), a group keeps its place on Load Program, the others their programs.
                Select(f, "新闻");
                // Renaming with the title unchanged, then reloading, must keep the group order and
                // the other groups' programs.
                When<TypeDialog>(d => Click(d, "btnYes"));
                Click(f, "btnUpdType");
                Click(f, "btnLoadProgram");
                Assert.Equal(new[] { "默认分组", "新闻", "广告" }, Texts(f).Take(3));
                Assert.Contains("促销广告", Texts(f, "广告"));

                Select(f, "默认分组");
                Click(f, "btnUpdType");
                Click(f, "btnDelType");
                // Both Update and Delete on the default group are refused, giving two identical
                // boxes and no dialog.
                Assert.Equal(new[] { "默认项不能修改或删除。", "默认项不能修改或删除。" }, Gui.Boxes);
            });
        }

        /// <summary>
        /// Adds a program to a selected group, edits it twice and deletes it.
        /// </summary>
        [Fact]
        public void ProgramConfigAddsEditsAndDeletesPrograms()
        {
            Open("ProgramConfig", f =>
            {
                Click(f, "btnLoadProgram");
                // A group is selected, not a program, and the new program is added to it.
                Select(f, "广告");
                When<RuleDialog>(d => { F<TextBox>(d, "txtName").Text = "球赛"; Click(d, "btnYes"); });
                Click(f, "btnAddProgram");    // added to the selected group, selected, straight into the editor
                Assert.Equal("球赛", Selected(f));
                Assert.Contains("球赛", Texts(f, "广告"));
                Assert.True(On(f, "btnSavProgram") && !On(f, "trvType"));
                Click(f, "btnSavProgram");
                Assert.StartsWith("name=球赛\n", Package("球赛"));
                Assert.True(On(f, "btnUpdProgram") && On(f, "trvType"));
                Click(f, "btnUpdProgram");
                Click(f, "btnSavProgram");
                Assert.EndsWith("edits=1\n", Package("球赛"));

                // As in ItemSubmitConfig, the row stays with TypeA and package cleared.
                Run(f, "btnDelProgram");
                Assert.DoesNotContain("球赛", Texts(f, "广告"));
                Assert.Null(Package("球赛"));
                Assert.Equal(DBNull.Value, One("select TypeA from M_Program where ProgramName='球赛'"));
            });
        }

        /// <summary>
        /// Pages through a program's bindings, ticks rows across pages, then binds, submits and
        /// clears sections.
        /// </summary>
        [Fact]
        public void ProgramConfigWalksTicksBindsSubmitsAndClearsSections()
        {
            Open("ProgramConfig", f =>
            {
                var grid = F<PageDataGridViewEx>(f, "dgvScreen");
                Click(f, "btnLoadProgram");
                Select(f, "新闻", "早间新闻");
                // all is the number of bindings of this program. Paging by 50 rows needs it
                // between 51 and 100 for AllPage to be 2.
                int all = (int)One("select count(*) from R_ScreenProgram where ProgramID=(select ProgramID from M_Program where ProgramName='早间新闻')");
                Assert.Equal(new[] { all, 1, 2, 50 }, Gui.Do(() => new[] { grid.AllCount, grid.CurrentPage, grid.AllPage, grid.Rows.Count }));
                Gui.Do(() => grid.NextPage());
                // A second NextPage on the last page stays on page 2, as the next assertion shows.
                Gui.Do(() => grid.NextPage());
                Assert.Equal(new[] { 2, all - 50 }, Gui.Do(() => new[] { grid.CurrentPage, grid.Rows.Count }));

                // itemPageSelected ticks only the rows of the page shown: all - 50 of them.
                Menu(f, "itemPageSelected");
                Assert.Equal(all - 50, Ticked(f));
                Menu(f, "itemAllSelected");
                Assert.Equal(all, Ticked(f));
                Menu(f, "itemAllUnSelected");
                // Ticking the same row twice toggles it on and then off again.
                Tick(f, grid, "站台屏-60");
                Assert.Equal(1, Ticked(f));
                Tick(f, grid, "站台屏-60");
                Assert.Equal(0, Ticked(f));
                // Section 58 gets AuditState 3. Selecting another program and coming back reloads
                // the table so itemAuditFailure ticks that one row.
                Sql("update R_ScreenProgram set AuditState=3 where ScreenID=4 and SectionID=58");
                Select(f, "新闻", "天气预报");
                Select(f, "新闻", "早间新闻");
                Menu(f, "itemAuditFailure");
                Assert.Equal(1, Ticked(f));

                Gui.Do(() => grid.NextPage());
                // The tick on section 58 survives paging because ticks live in the table, so
                // Commit sees both rows.
                Tick(f, grid, "站台屏-60");
                Click(f, "btnCommit");        // the ticked rows: 58 and 60
                Assert.Equal(new[] { "早间新闻:1", "早间新闻:1" }, new[] { Binding(4, 58), Binding(4, 60) });
                Menu(f, "itemAllUnSelected");
                // NextPage again reaches section 60 on page 2 before ticking it for unbinding.
                Gui.Do(() => grid.NextPage());
                Tick(f, grid, "站台屏-60");
                Click(f, "btnDelTerminal");
                Assert.Equal("", Binding(4, 60));
                // Unbinding removes the row, and AllCount drops by one.
                Assert.Equal(all - 1, Gui.Do(() => grid.AllCount));

                // ScreenDialogEx, all 128 positions: tick 59 (bound) and 60 (free) on its second page;
                // 59 passes audit before Yes, so only 60 is bound.
                Sql("update R_ScreenProgram set AuditState=0 where ScreenID=4 and SectionID=58");
                When<ScreenDialogEx>(d =>
                {
                    // Calls bt_Click with the control named "ALL" as sender, then searches.
                    Gui.Call(d, "bt_Click", d.Controls.Find("ALL", true)[0], EventArgs.Empty);
                    Click(d, "btnSearch");
                    var list = F<PageDataGridViewEx>(d, "dgvTerminal");
                    // 67 positions on two pages.
                    Assert.Equal(new[] { 67, 2 }, new[] { list.AllCount, list.AllPage });
                    list.NextPage();
                    Tick(d, list, "站台屏-59");
                    Tick(d, list, "站台屏-60");
                    // Section 59's binding passes audit while the dialog is still open. Yes must
                    // then skip it and bind only section 60.
                    Sql("update R_ScreenProgram set AuditState=2 where ScreenID=4 and SectionID=59");
                    Click(d, "btnYes");
                });
                try
                {
                    Click(f, "btnAddTerminal");
                    // Section 59 keeps its passed binding, and section 60 is bound with AuditState
                    // 0. The finally resets both to 0, and 60 stays bound.
                    Assert.Equal(new[] { "早间新闻:2", "早间新闻:0" }, new[] { Binding(4, 59), Binding(4, 60) });
                }
                finally { Sql("update R_ScreenProgram set AuditState=0 where ScreenID=4 and SectionID in (59,60)"); }

                // Clear sends the clear command for the highlighted row only.
                SelectRows(grid.SourceDataGridView, r => r.Index == 0);
                // Counts the whole T_Send table, so exactly one new row of any kind is expected.
                int sends = (int)One("select count(*) from T_Send");
                Run(f, "btnClear");
                Assert.Equal(sends + 1, (int)One("select count(*) from T_Send"));
            });
        }

        #endregion

        /// <summary>
        /// Search selects the first hit and Next walks the rest in order, wrapping at the end. This
        /// holds in the tree and, in ProgramConfig, in the grid.
        /// </summary>
        [Fact]
        public void SearchAndNextVisitTheHitsInOrderAndWrap()
        {
            Open("EditConfig", f =>
            {
                Click(f, "btnLoadProgram");
                // The search text matches the three screen roots; the third Next wraps back to the
                // first.
                Find(f, "屏");
                var hits = new List<string> { Selected(f) };
                for (int i = 0; i < 3; i++) { Click(f, "btnNext"); hits.Add(Selected(f)); }
                Assert.Equal(new[] { "大厅屏", "门口屏", "站台屏", "大厅屏" }, hits);
            });
            Open("ItemSubmitConfig", f =>
            {
                Click(f, "btnLoadProgram");
                // Next is disabled until a search has been made.
                Assert.False(On(f, "btnNext"));
                Find(f, "广告");             // programs before their group
                var hits = new List<string> { Selected(f) };
                for (int i = 0; i < 2; i++) { Click(f, "btnNext"); hits.Add(Selected(f)); }
                Assert.Equal(new[] { "促销广告", "广告", "促销广告" }, hits);
                Set(f, "cmbType", 1);        // no screen search yet: Next finds nothing
                Click(f, "btnNext");
                Assert.Equal("促销广告", Selected(f));
            });
            Open("ProgramConfig", f =>
            {
                var grid = F<PageDataGridViewEx>(f, "dgvScreen");
                Click(f, "btnLoadProgram");
                Select(f, "新闻", "早间新闻");
                Set(f, "cmbType", 1);
                Find(f, "大厅");
                // In grid mode the first hit is highlighted in dgvScreen rather than selected in
                // the tree.
                Assert.Equal(new[] { "大厅屏-1:0" }, Gui.Do(() => grid.SelectedRows.Cast<DataGridViewRow>().Select(Row).ToArray()));
                Find(f, "站台");
                Click(f, "btnNext");
                Click(f, "btnNext");
                // Two Nexts after a new search land on the third matching row.
                Assert.Equal(new[] { "站台屏-3:0" }, Gui.Do(() => grid.SelectedRows.Cast<DataGridViewRow>().Select(Row).ToArray()));
                Set(f, "cmbType", 0);        // no group search yet: Next finds nothing
                Click(f, "btnNext");
                Assert.Equal("早间新闻", Selected(f));
            });
        }

        /// <summary>
        /// Both libraries export Previewpackage. Through these imports the tests read back what
        /// each preview last received.
        /// </summary>
        [DllImport("sun_view.dll", EntryPoint = "Previewpackage")]
        static extern int ViewPackage(byte[] buffer, int size);
        [DllImport("sun_edshow.dll", EntryPoint = "Previewpackage")]
        static extern int ShowPackage(byte[] buffer, int size);

        static string Shown(Func<byte[], int, int> get)
        {
            // The return value is taken as the number of bytes written and capped at the 4096-byte
            // buffer. A longer package therefore compares truncated, and a negative return makes
            // GetString throw.
            byte[] buffer = new byte[4096];
            return Encoding.UTF8.GetString(buffer, 0, Math.Min(get(buffer, buffer.Length), buffer.Length));
        }

        /// <summary>
        /// Each preview button must pass the selected program's package to its own library. In
        /// ProgramConfig a highlighted grid row is also required.
        /// </summary>
        [Fact]
        public void PreviewsShowTheProgramsPackage()
        {
            // Both preview buttons run after the preview window is created and its handle stored
            // in propertydomain.Preview_handle.
            propertydomain.Preview_handle = Gui.Do(() => propertydomain.Createpreviewform(2, previewwindowstate.Window, IntPtr.Zero, ""));
            Open("EditConfig", f =>
            {
                Set(f, "cmbEnum", 1);
                Click(f, "btnLoadProgram");
                Select(f, "门口屏", "1-促销广告");
                // btnPreview is checked through one library and btnPreview1 through the other.
                Click(f, "btnPreview");
                Assert.Equal(Package("促销广告"), Shown(ViewPackage));
                Click(f, "btnPreview1");
                Assert.Equal(Package("促销广告"), Shown(ShowPackage));
            });
            Open("ProgramConfig", f =>
            {
                var grid = F<PageDataGridViewEx>(f, "dgvScreen");
                Click(f, "btnLoadProgram");
                Select(f, "新闻", "天气预报");
                // With no row highlighted, Preview only shows a message box.
                Gui.Do(() => grid.SourceDataGridView.ClearSelection());
                Click(f, "btnPreview");
                Assert.Equal(new[] { "请在对应终端列表中选择需要预览的一行。" }, Gui.Boxes);
                // Highlighting all rows is enough for Preview to send this program's package.
                SelectRows(grid.SourceDataGridView, r => true);
                Click(f, "btnPreview");
                Assert.Equal(Package("天气预报"), Shown(ViewPackage));
                Click(f, "btnPreview1");
                Assert.Equal(Package("天气预报"), Shown(ShowPackage));
            });
        }
    }
}
