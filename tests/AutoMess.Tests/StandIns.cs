using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EVMETOR.AutoMess.Model;
using SystemManageDAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// Starts the product-database stand-in (MariaDB) and the SMS stand-in once for the test run;
    /// each test makes its own product database with CreateDatabase.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public const string SmsId = "1001", SmsUser = "demo", SmsPassword = "demo";
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Chosen free when the fixture is built; the SMS server binds it a moment later.
        /// </summary>
        public readonly int SmsPort = FreePort();
        /// <summary>
        /// One JSON object per line for each accepted message, read back by Sent.
        /// </summary>
        public readonly string SmsOut = Path.Combine(Path.GetTempPath(), "automess-sms-" + Guid.NewGuid().ToString("N") + ".jsonl");
        private readonly List<Process> servers = new List<Process>();

        public StandIns()
        {
            Run("bash", Path.Combine(Root, "stubs/db/start.sh"));
            StartServer("python3", $"{Path.Combine(Root, "stubs/sms/sms_server.py")} --port {SmsPort} --id {SmsId} --user {SmsUser} --password {SmsPassword} --out {SmsOut}", SmsPort);
        }

        /// <summary>
        /// A fresh product database made from stubs/db/schema.sql, set as the global connection
        /// and pointed at the SMS stand-in.
        /// </summary>
        public ProductDataInfo CreateDatabase(string name, string product = "eShop5")
        {
            // The same script, given the database name to create.
            Run("bash", Path.Combine(Root, "stubs/db/start.sh") + " " + name);
            var p = new ProductDataInfo { ExampleName = "127.0.0.1", DBName = name, Account = "automess", Password = "automess", Product = product,
                ProductId = (int)Enum.Parse(typeof(EProducts), product) };
            SqlHelper.connectionString = BLL.SendMessingeBLL.GetConnectionString(p);
            // Reset on every new database because tests change these statics, for example
            // SendSettingTests sets AppCode.
            Comm.GlobalVar.SendType = "0";
            Comm.GlobalVar.OnlySendWx = false;
            Comm.GlobalVar.AppCode = product.ToLower();
            SetSys("mess_supplier", BLL.SendMessage.JxtSupplier);
            SetSys("link_net_ref", $"http://127.0.0.1:{SmsPort}/sms");
            SetSys("link_net_id", SmsId);
            SetSys("link_net_user", SmsUser);
            SetSys("link_net_pass", SmsPassword);
            // Emptied so Sent only counts messages sent since this database was made.
            File.WriteAllText(SmsOut, "");
            return p;
        }

        public void SetSys(string key, string value) { Comm.SIGfunc.SetSysParm(key, value); }
        public void SetMess(string key, string value) { Comm.SIGfunc.SetMessSysParm(key, value); }

        public int Exec(string sql, params object[] parameters)
        {
            return SqlHelper.ExecuteSql(SqlHelper.connectionString, sql, parameters);
        }

        public System.Data.DataTable Query(string sql, params object[] parameters)
        {
            return SqlHelper.Query(SqlHelper.connectionString, sql, parameters);
        }

        /// <summary>
        /// The texts the SMS stand-in accepted since the database was made, as "mobile:message".
        /// </summary>
        public List<string> Sent()
        {
            // Blank lines are skipped, and each line's mobile and message are joined, for example
            // "13800000003:测试短信".
            return File.ReadAllLines(SmsOut).Where(l => l.Trim() != "")
                .Select(l => Newtonsoft.Json.Linq.JObject.Parse(l))
                .Select(j => j["mobile"] + ":" + j["message"]).ToList();
        }

        public static void Run(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                // Standard error is kept for the exception message if the script exits with a
                // non-zero code.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(file + " " + args + ": " + err);
            }
        }

        /// <summary>
        /// Starts a stand-in server and waits until it accepts connections on port.
        /// </summary>
        public void StartServer(string file, string args, int port)
        {
            servers.Add(Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }));
            // Tries up to 100 times, 100 ms apart (about 10 s), then throws.
            for (int i = 0; i < 100; i++)
            {
                // The first successful connection returns; the client is closed at once.
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("stand-in did not start: " + args);
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a port; the listener is stopped so the server can bind
            // that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public void Dispose()
        {
            // Errors from processes that have already exited are ignored.
            foreach (var s in servers) { try { s.Kill(); } catch (Exception) { } }
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns> { }
}
