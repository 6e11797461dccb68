/*
 * Supplies path lookups and a license check for the installer. The path helpers resolve the
 * working directory, the assembly folder, System32, SysWOW64 and a Program Files root.
 * VerifyUserLicense builds a GET request to an admin or password endpoint. When the response
 * carries an encryption key, it copies the returned credentials into the static UserInfo for later
 * installation steps.
 */
using JALNEDOR.InGenious.Installer.UI.Entities;
using JALNEDOR.InGenious.Installer.UI.InstallationSteps.Information;
using JALNEDOR.InGenious.Installer.UI.Utility;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace JALNEDOR.InGenious.Installer.UI.Constants
{
    public class Utility
    {
        public static string GetApplicationDirectory()
        {
            // Returns the process's current working directory, which can differ from the folder
            // holding the executable.
            return Directory.GetCurrentDirectory();
        }

        public static string GetCurrentAssemblyPath()
        {

            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6);
        }

        public static string GetSystem32Directory()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                "System32"
            );
        }

        public static string GetSystemSysWOW64Directory()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                "SysWOW64"
            );
        }

        public static string GetProgramFilesFolder()
        {
            // Keeps only the drive of the ProgramFiles folder, so C:\Program Files (x86) in a
            // 32-bit process still gives C:\Program Files.
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Split('\\')[0] + "\\Program Files";
        }

        public static bool VerifyUserLicense(string username, string auth, bool isAdmin = false, bool isAlreadyHashedPassword = false)
        {
            bool isValidUser = false;
            var url = "";
            ApiResponse response;

            if (isAdmin)
            {
                // For admins, auth is a company value sent unchanged, and it is later stored as
                // the CompanyId.
                url = "https://portal.example/admin/Audit_Service/v2/AuthWithCompany.php" + $"?user_id={Uri.EscapeDataString(username ?? string.Empty)}&company={Uri.EscapeDataString(auth ?? string.Empty)}";
            }
            else
            {
                // Unless already hashed, the password is sent as the uppercase hex MD5 of its
                // ASCII bytes, 32 characters long. auth must not be null on this path, because
                // hashing comes before the null guard in the URL.
                if (!isAlreadyHashedPassword)
                {
                    using (MD5 md5Hash = MD5.Create())
                    {
                        // Convert the input string to a byte array and compute the hash
                        byte[] data = Encoding.ASCII.GetBytes(auth);
                        byte[] hash = md5Hash.ComputeHash(data);

                        var hashedPassword = new StringBuilder();

                        // Convert the byte array to a hexadecimal string
                        for (int i = 0; i < hash.Length; i++)
                        {
                            hashedPassword.Append(hash[i].ToString("X2"));
                        }

                        auth = hashedPassword.ToString();
                    }
                }

                url = "https://portal.example/admin/Audit_Service/v2/AuthWithPassword.php" + $"?user_id={Uri.EscapeDataString(username ?? string.Empty)}&pass={Uri.EscapeDataString(auth ?? string.Empty)}";
            }
            response = RESTHelper.CallApi<ApiResponse>(url, "GET", "");

            if (response != null)
            {
                // A null response or an empty EncryptionKey means rejection, and UserInfo then
                // keeps whatever values it held before.
                isValidUser = !string.IsNullOrEmpty(response.EncryptionKey);

                if (isValidUser)
                {
                    UserInfo.EncryptionKey = response.EncryptionKey;
                    UserInfo.Username = response.Username;
                    UserInfo.Password = response.Password;
                    UserInfo.CompanyId = isAdmin ? auth : response.CompanyId;
                }
            }

            return isValidUser;
        }
    }
}
