// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.

namespace System.ServiceProcess
{
    /// <summary>
    /// State of a service, with the values of .NET.
    /// </summary>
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
}
