namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 美业5.5 的产品编码（小写）
        /// </summary>
        public const string ehop_EBEAUTY5_5_DB_Name = "ebeauty5_5";
    }
}
