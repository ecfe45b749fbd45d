// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.Configuration.Install, whose installers install nothing.
using System;
using System.Collections;

namespace System.Configuration.Install
{
    /// <summary>
    /// Base of all installers: runs the installers it contains, in order.
    /// </summary>
    public class Installer
    {
        private readonly InstallerCollection installers = new InstallerCollection();

        /// <summary>
        /// Installers run by this one.
        /// </summary>
        public InstallerCollection Installers
        {
            get { return installers; }
        }

        /// <summary>
        /// Parameters of the installation; handed on to the contained installers.
        /// </summary>
        public InstallContext Context { get; set; }

        /// <summary>
        /// Installs every contained installer, first to last.
        /// </summary>
        /// <param name="stateSaver">State to keep for uninstalling (not used)</param>
        public virtual void Install(IDictionary stateSaver)
        {
            foreach (Installer installer in installers)
            {
                installer.Context = Context;
                installer.Install(stateSaver);
            }
        }

        /// <summary>
        /// Uninstalls every contained installer, last to first.
        /// </summary>
        /// <param name="savedState">State kept by Install (not used, may be null)</param>
        public virtual void Uninstall(IDictionary savedState)
        {
            for (int i = installers.Count - 1; i >= 0; i--)
            {
                installers[i].Context = Context;
                installers[i].Uninstall(savedState);
            }
        }
    }
}
