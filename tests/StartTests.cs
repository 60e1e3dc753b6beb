/*
 * Drives the client end to end against the shared Services fixture. Most tests call
 * ClientRun.Start with a scenario name and compare the lines it returns, in order, with the
 * expected boxes, menus and states. The rest call LoginUserInfo and LangHelper directly on the Gui
 * thread after Services.LoginAs has set up a session. Tests that change shared state (an extra
 * user row, driver.exe.config, ControlVersion.xml files, a copied updater) undo it in finally
 * blocks, so later tests in the collection see the seeded data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using COM.Library;
using TORNEVIO.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The collection shares one Services instance, with one server process and one fresh database,
    /// across every class in it, and xunit runs that collection's tests one after another.
    /// </summary>
    [Collection("services")]
    public class StartTests
    {
        [Fact]
        public void LoginRefusesWrongPasswordFrozenAndNoRoleThenOpensMainWithMenus()
        {
            // Copies editor's password and group into a new user editorx that has no role rows, so
            // the login scenario can reach the missing-role refusal; the SQL || joins strings,
            // giving 'editorx'.
            Services.Sql("insert into S_User (UserID, UserName, UserPWD, GroupCode) select UserID || 'x', '无角色', UserPWD, GroupCode from S_User where UserID='editor'");
            List<string> lines;
            // The delete runs in finally so editorx is removed even when the client run throws,
            // which keeps the user table as seeded for other tests.
            try { lines = ClientRun.Start("login"); }
            finally { Services.Sql("delete from S_User where UserID='editorx'"); }
            // Order matters: the refusal boxes come in the order the scenario tries the accounts,
            // then the admin menus and user line, then the clock line.
            Assert.Equal(new[]
            {
                "box 用户名或密码错误。",
                "box 用户 frozen 已经被禁用，无法登陆。",
                "box 用户 grpfrozen 所属分组已经被冻结，无法登陆。",
                "box 未能找到用户editorx的角色信息，请确认大小写。",
                "menus 编辑管理,审核管理,发送管理,日志查询,系统设置,窗口(&W),系统(&S)",
                "user admin", "clock ticks True",
            }, lines);
        }

        [Fact]
        public void LoginAgainReplacesTheMenusWithTheOtherUsers()
        {
            var lines = ClientRun.Start("relogin");
            // Admin's full menu set is replaced by editor's three entries after the second login,
            // and the main window is reported hidden in between.
            Assert.Equal(new[]
            {
                "menus 编辑管理,审核管理,发送管理,日志查询,系统设置,窗口(&W),系统(&S)", "user admin",
                "main hidden True",
                "menus 编辑管理,窗口(&W),系统(&S)", "user editor",
            }, lines);
        }

        [Fact]
        public void ChangePasswordChecksInputAndTheNewPasswordReplacesTheOld()
        {
            var lines = ClientRun.Start("password");
            // Two input checks fail first and the dialog then closes; the old password is then
            // refused, and the login that follows succeeds as auditor.
            Assert.Equal(new[]
            {
                "box 原密码不能为空。", "box 两次输入的密码不一致。", "dialog closed True",
                "box 用户名或密码错误。", "menus 审核管理,发送管理,日志查询,窗口(&W),系统(&S)", "user auditor",
            }, lines);
        }

        [Fact]
        public void LanguageSwitchRelabelsMainAndSurvivesRestart()
        {
            // The saved text is written back in finally, so whatever the two runs change in
            // driver.exe.config does not reach later tests.
            string config = File.ReadAllText(ClientRun.File_("driver.exe.config"));
            try
            {
                // The second run starts a new client, and it must show English login, menus and
                // user, which only holds if the first run's choice outlived that process.
                Assert.Equal(new[] { "system menu &System" }, ClientRun.Start("language"));
                Assert.Equal(new[] { "login Login", "menus Edit,Audit,Send,Logs,Settings,&Windows,&System", "user admin" },
                    ClientRun.Start("restart"));
            }
            finally
            {
                File.WriteAllText(ClientRun.File_("driver.exe.config"), config);
            }
        }

        [Fact]
        public void RefusalInAModulesLoadLogsInAgainAndAMaximizedModuleKeepsTheMenus()
        {
            // Expected sequence: a permission box, a fresh admin login with the full menus, no
            // open windows, then a maximized module that leaves the menu and user lines unchanged.
            Assert.Equal(new[]
            {
                "box 没有操作权限，请重新登录。", "menus 编辑管理,审核管理,发送管理,日志查询,系统设置,窗口(&W),系统(&S)", "user admin",
                "windows 0", "maximized True", "menus 编辑管理,审核管理,发送管理,日志查询,系统设置,窗口(&W),系统(&S)", "user admin",
            }, ClientRun.Start("module"));
        }

        [Fact]
        public void StopOnTheWaitFormLeavesTheModuleOpen()
        {
            Assert.Equal(new[] { "wait closed True", "search after stop closed True", "windows CMDLog" }, ClientRun.Start("wait_stop"));
        }

        [Fact]
        public void AboutShowsProductAndExitAsksThenEnds()
        {
            var lines = ClientRun.Start("about_exit");
            // The first Exit prompt is answered No and the client keeps running; the prompt
            // appears again, and a separate close_box run must show that same single prompt.
            Assert.Equal(new[] { "about TORNEVIO : 1.0.0.0", "box 确定要退出系统吗？", "after No True", "box 确定要退出系统吗？" }, lines);
            Assert.Equal(new[] { "box 确定要退出系统吗？" }, ClientRun.Start("close_box"));
        }

        [Fact]
        public void MinimizeHidesToTrayAndIconClickRestores()
        {
            Assert.Equal(new[] { "tray icon True", "minimized visible False", "restored visible True" }, ClientRun.Start("tray"));
        }

        [Fact]
        public void NewerClientOnServerStartsUpdaterAndExits()
        {
            // The Replace turns the MainVersion's Opreate="2" from UpdaterSite.Control into "1";
            // the File entry already carries its own Opreate="1".
            File.WriteAllText(Path.Combine(Services.Download, "ControlVersion.xml"), UpdaterSite.Control("1.0.1.0",
                "<File LocalFileName=\"client.exe\" URLOffFile=\"client.exe\" Opreate=\"1\">1.0.1.0</File>").Replace("Opreate=\"2\"", "Opreate=\"1\""));
            File.WriteAllText(ClientRun.File_("ControlVersion.xml"), UpdaterSite.Control("1.0.0.0",
                "<File LocalFileName=\"client.exe\">1.0.0.0</File>"));
            // A pending AutoUpdate.exe.Update copy is placed beside the updater; the first
            // assertion below requires it to be gone after the run.
            File.Copy(ClientRun.File_("AutoUpdate.exe"), ClientRun.File_("AutoUpdate.exe.Update"), true);
            try
            {
                var lines = ClientRun.Start("update");
                Assert.False(File.Exists(ClientRun.File_("AutoUpdate.exe.Update")), "the pending updater was not swapped in");
                Assert.StartsWith("box 有更新软件包，版本：1.0.1.0", lines[0]);
                Assert.Contains("ended", lines);
                Assert.True(Updaters().Length > 0, "AutoUpdate.exe was not started");
            }
            finally
            {
                // Kills each updater found running in the client folder and removes both control
                // files, so later runs are not offered an update.
                foreach (int pid in Updaters()) Process.GetProcessById(pid).Kill();
                File.Delete(ClientRun.File_("ControlVersion.xml"));
                File.Delete(Path.Combine(Services.Download, "ControlVersion.xml"));
            }
        }

        /// <summary>
        /// Scans /proc for numeric process folders whose cmdline mentions AutoUpdate.exe and whose
        /// working directory link resolves to the client folder; a process that exits or cannot be
        /// read mid-scan throws and is skipped.
        /// </summary>
        static int[] Updaters()
        {
            var found = new System.Collections.Generic.List<int>();
            foreach (string d in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(d), out pid)) continue;
                try
                {
                    // TrimEnd('/') lets the client folder path compare equal to readlink's output,
                    // which has no trailing slash.
                    if (File.ReadAllText(d + "/cmdline").Contains("AutoUpdate.exe") && File.ReadAllText(d + "/environ").Length >= 0
                        && new DirectoryInfo(d + "/cwd").FullName != null && ReadLink(d + "/cwd") == ClientRun.File_("").TrimEnd('/'))
                        found.Add(pid);
                }
                catch (Exception) { }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Returns the trimmed output of the readlink command, the target of a link such as a /proc
        /// cwd entry; output is read to the end before WaitForExit so a full pipe cannot block the
        /// child.
        /// </summary>
        static string ReadLink(string path)
        {
            var p = Process.Start(new ProcessStartInfo("readlink", path) { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return s;
        }

        [Fact]
        public void FreezeChecksReadUserAndGroupFlags()
        {
            // info is captured once and rechecked after each LoginAs, so each assertion reads the
            // user that was logged in last.
            Services.LoginAs("admin");
            LoginUserInfo info = LoginUserInfo.getInstance();
            Assert.False(Gui.Do(() => info.CheckUserIsFreeze() || info.CheckGroupPowerIsFreeze()));
            Services.LoginAs("frozen");
            Assert.True(Gui.Do(() => info.CheckUserIsFreeze()));
            Services.LoginAs("grpfrozen");
            // grpfrozen's own flag is clear; only its group is frozen.
            Assert.False(Gui.Do(() => info.CheckUserIsFreeze()));
            Assert.True(Gui.Do(() => info.CheckGroupPowerIsFreeze()));
        }

        [Fact]
        public void GroupTreeFollowsTheGroupCodesUnderTheUsersGroup()
        {
            Services.LoginAs("admin");
            // Builds the group tree on the UI thread for the logged-in user, passing the bool
            // through as InitCurrGroupPower's admin argument, and returns the root node.
            Func<bool, TreeNode> tree = admin => Gui.Do(() =>
            {
                var tv = new TreeView();
                LoginUserInfo.getInstance().InitCurrGroupPower(tv, admin);
                return tv.Nodes[0];
            });
            // Finds the one child whose GroupPower tag has the given code, or null;
            // SingleOrDefault throws if two children share a code.
            Func<TreeNode, string, TreeNode> child = (n, code) => n.Nodes.Cast<TreeNode>().SingleOrDefault(c => ((GroupPower)c.Tag).GroupCode == code);
            TreeNode root = tree(false);
            Assert.Equal("001", ((GroupPower)root.Tag).GroupCode);
            Assert.NotNull(child(child(root, "001001"), "001001001"));
            // Group 001002 is absent from the normal tree but present in admin mode, with a
            // tooltip ending in the frozen mark.
            Assert.Null(child(root, "001002"));
            Assert.EndsWith("(已冻结)", child(tree(true), "001002").ToolTipText);
        }

        [Fact]
        public void LanguageFallsBackToTheDefaultText()
        {
            // GetText takes key, default, language and folder: a known key gives its CN or EN
            // text, the third case returns the default passed in, and an unknown language XX falls
            // back to the default.
            var lang = new LangHelper();
            Assert.Equal("提示", lang.GetText("TIT_MESSAGE", "x", "CN", "Lang"));
            Assert.Equal("Message", lang.GetText("TIT_MESSAGE", "x", "EN", "Lang"));
            Assert.Equal("确认彻底删除该节目", lang.GetText("确认彻底删除该节目", "确认彻底删除该节目", "CN", "Lang"));
            Assert.Equal("default", lang.GetText("TIT_MESSAGE", "default", "XX", "Lang"));
        }
    }
}
