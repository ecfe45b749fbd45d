/*
 * Wraps Windows service control for the message-sender executable: existence checks, start and
 * stop with a polling wait, status reads, and install or uninstall through a transacted installer.
 * StartService and StopService first ask IsServiceExisted and do nothing for an unknown name, then
 * poll the controller once a second for up to sixty seconds. ConfigService builds a LocalSystem,
 * delayed-automatic service installer. When the target executable is missing, it first copies it
 * from a product directory read from the registry. It reports every failure through a message box
 * and a false result rather than an exception.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Comm;

namespace EVMETOR.AutoMess.FRM
{
    public class ServiceHelper
    {
        /// <summary>
        /// 判断服务是否已存在
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns>是否已存在</returns>
        public static bool IsServiceExisted(String serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController sc in services)
            {
                // Both names are upper-cased before comparing, so "MySvc" and "MYSVC" match; a
                // null serviceName throws on ToUpper here.
                if (sc.ServiceName.ToUpper() == serviceName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        public static void StartService(String serviceName)
        {
            if (IsServiceExisted(serviceName))
            {
                ServiceController service = new ServiceController(serviceName);
                // A service that is already running or starting is left alone and the method
                // returns at once without waiting.
                if (service.Status != ServiceControllerStatus.Running && service.Status != ServiceControllerStatus.StartPending)
                {
                    service.Start();
                    // Each pass refreshes the cached status, sleeps one second, then checks it,
                    // giving sixty checks in all, roughly one minute.
                    for (int i = 0; i < 60; i++)
                    {
                        service.Refresh();
                        Thread.Sleep(1000);
                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            break;
                        }
                        else
                        {
                            // i reaches 59 only on the sixtieth check, so the exception is thrown
                            // only after every one-second wait has passed without Running.
                            if (i == 59)
                            {
                                throw new Exception("Start Service Error：" + serviceName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        public static void StopService(String serviceName)
        {
            if (IsServiceExisted(serviceName))
            {
                ServiceController service = new ServiceController(serviceName);
                if (service.Status != ServiceControllerStatus.Stopped && service.Status != ServiceControllerStatus.StopPending)
                {
                    service.Stop();
                    // Same sixty-pass, one-second polling as StartService, here waiting for
                    // Stopped before giving up with an exception that carries the service name.
                    for (int i = 0; i < 60; i++)
                    {
                        service.Refresh();
                        Thread.Sleep(1000);
                        if (service.Status == ServiceControllerStatus.Stopped)
                        {
                            break;
                        }
                        else
                        {
                            if (i == 59)
                            {
                                throw new Exception("Start Service Error：" + serviceName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取服务状态
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns>服务状态</returns>
        public static ServiceControllerStatus GetServiceStatus(String serviceName)
        {
            // Unlike the start and stop helpers, this does not call IsServiceExisted first, so
            // reading Status for an unknown name throws from ServiceController.
            ServiceController service = new ServiceController(serviceName);
            return service.Status;
        }

        /// <summary>
        /// 配置服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <param name="description">服务描述</param>
        /// <param name="assemblyPath">服务软件路径</param>
        /// <param name="data">数据</param>
        /// <param name="install">安装或卸载服务</param>
        /// <param name="product">安装的软件</param>
        public static bool ConfigService(string serviceName, string description, string assemblyPath, string[] data, bool install, string product = "")
        {
            // The transacted installer runs its child installers as one unit, so a failure inside
            // Install rolls back the steps already taken.
            TransactedInstaller transactedInstaller = new TransactedInstaller();

            ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller();
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            transactedInstaller.Installers.Add(serviceProcessInstaller);

            ServiceInstaller serviceInstaller = new ServiceInstaller();
            // DisplayName, ServiceName and Description all take serviceName; the description
            // parameter is used only to build the registry key path below.
            serviceInstaller.DisplayName = serviceName;
            serviceInstaller.ServiceName = serviceName;
            serviceInstaller.Description = serviceName;
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            // Automatic start with DelayedAutoStart makes the service start shortly after boot,
            // not with the first batch of automatic services.
            serviceInstaller.DelayedAutoStart = true;
            transactedInstaller.Installers.Add(serviceInstaller);

            transactedInstaller.Context = new System.Configuration.Install.InstallContext();

            try
            {
                // The executable is fetched only when nothing exists at assemblyPath; an existing
                // file is used as it is and never refreshed.
                if (!File.Exists(assemblyPath))
                {
                    string regPath = "";
                    string productDirPath = "";
                    string wxMsgExePath = "";
                    // product is lower-cased to choose the registry root; an unknown or empty
                    // product leaves regPath empty, so with description "abc" the key looked up is
                    // just "\ABC". A null product throws here and ends in the catch.
                    switch (product.ToLower())
                    {
                        case "eshop5": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eShop\\5.0\\"; break;
                        case "eweight5": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eWeight\\5.0\\"; break;
                        case "ebeauty5_5": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eBeauty\\5.5\\"; break;
                        case "eybaby6": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\EYBaby6\\6.0\\"; break;
                        case "eshopxn6": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\ESXN\\6.0\\"; break;
                        case "eshopfs5": regPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eShopFS\\5.0\\"; break;
                        default: regPath = ""; break;
                    }
                    regPath = regPath + "\\" + description.ToUpper();
                    // Without a Directory value productDirPath stays empty, so the source path
                    // below becomes rooted at the current drive's AutoSendMessage folder.
                    if (SIRegEditor.IsRegKeyExists(regPath, "Directory"))
                    {
                       productDirPath =  SIRegEditor.GetRegistryKey(regPath, "Directory", "");
                    }
                    wxMsgExePath = productDirPath + @"\AutoSendMessage\WxMessageSend.exe";
                    if (!File.Exists(wxMsgExePath))
                    {
                        // Without the source file the user is asked to copy it in by hand and
                        // nothing is installed or uninstalled.
                        MessageBox.Show("当前站点在微信通安装目录站点文件夹中缺少WxMessageSend.exe文件，可从站点后台安装目录AutoSendMessage文件中获取此文件，也可直接从其它相同版本系统的微信通安装目录站点复制此exe文件，手动拷贝放入本站点文件夹下");
                        return false;
                    }
                    // The third argument overwrites any file at assemblyPath.
                    File.Copy(wxMsgExePath, assemblyPath, true);
                }
                // This parameter becomes the service's command line: the quoted executable
                // followed by /name and /data switches. For example, C:\s\a.exe, name S1 and
                // data[1] "x" give "C:\s\a.exe" /name="S1" /data=x. Only data[1] is read, so data
                // needs at least two elements; a shorter array throws into the catch below.
                transactedInstaller.Context.Parameters["assemblypath"] = "\"" + assemblyPath + "\" /name=\"" + serviceName + "\" /data=" + data[1];
                if (install)
                {
                    transactedInstaller.Install(new Hashtable());
                }
                else
                {
                    transactedInstaller.Uninstall(null);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the copy, the install or the uninstall, is shown to the
                // user and returned as false, so callers never see the exception.
                MessageBox.Show("配置服务出现异常：" + ex.Message);
                return false;
            }
            return true;
        }
    }
}
