// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.Configuration.Install, whose installers install nothing.
using System;
using System.Collections;

namespace System.Configuration.Install
{
    /// <summary>
    /// The installers contained in an Installer.
    /// </summary>
    public class InstallerCollection : CollectionBase
    {
        /// <summary>
        /// Adds an installer at the end.
        /// </summary>
        /// <param name="value">Installer to add</param>
        /// <returns>Its index</returns>
        public int Add(Installer value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// The installer at the given index.
        /// </summary>
        public Installer this[int index]
        {
            get { return (Installer)List[index]; }
        }
    }
}
