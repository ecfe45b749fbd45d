// Stand-in for the Windows service control API under Mono, used through MONO_PATH
// in place of Mono's System.ServiceProcess, whose ServiceController is not implemented.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace System.ServiceProcess
{
    /// <summary>
    /// The services file: path from AUTOMESS_SERVICES, else ~/.automess/services.txt.
    /// One line a service, tab-separated: service name, display name, command line.
    /// The pid and log files of the services are kept in the same folder.
    /// </summary>
    internal static class ServiceStore
    {
        /// <summary>
        /// Full path of the services file; its folder is created.
        /// </summary>
        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("AUTOMESS_SERVICES");
                if (String.IsNullOrEmpty(path))
                {
                    string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    path = Path.Combine(Path.Combine(home, ".automess"), "services.txt");
                }
                path = Path.GetFullPath(path);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                return path;
            }
        }

        /// <summary>
        /// All installed services, each as { name, display name, command line }.
        /// </summary>
        public static List<string[]> ReadAll()
        {
            List<string[]> services = new List<string[]>();
            string path = FilePath;
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length >= 3 && fields[0].Length > 0)
                    {
                        services.Add(new string[] { fields[0], fields[1], fields[2] });
                    }
                }
            }
            return services;
        }

        /// <summary>
        /// The installed service of that name (ignoring case, like Windows), or null.
        /// </summary>
        public static string[] Find(string name)
        {
            foreach (string[] service in ReadAll())
            {
                if (String.Equals(service[0], name, StringComparison.OrdinalIgnoreCase))
                {
                    return service;
                }
            }
            return null;
        }

        /// <summary>
        /// Records a service, replacing any of the same name.
        /// </summary>
        public static void Save(string name, string displayName, string commandLine)
        {
            List<string[]> services = ReadAll();
            services.RemoveAll(s => String.Equals(s[0], name, StringComparison.OrdinalIgnoreCase));
            services.Add(new string[] { name, displayName, commandLine });
            WriteAll(services);
        }

        /// <summary>
        /// Removes the service of that name, if recorded.
        /// </summary>
        public static void Remove(string name)
        {
            List<string[]> services = ReadAll();
            if (services.RemoveAll(s => String.Equals(s[0], name, StringComparison.OrdinalIgnoreCase)) > 0)
            {
                WriteAll(services);
            }
        }

        /// <summary>
        /// Pid file of a service, written by mono-service while it runs.
        /// </summary>
        public static string PidFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(FilePath), SafeName(name) + ".pid");
        }

        /// <summary>
        /// Log file of a service: the output of mono-service and of the service.
        /// </summary>
        public static string LogFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(FilePath), SafeName(name) + ".log");
        }

        private static void WriteAll(List<string[]> services)
        {
            List<string> lines = new List<string>();
            foreach (string[] service in services)
            {
                lines.Add(Clean(service[0]) + "\t" + Clean(service[1]) + "\t" + Clean(service[2]));
            }
            File.WriteAllLines(FilePath, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// A field without the tabs and line breaks that would break the line format.
        /// </summary>
        private static string Clean(string field)
        {
            return (field ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        /// The service name in lower case, with everything but letters, digits, '-', '_' and '.' made '_'.
        /// </summary>
        private static string SafeName(string name)
        {
            StringBuilder safe = new StringBuilder();
            foreach (char c in name.ToLowerInvariant())
            {
                safe.Append(Char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.' ? c : '_');
            }
            return safe.ToString();
        }
    }
}
