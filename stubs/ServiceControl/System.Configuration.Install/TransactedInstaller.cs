// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.Configuration.Install, whose installers install nothing.
using System;
using System.Collections;

namespace System.Configuration.Install
{
    /// <summary>
    /// Runs the contained installers. Unlike .NET, a failed install is not rolled back.
    /// </summary>
    public class TransactedInstaller : Installer
    {
        /// <summary>
        /// Installs every contained installer, first to last.
        /// </summary>
        /// <param name="savedState">State to keep for uninstalling (not used)</param>
        public override void Install(IDictionary savedState)
        {
            if (Context == null)
            {
                Context = new InstallContext();
            }
            base.Install(savedState);
        }

        /// <summary>
        /// Uninstalls every contained installer, last to first.
        /// </summary>
        /// <param name="savedState">State kept by Install (not used, may be null)</param>
        public override void Uninstall(IDictionary savedState)
        {
            if (Context == null)
            {
                Context = new InstallContext();
            }
            base.Uninstall(savedState);
        }
    }
}
