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
    }
}
