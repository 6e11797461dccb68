/*
 * Records whether the service named by the first argument and E360 are installed, verifies the
 * license with the second and third arguments, then runs the E360 installer elevated and returns 0
 * on success, 1 otherwise.
 */
using JALNEDOR.InGenious.Installer.UI.Combined;
using System;
using System.IO;

namespace JALNEDOR.InGenious.Installer.UI.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // At least three arguments are required, because any missing one throws
            // IndexOutOfRangeException.
            CalneRelApps.IsInGeniousInstalled = AppHelper.IsAppInstalled(args[0]);
            CalneRelApps.IsE360Installed = AppHelper.IsE360AppInstalled();
            Console.WriteLine($"InGenious installed: {CalneRelApps.IsInGeniousInstalled}");
            Console.WriteLine($"E360 installed: {CalneRelApps.IsE360Installed}");

            if (!Constants.Utility.VerifyUserLicense(args[1], args[2]))
            {
                Console.WriteLine("Licence refused.");
                return 1;
            }

            var processHelper = new ProcessHelper();
            processHelper.ProgressChanged += Console.WriteLine;

            // The installer path joins the application directory, the E360 folder and the
            // installer file name.
            var installer = Path.Combine(Constants.Utility.GetApplicationDirectory(), CombinedConstants.E360ExecuteablePath, CombinedConstants.E360ExecuteableName);
            var isSuccess = processHelper.ExecuteAsAdmin(installer, "");
            Console.WriteLine($"E360 installer succeeded: {isSuccess}");

            return isSuccess ? 0 : 1;
        }
    }
}
