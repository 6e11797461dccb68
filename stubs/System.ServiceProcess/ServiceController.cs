// Stands in for the Windows service control manager, which Mono on Linux lacks:
// it lists the services of this machine's init system, one for each script in /etc/init.d, named after the file.
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        public string ServiceName { get; set; }

        public static ServiceController[] GetServices()
        {
            return Directory.GetFiles("/etc/init.d")
                .Select(file => new ServiceController { ServiceName = Path.GetFileName(file) })
                .ToArray();
        }
    }
}
