namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVar
    {
        /// <summary>
        /// 产品数据库配置文件（程序目录下）
        /// </summary>
        public static string DataConfigFile = "DataConfig.xml";

        /// <summary>
        /// 发送类型：0 短信，1 微信，2 短信和微信（send_type）
        /// </summary>
        public static string SendType = "0";

        /// <summary>
        /// 已关注微信的会员只发微信（onlySendWx）
        /// </summary>
        public static bool OnlySendWx = false;

        /// <summary>
        /// 当前产品数据库的产品编码
        /// </summary>
        public static string AppCode = "";

        /// <summary>
        /// 安装程序记录的安装目录（注册表 HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\AutoMess 的 InstallationUrl）
        /// </summary>
        public static string InstallationUrl
        {
            get { return SIRegEditor.GetRegistryKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\AutoMess", "InstallationUrl", ""); }
        }
    }
}
