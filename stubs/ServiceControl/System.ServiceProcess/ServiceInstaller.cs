// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.
using System;
using System.Collections;
using System.Configuration.Install;

namespace System.ServiceProcess
{
    /// <summary>
    /// Installer of one service: records it in the services file (see ServiceStore).
    /// </summary>
    public class ServiceInstaller : Installer
    {
        public string DisplayName { get; set; }

        public string ServiceName { get; set; }

        /// <summary>
        /// Description of the service (not recorded).
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Start mode (not recorded).
        /// </summary>
        public ServiceStartMode StartType { get; set; }

        /// <summary>
        /// Delayed automatic start (not recorded).
        /// </summary>
        public bool DelayedAutoStart { get; set; }

        /// <summary>
        /// Records the service, replacing any of the same name, with the command line
        /// from Context.Parameters["assemblypath"].
        /// </summary>
        /// <param name="stateSaver">State to keep for uninstalling (not used)</param>
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            string commandLine = Context == null ? null : Context.Parameters["assemblypath"];
            if (String.IsNullOrEmpty(commandLine))
            {
                throw new InvalidOperationException("The installation context has no assemblypath parameter.");
            }
            if (String.IsNullOrEmpty(ServiceName))
            {
                throw new InvalidOperationException("ServiceName is not set.");
            }
            ServiceStore.Save(ServiceName, String.IsNullOrEmpty(DisplayName) ? ServiceName : DisplayName, commandLine);
        }

        /// <summary>
        /// Stops the service if it runs, then removes it from the services file.
        /// Throws InvalidOperationException when it is not installed.
        /// </summary>
        /// <param name="savedState">State kept by Install (not used, may be null)</param>
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            ServiceController controller = new ServiceController(ServiceName);
            if (controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop();
            }
            ServiceStore.Remove(ServiceName);
        }
    }
}
