/*
 * Drives the administration forms through their controls against the shared database and checks
 * both the message boxes raised and the rows written. Each test logs in as a user through Open,
 * which builds the module with a WinHelper whose Logout event is counted in logouts. The test then
 * clicks buttons or fills fields inside Gui.Do and reads the tables back with Sql. Texts of boxes
 * are collected in Gui.Boxes, which Boxes clears before each action. Most tests end by asserting
 * logouts is 0, so the module never asked for a new login; the rights test expects exactly 1 per
 * refusal.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.Common;
using TORNEVIO.Control;
using Xunit;
using static Tests.Services;

namespace Tests
{
    /// <summary>The administration modules (User, SectionConfig, TerminalConfig) as Main opens them, and GroupPower.</summary>
    [Collection("services")]
    public class AdminTests
    {
        /// <summary>
        /// Counts Logout events of every module opened by this instance; xUnit builds a new
        /// instance per test, so it starts at 0 in each one, and the rights test also resets it
        /// between modules.
        /// </summary>
        int logouts;

        /// <summary>Main's MenuItem_Click: the module by its menu row (AppName client), WinObject set, shown.</summary>
        Form Open(string fullSpace, string user)
        {
            // The login is set before the form is built so the module's service calls go out as
            // that user, e.g. manager sees only its own groups.
            Services.LoginAs(user);
            var win = new WinHelper();
            win.Logout += () => logouts++;
            return Gui.Open(fullSpace, win);
        }

        static void Click(Form f, string button)
        {
            Gui.Do(() => Gui.Field<ToolStripItem>(f, button).PerformClick());
        }

        static T Get<T>(Form f, string name)
        {
            return Gui.Do(() => Gui.Field<T>(f, name));
        }

        /// <summary>
        /// Joins one column of every row with commas in row order: rows "a" and "b" give "a,b", an
        /// empty table gives "".
        /// </summary>
        static string Column(DataTable t, int column = 0)
        {
            return string.Join(",", t.Rows.Cast<DataRow>().Select(r => r[column].ToString()));
        }

        /// <summary>
        /// Only boxes raised during action are counted, because the list is cleared first; two
        /// boxes give "x|y" and none gives "".
        /// </summary>
        static string Boxes(Action action)
        {
            Gui.Boxes.Clear();
            action();
            return string.Join("|", Gui.Boxes);
        }

        /// <summary>Does what opens UserDialog (a button's name or an action), then in the dialog: RefAll, search the id, AllCheck, Yes.</summary>
        static void PickUsers(Form f, object open, string userID)
        {
            // A string is taken as the name of a ToolStripItem on f and its PerformClick is used;
            // a MethodInvoker is run as given.
            MethodInvoker action = open as MethodInvoker ?? Gui.Field<ToolStripItem>(f, (string)open).PerformClick;
            // BeginInvoke only queues the action, so this call returns before the dialog opens and
            // the dialog is then found by polling.
            Gui.Do(() => f.BeginInvoke(action));
            UserDialog d = null;
            // Only a visible UserDialog counts, so a hidden one still in OpenForms is not picked
            // up.
            Gui.WaitFor(() => (d = Application.OpenForms.OfType<UserDialog>().FirstOrDefault(x => x.Visible)) != null);
            Gui.Do(() =>
            {
                // Order matters: RefAll loads all users, the search narrows them to userID,
                // AllCheck ticks every row shown and Yes returns them; an id that matches no one,
                // such as "nobody", returns an empty set.
                Gui.Field<Button>(d, "btnRefAll").PerformClick();
                Gui.Field<TextBox>(d, "txtUserID").Text = userID;
                Gui.Field<Button>(d, "btnSearch").PerformClick();
                Gui.Field<ToolStripItem>(d, "itemAllCheck").PerformClick();
                Gui.Field<Button>(d, "btnYes").PerformClick();
            });
            // Waiting until the dialog hides makes sure the picked users are written back to the
            // form before the next step reads it.
            Gui.WaitFor(() => !d.Visible);
        }

        static void SetUserForm(Form f, string id, string name, string pwd, string rePwd)
        {
            Gui.Do(() =>
            {
                Gui.Field<TextBox>(f, "txtUserID").Text = id;
                Gui.Field<TextBox>(f, "txtUserName").Text = name;
                Gui.Field<TextBox>(f, "txtUserPWD").Text = pwd;
                Gui.Field<TextBox>(f, "txtReUserPWD").Text = rePwd;
            });
        }

        [Fact]
        public void UserListsAddsUpdatesAndDeletesUsersOfTheCallersGroups()
        {
            Form f = Open("TORNEVIO.Config.User", "manager");
            Click(f, "btnRefAll");
            var grid = Get<DataGridView>(f, "dgvUserList");
            string[] ids = Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
            // manager sees editorb but not admin, so the list holds only users of the caller's
            // groups.
            Assert.Contains("editorb", ids);
            Assert.DoesNotContain("admin", ids);
            // After RefAll the edit fields hold the first listed user, with 123456 shown as its
            // password.
            Assert.Equal(ids[0] + " 123456", Gui.Do(() => Gui.Field<TextBox>(f, "txtUserID").Text + " " + Gui.Field<TextBox>(f, "txtUserPWD").Text));

            SetUserForm(f, "newbie", "新用户", "pw1", "pw1");
            Gui.Do(() => Gui.Field<CheckBox>(f, "chkFlag").Checked = false);
            Click(f, "btnAddUser");
            // The stored password is the SymmetricEncrypt form of the typed one, the unchecked box
            // gives Flag 0 and the new user takes group 001001.
            Assert.Equal("新用户|" + TranHelper.SymmetricEncrypt("pw1") + "|0|001001", Column(Sql("select UserName + '|' + UserPWD + '|' + cast(Flag as varchar) + '|' + GroupCode from S_User where UserID='newbie'")));

            SetUserForm(f, "newbie", "改名", "pw2", "pw2");
            Gui.Do(() => Gui.Field<CheckBox>(f, "chkFlag").Checked = true);
            Click(f, "btnUpdUser");
            // The update keeps the group and only rewrites name, password and Flag, here 1 from
            // the checked box.
            Assert.Equal("改名|" + TranHelper.SymmetricEncrypt("pw2") + "|1", Column(Sql("select UserName + '|' + UserPWD + '|' + cast(Flag as varchar) from S_User where UserID='newbie'")));

            // The confirmation is the only box raised; the row is gone afterwards, so the question
            // was answered in favour of deleting.
            Assert.Equal("确定要删除吗？", Boxes(() => Click(f, "btnDelUser")));
            Assert.Equal(0, Sql("select * from S_User where UserID='newbie'").Rows.Count);
            Assert.Equal(0, logouts);
            Gui.Do(f.Close);
        }

        [Fact]
        public void UserFormChecksEachFieldBeforeCallingTheService()
        {
            Form f = Open("TORNEVIO.Config.User", "admin");
            Click(f, "btnRefAll");
            // Each case is button, id, name, password, repeated password, expected box; each one
            // breaks a single rule of a valid entry. A name of one space counts as empty, editor
            // already exists so adding it is refused, x1 does not exist so updating or deleting it
            // is refused, and Root is a default item.
            var cases = new[]
            {
                new[] { "btnAddUser", "", "n", "p", "p", "用户ID不能为空。" },
                new[] { "btnAddUser", "x1", " ", "p", "p", "用户名不能为空。" },
                new[] { "btnUpdUser", "x1", "n", "", "p", "密码不能为空。" },
                new[] { "btnUpdUser", "x1", "n", "p", "", "确认密码不能为空。" },
                new[] { "btnAddUser", "x1", "n", "p", "q", "两次输入的密码不一致。" },
                new[] { "btnAddUser", "editor", "n", "p", "p", "用户ID已经存在。" },
                new[] { "btnUpdUser", "x1", "n", "p", "p", "用户ID不存在。" },
                new[] { "btnDelUser", "", "n", "p", "p", "用户ID不能为空。" },
                new[] { "btnDelUser", "Root", "n", "p", "p", "默认项不能修改或删除。" },
                new[] { "btnDelUser", "x1", "n", "p", "p", "用户ID不存在。" },
            };
            foreach (string[] c in cases)
            {
                SetUserForm(f, c[1], c[2], c[3], c[4]);
                Assert.Equal(c[5], Boxes(() => Click(f, c[0])));
            }
            // No case got as far as writing x1 to the database.
            Assert.Equal(0, Sql("select * from S_User where UserID='x1'").Rows.Count);
            Gui.Do(f.Close);
        }

        [Fact]
        public void UserRolesReplaceTheOldSet()
        {
            Form f = Open("TORNEVIO.Config.User", "admin");
            Click(f, "btnRefAll");
            var grid = Get<DataGridView>(f, "dgvUserList");
            var tree = Get<TreeView>(f, "trvRoleTree");
            // Names of the checked top-level role nodes, joined with commas.
            Func<string> ticked = () => Gui.Do(() => string.Join(",", tree.Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Name)));
            Gui.Do(() =>
            {
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "operman").Index;
                grid.CurrentCell = grid.Rows[row].Cells[0];
                // Raising OnCellMouseClick on operman's row loads that user's roles into the tree,
                // which is why the next assert sees Operator ticked.
                Gui.Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            });
            Assert.Equal("Operator", ticked());
            Gui.Do(() =>
            {
                tree.Nodes["Operator"].Checked = false;
                tree.Nodes["Auditor"].Checked = true;
                tree.Nodes["Sender"].Checked = true;
            });
            Click(f, "btnSetUserRole");
            // Operator is gone after the save, so the checked nodes replace the user's old roles
            // rather than adding to them.
            Assert.Equal("Auditor,Sender", Column(Sql("select RoleID from R_UserRole where UserID='operman' order by RoleID")));
            Assert.Equal(0, logouts);
            Gui.Do(f.Close);
        }

        [Fact]
        public void SectionConfigLoadsTheGroupTreeAndAGroupsSections()
        {
            Form f = Open("TORNEVIO.Bll.SectionConfig", "admin");
            Click(f, "btnRefAll");
            var tree = Get<TreeView>(f, "trvGroupTree");
            // FullPath joins group names from the root, so the nodes named 1001001 and 1002 sit
            // two and one levels below 总部.
            Assert.Equal(@"总部\一分部\一分部一组|总部\二分部", Gui.Do(() => tree.Nodes.Find("1001001", true)[0].FullPath + "|" + tree.Nodes.Find("1002", true)[0].FullPath));
            Gui.Do(() => tree.SelectedNode = tree.Nodes.Find("1001", true)[0]);
            var grid = Get<DataGridView>(f, "dgvScreenList");
            // Selecting group 1001 lists 大厅屏 with four sections: 1 and 2 have auditor, 3 and 4
            // have no auditor.
            Assert.Equal("1 auditor;|2 auditor;|3 |4 ", Gui.Do(() => string.Join("|", grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["colScreenName"].Value == "大厅屏")
                .Select(r => r.Cells["colSectionID"].Value + " " + r.Cells["colAuditUser"].Value))));
            Assert.All(Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["colScreenName"].Value == "大厅屏").Select(r => (string)r.Cells["colSubmitUser"].Value).ToArray()), u => Assert.Contains("editor;", u));
            Click(f, "btnRefAll");
            // A second RefAll rebuilds the tree with one root named 1 and empties the grid until a
            // group is selected again.
            Assert.Equal("1 1 0", Gui.Do(() => tree.Nodes[0].Name + " " + tree.Nodes.Count + " " + grid.Rows.Count));
            Gui.Do(f.Close);
        }

        [Fact]
        public void SectionConfigAssignsEditorsAndAuditorsThroughUserDialog()
        {
            Form f = Open("TORNEVIO.Bll.SectionConfig", "manager");
            Click(f, "btnRefAll");
            var tree = Get<TreeView>(f, "trvGroupTree");
            var grid = Get<DataGridView>(f, "dgvScreenList");
            Gui.Do(() => tree.SelectedNode = tree.Nodes.Find("1001001", true)[0]);
            Gui.Do(grid.ClearSelection);
            // Section 2 of 门口屏 becomes the only selected row, the one both dialogs act on.
            Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colScreenName"].Value == "门口屏" && (int)r.Cells["colSectionID"].Value == 2).Selected = true);
            PickUsers(f, "btnSetEdit", "editorb");
            // a double click on a section's AuditUser cell
            PickUsers(f, (MethodInvoker)(() => Gui.Call(grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(
                grid.Columns["colAuditUser"].Index, grid.SelectedRows[0].Index, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)))), "auditor");
            // Picking editorb replaces the editors of the section, while the double click on the
            // audit cell adds auditor after the auditorb already there.
            Assert.Equal("editorb; auditorb;auditor;", Gui.Do(() => grid.SelectedRows[0].Cells["colSubmitUser"].Value + " " + grid.SelectedRows[0].Cells["colAuditUser"].Value));
            Click(f, "btnUpdSection");
            // Editors are stored as section ranges per user: editor keeps 1-1 and editorb gets
            // 2-2.
            Assert.Equal("1-1 editor,2-2 editorb", Column(Sql("select cast(SectionID_Start as varchar) + '-' + cast(SectionID_End as varchar) + ' ' + UserID from R_SectionFieldUser where ScreenID=2 order by UserID")));
            // Section 1 of screen 2 keeps auditorb, and section 2 now has both auditor and
            // auditorb.
            Assert.Equal("1 auditorb,2 auditor,2 auditorb", Column(Sql("select cast(SectionID as varchar) + ' ' + UserID from R_SectionAuditUser where ScreenID=2 order by SectionID, UserID")));
            Assert.Equal(0, logouts);
            Gui.Do(f.Close);
        }

        [Fact]
        public void TerminalConfigAssignsSendAndOperateUsersOfAGroupsScreens()
        {
            Form f = Open("TORNEVIO.Bll.TerminalConfig", "manager");
            Click(f, "btnRefAll");
            var tree = Get<TreeView>(f, "trvGroupTree");
            var grid = Get<DataGridView>(f, "dgvScreenList");
            // Send and operate users of the named screen; a screen not listed gives null, which
            // joins as "".
            Func<string, string> row = name => Gui.Do(() => grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["colScreenName"].Value == name)
                .Select(r => r.Cells["colSendUser"].Value + " " + r.Cells["colOperUser"].Value).SingleOrDefault());
            // manager's tree has no node named 1, so the root group is out of its reach, and 总部屏
            // is missing from the grid.
            Assert.Null(Gui.Do(() => tree.Nodes.Find("1", true).FirstOrDefault()));
            Assert.Equal("sendman; operman;| operman;|", row("大厅屏") + "|" + row("门口屏") + "|" + row("总部屏"));
            Gui.Do(() =>
            {
                TreeNode node = tree.Nodes.Find("1001001", true)[0];
                tree.SelectedNode = node;
                // Raising OnNodeMouseClick loads only that group's screens, and AllCheck then
                // ticks each of them.
                Gui.Call(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 1, 1));
                Gui.Field<ToolStripItem>(f, "itemAllCheck").PerformClick();
            });
            // 大厅屏 drops out of the grid, so group 1001001 holds 门口屏 alone.
            Assert.Equal("| operman;", row("大厅屏") + "|" + row("门口屏"));
            PickUsers(f, "btnSetSend", "sendman");
            // nobody matches no user, so the operate users of the ticked screen become empty, as
            // the next assert shows.
            PickUsers(f, "btnSetOper", "nobody");
            Assert.Equal("sendman; ", row("门口屏"));
            Click(f, "btnUpdTerminal");
            // UserType 0 rows hold send users and 1 rows operate users: screen 1 is unchanged,
            // screen 2 gains sendman and loses operman.
            Assert.Equal("1 0 sendman,1 1 operman,2 0 sendman", Column(Sql("select cast(ScreenID as varchar) + ' ' + cast(UserType as varchar) + ' ' + UserID from R_ScreenUser where ScreenID in (1, 2) order by ScreenID, UserType")));
            Assert.Equal(0, logouts);
            Gui.Do(f.Close);
        }

        [Fact]
        public void WithoutTheRightTheServiceAnswersNoRankAndTheUserLogsInAgain()
        {
            foreach (string module in new[] { "TORNEVIO.Config.User", "TORNEVIO.Bll.TerminalConfig" })
            {
                logouts = 0;
                Form f = Open(module, "editor");
                // editor lacks the right, so the first refresh gives the no-rights box and exactly
                // one logout.
                Assert.Equal("没有操作权限，请重新登录。", Boxes(() => Click(f, "btnRefAll")));
                Assert.Equal(1, logouts);
                Gui.Do(f.Close);
            }
            // a right, but a wrong password: UserDialog's error logs its host out
            logouts = 0;
            Form t = Open("TORNEVIO.Bll.TerminalConfig", "manager");
            Click(t, "btnRefAll");
            Gui.Do(() => Gui.Field<ToolStripItem>(t, "itemAllCheck").PerformClick());
            // The login is right but the password is now wrong, so the service call made by
            // UserDialog is refused; its box comes first and its host logs out once.
            COM.Control.Base.UserPWD = "bad";
            Gui.Boxes.Clear();
            PickUsers(t, "btnSetSend", "");
            Assert.Equal("没有操作权限，请重新登录。", Gui.Boxes[0]);
            Assert.Equal(1, logouts);
            Gui.Do(t.Close);
        }

        [Fact]
        public void GroupCodesAreAllocatedInTheFirstGapAndFreedOnlyWhenUnused()
        {
            Sql("insert into M_GroupCode (GroupCode, GroupName, Levels) values ('001001001001', 'x', 4), ('001001001003', 'y', 4), ('001001001003001', 'z', 5)");
            // Codes 001 and 003 exist under 001001001 with width 3, so 002 is the first gap; the
            // longer code 001001001003001 is not taken as a sibling.
            Assert.Equal("001001001002", GroupPower.GetEmptyGroupCodeStr("001001001", 3));
            Sql("insert into M_GroupCode (GroupCode, GroupName, Levels) values ('001001001002', 'w', 4)");
            // With 001 to 003 all used, the first free code after them is 004.
            Assert.Equal("001001001004", GroupPower.GetEmptyGroupCodeStr("001001001", 3));
            string error = null;
            // 001002 still has users or screens, so nothing is deleted and the message names the
            // code.
            Assert.False(GroupPower.DeleteGroupCode("001002", ref error));
            Assert.Contains("001002", error);
            // The delete matches by prefix, so the subgroup 001001001003001 goes with its parent.
            Assert.True(GroupPower.DeleteGroupCode("001001001003", ref error));
            Assert.Equal(0, Sql("select * from M_GroupCode where GroupCode like '001001001003%'").Rows.Count);
            // Once deleted, 003 becomes the first gap again.
            Assert.Equal("001001001003", GroupPower.GetEmptyGroupCodeStr("001001001", 3));
        }
    }
}
