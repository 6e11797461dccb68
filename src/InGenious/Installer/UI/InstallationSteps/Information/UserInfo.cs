/*
 * Holds process-wide static state shared across installation steps. UserInfo receives the
 * credentials and key that Utility.VerifyUserLicense stores after a successful check, and
 * UserPrefs keeps installer choices such as the target folder and shortcut options.
 */
using JALNEDOR.Combined.Installer.UI;
using System.Windows.Forms;

namespace JALNEDOR.InGenious.Installer.UI.InstallationSteps.Information
{
    public static class UserInfo
    {
        public static string Username { get; set; }

        public static string Password { get; set; }

        public static string CompanyId { get; set; }

        public static string File { get; set; }

        public static string EncryptionKey { get; set; }

        public static bool IsAdminInstall { get; set; }
    }

    public static class UserPrefs
    {
        public static string InstallationFolder { get; set; }

        public static bool IsCreateDesktopShortcut { get; set; }

        public static bool IsCreateStartmenuShortcut { get; set; }

        public static bool IsLaunchAfterInstall { get; set; }

        public static bool UserExists { get; set; }
    }
}
