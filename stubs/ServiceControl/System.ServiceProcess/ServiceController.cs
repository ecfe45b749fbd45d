// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    /// <summary>
    /// Controls a service recorded in the services file (see ServiceStore). Start runs it under
    /// mono-service, which keeps its pid in the service's pid file; Stop sends it SIGTERM.
    /// </summary>
    public class ServiceController
    {
        /// <summary>
        /// Launcher of ServiceBase services, from mono-complete.
        /// </summary>
        private const string MonoService = "/usr/lib/mono/4.5/mono-service.exe";

        /// <summary>
        /// Starting or stopping waits at most this long, in tenths of a second.
        /// </summary>
        private const int WaitTenths = 100;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        /// <summary>
        /// One controller for each installed service.
        /// </summary>
        public static ServiceController[] GetServices()
        {
            List<ServiceController> controllers = new List<ServiceController>();
            foreach (string[] service in ServiceStore.ReadAll())
            {
                controllers.Add(new ServiceController(service[0]));
            }
            return controllers.ToArray();
        }

        /// <summary>
        /// Current state, read afresh each time: Running while mono-service runs it, StartPending
        /// while mono-service has not written its pid yet, else Stopped. Throws
        /// InvalidOperationException when the service is not installed.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                int pid = ReadPid(Installed()[0]);
                if (pid > 0)
                {
                    return ServiceControllerStatus.Running;
                }
                return pid < 0 ? ServiceControllerStatus.StartPending : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Does nothing: Status is never cached.
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// Runs the recorded command line under mono-service, in the background and in a session of
        /// its own, and waits until it has written its pid. Throws InvalidOperationException when the
        /// service is not installed, already runs, or has not started within 10 seconds.
        /// </summary>
        public void Start()
        {
            string[] service = Installed();
            if (ReadPid(service[0]) != 0)
            {
                throw new InvalidOperationException("Service " + service[0] + " is already running.");
            }
            string program;
            string arguments;
            SplitCommandLine(service[2], out program, out arguments);
            program = Path.GetFullPath(program);

            // sh starts mono-service in the background with its output in the log file, and exits at
            // once. The arguments are handed on unchanged, to the service's Main and OnStart.
            ProcessStartInfo info = new ProcessStartInfo("/bin/sh");
            info.UseShellExecute = false;
            info.Arguments = "-c " + Quote("setsid \"$@\" </dev/null >>\"$0\" 2>&1 &")
                + " " + Quote(ServiceStore.LogFile(service[0]))
                + " mono " + Quote(MonoService)
                + " " + Quote("-l:" + ServiceStore.PidFile(service[0]))
                + " " + Quote("-d:" + Path.GetDirectoryName(program))
                + " " + Quote(program) + " " + arguments;
            // The service must get Mono's real assemblies, not these stand-ins.
            info.EnvironmentVariables.Remove("MONO_PATH");
            using (Process launcher = Process.Start(info))
            {
                launcher.WaitForExit();
            }

            for (int i = 0; i < WaitTenths; i++)
            {
                if (ReadPid(service[0]) > 0)
                {
                    return;
                }
                Thread.Sleep(100);
            }
            throw new InvalidOperationException("Service " + service[0] + " did not start; see "
                + ServiceStore.LogFile(service[0]) + " and the syslog.");
        }

        /// <summary>
        /// Sends SIGTERM to the service and waits until it has ended. Throws InvalidOperationException
        /// when the service is not installed, not running, or still running after 10 seconds.
        /// </summary>
        public void Stop()
        {
            string[] service = Installed();
            int pid = ReadPid(service[0]);
            if (pid <= 0)
            {
                throw new InvalidOperationException("Service " + service[0] + " is not running.");
            }
            ProcessStartInfo info = new ProcessStartInfo("kill", pid.ToString());
            info.UseShellExecute = false;
            using (Process kill = Process.Start(info))
            {
                kill.WaitForExit();
            }
            for (int i = 0; i < WaitTenths && IsAlive(pid); i++)
            {
                Thread.Sleep(100);
            }
            if (IsAlive(pid))
            {
                throw new InvalidOperationException("Service " + service[0] + " (pid " + pid + ") did not stop within 10 seconds.");
            }
            // mono-service removes it itself when it ends normally.
            File.Delete(ServiceStore.PidFile(service[0]));
        }

        /// <summary>
        /// The recorded service { name, display name, command line }; throws InvalidOperationException
        /// when it is not installed, as .NET does.
        /// </summary>
        private string[] Installed()
        {
            string[] service = ServiceStore.Find(ServiceName);
            if (service == null)
            {
                throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
            }
            return service;
        }

        /// <summary>
        /// Pid of the running service, 0 when it is not running (a stale pid file is deleted), or -1
        /// while the pid file is still empty (mono-service creates it, then writes the pid).
        /// </summary>
        private static int ReadPid(string name)
        {
            string pidFile = ServiceStore.PidFile(name);
            string text;
            try
            {
                text = File.ReadAllText(pidFile).Trim();
            }
            catch (IOException)
            {
                return 0;
            }
            int pid;
            if (Int32.TryParse(text, out pid) && pid > 0)
            {
                if (IsAlive(pid))
                {
                    return pid;
                }
            }
            else if (DateTime.UtcNow - File.GetLastWriteTimeUtc(pidFile) < TimeSpan.FromSeconds(10))
            {
                return -1;
            }
            File.Delete(pidFile);
            return 0;
        }

        /// <summary>
        /// Whether the process lives and is a mono-service (so not a zombie, nor a later process
        /// that got the same pid).
        /// </summary>
        private static bool IsAlive(int pid)
        {
            string proc = "/proc/" + pid;
            if (!Directory.Exists(proc))
            {
                return false;
            }
            try
            {
                return File.ReadAllText(proc + "/cmdline").Contains("mono-service");
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits a command line into the program, which may be in double quotes, and the rest.
        /// </summary>
        private static void SplitCommandLine(string commandLine, out string program, out string arguments)
        {
            commandLine = commandLine.Trim();
            int end;
            if (commandLine.StartsWith("\""))
            {
                end = commandLine.IndexOf('"', 1);
                if (end < 0)
                {
                    end = commandLine.Length;
                }
                program = commandLine.Substring(1, end - 1);
                end++;
            }
            else
            {
                end = commandLine.IndexOfAny(new char[] { ' ', '\t' });
                if (end < 0)
                {
                    end = commandLine.Length;
                }
                program = commandLine.Substring(0, end);
            }
            arguments = end < commandLine.Length ? commandLine.Substring(end).Trim() : "";
        }

        /// <summary>
        /// A word in double quotes for ProcessStartInfo.Arguments, which Mono splits like a shell.
        /// </summary>
        private static string Quote(string word)
        {
            return "\"" + word.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
