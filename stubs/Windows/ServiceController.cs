// Stand-in for the Windows service manager, which Linux lacks. It lists the services named in the
// file that the environment variable SERVICES_FILE points at, one a line:
//   name|display name|status|path name
// status being a ServiceControllerStatus name. No variable or no file means no service installed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public string DisplayName => Find(ServiceName)[1];

        public ServiceControllerStatus Status => (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), Find(ServiceName)[2]);

        public static ServiceController[] GetServices()
        {
            return InstalledServices().Select(fields => new ServiceController(fields[0])).ToArray();
        }

        /// <summary>
        /// Reads the services file anew, as the service manager answers for the services of the moment.
        /// </summary>
        internal static IEnumerable<string[]> InstalledServices()
        {
            string path = Environment.GetEnvironmentVariable("SERVICES_FILE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return new string[0][];
            }
            return File.ReadAllLines(path).Where(line => line.Trim().Length > 0).Select(line => line.Split(new[] { '|' }, 4)).ToList();
        }

        internal static string[] Find(string name)
        {
            string[] fields = InstalledServices().FirstOrDefault(f => string.Equals(f[0], name, StringComparison.OrdinalIgnoreCase));
            if (fields == null)
            {
                throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
            }
            return fields;
        }
    }
}
