/*
 * Runs the automatic member text-message notifications against the shop database. The constructor
 * loads one settings row, fixes today's send window from it and builds the signature in Ended.
 * StartSendMessage chains the notice handlers into one delegate and runs them in turn. Each
 * handler reads its own '/'-separated setting, queries candidate rows, fills a template with
 * SetParameters, sends through SendMessageByJxt, and after a successful send writes follow-up
 * records and a log entry. Where a handler checks GlobalVar.SendType, "0" and "2" send texts and
 * "1" and "2" write the matching Wx record. Decision-maker messages run only through
 * StartSendMessageOfDecisionMaker.
 */
using System;
using System.Data;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.BusinessService.Shop5;
using EVMETOR.AutoMess.BusinessService;

namespace EVMETOR.AutoMess.Products
{
    /// <summary>
    /// Holds the state every handler shares: the settings table, the send window, the signature and
    /// the data-access and sending objects. Each handler is virtual, and a delegate built from
    /// this.Method on a virtual method calls the most-derived override. A subclass therefore
    /// changes one step by overriding it, and the chain in StartSendMessage picks up the override
    /// without any edit.
    /// </summary>
    public class Base
    {
        /// <summary>
        /// Start of the send window. The constructor builds it from the time part of the setting on
        /// the day of construction. Both bounds keep that date, so a later call on the same object
        /// still compares against that day. Handlers pass the bounds to queries as text through
        /// ToString(), which uses the current culture's default format.
        /// </summary>
        private DateTime saveStartSendTime;
        private DateTime saveEndSendTime;
        /// <summary>
        /// Rebuilt on every StartSendMessage call. The first handler is assigned with = rather than
        /// +=, so repeated calls start from a fresh chain and no handler runs twice.
        /// </summary>
        private SendMessageDelegate send;
        private DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();
        /// <summary>
        /// Every text in this class goes out through this object's SendMessageByJxt. It returns
        /// true on success and hands back a string through its out parameter, which most handlers
        /// write to the error log when the send fails.
        /// </summary>
        private SendMessage sendMessage = new SendMessage();
        /// <summary>
        /// Settings table loaded once in the constructor, and every handler reads row 0 of it. Most
        /// settings are '/'-separated: part 0 equal to "1" enables the handler, and the later parts
        /// hold a threshold or day count and the template. A setting with too few parts throws
        /// IndexOutOfRangeException inside that handler's outer try, so only that handler logs the
        /// error and does nothing.
        /// </summary>
        private DataTable dt1 = new DataTable();
        /// <summary>
        /// Used only by SendMessageOfDecisionMaker.
        /// </summary>
        private IShop5SendMessageService shop5SendMessageService = new Shop5SendMessageService();
        /// <summary>
        /// Used only by SendMessageOfVipBonusPoints, which hands the whole bonus-point pass to this
        /// service.
        /// </summary>
        private IBaseSendMessageService sendMessageService = new BaseSendMessageService();

        /// <summary>
        /// Every handler matches this parameterless void signature, which lets all of them join one
        /// multicast chain.
        /// </summary>
        private delegate void SendMessageDelegate();

        public Base()
        {
            DbLogin = "dbuser";
            DbPassword = "YOUR_DB_PASSWORD";
            // GetMessageInfoAuto must return at least one row. On an empty table Rows[0] throws,
            // nothing here catches it, and the object is never built.
            dt1 = bllDataOfSqlServer.GetMessageInfoAuto();
            // The setting is read as "start/end", split on '/'. A value with no '/' has no end.
            string[] sendTimes = dt1.Rows[0]["saleSMS_sendTitem"].ToString().Split('/');
            string startText = sendTimes[0];
            string endText = sendTimes.Length > 1 ? sendTimes[1] : string.Empty;
            // If either side is blank, both are replaced by a whole-day window. Example:
            // "08:00:00/20:00:00" keeps 08:00 to 20:00, while "08:00:00" or "/20:00:00" gives
            // 00:00:00 to 23:59:59.
            if (string.IsNullOrEmpty(startText) || string.IsNullOrEmpty(endText))
            {
                startText = DateTime.Now.ToString("yyy-MM-dd ") + "00:00:00";
                endText = DateTime.Now.ToString("yyy-MM-dd ") + "23:59:59";
            }
            // Convert.ToDateTime parses in the current culture and throws FormatException on text
            // it cannot read. The constructor has no try, so a bad setting stops construction.
            saveStartSendTime = Convert.ToDateTime(startText);
            saveEndSendTime = Convert.ToDateTime(endText);
            // Now is read once, so both bounds get the same date even if the clock passes midnight
            // between the two lines below.
            DateTime today = DateTime.Now;
            //只取时分秒,日期使用当天
            saveStartSendTime = new DateTime(today.Year, today.Month, today.Day, saveStartSendTime.Hour, saveStartSendTime.Minute, saveStartSendTime.Second);
            saveEndSendTime = new DateTime(today.Year, today.Month, today.Day, saveEndSendTime.Hour, saveEndSendTime.Minute, saveEndSendTime.Second);
            // Needs at least one row as well. Its link_net_messname column supplies the signature.
            DataTable messageInfo = bllDataOfSqlServer.GetMessageInfo();
            string signature = messageInfo.Rows[0]["link_net_messname"].ToString();
            // Example: a name "ABC" becomes "【ABC】", and an empty name leaves Ended empty. Most
            // handlers append Ended to the text passed to InsertLog, while the text they send is
            // the message without it.
            Ended = string.IsNullOrEmpty(signature) ? signature : "【" + signature + "】";
        }

        /// <summary>
        /// 当前产品名称
        /// </summary>
        public string ProductName { get; protected set; }
        /// <summary>
        /// 当前产品编码
        /// </summary>
        public string ProductCode { get; protected set; }
        /// <summary>
        /// 当前产品唯一标识
        /// </summary>
        public string ProductGuid { get; protected set; }

        /// <summary>
        /// 产品注册表键名
        /// </summary>
        public string ProductRegPath { get; protected set; }

        /// <summary>
        /// 数据库登录账户
        /// </summary>
        public string DbLogin { get; set; }
        /// <summary>
        /// 数据库登录密码
        /// </summary>
        public string DbPassword { get; set; }
        /// <summary>
        /// 数据库登录端口
        /// </summary>
        public int DbServerPort { get; set; }
        /// <summary>
        /// 数据库服务的名称
        /// </summary>
        public string DbServerName { get; set; }
        /// <summary>
        /// 数据库的名称
        /// </summary>
        public string DbDataBase { get; set; }

        #region 数据库连接

        #endregion

        #region 短信发送模块

        /// <summary>
        /// Runs each handler in the chain once, in the order it is added below: stored waiting
        /// messages first and bonus points last. Invoke returns only after the last handler has
        /// finished.
        /// </summary>
        public void StartSendMessage()
        {

            //开启异步委托调用,完成对相应会员发送的短信
            send = new SendMessageDelegate(this.SendMessageOfWaitForSend);
            send += new SendMessageDelegate(this.SendMessageOfGiftOverdate);
            send += new SendMessageDelegate(this.SendMessageOfSaveCardIsLow);
            send += new SendMessageDelegate(this.SendMessageOfBabyBirthday);
            send += new SendMessageDelegate(this.SendMessageOfMemberBirthday);
            send += new SendMessageDelegate(this.SendMessageOfMemberConsumption);
            send += new SendMessageDelegate(this.SendMessageOfMemberCumulativeIntegral);
            send += new SendMessageDelegate(this.SendMessageOfMemberResidualIntegral);
            send += new SendMessageDelegate(this.SendMessageOfMemberUseIntegral);
            send += new SendMessageDelegate(this.SendMessageOfRechargeSaveCard);
            send += new SendMessageDelegate(this.SendMessageOfSaveCardConsume);
            send += new SendMessageDelegate(this.SendMessageOfSendCoupons);
            send += new SendMessageDelegate(this.SendMessageOfSendNewMemberCard);
            send += new SendMessageDelegate(this.SendMessageOfVipBonusPoints);

            // A multicast delegate runs its handlers one after another on this thread, in the
            // order they were added. An exception that escapes one handler stops all the handlers
            // after it, so each handler catches and logs its own.
            send.Invoke();
        }
        /// <summary>
        /// Runs the decision-maker step on its own. StartSendMessage never calls it, so the caller
        /// decides when it runs.
        /// </summary>
        public void StartSendMessageOfDecisionMaker()
        {
            this.SendMessageOfDecisionMaker();
        }
        /// <summary>
        /// 发送类型
        /// </summary>
        public ESendMessageType SendType { set; get; }
        /// <summary>
        /// 是否发送决策者短信
        /// </summary>
        public bool IsSendDecisionMessage { set; get; }
        /// <summary>
        /// 短信后缀
        /// </summary>
        public string Ended { get; set; }//短信签名
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tel"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        protected bool SendSmsMessage(string content, string tel, out string errorMessage)
        {
            // Returns whatever SendMessageByJxt returns and passes its out text through. The
            // handlers below call sendMessage directly; this protected wrapper gives derived
            // classes the same call.
            return sendMessage.SendMessageByJxt(content, tel,out errorMessage);
        }

        /// <summary>
        /// 发送暂存短信
        /// </summary>
        protected virtual void SendMessageOfWaitForSend() 
        {
            try
            {
                // Stored messages are sent only when SendType is "0". With "1" or "2" this pass
                // does nothing.
                if (GlobalVar.SendType == "0")
                {
                    //短信暂存在数据库中,当暂存之后  当前短信将会在这里发送,避免了时间问题和互斥问题.


                    DataTable dt = new DataTable();
                    // Each row gives one send: the mobile and the stored mess text go out as they
                    // are, with no template filling.
                    dt = bllDataOfSqlServer.GetWaitForSendFlow();
                    string ifURL, phone, content;
                    decimal s_flow_id;
                    string sNo;

                    foreach (DataRow dr in dt.Rows)
                    {
                        ifURL = "";
                        phone = dr["mobile"].ToString();
                        content = dr["mess"].ToString();
                        // The unboxing cast works only when flow_id is a decimal column. Any other
                        // type throws here, before the per-row try, so the outer catch ends the
                        // pass for all remaining rows.
                        s_flow_id = (decimal)dr["flow_id"];
                        try
                        {
                            sNo = string.Empty;
                            // UpdateSendFlag runs only after a true return. A false return leaves
                            // the row unmarked and writes nothing to the log, because only
                            // exceptions reach the catch below.
                            if (sendMessage.SendMessageByJxt(content, phone, out sNo)) { bllDataOfSqlServer.UpdateSendFlag(s_flow_id); }
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + ifURL + "】：" + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送会员储值卡余额不足短信
        /// </summary>
        protected virtual void SendMessageOfSaveCardIsLow()
        {

            try
            {
                DataTable dt = new DataTable();
                // card_little is read as flag/threshold/template. Example: "1/30/text" enables the
                // check, compares each card against 30 and uses the third part as the template.
                string allMos = dt1.Rows[0]["card_little"].ToString();
                string[] strArrAll = allMos.Split('/');
                if (strArrAll[0].Equals("1"))
                {
                    // The threshold goes to the query, and each returned row is checked against it
                    // again below.
                    dt = bllDataOfSqlServer.GetVipSaveScore(Convert.ToInt32(strArrAll[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        decimal balance = 0;
                        // The stored balance is decrypted before parsing. If decryption or parsing
                        // fails, balance stays 0, so the card counts as below any positive
                        // threshold.
                        decimal.TryParse(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()), out balance);

                        // Example: a decrypted balance of 255000 divides to 25.5, which
                        // Convert.ToInt32 rounds to the even 26. A balance of 245000 gives 24.5
                        // and rounds to 24. With a threshold of 30, both cards pass the check
                        // below.
                        int s_sum = Convert.ToInt32(balance / 10000);
                        if (s_sum < Convert.ToInt32(strArrAll[1]))
                        {
                            string phone = dt.Rows[i]["mobile"].ToString();
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            // Rows with a blank mobile are skipped without a log entry. The same
                            // test appears in most handlers.
                            if (phone.Trim() != "")
                            {

                                // This local dt1 hides the settings field inside this block.
                                // strArrAll was taken from the field before this point, so the
                                // settings are unaffected. If this lookup for the card and
                                // threshold returns any row, no message goes out for the card.
                                DataTable dt1 = bllDataOfSqlServer.GetVipStoredAmt(card_id, Convert.ToInt32(strArrAll[1]));
                                if (dt1.Rows.Count == 0)
                                {
                                    string msg = bllDataOfSqlServer.SetParameters(strArrAll[2], phone, "", card_id, 0m, "");
                                    try
                                    {
                                        // For "0" or "2" a text is sent. After a successful send,
                                        // the card is recorded with kind "D" and the same
                                        // threshold given to the lookup above, and then the log
                                        // entry is written. For "1" or "2" the Wx record is
                                        // written with the same arguments whether or not a text
                                        // went out, so "2" does both.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2") 
                                        {
                                            string requestNo = string.Empty;
                                            //新的发送方式
                                            var sent = sendMessage.SendMessageByJxt(msg, phone, out requestNo);
                                            if (sent)
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "D", Convert.ToInt32(strArrAll[1]));
                                                bllDataOfSqlServer.InsertLog(msg + Ended, phone, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else { ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + requestNo); }
                                        }
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "D", Convert.ToInt32(strArrAll[1]));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
            }

        }

        /// <summary>
        /// 发送会员消费短信
        /// </summary>
        protected virtual void SendMessageOfMemberConsumption()
        {
            try
            {
                DataTable dt = new DataTable();
                // consumer_auto is read as flag/amount/template.
                string allMos = dt1.Rows[0]["consumer_auto"].ToString();//会员消费满自动发送内容
                string[] strArrAll = allMos.Split('/');
                // True only when vip_sale_single is exactly "1". It decides whether
                // Eshop5UpdateSaleFlag runs after a successful send.
                bool flag = dt1.Rows[0]["vip_sale_single"].ToString() == "1" ? true : false;
                // The handler is skipped entirely when SendType is "1", so this notice has no Wx
                // record. Any value other than "0", "1" or "2" passes this test but fails the
                // inner one and sends nothing.
                if (strArrAll[0].Equals("1") && GlobalVar.SendType != "1")//0不发送 1发送
                {

                    // The amount is parsed as a decimal, so "1/99.5/text" works here. The handlers
                    // that use Convert.ToInt32 throw FormatException on a value like that.
                    dt = bllDataOfSqlServer.GetVipConsumption(Convert.ToDecimal(strArrAll[1]), saveStartSendTime.ToString(), saveEndSendTime.ToString());

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();//手机号码
                        if (phone.Trim() != "")
                        {
                            string No = dt.Rows[i]["flow_no"].ToString();//流水号
                            string card_id = dt.Rows[i]["card_id"].ToString();//卡号
                            string msg = bllDataOfSqlServer.SetParameters(strArrAll[2], phone, No, card_id, 0m, "");

                            try
                            {
                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                {
                                    string requestNo = string.Empty;
                                    //新的发送方式
                                    if (sendMessage.SendMessageByJxt(msg, phone, out requestNo))
                                    {
                                        if (flag)//销售单审核时参与会员卡优惠
                                        {
                                            // After a successful send there are up to three
                                            // writes: the sale flag when flag is set,
                                            // UpdateMessFlag for the card and flow_id, and the
                                            // log. If one throws, the later ones are skipped, the
                                            // per-row catch logs it and the loop moves on to the
                                            // next row.
                                            bllDataOfSqlServer.Eshop5UpdateSaleFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString());
                                        }
                                        bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                        bllDataOfSqlServer.InsertLog(msg + Ended, phone, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else { ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + requestNo); }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送会员生日短信
        /// </summary>
        protected virtual void SendMessageOfMemberBirthday()
        {

            try
            {
                DataTable dt = new DataTable();
                string allMos2 = dt1.Rows[0]["vip"].ToString();//会员生日前X天
                string[] strArrAll2 = allMos2.Split('/');
                if (strArrAll2[0].Equals("1"))
                {
                    // This window comes from the time_Start and time_end settings, not from the
                    // constructor's window. Convert.ToDateTime on a time-only string gives today's
                    // date at that time.
                    string time_Start = dt1.Rows[0]["time_Start"].ToString();
                    string time_end = dt1.Rows[0]["time_end"].ToString();
                    DateTime timeNow_Start = Convert.ToDateTime(time_Start);//定时发送开始时间
                    DateTime timeNow_end = Convert.ToDateTime(time_end);//定时发送结束时间
                    DateTime timeNow = DateTime.Now;//现在的时间
                    // Both comparisons are strict, so nothing is sent at exactly the start or end
                    // time. Example with 09:00 to 18:00: 09:00:00 is outside the window and
                    // 09:00:01 is inside it.
                    if (DateTime.Compare(timeNow_Start, timeNow) < 0 && DateTime.Compare(timeNow_end, timeNow) > 0)
                    {
                        //并且数据库中这几天没有发送过这个类型的就发送
                        dt = bllDataOfSqlServer.GetVipBirthdayList(Convert.ToInt32(strArrAll2[1]));

                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            string phone = dt.Rows[i]["mobile"].ToString();
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            if (phone.Trim() != "")
                            {
                                // The message is built before the year check below, so
                                // SetParameters runs even for cards that the check rejects.
                                string msg = bllDataOfSqlServer.SetParameters(strArrAll2[2], phone, "", card_id, 0m, "");

                                // Only a true return for this card and the current year, passed as
                                // text, lets the send go ahead.
                                if (bllDataOfSqlServer.GetVipBirthdaySendYear(card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string requestNo = string.Empty;
                                            //新的发送方式
                                            if (sendMessage.SendMessageByJxt(msg, phone, out requestNo))
                                            {
                                                // Both birthday handlers use this insert with the
                                                // year. The only difference is the kind code: "7"
                                                // here and "B" in the baby handler.
                                                bllDataOfSqlServer.Eshop5InsertNewVipBirthday(card_id, DateTime.Now.Year.ToString(), "7");
                                                bllDataOfSqlServer.InsertLog(msg + Ended, phone, "会员生日前自动发送", dt.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else { ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + requestNo); }
                                        }
                                        // The Wx birthday record is written for "1" or "2" whether
                                        // or not the text above succeeded.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(card_id, DateTime.Now.Year.ToString(), "7");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + ex.ToString());
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
            }


        }

        /// <summary>
        /// 发送会员宝宝生日短信
        /// </summary>
        protected virtual void SendMessageOfBabyBirthday()
        {

            try
            {
                DataTable dt = new DataTable();
                // Follows the same flow as the member birthday handler, with the vipbabybirthday
                // setting, the same time_Start and time_end window, and the baby list and year
                // check.
                string allMos2 = dt1.Rows[0]["vipbabybirthday"].ToString();//会员宝宝生日前X天
                string[] strArrAll2 = allMos2.Split('/');
                if (strArrAll2[0].Equals("1"))
                {
                    string time_Start = dt1.Rows[0]["time_Start"].ToString();
                    string time_end = dt1.Rows[0]["time_end"].ToString();
                    DateTime timeNow_Start = Convert.ToDateTime(time_Start);//定时发送开始时间
                    DateTime timeNow_end = Convert.ToDateTime(time_end);//定时发送结束时间
                    DateTime timeNow = DateTime.Now;//现在的时间
                    if (DateTime.Compare(timeNow_Start, timeNow) < 0 && DateTime.Compare(timeNow_end, timeNow) > 0)
                    {
                        //并且数据库中这几天没有发送过这个类型的就发送
                        dt = bllDataOfSqlServer.GetBabyBirthdayList(Convert.ToInt32(strArrAll2[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            string phone = dt.Rows[i]["mobile"].ToString();
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            if (phone.Trim() != "")
                            {
                                string msg = bllDataOfSqlServer.SetParameters(strArrAll2[2], phone, "", card_id, 0m, "");

                                // The message is already built at this point. A false return skips
                                // both the text and the Wx record for this card.
                                if (bllDataOfSqlServer.GetBabyBirthdaySendYear(card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string requestNo = string.Empty;
                                            //新的发送方式
                                            if (sendMessage.SendMessageByJxt(msg, phone, out requestNo))
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewVipBirthday(card_id, DateTime.Now.Year.ToString(), "B");
                                                bllDataOfSqlServer.InsertLog(msg + Ended, phone, "宝宝生日前自动发送", dt.Rows[i]["vip_name"].ToString());
                                            }
                                            else { ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + requestNo); }
                                        }
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(card_id, DateTime.Now.Year.ToString(), "B");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + ex.ToString());
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
            }


        }

        /// <summary>
        /// 发送会员累计积分短信
        /// </summary>
        protected virtual void SendMessageOfMemberCumulativeIntegral()
        {
            try
            {
                DataTable dt = new DataTable();
                // acc_num is read as flag/score/template.
                string allMos = dt1.Rows[0]["acc_num"].ToString();//会员累积积分达到*分自动发送
                string[] strArrAll = allMos.Split('/');
                if (strArrAll[0].Equals("1"))
                {
                    //根据判定条件求出数据表
                    //数据表在其他通知发送当中需要 重新书写
                    dt = bllDataOfSqlServer.GetCumulativeIntegral(Convert.ToInt32(strArrAll[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        if (phone.Trim() != "")
                        {
                            // Here too a local dt1 hides the settings field. Unlike the
                            // stored-value handler, the message is built before the row-count
                            // check, so SetParameters runs for every card with a mobile, including
                            // those that are then skipped.
                            DataTable dt1 = bllDataOfSqlServer.GetVipSendScore(card_id, Convert.ToInt32(strArrAll[1]));
                            string msg = bllDataOfSqlServer.SetParameters(strArrAll[2], phone, "", card_id, 0m, "");
                            if (dt1.Rows.Count == 0)
                            {
                                try
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string requestNo = string.Empty;
                                        //新的发送方式
                                        if (sendMessage.SendMessageByJxt(msg, phone, out requestNo))
                                        {
                                            // Recorded with kind "J" and the score threshold, the
                                            // same pair given to GetVipSendScore above.
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "J", Convert.ToInt32(strArrAll[1]));
                                            bllDataOfSqlServer.InsertLog(msg + Ended, phone, "会员积分满自动发送", dt.Rows[i]["vip_name"].ToString(), card_id);
                                        }
                                        else { ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + requestNo); }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "J", Convert.ToInt32(strArrAll[1]));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送会员剩余积分变化
        /// </summary>
        protected virtual void SendMessageOfMemberResidualIntegral()
        {
            try
            {
                DataTable dt = new DataTable();
                // remainderIntegral is read as flag/threshold/template.
                string allMos = dt1.Rows[0]["remainderIntegral"].ToString();//会员剩余积分变化
                string[] strArrAll = allMos.Split('/');
                if (strArrAll[0].Equals("1"))
                {
                    // The threshold goes only to this query. The per-card check and the records
                    // use each row's own RemainderIntegral value instead.
                    dt = bllDataOfSqlServer.GetRemainderIntegral(Convert.ToInt32(strArrAll[1]));

                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();

                        if (phone.Trim() != "")
                        {
                            // A false result lets the message go out. Convert.ToInt32 rounds a
                            // fractional value to even: 1234.5 becomes 1234 and 1235.5 becomes
                            // 1236.
                            bool success = bllDataOfSqlServer.IsSendRemainderIntegralMessage(card_id, Convert.ToInt32(dt.Rows[i]["RemainderIntegral"]));
                            string message = bllDataOfSqlServer.SetParameters(strArrAll[2], phone, "", card_id, 0m, "");

                            if (!success)
                            {
                                try
                                {
                                    int serial_no = 0;

                                    // The same value is reached again through decimal.Parse of its
                                    // text, which uses the current culture. The result is the
                                    // number recorded with kind "R" by both inserts below.
                                    serial_no = Convert.ToInt32(decimal.Parse(dt.Rows[i]["RemainderIntegral"].ToString()));//剩余积分判断
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string requestNo = string.Empty;
                                        //新的发送方式
                                        if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "R", serial_no);
                                            // The log entry here is the message alone, without
                                            // Ended appended.
                                            bllDataOfSqlServer.InsertLog(message, phone, "会员剩余积分满自动发送", dt.Rows[i]["vip_name"].ToString(), card_id);
                                        }
                                        else { ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + phone + "会员剩余积分短信失败！"); }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "R", serial_no);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
            }



        }

        /// <summary>
        /// 发送会员使用积分兑换消费时短信
        /// </summary>
        protected virtual void SendMessageOfMemberUseIntegral()
        {
            try
            {
                DataTable dt = new DataTable();
                string allMos1 = dt1.Rows[0]["vip_giv3"].ToString();//会员使用积分兑换消费时自动发送
                string[] strArrAll1 = allMos1.Split('/');
                // Skipped when SendType is "1". There is no inner "0"/"2" test, so any other
                // SendType value still sends.
                if (strArrAll1[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    // GetVipGift takes no threshold. Only parts 0 and 1 of vip_giv3 are read, and
                    // part 1 is the template.
                    dt = bllDataOfSqlServer.GetVipGift();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        if (phone.Trim() != "")
                        {
                            decimal jifen = 0;
                            // An unparsable giv_acc_num gives 0. This handler is the only one that
                            // passes a non-zero amount to SetParameters.
                            decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out jifen);
                            string message = bllDataOfSqlServer.SetParameters(strArrAll1[1], phone, "", card_id, jifen, "");
                            try
                            {

                                #region 新的发送方式
                                string requestNo = string.Empty;
                                if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                {
                                    // After a successful send, UpdateMessFlag marks the card and
                                    // flow_id, as in the consumption and new-card handlers.
                                    bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                    bllDataOfSqlServer.InsertLog(message + Ended, phone, "积分兑换自动发送", dt.Rows[i]["vip_name"].ToString());
                                }
                                else { ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + requestNo); }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【积分兑换】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送会员储值卡消费短信
        /// </summary>
        protected virtual void SendMessageOfSaveCardConsume()
        {

            try
            {
                DataTable dt = new DataTable();
                // savecard_pay is read as flag/template. The rows come from GetCardPay for the
                // constructor's window, passed as text.
                string allMos = dt1.Rows[0]["savecard_pay"].ToString();//会员储值卡消费时自动发送
                string[] strArrAll = allMos.Split('/');
                if (strArrAll[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    dt = bllDataOfSqlServer.GetCardPay(saveStartSendTime.ToString(), saveEndSendTime.ToString());

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();//手机号码
                        string No = dt.Rows[i]["flow_no"].ToString();//流水号
                        string flow_id = dt.Rows[i]["flow_id"].ToString();//序列号flow_id
                        if (phone.Trim() != "")
                        {
                            string card_id = dt.Rows[i]["card_id"].ToString();//卡号
                            // This is the only handler that passes flow_id as the last argument to
                            // SetParameters. A null or empty result skips the row without a send
                            // or a log entry.
                            string message = bllDataOfSqlServer.SetParameters(strArrAll[1], phone, No, card_id, 0m, flow_id);
                            if (!string.IsNullOrEmpty(message))
                            {
                                try
                                {
                                    string requestNo = string.Empty;
                                    //新的发送方式
                                    if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                    {
                                        // The third argument is true only when SendType is "2".
                                        // The send itself runs for every SendType except "1".
                                        bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                        bllDataOfSqlServer.InsertLog(message + Ended, phone, "储值卡付款自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else { ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + requestNo); }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + ex.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送会员储值卡充值短信
        /// </summary>
        protected virtual void SendMessageOfRechargeSaveCard()
        {

            try
            {
                DataTable dt = new DataTable();
                // card_save is read as flag/template, and the rows come from GetCardSave for the
                // constructor's window.
                string allMos = dt1.Rows[0]["card_save"].ToString();//会员充值储值卡时自动发送
                string[] strArrAll = allMos.Split('/');
                if (strArrAll[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    dt = bllDataOfSqlServer.GetCardSave(saveStartSendTime.ToString(), saveEndSendTime.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string phone = dt.Rows[i]["mobile"].ToString();//手机号码
                        string card_id = dt.Rows[i]["card_id"].ToString();//卡号
                        string No = dt.Rows[i]["flow_no"].ToString();//流水号
                        if (phone.Trim() != "")
                        {
                            string message = bllDataOfSqlServer.SetParameters(strArrAll[1], phone, No, card_id, 0m, "");//储值时卡余额变动
                            try
                            {
                                string requestNo = string.Empty;
                                //新的发送方式
                                if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                {
                                    // Keyed by flow_id, while the card-payment handler updates by
                                    // flow_no. The third argument is true only for SendType "2".
                                    bllDataOfSqlServer.Eshop5UpdateSaveFlow_id(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), GlobalVar.SendType == "2");
                                    bllDataOfSqlServer.InsertLog(message + Ended, phone, "储值卡充值自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else { ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + requestNo); }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送会员新发卡短信
        /// </summary>
        protected virtual void SendMessageOfSendNewMemberCard()
        {

            try
            {
                DataTable dt = new DataTable();
                // vip_new is read as flag/template. GetVipNewCard takes no window, so the window
                // is applied in code below.
                string allMos1 = dt1.Rows[0]["vip_new"].ToString();//新办会员发卡发自动发送
                string[] strArrAll1 = allMos1.Split('/');
                if (strArrAll1[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    dt = bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A DBNull oper_date makes Convert.ToDateTime throw here. The outer catch
                        // then ends the loop for all remaining rows.
                        DateTime operateTime = Convert.ToDateTime(dt.Rows[i]["oper_date"]);

                        // The check is inclusive at both ends. With 08:00 to 20:00, a card at
                        // 20:00:00 is sent and one at 20:00:01 is skipped. A card from an earlier
                        // day falls before the start and is skipped.
                        if (operateTime < saveStartSendTime || operateTime > saveEndSendTime)
                        {
                            continue;
                        }

                        string phone = dt.Rows[i]["mobile"].ToString();//手机号码

                        string card_id = dt.Rows[i]["card_id"].ToString();//卡号
                        if (phone.Trim() != "")
                        {

                            string message = bllDataOfSqlServer.SetParameters(strArrAll1[1], phone, "", card_id, 0m, "");
                            try
                            {
                                string requestNo = string.Empty;
                                //新的发送方式
                                if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                {
                                    bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                    bllDataOfSqlServer.InsertLog(message + Ended, phone, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else { ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + requestNo); }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送会员到期积分短信
        /// </summary>
        protected virtual void SendMessageOfVipBonusPoints()
        {
            try
            {
                // vip_bonus_points is read as flag/template. Part 1 goes to the service as the raw
                // template, without passing through SetParameters here.
                string GiftGrant = dt1.Rows[0]["vip_bonus_points"].ToString();
                string[] str = GiftGrant.Split('/');
                if (str[0].Equals("1"))
                {
                    string message = str[1];

                    bool IsError = false;

                    // The service receives the window and Ended directly, and all per-member work
                    // and error handling for this notice happen inside it. IsError is passed by
                    // reference.
                    sendMessageService.VipBonusPointsSendMessage(1, message, saveStartSendTime, saveEndSendTime, this.Ended, ref IsError);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分奖励】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送发送礼券短信
        /// </summary>
        protected virtual void SendMessageOfSendCoupons()
        {
            try
            {
                DataTable dt = new DataTable();
                // gift_grant is read as flag/template.
                string GiftGrant = dt1.Rows[0]["gift_grant"].ToString();//发送礼券
                string[] str = GiftGrant.Split('/');
                if (str[0].Equals("1"))
                {

                    dt = bllDataOfSqlServer.GetGiftGrantDataList();
                    // A null table skips the pass. Every row of a non-null table is processed, and
                    // the template is filled by SetParameters before the check below.
                    if (dt != null)
                    {
                        string phone, card_id, giftcert_no, message, gift_kind;
                        foreach (DataRow dr in dt.Rows)
                        {
                            phone = dr["mobile"].ToString();
                            card_id = dr["card_id"].ToString();
                            giftcert_no = dr["giftcert_no"].ToString();
                            message = bllDataOfSqlServer.SetParameters(str[1], phone, "", card_id, 0m, "");
                            gift_kind = dr["gift_kind"].ToString();
                            //检测数据库当中是否已经发送过相同礼券卡号的信息
                            if (bllDataOfSqlServer.GetGiftGrantFromMess(card_id, giftcert_no))
                            {
                                //若有变量信息则替换
                                if (message.Contains("#giftcert_no"))
                                {
                                    // Replace swaps every occurrence of the placeholder. These swaps
                                    // run after SetParameters has filled in its own fields.
                                    message = message.Replace("#giftcert_no", dr["giftcert_no"].ToString());
                                }
                                if (message.Contains("#gift_money"))
                                {
                                    message = message.Replace("#gift_money", dr["gift_money"].ToString());
                                }
                                if (message.Contains("#gift_begin_date"))
                                {
                                    // A DBNull date becomes an empty string, as in the expiry notice.
                                    message = message.Replace("#gift_begin_date", dr["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (message.Contains("#gift_end_date"))
                                {
                                    message = message.Replace("#gift_end_date", dr["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["end_date"]).ToString("yyyy-MM-dd"));
                                }

                                try
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string requestNo = string.Empty;
                                        //新的发送方式
                                        if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                        {
                                            // After a successful text, the card, certificate
                                            // number and gift_money are recorded, and then the log
                                            // entry is written.
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrant(card_id, dr["giftcert_no"].ToString(), dr["gift_money"].ToString());
                                            bllDataOfSqlServer.InsertLog(message + Ended, phone, "赠送礼券后自动发送", dr["vip_name"].ToString(), card_id);
                                        }
                                        else { ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + requestNo); }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        // The Wx record is written only when gift_kind is "0".
                                        // Other kinds get no Wx record, even with SendType "1" or
                                        // "2".
                                        if (gift_kind == "0")
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantWX(card_id, dr["giftcert_no"].ToString(), dr["gift_money"].ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 发送会员礼券到期短信
        /// </summary>
        protected virtual void SendMessageOfGiftOverdate()
        {
            try
            {
                DataTable dt = new DataTable();
                // gift_overdate is read as flag/days/template. Part 1 is the day count for
                // GetGiftOverdateList.
                string allMos2 = dt1.Rows[0]["gift_overdate"].ToString();//会员礼券还有N天到期
                string[] strArrAll2 = allMos2.Split('/');
                if (strArrAll2[0].Equals("1"))
                {

                    // Unlike the birthday handlers, this window is the constructor's one, with the
                    // same strict comparison at both ends.
                    DateTime timeNow_Start = saveStartSendTime;//定时发送开始时间
                    DateTime timeNow_end = saveEndSendTime;//定时发送结束时间
                    DateTime timeNow = DateTime.Now;//现在的时间

                    if (DateTime.Compare(timeNow_Start, timeNow) < 0 && DateTime.Compare(timeNow_end, timeNow) > 0)
                    {
                        //并且数据库中这几天没有发送过这个类型的就发送
                        dt = bllDataOfSqlServer.GetGiftOverdateList(Convert.ToInt32(strArrAll2[1]));

                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            string phone = dt.Rows[i]["mobile"].ToString();
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            string giftcert_no = dt.Rows[i]["giftcert_no"].ToString();
                            string gift_kind = dt.Rows[i]["gift_kind"].ToString();
                            if (phone.Trim() != "")
                            {
                                // Six placeholders are filled from the row after SetParameters. A
                                // DBNull begin_date or end_date puts an empty string where its
                                // placeholder was.
                                string message = bllDataOfSqlServer.SetParameters(strArrAll2[2], phone, "", card_id, 0m, "");
                                //若有变量信息则替换
                                if (message.Contains("#giftcert_no"))
                                {
                                    message = message.Replace("#giftcert_no", dt.Rows[i]["giftcert_no"].ToString());
                                }
                                if (message.Contains("#gift_money"))
                                {
                                    message = message.Replace("#gift_money", dt.Rows[i]["gift_money"].ToString());
                                }
                                if (message.Contains("#gift_begin_date"))
                                {
                                    message = message.Replace("#gift_begin_date", dt.Rows[i]["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dt.Rows[i]["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (message.Contains("#gift_end_date"))
                                {
                                    message = message.Replace("#gift_end_date", dt.Rows[i]["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dt.Rows[i]["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (message.Contains("#gift_type"))
                                {
                                    message = message.Replace("#gift_type", dt.Rows[i]["cert_type"].ToString());
                                }
                                if (message.Contains("#gift_memo"))
                                {
                                    message = message.Replace("#gift_memo", dt.Rows[i]["gift_memo"].ToString());
                                }


                                // The swaps above run for every row with a mobile, but only a true
                                // return here for the card and certificate leads to a send.
                                if (bllDataOfSqlServer.GetVipGift_Overdate(card_id, giftcert_no))
                                {
                                    try
                                    {
                                        //并且不属于只发送微信提醒的会员
                                        if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(card_id)))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string requestNo = string.Empty;
                                                //新的发送方式
                                                if (sendMessage.SendMessageByJxt(message, phone, out requestNo))
                                                {
                                                    // After a successful text, the gift is recorded with
                                                    // kind "T", the certificate and gift_money. The Wx
                                                    // insert below uses the same kind.
                                                    bllDataOfSqlServer.Eshop5InsertNewGift_Overdate(card_id, giftcert_no, "T", dt.Rows[i]["gift_money"].ToString());
                                                    bllDataOfSqlServer.InsertLog(message + Ended, phone, "会员礼券还有N天到期", dt.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else { ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + requestNo); }
                                            }
                                        }
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            if (gift_kind == "0")
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewGift_OverdateWX(card_id, giftcert_no, "T", dt.Rows[i]["gift_money"].ToString());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex.ToString());
            }
        }
        /// <summary>
        /// 发送决策者短信
        /// </summary>
        protected virtual void SendMessageOfDecisionMaker()
        {
            // There is no try/catch here, so an exception from the service reaches the caller of
            // StartSendMessageOfDecisionMaker.
            shop5SendMessageService.ToDecisionMakerSendMessage();
        }
        #endregion
    }
}
