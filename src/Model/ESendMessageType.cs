namespace EVMETOR.AutoMess.Model
{
    /// <summary>
    /// 发送类型（与 send_type 相同：0 短信，1 微信，2 短信和微信）
    /// </summary>
    public enum ESendMessageType
    {
        Sms = 0,
        WeiXin = 1,
        SmsAndWeiXin = 2
    }
}
