/*
 * Checks UserManager.Login against the Users.txt beside the test program, which it reads afresh on
 * every call.
 */
using LB_SmartVisionCommon;
using Xunit;

namespace LB_SmartVisionCommon.Tests
{
    public class UserManagerTests
    {
        [Fact]
        public void Login_AcceptsOnlyShippedAccount_NameIgnoringCase()
        {
            Assert.True(UserManager.Instance.Login("admin", "admin"));
            Assert.True(UserManager.Instance.Login("ADMIN", "admin"));
            // The password comparison is case-sensitive, unlike the name comparison just above it,
            // so this upper-case password is rejected.
            Assert.False(UserManager.Instance.Login("admin", "ADMIN"));
            Assert.False(UserManager.Instance.Login("guest", "admin"));
            Assert.False(UserManager.Instance.Login("", ""));
        }
    }
}
