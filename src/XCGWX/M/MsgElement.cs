/*
 * Plain data holder for one SMS parameter, with no behaviour or checks.
 */
namespace EVMETOR.AutoMess.XCGWX.M
{
    /// <summary>
    /// 短信参数：编码（如 #cust）、名称、默认值、描述
    /// </summary>
    public class MsgElement
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string DefValue { get; set; }
        public string Description { get; set; }
    }
}
