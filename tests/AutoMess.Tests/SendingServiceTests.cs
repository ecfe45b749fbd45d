/*
 * Runs the built WxMessageSend.exe as a service and checks that it sends the new-card notice set
 * up by NewCardDue through the SMS server. One test launches it directly under mono-service. The
 * other installs, starts, stops and uninstalls it through the main window's service buttons, using
 * a private data config file, with service records sent to a temporary file through
 * AUTOMESS_SERVICES. WaitForSent polls the SMS output file, since the service sends on its own
 * schedule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.FRM;
using Xunit;

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// The sending service WxMessageSend.exe under Mono's service host.
    /// </summary>
    [Collection("stand-ins")]
    public class SendingServiceTests
    {
        private readonly StandIns s;

        public SendingServiceTests(StandIns standIns)
        {
            s = standIns;
        }

        /// <summary>
        /// Waits up to 20 s for the SMS stand-in to have accepted count messages.
        /// </summary>
        public static bool WaitForSent(StandIns s, int count)
        {
            // Up to 200 tries, 100 ms apart; the loop stops early once count messages have
            // arrived.
            for (int i = 0; i < 200 && s.Sent().Count < count; i++) Thread.Sleep(100);
            // Checked again so a message that arrives during the last sleep still counts.
            return s.Sent().Count >= count;
        }

        /// <summary>
        /// A member with a new card and the new-card notice on, in a fresh database.
        /// </summary>
        public static void NewCardDue(StandIns s, string database)
        {
            s.CreateDatabase(database);
            // The new-card message template "欢迎#cust" becomes "欢迎李四" for the member below.
            s.SetMess("vip_new", "1/欢迎#cust");
            s.Exec("INSERT INTO t_vip_info (card_id, vip_name, mobile, oper_date) VALUES ('S1', '李四', '13700000002', @d)", "@d", DateTime.Now);
            // A flow row of type N for the same card, dated now.
            s.Exec("INSERT INTO t_vip_flow (flow_no, flow_type, card_id, oper_date) VALUES ('N1', 'N', 'S1', @d)", "@d", DateTime.Now);
            // Written into the output folder that the -d option below also points the service at;
            // it selects the MySqlConnector provider.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoMess.local.config"), "<appSettings><add key=\"DbProvider\" value=\"MySqlConnector\" /></appSettings>");
        }

        [Fact]
        public void ServiceStartSendsDueNotice()
        {
            NewCardDue(s, "ew_service");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The same keys as a saved product entry, passed as one /data argument. The service
            // name is eShop5- followed by the database, the same form the window tests use.
            string data = "ProductName=社区店5.0;ProductId=0;ExampleName=127.0.0.1;DBPort=;DBName=ew_service;Account=automess;Password=automess;Product=eShop5";
            // A new lock file name for each run, because mono-service uses its lock file to detect
            // an instance that is already running.
            var psi = new ProcessStartInfo("mono", $"/usr/lib/mono/4.5/mono-service.exe -l:{Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock")} -d:{bin} {Path.Combine(bin, "WxMessageSend.exe")} /name=eShop5-ew_service /data={data}") { UseShellExecute = false };
            // Removed so the service process does not pick up the service-control assemblies this
            // test process runs with.
            psi.EnvironmentVariables.Remove("MONO_PATH");
            using (var service = Process.Start(psi))
            {
                try
                {
                    Assert.True(WaitForSent(s, 1));
                    Assert.Equal("13700000002:欢迎李四", s.Sent()[0]);
                }
                finally
                {
                    // Killed in finally, so the service is stopped even when an assertion fails.
                    service.Kill();
                }
            }
        }

        [Fact]
        public void MainWindowInstallsStartsAndStopsTheService()
        {
            NewCardDue(s, "ew_window");
            string dir = Path.Combine(Path.GetTempPath(), "automess-svc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string services = Environment.GetEnvironmentVariable("AUTOMESS_SERVICES");
            Environment.SetEnvironmentVariable("AUTOMESS_SERVICES", Path.Combine(dir, "services.txt"));
            GlobalVar.DataConfigFile = "DataConfig-svc.xml";
            string config = Path.Combine(Application.StartupPath, GlobalVar.DataConfigFile);
            try
            {
                // Starts from an empty config, then adds one product entry with its password in
                // Base64.
                new SIXmlEditor(config).SaveConfig();
                SIXmlEditor.CreateXmlNodeAttr(config, "Data", "id", Guid.NewGuid().ToString(), new Dictionary<string, string> {
                    { "ProductName", "社区店5.0" }, { "ProductId", "0" }, { "ExampleName", "127.0.0.1" }, { "DBPort", "" }, { "DBName", "ew_window" },
                    { "Password", EncryptAndDecrypt.EncodeBase64("automess") }, { "Account", "automess" }, { "Product", "eShop5" } });
                using (var main = new FormMain())
                {
                    main.Show();
                    // Every service button goes through btnService_Click with that button as
                    // sender, and none may show a message box.
                    Action<string> click = name => Assert.Empty(ProductSettingMsgTests.Click(main, "btnService_Click", ProductSettingMsgTests.Field(main, name)));
                    click("btnInstall");
                    Assert.True(ServiceHelper.IsServiceExisted("eShop5-ew_window"));
                    click("btnStart");
                    Assert.Equal(ServiceControllerStatus.Running, ServiceHelper.GetServiceStatus("eShop5-ew_window"));
                    // Once started, the service sends the due notice.
                    Assert.True(WaitForSent(s, 1));
                    click("btnStop");
                    Assert.Equal(ServiceControllerStatus.Stopped, ServiceHelper.GetServiceStatus("eShop5-ew_window"));
                    click("btnUninstall");
                    Assert.False(ServiceHelper.IsServiceExisted("eShop5-ew_window"));
                }
            }
            finally
            {
                // Restores the config file name and AUTOMESS_SERVICES whether or not the test
                // passed.
                File.Delete(config);
                GlobalVar.DataConfigFile = "DataConfig.xml";
                Environment.SetEnvironmentVariable("AUTOMESS_SERVICES", services);
                Directory.Delete(dir, true);
            }
        }
    }
}
