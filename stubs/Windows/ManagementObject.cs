// Stand-in for WMI, which Linux lacks: a Win32_Service object comes from the same services file as
// the ServiceController stand-in, its PathName being the line's last field.
using System.ServiceProcess;

namespace System.Management
{
    public class ManagementObject
    {
        private const string ServicePathPrefix = "Win32_Service.Name='";
        private readonly string path;
        private string[] service;

        public ManagementObject(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Binds to the service that the path "Win32_Service.Name='X'" names; throws when none is installed.
        /// </summary>
        public void Get()
        {
            service = ServiceController.Find(path.Substring(ServicePathPrefix.Length).TrimEnd('\''));
        }

        /// <summary>
        /// Gives the service's PathName, the one property that the tool reads.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return service[3];
        }
    }
}
