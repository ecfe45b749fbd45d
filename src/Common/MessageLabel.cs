/*
 * Holds template tags for stored count-item messages as shared static instances. Each is built
 * once, when the type is first used, from a '#'-prefixed token and two more strings.
 */
using EVMETOR.AutoMess.XCGWX.V;

namespace EVMETOR.AutoMess.Common
{
    /// <summary>
    /// 存储项目类短信的标签（计次项目到期提醒等）
    /// </summary>
    public static class MessageLabel
    {
        /// <summary>
        /// readonly fixes only the reference held by each field.
        /// </summary>
        public static readonly MessageLabelItem StoredName = new MessageLabelItem("#stored_name", "存储项目名称", "会员存储的计次项目名称");
        public static readonly MessageLabelItem StoredExpireTime = new MessageLabelItem("#stored_expire_time", "存储到期时间", "存储项目的到期时间");
        public static readonly MessageLabelItem StoredSheetNo = new MessageLabelItem("#stored_sheet_no", "存储单号", "存储项目的单据号");
        public static readonly MessageLabelItem StoredGiftcert = new MessageLabelItem("#stored_giftcert", "存储剩余次数", "存储项目的剩余次数");
    }
}
