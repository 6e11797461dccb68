/*
 * Expects license verification to return false and leave UserInfo.EncryptionKey null when the
 * licensing portal cannot be reached.
 */
using JALNEDOR.InGenious.Installer.UI.InstallationSteps.Information;
using Xunit;

namespace JALNEDOR.InGenious.Installer.UI.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void VerifyUserLicenseRefusesWhenThePortalCannotBeReached()
        {
            Assert.False(Constants.Utility.VerifyUserLicense("user", "password"));
            Assert.Null(UserInfo.EncryptionKey);
        }
    }
}
