using FrmEWMS.Base;
using Xunit;

namespace FrmEWMS.Tests
{
    public class UserPreTests : TestBase
    {
        [Fact]
        public void A_saved_option_is_read_back_through_the_operation()
        {
            Assert.True(UserPre.SaveValue(UserPre.Pre.IsSimpleBillNeedPrint, true));
            Assert.True(UserPre.GetBoolean(UserPre.Pre.IsSimpleBillNeedPrint));
            Assert.True(UserPre.SaveValue(UserPre.Pre.IsSimpleBillNeedPrint, "0"));
            Assert.False(UserPre.GetBoolean(UserPre.Pre.IsSimpleBillNeedPrint, true));
            Assert.Equal("0", UserPre.GetString(UserPre.Pre.IsSimpleBillNeedPrint));
            Assert.Equal("0", Scalar("SELECT V FROM Sys_UserPreference WHERE CompanyID = 'C01' AND Flag = 'EWMS' AND UserID = 'U001' AND K = 'IsSimpleBillNeedPrint'"));
        }
    }
}
