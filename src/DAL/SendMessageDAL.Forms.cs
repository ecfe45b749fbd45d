/*
 * Backs the template picker and the simulated-send windows. It lists the stored message texts, and
 * looks up a member by card or mobile with the balance decrypted for display. It records simulated
 * SMS and WeChat sends in one table, telling them apart by a send_way of S or W.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVMETOR.AutoMess.JsonClass;

namespace EVMETOR.AutoMess.DAL
{
    /// <summary>
    /// 发送设置、模板选择与模拟发送窗口的数据访问
    /// </summary>
    public abstract partial class SendMessageDAL
    {
        #region 模板选择与模拟发送

        /// <summary>
        /// 产品数据库保存的短信内容
        /// </summary>
        public List<SendWordsInfo> GetSendWordsList()
        {
            // Each row becomes a SendWordsInfo in id order; a NULL title or content becomes an
            // empty string through ToString.
            return Query("SELECT title, content FROM t_mess_words ORDER BY id").Rows.Cast<DataRow>()
                .Select(r => new SendWordsInfo { Title = r["title"].ToString(), Content = r["content"].ToString() }).ToList();
        }

        /// <summary>
        /// 按会员卡号或手机号查会员；residual_amt 为解密后的储值余额
        /// </summary>
        public DataTable GetVipInfo(string vipInfo)
        {
            // One parameter is matched against both columns, so a value that is one member's card
            // id and another's mobile returns both rows.
            DataTable dt = Query("SELECT card_id, vip_name, vip_sex, mobile, now_acc_num, residual_amt, openid, branch_no FROM t_vip_info WHERE card_id=@v OR mobile=@v", "@v", vipInfo);
            foreach (DataRow r in dt.Rows)
            {
                // The ciphertext is overwritten in place with the decrypted amount text, e.g. a
                // value that decrypts to 1234500 shows as 123.45.
                r["residual_amt"] = Residual(r["residual_amt"]);
            }
            return dt;
        }

        /// <summary>
        /// 记录一条模拟发送的短信
        /// </summary>
        public void Eshop5InsertJugleDuanXin(string cardId, string openType, string mess, string branchNo, DateTime saleDate)
        {
            // The operation date comes from the caller, while the WeChat variant below stamps the
            // current time.
            Execute("INSERT INTO t_mess_simulate (send_way, card_id, open_type, mess, branch_no, oper_date) VALUES ('S', @card, @type, @mess, @branch, @date)",
                "@card", cardId, "@type", openType, "@mess", mess, "@branch", branchNo, "@date", saleDate);
        }

        /// <summary>
        /// 记录一条模拟发送的微信，供存储过程 pr_wxsf_write_push_simulate_msg 写推送消息
        /// </summary>
        public void Eshop5InsertJugleSmlWX(string messType, string cardId, string openType, decimal payAmt, string mess, string branchNo, string planNo)
        {
            // payAmt and planNo are stored only on these WeChat rows.
            Execute("INSERT INTO t_mess_simulate (send_way, mess_type, card_id, open_type, pay_amt, mess, branch_no, plan_no, oper_date) VALUES ('W', @mtype, @card, @type, @amt, @mess, @branch, @plan, @date)",
                "@mtype", messType, "@card", cardId, "@type", openType, "@amt", payAmt, "@mess", mess, "@branch", branchNo, "@plan", planNo, "@date", DateTime.Now);
        }

        #endregion
    }
}
