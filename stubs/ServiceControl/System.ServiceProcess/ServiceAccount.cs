// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.

namespace System.ServiceProcess
{
    /// <summary>
    /// Account a service runs as, with the values of .NET. Recorded nowhere: services run as the current user.
    /// </summary>
    public enum ServiceAccount
    {
        LocalService = 0,
        NetworkService = 1,
        LocalSystem = 2,
        User = 3
    }
}
