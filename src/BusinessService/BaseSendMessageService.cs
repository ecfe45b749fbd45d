/*
 * Sends bonus-point reward SMS messages for one period. It loads the not-yet-notified bonus flows,
 * fills the template for each member and sends it; on success it marks the flow and writes a log
 * row. A failure is written to the error log and reported through the caller's flag, and that flow
 * stays unmarked.
 */
using System;
using System.Data;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;

namespace EVMETOR.AutoMess.BusinessService
{
    public interface IBaseSendMessageService
    {
        /// <summary>
        /// 发送会员积分奖励短信
        /// </summary>
        void VipBonusPointsSendMessage(int type, string message, DateTime start, DateTime end, string ended, ref bool isError);
    }

    /// <summary>
    /// 会员积分奖励短信：时段内获得奖励积分的会员，发送、标记、写日志，不重发
    /// </summary>
    public class BaseSendMessageService : IBaseSendMessageService
    {
        /// <summary>
        /// Uses the global connection, so the rows come from whichever database UseProduct selected
        /// last.
        /// </summary>
        private DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();
        private SendMessage sendMessage = new SendMessage();

        public void VipBonusPointsSendMessage(int type, string message, DateTime start, DateTime end, string ended, ref bool isError)
        {
            DataTable dt = bllDataOfSqlServer.GetVipBonusPoints(start, end);
            foreach (DataRow dr in dt.Rows)
            {
                string phone = dr["mobile"].ToString();
                string card_id = dr["card_id"].ToString();
                // A blank or whitespace-only mobile is skipped without marking, so that flow keeps
                // mess_flag '0'.
                if (phone.Trim() == "")
                {
                    continue;
                }
                // Because a flow id is passed, SetParameters looks the flow up by id rather than
                // by flow number; a point of 0 leaves any #point_use token unreplaced.
                string msg = bllDataOfSqlServer.SetParameters(message, phone, dr["flow_no"].ToString(), card_id, 0m, dr["flow_id"].ToString());
                string requestNo;
                if (sendMessage.SendMessageByJxt(msg, phone, out requestNo))
                {
                    // The mark is written only after a successful send, so a failed message keeps
                    // mess_flag '0' and stays eligible for GetVipBonusPoints.
                    bllDataOfSqlServer.UpdateMessFlag(card_id, dr["flow_id"].ToString());
                    // The log stores the text with ended appended, while the SMS itself was sent
                    // without it.
                    bllDataOfSqlServer.InsertLog(msg + ended, phone, "会员积分奖励自动发送", dr["vip_name"].ToString(), card_id);
                }
                else
                {
                    // Only ever set to true and never cleared here, so the caller learns whether
                    // any row in the batch failed.
                    isError = true;
                    ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + requestNo);
                }
            }
        }
    }
}
