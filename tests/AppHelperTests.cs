/*
 * Tests the installed-service lookup and the E360 check, which reads an installation path from a
 * common JSON config file.
 */
using JALNEDOR.InGenious.Installer.UI.Combined;
using JALNEDOR.InGenious.Installer.UI.Constants;
using System.IO;
using Xunit;

namespace JALNEDOR.InGenious.Installer.UI.Tests
{
    public class AppHelperTests
    {
        [Fact]
        public void IsAppInstalledFindsOnlyInstalledServices()
        {
            // This passes only if the host has a service named dbus.
            Assert.True(AppHelper.IsAppInstalled("dbus"));
            Assert.False(AppHelper.IsAppInstalled("NoSuchCalneRelService"));
        }

        [Fact]
        public void IsE360AppInstalledReadsTheCommonConfig()
        {
            var previousDirectory = Directory.GetCurrentDirectory();
            // A fresh random folder becomes the working directory and is restored and deleted in
            // finally, so no config file leaks between runs.
            var workDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(workDirectory);
            Directory.SetCurrentDirectory(workDirectory);

            try
            {
                Assert.False(AppHelper.IsE360AppInstalled());

                var configFile = Path.Combine(Constants.Utility.GetProgramFilesFolder() + AppConstants.COMMONS_FOLDER_PATH, AppConstants.CONFIG_FILE_NAME);
                Directory.CreateDirectory(Path.GetDirectoryName(configFile));

                // The escaped literal becomes the JSON value C:\CalneRel\E360, a non-blank path,
                // so E360 counts as installed.
                File.WriteAllText(configFile, "{ \"CF360_InstallationPath\": \"C:\\\\CalneRel\\\\E360\" }");
                Assert.True(AppHelper.IsE360AppInstalled());

                // A path of only whitespace counts as not installed.
                File.WriteAllText(configFile, "{ \"CF360_InstallationPath\": \" \" }");
                Assert.False(AppHelper.IsE360AppInstalled());
            }
            finally
            {
                Directory.SetCurrentDirectory(previousDirectory);
                Directory.Delete(workDirectory, true);
            }
        }
    }
}
