/*
 * Sends one SMS by posting URL-encoded form fields to a gateway address kept in the system
 * parameters. Sending happens only when the configured supplier is the one handled here. Every
 * parameter is read through SIGfunc, so it comes from whichever database is currently the global
 * connection.
 */
using System;
using EVMETOR.AutoMess.Comm;

namespace EVMETOR.AutoMess.BLL
{
    /// <summary>
    /// 短信发送：按系统参数 mess_supplier 选择短信接口，link_net_* 为接口地址与账号
    /// </summary>
    public class SendMessage
    {
        /// <summary>
        /// 吉信通短信接口的供应商名称
        /// </summary>
        public const string JxtSupplier = "吉信通";

        /// <summary>
        /// 通过吉信通接口发送短信
        /// </summary>
        /// <param name="content">短信内容</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="text">接口的应答，或失败原因</param>
        /// <returns>接口应答成功（000 开头）</returns>
        public bool SendMessageByJxt(string content, string mobile, out string text)
        {
            string url = SIGfunc.GetSysParm("link_net_ref", "");
            // GetSysParm turns a missing or empty value into the empty default, so an absent
            // supplier row or URL row also ends here without sending.
            if (SIGfunc.GetSysParm("mess_supplier", "") != JxtSupplier || url == "")
            {
                text = "未找到对应短信接口";
                return false;
            }
            // Each value is percent-escaped, so characters such as & or = in the message or
            // password cannot split or corrupt the form fields.
            string body = "id=" + Uri.EscapeDataString(SIGfunc.GetSysParm("link_net_id", ""))
                + "&name=" + Uri.EscapeDataString(SIGfunc.GetSysParm("link_net_user", ""))
                + "&psw=" + Uri.EscapeDataString(SIGfunc.GetSysParm("link_net_pass", ""))
                + "&mobile=" + Uri.EscapeDataString(mobile)
                + "&message=" + Uri.EscapeDataString(content);
            try
            {
                text = HttpHelper.Post(url, body, "application/x-www-form-urlencoded; charset=utf-8").Trim();
            }
            catch (Exception ex)
            {
                // Timeouts and connection failures become a false result carrying the exception
                // message. HttpHelper returns the body of an error status instead of throwing, so
                // those replies reach the check below.
                text = ex.Message;
                return false;
            }
            // Any reply not starting with 000, including an empty one, counts as failure and is
            // still handed back in text.
            return text.StartsWith("000");
        }
    }
}
