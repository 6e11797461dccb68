/*
 * Detects installed components and runs command-line installers for a combined setup. AppHelper
 * checks either the Windows service list or a JSON config under Program Files. CalneRelApps and
 * InstallApps hold process-wide flags that any code can read or set. ProcessHelper launches an
 * external program without a window and passes each non-empty output and error line to
 * ProgressChanged subscribers. It reports failure if anything was written to standard error.
 */
using JALNEDOR.InGenious.Installer.UI.Constants;
using JALNEDOR.InGenious.Installer.UI.Entities;
using JALNEDOR.InGenious.Installer.UI.Utility;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;

namespace JALNEDOR.InGenious.Installer.UI.Combined
{
    public static class CalneRelApps
    {
        public static bool IsInGeniousInstalled { get; set; }

        public static bool IsE360Installed { get; set; }

        public static bool IsFileSecureInstalled { get; internal set; }
    }

    public static class AppHelper
    {
        /// <summary>
        /// Compares each service's name exactly and case-sensitively against serviceName. It scans
        /// the whole list even after a match, and returns false when no name is equal.
        /// </summary>
        public static bool IsAppInstalled(string serviceName)
        {
            bool isInstalled = false;

            foreach (ServiceController sc in ServiceController.GetServices())
            {
                if (sc.ServiceName == serviceName)
                {
                    isInstalled = true;
                }
            }

            return isInstalled;
        }

        public static bool IsE360AppInstalled()
        {
            bool isInstalled = false;

            // With Program Files at C:\Program Files, the path becomes C:\Program
            // Files\CalneRel\Common\config.json.
            var configFile = Path.Combine(Constants.Utility.GetProgramFilesFolder() + AppConstants.COMMONS_FOLDER_PATH, AppConstants.CONFIG_FILE_NAME);

            if (File.Exists(configFile))
            {
                var config = JsonHelper.ReadObjectFromFile<Config>(configFile);
                // The app counts as installed only when the config names a non-blank
                // CF360_InstallationPath; a missing file also yields false.
                isInstalled = !string.IsNullOrWhiteSpace(config.CF360_InstallationPath);
            }

            return isInstalled;
        }
    }

    public static class InstallApps
    {
        public static bool InGenious { get; set; }

        public static bool E360 { get; set; }

        public static bool FileSecurity { get; set; }
    }

    public class ProcessHelper
    {
        public delegate void Notify(string msg);

        public event Notify ProgressChanged;

        public bool ExecuteAsAdmin(string fileName, string args)
        {
            bool isSuccess = true;

            Process proc = new Process
            {
                StartInfo =
                {
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    FileName = fileName,
                    Arguments = args,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    Verb = "runas",
                }
            };

            proc.OutputDataReceived += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    UpdateProgress(e.Data);
                }
            };

            proc.ErrorDataReceived += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    UpdateProgress(e.Data);
                    // Any non-empty line on standard error marks the run as failed, whatever the
                    // exit code, which is never read.
                    isSuccess = false;
                }
            };

            proc.Start();

            // To avoid deadlocks, always read the output stream first and then wait.
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
            // The parameterless WaitForExit also waits for the redirected streams to finish, so
            // isSuccess has seen every error line before it is returned.
            proc.WaitForExit();
            proc.Close();

            return isSuccess;
        }

        public void UpdateProgress(string msg)
        {
            // Raised from the asynchronous read callbacks, so subscribers may be called on a
            // thread other than the one that called ExecuteAsAdmin.
            ProgressChanged?.Invoke(msg);
        }

    }
}
