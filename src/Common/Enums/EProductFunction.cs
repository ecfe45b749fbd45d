namespace EVMETOR.AutoMess.Common.Enums
{
    /// <summary>
    /// 产品的功能开关，名称即系统参数名，值为 "1" 时开通
    /// </summary>
    public enum EProductFunction
    {
        /// <summary>
        /// 人脸识别
        /// </summary>
        face_func,
        /// <summary>
        /// 防刷单（增值功能 19）
        /// </summary>
        vafunc19
    }
}
