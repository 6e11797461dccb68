/*
 * Carries a username, password, company id and encryption key as settable strings.
 */
namespace JALNEDOR.InGenious.Installer.UI.Entities
{
    public class ApiResponse
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string CompanyId { get; set; }

        public string EncryptionKey { get; set; }
    }
}
