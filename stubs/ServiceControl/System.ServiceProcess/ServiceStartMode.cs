// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.

namespace System.ServiceProcess
{
    /// <summary>
    /// How a service starts, with the values of .NET. Recorded nowhere: services start only through ServiceController.Start.
    /// </summary>
    public enum ServiceStartMode
    {
        Boot = 0,
        System = 1,
        Automatic = 2,
        Manual = 3,
        Disabled = 4
    }
}
