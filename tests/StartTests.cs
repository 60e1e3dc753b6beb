using System;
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
    [Collection("services")]
    public class StartTests
    {
        [Fact]
        public void LoginRefusesWrongPasswordAndFrozenThenOpensMainWithMenus()
        {
            var lines = ClientRun.Start("login");
            Assert.Equal(new[]
            {
                "box 用户名或密码错误。",
                "box 用户 frozen 已经被禁用，无法登陆。",
                "box 用户 grpfrozen 所属分组已经被冻结，无法登陆。",
                "menus 编辑管理,审核管理,发送管理,日志查询,系统设置,窗口(&W),系统(&S)",
                "user admin", "clock ticks True",
            }, lines);
        }

        [Fact]
        public void LoginAgainReplacesTheMenusWithTheOtherUsers()
        {
            var lines = ClientRun.Start("relogin");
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
            Assert.Equal(new[]
            {
                "box 原密码不能为空。", "box 两次输入的密码不一致。", "dialog closed True",
                "box 用户名或密码错误。", "menus 审核管理,发送管理,日志查询,窗口(&W),系统(&S)", "user auditor",
            }, lines);
        }

        [Fact]
        public void LanguageSwitchRelabelsMainAndSurvivesRestart()
        {
            string config = File.ReadAllText(ClientRun.File_("driver.exe.config"));
            try
            {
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
        public void AboutShowsProductAndExitAsksThenEnds()
        {
            var lines = ClientRun.Start("about_exit");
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
            File.WriteAllText(Path.Combine(Services.Download, "ControlVersion.xml"), UpdaterSite.Control("1.0.1.0",
                "<File LocalFileName=\"client.exe\" URLOffFile=\"client.exe\" Opreate=\"1\">1.0.1.0</File>").Replace("Opreate=\"2\"", "Opreate=\"1\""));
            File.WriteAllText(ClientRun.File_("ControlVersion.xml"), UpdaterSite.Control("1.0.0.0",
                "<File LocalFileName=\"client.exe\">1.0.0.0</File>"));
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
                foreach (int pid in Updaters()) Process.GetProcessById(pid).Kill();
                File.Delete(ClientRun.File_("ControlVersion.xml"));
                File.Delete(Path.Combine(Services.Download, "ControlVersion.xml"));
            }
        }

        static int[] Updaters()
        {
            var found = new System.Collections.Generic.List<int>();
            foreach (string d in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(d), out pid)) continue;
                try
                {
                    if (File.ReadAllText(d + "/cmdline").Contains("AutoUpdate.exe") && File.ReadAllText(d + "/environ").Length >= 0
                        && new DirectoryInfo(d + "/cwd").FullName != null && ReadLink(d + "/cwd") == ClientRun.File_("").TrimEnd('/'))
                        found.Add(pid);
                }
                catch (Exception) { }
            }
            return found.ToArray();
        }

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
            Services.LoginAs("admin");
            LoginUserInfo info = LoginUserInfo.getInstance();
            Assert.False(Gui.Do(() => info.CheckUserIsFreeze() || info.CheckGroupPowerIsFreeze()));
            Services.LoginAs("frozen");
            Assert.True(Gui.Do(() => info.CheckUserIsFreeze()));
            Services.LoginAs("grpfrozen");
            Assert.False(Gui.Do(() => info.CheckUserIsFreeze()));
            Assert.True(Gui.Do(() => info.CheckGroupPowerIsFreeze()));
        }

        #region The T-SQL the client sends, through its SendService proxy

        static DataTable Sql(string sql)
        {
            string error = "";
            DataSet ds = new TORNEVIO.SendService.SendService().ExceSQL(sql, ref error);
            Assert.True(ds != null, error);
            return ds.Tables[0];
        }

        [Fact]
        public void StringConcatConvertCastAndCaseRunAsTSql()
        {
            DataTable t = Sql("select G.* from (select A.ScreenName+'#'+CONVERT(varchar(100), B.GPRS_StartTime, 25) as Session, " +
                "CAST(A.Width AS varchar(20))+'x'+CAST(A.Height AS varchar(20)) as Size, CASE A.CONNECT when 1 then A.IPAddress else A.GPRS_CODE END as DeviceCode " +
                "from M_Screen A, T_GPRS B where A.GPRS_CODE=B.GPRS_ID and UPPER(A.ScreenName)=UPPER('门口屏')) G order by G.DeviceCode");
            Assert.Equal(new[] { "Session", "Size", "DeviceCode" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Matches(@"^门口屏#\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$", (string)t.Rows[0]["Session"]);
            Assert.Equal("128x32", t.Rows[0]["Size"]);
            Assert.Equal("G0001", t.Rows[0]["DeviceCode"]);
            Assert.Single(Sql("select * from T_GPRS where GPRS_StartTime < convert(datetime,'" + DateTime.Now.AddYears(1).ToString("yyyy-MM-dd HH:mm:ss") + "') and GPRS_ID='G0001'").Rows.Cast<DataRow>().Take(1));
        }

        [Fact]
        public void UnionLiteralsAndCountsComeBackAsTheIntsTheClientUnboxes()
        {
            DataTable t = Sql("(select ScreenID, ScreenName, '' AS GroupID from M_Screen where ScreenID=1) UNION ALL " +
                "(select ScreenID, ScreenName, 5 AS GroupID from M_Screen where ScreenID=2) order by ScreenID");
            Assert.Equal(new[] { 0, 5 }, t.Rows.Cast<DataRow>().Select(r => (int)r["GroupID"]));
            Assert.IsType<int>(Sql("select count(*) from (select 0 as IsCheck,* from M_Screen) MyPageTable").Rows[0][0]);
            Assert.Equal(1, (int)Sql("select * from M_GroupCode where GroupCode='001'").Rows[0]["levels"]);
        }

        [Fact]
        public void InsertWithoutIntoBatchesPagesAndErrorsFollowTheCallers()
        {
            var client = new TORNEVIO.SendService.SendService();
            string error = "";
            int? id = client.ExceSQLInsert("insert M_ProgramGroup(Title) Values('SQL测试')", ref error);
            Assert.True(id > 0, error);
            Assert.Equal("SQL测试", Sql("select Title from M_ProgramGroup where ID=" + id).Rows[0][0]);

            byte[] result = client.ExceSQLExBin(ConfigHelper.CovertStringToBytes(
                "update M_ProgramGroup set Title='SQL批' where ID=" + id + ";delete from M_ProgramGroup where ID=" + id + " and Title='SQL批'"), ref error);
            Assert.True(result != null, error);
            Assert.Empty(Sql("select * from M_ProgramGroup where ID=" + id).Rows);

            DataSet page = client.ExceSQLPage("select ScreenID from M_Screen order by ScreenID", 1, 2, ref error);
            Assert.Equal(new[] { 2, 3 }, page.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r[0]));

            Assert.Null(client.ExceSQL("select * from NoSuchTable", ref error));
            Assert.Contains("nosuchtable", error.ToLower());
            Assert.Null(ConfigHelper.CovertBytesToDateSet(client.ExceSQLBin("select from", ref error)));
        }

        #endregion

        [Fact]
        public void GroupTreeFollowsTheGroupCodesUnderTheUsersGroup()
        {
            Services.LoginAs("admin");
            Func<bool, TreeNode> tree = admin => Gui.Do(() =>
            {
                var tv = new TreeView();
                LoginUserInfo.getInstance().InitCurrGroupPower(tv, admin);
                return tv.Nodes[0];
            });
            Func<TreeNode, string, TreeNode> child = (n, code) => n.Nodes.Cast<TreeNode>().SingleOrDefault(c => ((GroupPower)c.Tag).GroupCode == code);
            TreeNode root = tree(false);
            Assert.Equal("001", ((GroupPower)root.Tag).GroupCode);
            Assert.NotNull(child(child(root, "001001"), "001001001"));
            Assert.Null(child(root, "001002"));
            Assert.EndsWith("(已冻结)", child(tree(true), "001002").ToolTipText);
        }

        [Fact]
        public void LanguageFallsBackToTheDefaultText()
        {
            var lang = new LangHelper();
            Assert.Equal("提示", lang.GetText("TIT_MESSAGE", "x", "CN", "Lang"));
            Assert.Equal("Message", lang.GetText("TIT_MESSAGE", "x", "EN", "Lang"));
            Assert.Equal("确认彻底删除该节目", lang.GetText("确认彻底删除该节目", "确认彻底删除该节目", "CN", "Lang"));
            Assert.Equal("default", lang.GetText("TIT_MESSAGE", "default", "XX", "Lang"));
        }
    }
}
