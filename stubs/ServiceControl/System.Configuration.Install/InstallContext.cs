// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.Configuration.Install, whose installers install nothing.
using System;
using System.Collections.Specialized;

namespace System.Configuration.Install
{
    /// <summary>
    /// Parameters of an installation, e.g. "assemblypath" for a service's command line.
    /// </summary>
    public class InstallContext
    {
        private readonly StringDictionary parameters = new StringDictionary();

        /// <summary>
        /// Parameters by name; names are case-insensitive.
        /// </summary>
        public StringDictionary Parameters
        {
            get { return parameters; }
        }
    }
}
