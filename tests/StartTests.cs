using TORNEVIO.Common;
using Xunit;

namespace Tests
{
    [Collection("services")]
    public class StartTests
    {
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
