/*
 * Drives the ProductSettingMsg dialog through its private fields and click handlers. It covers
 * both ways of giving a product database: typing in the server, database and account (method one),
 * or choosing an install directory whose Web.config holds the connection string (method two). Each
 * test instance points GlobalVar.DataConfigFile and the AUTOMESS_SERVICES variable at its own
 * files and restores both in Dispose. Click runs a handler while a 50 ms timer reads and closes
 * every message box it raises, so a test can assert on the exact messages; an empty list means the
 * handler showed none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.FRM;
using Xunit;

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// Adding a product database (ProductSettingMsg, both methods) and the main window's list.
    /// The save asks ServiceHelper whether the service exists: run with MONO_PATH at the service control stand-in.
    /// </summary>
    [Collection("stand-ins")]
    public class ProductSettingMsgTests : IDisposable
    {
        private readonly StandIns s;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "automess-p3-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can put back whatever value the process had before this test.
        /// </summary>
        private readonly string services = Environment.GetEnvironmentVariable("AUTOMESS_SERVICES");

        public ProductSettingMsgTests(StandIns s)
        {
            this.s = s;
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("AUTOMESS_SERVICES", Path.Combine(dir, "services.txt"));
            GlobalVar.DataConfigFile = "DataConfig-p3.xml";
            // Deleted first so GetProductDataList starts from an empty list.
            File.Delete(Path.Combine(Application.StartupPath, GlobalVar.DataConfigFile));
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(Application.StartupPath, GlobalVar.DataConfigFile));
            GlobalVar.DataConfigFile = "DataConfig.xml";
            Environment.SetEnvironmentVariable("AUTOMESS_SERVICES", services);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MethodOneSavesWhatTheMainWindowLists()
        {
            s.CreateDatabase("ewp3one");
            var f = Filled("ewp3one");
            Assert.Empty(Click(f, "btnSave_Click"));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            using (var main = new FormMain())
            {
                var grid = (DataGridView)Field(main, "dgvData");
                // Cell index 4 is left out of the comparison by the Where below.
                Assert.Equal(new[] { "社区店5.0", "", "127.0.0.1", "ewp3one", "服务未安装" },
                    grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).Where((v, i) => i != 4));
            }
            var p = FormMain.GetProductDataList().Single();
            // ProductId 0 and product eShop5 are what the form saves when only the four text boxes
            // from Filled are set.
            Assert.Equal(new object[] { 0, "eShop5", "automess", "automess" }, new object[] { p.ProductId, p.Product, p.Account, p.Password });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MethodTwoReadsTheInstallDirectory(bool encrypted)
        {
            // Two cases: the connection string in plain Base64, or the string in quotes encrypted
            // twice, with an eShopEN.ini file alongside.
            string db = encrypted ? "ewp3des" : "ewp3b64";
            s.CreateDatabase(db);
            string conn = $"Data Source=127.0.0.1;Database={db};User ID=automess;Password=automess";
            string attr = Convert.ToBase64String(Encoding.ASCII.GetBytes(conn));
            if (encrypted)
            {
                // The inner key is applied first and the outer key last, so reading it back has to
                // undo the outer key first; the quotes are part of the encrypted text.
                attr = Encrypt(Encrypt("\"" + conn + "\"", "DES_KEY_PLACEHOLDER_2"), "DES_KEY_PLACEHOLDER_1");
                // An empty file; only its presence matters in the encrypted case.
                File.WriteAllText(Path.Combine(dir, "eShopEN.ini"), "");
            }
            File.WriteAllText(Path.Combine(dir, "Web.config"),
                $"<configuration><connectionStrings><add name=\"eShop\" connectionString=\"{attr}\" /></connectionStrings></configuration>");
            var f = new ProductSettingMsg(null);
            ((RadioButton)Field(f, "radioiis")).Checked = true;
            ((TextBox)Field(f, "textinstallurl")).Text = dir;
            // btnTest reads Web.config from the chosen directory and connects, and shows a single
            // success message.
            Assert.Equal(new[] { "数据库连接成功" }, Click(f, "btnTest_Click"));
            // An existing service of that database (named from the Web.config's database) is reconfigured: uninstalled.
            // The form joins BaseDirectory and the file name, which the test runner gives without a trailing slash.
            string exe = AppDomain.CurrentDomain.BaseDirectory + "WxMessageSend.exe";
            // Without a trailing separator, exe names a file beside the output folder, so the
            // built service is copied there; if that file already exists, nothing is copied.
            if (!File.Exists(exe)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WxMessageSend.exe"), exe, true);
            // Installs a service under the name the save looks for, so the save's removal of it
            // can be asserted below.
            ServiceHelper.ConfigService("eShop5-" + db, db, exe, new[] { "", "x" }, true);
            Assert.Empty(Click(f, "btnSave_Click"));
            Assert.False(ServiceHelper.IsServiceExisted("eShop5-" + db));
            var p = FormMain.GetProductDataList().Single();
            // Database, server and password are all taken from the connection string in
            // Web.config.
            Assert.Equal(new[] { db, "127.0.0.1", "automess" }, new[] { p.DBName, p.ExampleName, p.Password });
        }

        [Fact]
        public void TestRefusesInstallDirectoryWithoutReadableConnectionString()
        {
            var f = new ProductSettingMsg(null);
            ((RadioButton)Field(f, "radioiis")).Checked = true;
            ((TextBox)Field(f, "textinstallurl")).Text = dir;
            // Both bad Web.config files below must give this same refusal.
            var refused = new[] { "请选择正确的路径，并确认所选路径对应系统能正常运行！" };
            // No connectionStrings section at all.
            File.WriteAllText(Path.Combine(dir, "Web.config"), "<configuration></configuration>");
            Assert.Equal(refused, Click(f, "btnTest_Click"));
            // The connection string here is unencoded, in neither form built in
            // MethodTwoReadsTheInstallDirectory, and it is refused as well.
            File.WriteAllText(Path.Combine(dir, "Web.config"),
                "<configuration><connectionStrings><add name=\"eShop\" connectionString=\"Data Source=127.0.0.1;Database=ewp3\" /></connectionStrings></configuration>");
            Assert.Equal(refused, Click(f, "btnTest_Click"));
        }

        [Fact]
        public void SaveRefusesEmptyFieldFailedConnectionOtherProductAndDuplicateButNotTheEditedEntry()
        {
            // wtp3other is made as an eWeight5 database, so saving it under eShop5 is refused as
            // belonging to another product.
            s.CreateDatabase("wtp3other", "eWeight5");
            s.CreateDatabase("ewp3dup");
            Assert.Equal(new[] { "请输入数库密码!" }, Click(Filled("ewp3dup", ""), "btnSave_Click"));
            Assert.Equal(new[] { "数据库连接失败，请检查数据库是否填写正确" }, Click(Filled("ewp3dup", "wrong"), "btnSave_Click"));
            Assert.Equal(new[] { "填写的数据库不属于所选产品，请重新选择" }, Click(Filled("wtp3other"), "btnSave_Click"));
            // None of the three refused saves wrote an entry.
            Assert.Empty(FormMain.GetProductDataList());
            Assert.Empty(Click(Filled("ewp3dup"), "btnSave_Click"));
            // Saving the same database a second time is refused as a duplicate, and the list stays
            // at one entry.
            Assert.Equal(new[] { "该产品数据库已存在" }, Click(Filled("ewp3dup"), "btnSave_Click"));
            Assert.Single(FormMain.GetProductDataList());
            // Opening the saved entry for editing and saving it unchanged must not count as a
            // duplicate of itself.
            var edit = new ProductSettingMsg(FormMain.GetProductDataList().Single());
            Assert.Empty(Click(edit, "btnSave_Click"));
            Assert.Equal(DialogResult.OK, edit.DialogResult);
        }

        /// <summary>
        /// A new ProductSettingMsg (eShop5, method one) filled with the stand-in's account.
        /// </summary>
        private static ProductSettingMsg Filled(string db, string password = "automess")
        {
            var f = new ProductSettingMsg(null);
            ((TextBox)Field(f, "textExampleName")).Text = "127.0.0.1";
            ((TextBox)Field(f, "textDbName")).Text = db;
            ((TextBox)Field(f, "textAccount")).Text = "automess";
            ((TextBox)Field(f, "textPassword")).Text = password;
            return f;
        }

        internal static object Field(object o, string name)
        {
            // Looks up private instance fields only; a wrong name makes GetField return null and
            // throws here.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private click handler; returns the texts of the message boxes it showed (closed by a timer).
        /// </summary>
        internal static List<string> Click(Form f, string handler, object sender = null)
        {
            var shown = new List<string>();
            // This is a Windows Forms timer, so Tick runs on this thread's message loop, which the
            // modal message box keeps pumping while the handler is blocked in it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                // ToList copies the open forms first because Close changes Application.OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // The call returns only after the handler has finished, which means every box it
            // showed has been closed by the timer.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { sender, EventArgs.Empty });
            // Disposing the timer stops it, so it cannot fire during later tests.
            timer.Dispose();
            return shown;
        }

        /// <summary>
        /// DES as DES.DESDecrypt reads it: CBC/PKCS7, key and IV the first 8 bytes of MD5(key), Base64.
        /// </summary>
        private static string Encrypt(string text, string key)
        {
            // The MD5 hash of the key is cut to 8 bytes, the DES key size, and the same bytes
            // serve as the IV.
            byte[] k = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key)).Take(8).ToArray();
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (var des = new DESCryptoServiceProvider { Key = k, IV = k })
            {
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
