/*
 * Entry point that refuses to run outside the configured install folder, enforces a single
 * instance through a named mutex unless the folder path carries a product marker, then runs
 * FormMain.
 */
using System;
using System.Windows.Forms;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Comm;
using System.Threading;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.FRM;

namespace EVMETOR.AutoMess
{
    static class Program
    {

        /// <summary>
        /// The static field keeps the mutex referenced for as long as the message loop runs.
        /// </summary>
        static Mutex appMutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!Application.StartupPath.Equals(GlobalVar.InstallationUrl, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请在正确的安装目录启动！");
                return;
            }
            string exepath = Application.StartupPath.Trim();
                // IndexOf <= 0 means a marker is absent or sits at position 0, so the mutex check
                // applies only when none of the markers appears later in the path; a path
                // containing "ES" lets several copies run.
                if (exepath.IndexOf(@"BF") <= 0 && exepath.IndexOf(@"ES") <= 0 && exepath.IndexOf(@"EW") <= 0 && exepath.IndexOf(@"WT") <= 0 && exepath.IndexOf(@"EF") <= 0 && exepath.IndexOf(@"EY") <= 0) 
            {
                bool createNew;
                appMutex = new Mutex(true, @"EVMETOR.MMSSENDER", out createNew);
                if (!createNew)
                {
                    appMutex.Close();
                    appMutex = null;
                    MessageBox.Show("软件已经存在进程中！");

                    return;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());

        }

    }
}
