// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.
using System;
using System.Configuration.Install;

namespace System.ServiceProcess
{
    /// <summary>
    /// Installer for the account of a service process. Installs nothing.
    /// </summary>
    public class ServiceProcessInstaller : Installer
    {
        /// <summary>
        /// Account the services run as (not used).
        /// </summary>
        public ServiceAccount Account { get; set; }
    }
}
