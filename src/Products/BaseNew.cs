/*
 * Builds automatic member notices for one product from a single settings row and sends them by SMS
 * through SendMessageByJxt, recording each sent notice so later passes can skip it. The
 * constructor loads the settings row into dt1, fixes today's send window from it and builds the
 * Ended signature. Each send method then reads its own slash-separated setting, queries candidate
 * rows through SendMessingeBLL, fills a template with SetParameters, sends the text and writes its
 * sent-record and log entry. StartSendMessage chains all thirteen send methods into one delegate
 * and runs them in order; the decision-maker push is started separately and goes through the Shop5
 * service. Where a kind tests GlobalVar.SendType for each channel, "0" and "2" send SMS and "1"
 * and "2" write the records from the methods ending in Wx. Several kinds instead skip only "1",
 * and the waiting queue runs only on "0".
 */
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.BusinessService.Shop5;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using System;
using System.Data;


namespace EVMETOR.AutoMess.Products
{
    /// <summary>
    /// Derived classes can override any send method, since all of them are protected virtual. The
    /// constructor already queries the database, so creating an instance needs a reachable data
    /// source.
    /// </summary>
    public class BaseNew
    {
        /// <summary>
        /// Built from the product in the constructor; every query, sent-record write and log insert
        /// in this class goes through it.
        /// </summary>
        private SendMessingeBLL bllDataOfSqlServer;
        /// <summary>
        /// Used only by the decision-maker push.
        /// </summary>
        private IShop5SendMessageService shop5SendMessageService;
        /// <summary>
        /// Start of the send window: today's date with the configured time of day, fixed when the
        /// instance is built. Together with saveEndSendTime it bounds the consumption, card-pay and
        /// card-recharge queries, the new-card filter and the gift-expiry gate.
        /// </summary>
        private DateTime saveStartSendTime;
        private DateTime saveEndSendTime;
        /// <summary>
        /// Filled by StartSendMessage.
        /// </summary>
        private SendMessageDelegate send;
        private ProductDataInfo ProductModel;
        /// <summary>
        /// One sender instance is shared by every send method.
        /// </summary>
        private SendMessage sendMessage = new SendMessage();
        /// <summary>
        /// Settings row read once by the constructor. Every send method reads its own
        /// slash-separated setting from Rows[0], so setting changes made later are seen only by a
        /// new instance.
        /// </summary>
        private DataTable dt1 = new DataTable();

        /// <summary>
        /// Loads the settings, then derives the send window and the Ended signature. If either
        /// settings query returns no rows, Rows[0] throws and the constructor fails with that
        /// exception.
        /// </summary>
        public BaseNew(ProductDataInfo p)
        {
            this.ProductModel = p;
            this.bllDataOfSqlServer = new SendMessingeBLL(p);
            this.shop5SendMessageService = new Shop5SendMessageNewService(p);
            // Both values are assigned here; callers can overwrite them later through the public
            // setters.
            this.DbLogin = "db_user";
            this.DbPassword = "<db-password>";

            // Kept in dt1 for the send methods as well, not only for the time setting read below.
            dt1 = this.bllDataOfSqlServer.GetMessageInfoAuto();
            // The setting holds "start/end" times. A value with no '/' has no end.
            string[] timestr = dt1.Rows[0]["saleSMS_sendTitem"].ToString().Split('/');
            string start = timestr[0];
            string end = timestr.Length > 1 ? timestr[1] : string.Empty;

            // If either side is empty, both sides are replaced. A one-sided setting such as
            // "08:00:00/" splits into "08:00:00" and "", so it gives the whole day rather than a
            // half-open window.
            if (string.IsNullOrEmpty(start) || string.IsNullOrEmpty(end))
            {
                // The "yyy" year pattern writes at least three digits, so current years come out
                // with four digits and the string parses back as a full date.
                start = DateTime.Now.ToString("yyy-MM-dd ") + "00:00:00";
                end = DateTime.Now.ToString("yyy-MM-dd ") + "23:59:59";
            }

            // Convert.ToDateTime throws on a setting that is neither a date nor a time, and that
            // exception leaves the constructor.
            this.saveStartSendTime = Convert.ToDateTime(start);
            this.saveEndSendTime = Convert.ToDateTime(end);

            DateTime dt = DateTime.Now;
            // Only the time of day is kept from the setting, and the date is forced to today. A
            // value such as "08:00:00/21:30:00" becomes today 08:00:00 to today 21:30:00, whatever
            // date the text carried. An end earlier than the start leaves an empty window. Because
            // the window is fixed at construction, an instance kept past midnight still uses the
            // day it was built.
            saveStartSendTime = new DateTime(dt.Year, dt.Month, dt.Day, saveStartSendTime.Hour, saveStartSendTime.Minute, saveStartSendTime.Second);
            saveEndSendTime = new DateTime(dt.Year, dt.Month, dt.Day, saveEndSendTime.Hour, saveEndSendTime.Minute, saveEndSendTime.Second);
            // A second settings query; only its first row's signature name is used.
            var templatetable = this.bllDataOfSqlServer.GetMessageInfo();
            // Ended stays empty when the name is empty; otherwise the name is wrapped in 【】, so
            // "Shop" gives "【Shop】". It is appended to the content written to the log, not to the
            // text that is sent.
            Ended = string.IsNullOrEmpty(templatetable.Rows[0]["link_net_messname"].ToString()) ? templatetable.Rows[0]["link_net_messname"].ToString() : "【" + templatetable.Rows[0]["link_net_messname"].ToString() + "】";
        }

        /// <summary>
        /// Runs the waiting queue and then every notice kind in turn through one multicast delegate, in the order the methods
        /// are added. Each method catches and logs its own exceptions, so one failing kind does not
        /// stop the methods added after it.
        /// </summary>
        public void StartSendMessage()
        {
            // Assigning with = instead of += starts a fresh invocation list, so calling this
            // method again does not queue each send method twice.
            this.send = new SendMessageDelegate(SendMessageOfWaitForSend);
            this.send += new SendMessageDelegate(SendMessageOfGiftOverdate);
            this.send += new SendMessageDelegate(SendMessageOfSaveCardIsLow);
            this.send += new SendMessageDelegate(SendMessageOfBabyBirthday);
            this.send += new SendMessageDelegate(SendMessageOfMemberBirthday);
            this.send += new SendMessageDelegate(SendMessageOfMemberConsumption);
            this.send += new SendMessageDelegate(SendMessageOfMemberCumulativeIntegral);
            this.send += new SendMessageDelegate(SendMessageOfMemberResidualIntegral);
            this.send += new SendMessageDelegate(SendMessageOfMemberUseIntegral);
            this.send += new SendMessageDelegate(SendMessageOfRechargeSaveCard);
            this.send += new SendMessageDelegate(SendMessageOfSaveCardConsume);
            this.send += new SendMessageDelegate(SendMessageOfSendCoupons);
            this.send += new SendMessageDelegate(SendMessageOfSendNewMemberCard);
            // The chained methods run one after another on the calling thread, so this call
            // returns only after the last kind has finished.
            send();
        }

        /// <summary>
        /// The decision-maker push is not part of the chain in StartSendMessage and must be started
        /// on its own.
        /// </summary>
        public void StartSendMessageOfDecisionMaker()
        {
            SendMessageOfDecisionMaker();
        }

        public string ProductName { get; protected set; }
        public string ProductCode { get; protected set; }
        public string ProductGuid { get; protected set; }
        public string ProductRegPath { get; protected set; }

        /// <summary>
        /// win20数据库的用户名
        /// </summary>
        public string DbLogin { get; set; }
        /// <summary>
        /// win20数据库的密码
        /// </summary>
        public string DbPassword { get; set; }

        /// <summary>
        /// win20数据库的端口号
        /// </summary>
        public int DbServerPort { get; set; }
        public string DbServerName { get; set; }
        public string DbDataBase { get; set; }
        /// <summary>
        /// The send methods here branch on GlobalVar.SendType, not on this property.
        /// </summary>
        public ESendMessageType SendType { get; set; }

        public bool IsSendDecisionMessage { get; set; }

        /// <summary>
        /// Set by the constructor from the second settings query.
        /// </summary>
        public string Ended { get; set; }

        /// <summary>
        /// Lets derived classes send through the shared sender instance; its result and
        /// errorMessage are passed straight back.
        /// </summary>
        protected bool SendSmsMessage(string content, string tel, out string errorMessage)
        {
            return sendMessage.SendMessageByJxt(content, tel, out errorMessage);
        }
        #region 待发送的短信

        //待发发送的短信
        protected virtual void SendMessageOfWaitForSend()
        {
            // The waiting queue is not bound to a settings flag; it depends only on the send type.
            try
            {
                // The queue is worked only when SendType is "0". With "1" or "2" its rows stay
                // waiting.
                if (GlobalVar.SendType == "0")
                {
                    var dt = new DataTable();
                    dt = bllDataOfSqlServer.GetWaitForSendFlow();

                    foreach (DataRow r in dt.Rows)
                    {
                        string smsServerIp = "";
                        string mobile = r["mobile"].ToString();
                        string content = r["mess"].ToString();
                        // The direct cast needs the flow_id column to hold a decimal. Any other
                        // type throws here, before the per-row try, and the outer catch then ends
                        // the whole queue pass.
                        decimal flowid = (decimal)r["flow_id"];

                        try
                        {
                            string err = string.Empty;
                            // 发送短信成功后数据更新~
                            if (sendMessage.SendMessageByJxt(content, mobile,out err))
                            {
                                // Only a successful send flags the row. A failed send keeps the
                                // row unsent, and the text in err is not logged.
                                bllDataOfSqlServer.UpdateSendFlag(flowid);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + smsServerIp + "】：" + ex.Message);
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
        /// Warns members whose stored-value card balance is under the configured threshold. The
        /// threshold is passed to GetVipSaveScore and is also compared again here after the balance
        /// is converted to whole units.
        /// </summary>
        protected virtual void SendMessageOfSaveCardIsLow()
        { 
            try
            {
                var dt = new DataTable();
                // card_little is read as "flag/threshold/template"; a value with fewer parts makes
                // the index access below throw into the outer catch.
                string savecard_little = dt1.Rows[0]["card_little"].ToString();
                string[] vipsavescore = savecard_little.Split(new char[] { '/' });
                //判断是否发送储值卡余额不足的提醒内容
                if (vipsavescore[0].Equals("1"))
                {
                    // A threshold that is not an integer makes Convert.ToInt32 throw. The outer
                    // catch logs it, and this kind sends nothing on this pass.
                    dt = bllDataOfSqlServer.GetVipSaveScore(Convert.ToInt32(vipsavescore[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        decimal balance = 0;
                        int savemoney = 0;
                        // Stored amounts are kept in different units depending on the product. For
                        // eShopFS the column is plain and is divided by 100, so 12345 becomes
                        // 123. For other products it is decrypted first and divided by 10000.
                        // Convert.ToInt32 rounds half to even.
                        if (ProductModel.ProductId == (int)EProducts.eShopFS)
                        {
                            // If parsing or decryption yields no number, TryParse leaves balance at 0.
                            // The balance then reads as 0 and falls under any positive threshold.
                            decimal.TryParse(dt.Rows[i]["residual_amt"].ToString(), out balance);
                            savemoney = Convert.ToInt32(balance / 100);
                        }
                        else
                        {
                            decimal.TryParse(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()), out balance);
                            savemoney = Convert.ToInt32(balance / 10000);
                        }

                        // Example: with threshold 50 and an eShopFS balance of 4950, the division
                        // gives 49.5, which rounds to 50. Since 50 < 50 is false, no notice is
                        // sent. A balance of 4940 gives 49 and is sent.
                        if (savemoney < Convert.ToInt32(vipsavescore[1]))
                        {
                            //获取接收发送短信的手机号码
                            var mobile = dt.Rows[i]["mobile"].ToString();

                            //获取卡号
                            string cardid = dt.Rows[i]["card_id"].ToString();

                            //如果接收短信的手机号码不为空则执行以下代码
                            if (mobile.Trim() != "")
                            {
                                //当天是否有发送历史，如果没有，则发送短信，有，则不发送短信
                                var templatetable = bllDataOfSqlServer.GetVipStoredAmt(cardid,Convert.ToInt32(vipsavescore[1]));
                                if (templatetable.Rows.Count == 0)
                                {
                                    //绑定短信文本模板
                                    var messcontent = bllDataOfSqlServer.SetParameters(vipsavescore[2], mobile, "", cardid, 0, "");
                                    try
                                    {
                                        // With "2" the SMS is sent, and the Wx record below is
                                        // still written when the send only returns false. With "1"
                                        // only the Wx record is written and nothing is sent from
                                        // here.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType=="2")
                                        {
                                            string msg = string.Empty;
                                            // 向联建通发送短信的地址
                                            bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile, out msg);
                                            // 发送短信成功后数据更新~
                                            if (isSended)
                                            {
                                                //插入已发送的记录
                                                bllDataOfSqlServer.Eshop5InsertNewVipScore(cardid, "D", Convert.ToInt32(vipsavescore[1]));
                                                //插入到日志表
                                                bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "储值卡余额提醒" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardid);
                                            }
                                            else
                                            {
                                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + msg);
                                            }
                                        }
                                        // An exception in the SMS step jumps to the catch, so with
                                        // "2" it also skips this Wx record.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            //插入已发送的记录
                                            bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardid, "D", Convert.ToInt32(vipsavescore[1]));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + ex.ToString());
                                    }
                                  
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错："+e.ToString());
            }
        }

        /// <summary>
        /// Notifies members whose sales inside today's window reach the configured amount. Only SMS
        /// is used, and only SMS-side flags are written.
        /// </summary>
        protected virtual void SendMessageOfMemberConsumption()
        {
            try
            {
                var dt = new DataTable();
                // consumer_auto is read as "flag/amount/template". The amount goes to the query as
                // a decimal, so a fractional value such as 99.5 is accepted.
                string messv = dt1.Rows[0]["consumer_auto"].ToString();
                string[] vipmess = messv.Split('/');
                bool hasVipSaleSingle = dt1.Rows[0]["vip_sale_single"].ToString() == "1" ? true : false;
                // With "1" the query is skipped. With any value other than "0" or "2", rows are
                // still read, but the check below sends nothing.
                if (vipmess[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    // The window bounds are passed as text in the current culture's DateTime
                    // format.
                    dt = bllDataOfSqlServer.GetVipConsumption(Convert.ToDecimal(vipmess[1]), saveStartSendTime.ToString(), saveEndSendTime.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //获取接收发送短信的手机号码
                        var mobile = dt.Rows[i]["mobile"].ToString();

                        //如果接收短信的手机号码不为空则执行以下代码
                        if (mobile.Trim() != "")
                        {
                            var tran_id = dt.Rows[i]["flow_no"].ToString();
                            var cardid = dt.Rows[i]["card_id"].ToString();

                            //绑定短信文本模板
                            var messcontent = bllDataOfSqlServer.SetParameters(vipmess[2], mobile, tran_id, cardid);
                            try
                            {
                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                {
                                    string msg = string.Empty;
                                    // 向联建通发送短信的地址
                                    bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                    // 发送短信成功后数据更新~
                                    if (isSended)
                                    {
                                        //根据自动发送单次触发的参数：在服务器(在自动触发发送发送短信)修改为已产生，其他不变
                                        if (hasVipSaleSingle)
                                        {
                                            bllDataOfSqlServer.Eshop5UpdateSaleFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString());
                                        }
                                        // Flags by card id and flow_id, while the sale flag above
                                        // uses flow_no.
                                        bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                        //插入到日志表
                                        bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "会员消费满" + "自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + msg);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + ex.Message);
                            }
                            
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
            }        
        }

        /// <summary>
        /// Sends the member birthday notice at most once per member per year, as decided by
        /// GetVipBirthdaySendYear. It is gated by its own time settings rather than the
        /// constructor's window.
        /// </summary>
        protected virtual void SendMessageOfMemberBirthday()
        {
            try
            {
                var dt = new DataTable();
                // The setting "vip" is read as "flag/number/template". The middle part goes to
                // GetVipBirthdayList as an integer and is the X in the log label.
                string messv = dt1.Rows[0]["vip"].ToString();
                string[] vipmess = messv.Split('/');
                //判断是否发送会员生日的提醒内容
                if (vipmess[0].Equals("1"))
                {
                    // Birthday kinds use the time_Start and time_end settings, not
                    // saveStartSendTime and saveEndSendTime.
                    string start = dt1.Rows[0]["time_Start"].ToString();
                    string end = dt1.Rows[0]["time_end"].ToString();
                    //取得开始时间
                    DateTime dtStart = Convert.ToDateTime(start);
                    //取得结束时间
                    DateTime dtEnd = Convert.ToDateTime(end);
                    DateTime now = DateTime.Now;
                    //如果好发开始时间小于当前时间且结束时间大于当前时间则执行发送操作
                    if (DateTime.Compare(dtStart, now) < 0 && DateTime.Compare(dtEnd, now) > 0)
                    {
                        dt = bllDataOfSqlServer.GetVipBirthdayList(Convert.ToInt32(vipmess[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            //获取接收发送短信的手机号码
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            //获取当前会员对应的卡号
                            string cardid = dt.Rows[i]["card_id"].ToString();

                            //如果接收短信的手机号码不为空则执行以下代码
                            if (mobile.Trim() != "")
                            {
                                //绑定短信文本模板
                                var messcontent = bllDataOfSqlServer.SetParameters(vipmess[2], mobile, "", cardid);
                                //判断当前这个会员当年有没有发送过，如果没有才发送短信，如果有则不发送短信
                                if (bllDataOfSqlServer.GetVipBirthdaySendYear(cardid, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string msg = string.Empty;
                                            // 向联建通发送短信的地址
                                            bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                            // 发送短信成功后数据更新~
                                            if (isSended)
                                            {
                                                //更新会员的生日发送时间
                                                bllDataOfSqlServer.Eshop5InsertNewVipBirthday(cardid, DateTime.Now.Year.ToString(), "7");
                                                //插入到日志表
                                                bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "会员生日前" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardid);
                                            }
                                            else
                                            {
                                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + msg);
                                            }
                                        }
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            //更新会员的生日发送时间
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(cardid, DateTime.Now.Year.ToString(), "7");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString()); 
            }          
        }

        /// <summary>
        /// Same flow as the member birthday notice: the same time_Start/time_end gate, its own
        /// setting vipbabybirthday, its own per-year check and the record code "B".
        /// </summary>
        protected virtual void SendMessageOfBabyBirthday()
        {
            try
            {
                var dt = new DataTable();
                string messv = dt1.Rows[0]["vipbabybirthday"].ToString();
                string[] vipmess = messv.Split('/');
                //判断是否发送宝贝生日的提醒内容
                if (vipmess[0].Equals("1"))
                {
                    string start = dt1.Rows[0]["time_Start"].ToString();
                    string end = dt1.Rows[0]["time_end"].ToString();
                    //取得开始时间
                    DateTime dtStart = Convert.ToDateTime(start);
                    //取得结束时间
                    DateTime dtEnd = Convert.ToDateTime(end);
                    DateTime now = DateTime.Now;
                    //如果好发开始时间小于当前时间且结束时间大于当前时间则执行发送操作
                    if (DateTime.Compare(dtStart, now) < 0 && DateTime.Compare(dtEnd, now) > 0)
                    {
                        dt = bllDataOfSqlServer.GetBabyBirthdayList(Convert.ToInt32(vipmess[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            //获取接收发送短信的手机号码
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            //获取当前会员对应的卡号
                            string cardid = dt.Rows[i]["card_id"].ToString();

                            //如果接收短信的手机号码不为空则执行以下代码
                            if (mobile.Trim() != "")
                            {
                                //绑定短信文本模板
                                var messcontent = bllDataOfSqlServer.SetParameters(vipmess[2], mobile, "", cardid);
                                //判断当前这个会员当年有没有发送过，如果没有才发送短信，如果有则不发送短信
                                if (bllDataOfSqlServer.GetBabyBirthdaySendYear(cardid, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string msg = string.Empty;
                                            // 向联建通发送短信的地址
                                            bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                            // 发送短信成功后数据更新~
                                            if (isSended)
                                            {
                                                //更新会员的生日发送时间
                                                bllDataOfSqlServer.Eshop5InsertNewVipBirthday(cardid, DateTime.Now.Year.ToString(), "B");
                                                //插入到日志表
                                                bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "宝宝生日前" + "自动发送", dt.Rows[i]["vip_name"].ToString());
                                            }
                                            else
                                            {
                                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + msg);
                                            }
                                        }
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            //更新会员的生日发送时间
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(cardid, DateTime.Now.Year.ToString(), "B");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + ex.ToString());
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

        //会员累计积分发送
        protected virtual void SendMessageOfMemberCumulativeIntegral()
        {
            try
            {
                var dt = new DataTable();
                // acc_num is read as "flag/points/template".
                string vipscore = dt1.Rows[0]["acc_num"].ToString();
                string[] vipsavescore = vipscore.Split(new char[] { '/' });
                //判断是否发送累计积分的提示短信
                if (vipsavescore[0].Equals("1"))
                {
                    dt = bllDataOfSqlServer.GetCumulativeIntegral(Convert.ToInt32(vipsavescore[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        //获取接收发送短信的手机号码
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        //获取对应的卡号id
                        string cardid = dt.Rows[i]["card_id"].ToString();

                        //如果接收短信的手机号码不为空则执行以下代码
                        if (mobile.Trim() != "")
                        {
                            //当天是否有发送历史，如果没有，则发送短信，有，则不发送短信
                            var templatetable = bllDataOfSqlServer.GetVipSendScore(cardid,Convert.ToInt32(vipsavescore[1]));
                            //绑定发送的信息
                            var messcontent = bllDataOfSqlServer.SetParameters(vipsavescore[2], mobile, "", cardid, 0, "");

                            if (templatetable.Rows.Count == 0)
                            {
                                try
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string msg = string.Empty;
                                        // 向联建通发送短信的地址
                                        bool isSended =  sendMessage.SendMessageByJxt(messcontent, mobile, out msg);
                                        // 发送短信成功后数据更新~
                                        if (isSended)
                                        {
                                            //插入已发送的记录
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(cardid, "J", Convert.ToInt32(vipsavescore[1]));
                                            //插入到日志表
                                            bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "会员积分满" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardid);
                                        }
                                        else
                                        {
                                            EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + msg);
                                        }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        //插入已发送的记录
                                        bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardid, "J", Convert.ToInt32(vipsavescore[1]));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + ex.Message);
                                }
                                
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
            }
            
        }


        //会员剩余积分短信发送
        protected virtual void SendMessageOfMemberResidualIntegral()
        {
            try
            {
                var dt = new DataTable();
                //取得配置的剩余积分值
                var residual = dt1.Rows[0]["remainderIntegral"];
                //对剩余积分的配置进行分装和转换
                var settingParts = residual.ToString().Split('/');
                if (settingParts[0].Equals("1"))
                {
                    //调用代码取得符合条件的数据
                    dt = bllDataOfSqlServer.GetRemainderIntegral(Convert.ToInt32(settingParts[1]));

                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        //获取接收短信的手机号码
                        var mobile = dt.Rows[i]["mobile"].ToString();
                        //获取对应的卡号ID
                        var cardid = dt.Rows[i]["card_id"].ToString();
                        //如果接收短信的手机号码不为空则执行以下代码
                        if (mobile.Trim() != "")
                        {
                            //判断是否推送过这个消息提醒通知到会员端
                            var isSendRemainderIntegralMessage = bllDataOfSqlServer.IsSendRemainderIntegralMessage(cardid, Convert.ToInt32(dt.Rows[i]["RemainderIntegral"]));
                            //绑定短信发送的文案信息
                            var messcontent = bllDataOfSqlServer.SetParameters(settingParts[2], mobile, "", cardid);
                            //如果在剩余积分的资料存储表中查询不到对应的积分值相符的会员数据，则执行发送操作
                            if (!isSendRemainderIntegralMessage)
                            {
                                try
                                {
                                    int score = 0;
                                    // decimal.Parse followed by Convert.ToInt32 rounds half to
                                    // even, so 120.5 records 120 and 121.5 records 122. A
                                    // non-numeric value throws into the catch below, and the row
                                    // is skipped.
                                    score = Convert.ToInt32(decimal.Parse(dt.Rows[i]["RemainderIntegral"].ToString()));
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string msg = string.Empty;
                                        // 向联建通发送短信的地址
                                        bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                        if (isSended)
                                        {
                                            //记录发送短信记录调用插入代码
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(cardid, "R", score);
                                            //插入到日志表
                                            bllDataOfSqlServer.InsertLog((messcontent).ToString(), mobile, "会员剩余积分满" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardid);

                                        }
                                        else
                                        {
                                            // Failures of this kind go to the separate
                                            // RemainderIntegral log and do not include the
                                            // sender's message.
                                            ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + mobile + "会员剩余积分短信失败！");
                                        }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        //记录发送短信记录调用插入代码
                                        bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardid, "R", score);

                                    }
                                }
                                catch (Exception ex)
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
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


        //冲减积分通知

        protected virtual void SendMessageOfMemberUseIntegral()
        {
            try
            {
                var dt = new DataTable();
                // vip_giv3 is read as "flag/template"; there is no threshold part.
                string vip_giv3 = dt1.Rows[0]["vip_giv3"].ToString();
                string[] vipm = vip_giv3.Split('/');
                if (vipm[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    //获取兑换礼券的相关的数据
                    dt = bllDataOfSqlServer.GetVipGift();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //获取手机号码
                        var mobile = dt.Rows[i]["mobile"].ToString();
                        //获取卡号
                        var cardid = dt.Rows[i]["card_id"].ToString();

                        if (mobile.Trim() != "")
                        {                      
                            //获取本次消费使用的积分数量
                            decimal givenPoints = 0;
                            // A missing or non-numeric giv_acc_num leaves givenPoints at 0, and
                            // the template is then filled with 0 points.
                            Decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out givenPoints);

                            //绑定短信文本模板
                            var messcontent = bllDataOfSqlServer.SetParameters(vipm[1], mobile, "", cardid, givenPoints);
                            try
                            {
                                // There is no SendType test inside, so any value other than "1"
                                // sends SMS here.
                                string msg = string.Empty;
                                // 向联建通发送短信的地址
                                bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                // 发送短信成功后数据更新~
                                if (isSended)
                                {
                                    //更新兑换的积分记录为已发送
                                    bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                    //插入到日志表
                                    bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "积分兑换" + "自动发送", dt.Rows[i]["vip_name"].ToString());
                                }
                                else
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + msg);
                                }
                           }
                            catch(Exception ex)
                            {
                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());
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

        //储值卡付款自动推送
        protected virtual void SendMessageOfSaveCardConsume()
        {
            try
            {
                var dt = new DataTable();
                // savecard_pay is read as "flag/template".
                string saveCardPay = dt1.Rows[0]["savecard_pay"].ToString();
                string[] vipm = saveCardPay.Split('/');
                if (vipm[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    //获取有权限付款的数据集合
                    dt = bllDataOfSqlServer.GetCardPay(saveStartSendTime.ToString(), saveEndSendTime.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //手机号码
                        var mobile = dt.Rows[i]["mobile"].ToString();
                        var tranId = dt.Rows[i]["flow_no"].ToString();
                        var flowId = dt.Rows[i]["flow_id"].ToString();

                        //如果接收短信的手机号码不为空则执行以下代码
                        if (mobile.Trim() != "")
                        {
                            var cardid = dt.Rows[i]["card_id"].ToString();

                            //绑定短信文本模板
                            var messcontent = bllDataOfSqlServer.SetParameters(vipm[1], mobile, tranId, cardid, 0, flowId);
                            // An empty result from SetParameters skips the row with no send and no
                            // log entry.
                            if (!string.IsNullOrEmpty(messcontent))
                            {
                                try
                                {
                                    string msg = string.Empty;
                                    // 向联建通发送短信的地址
                                    bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                    // 发送短信成功后数据更新~
                                    if (isSended)
                                    {
                                        // The last argument is true only for SendType "2". This
                                        // kind and the recharge kind pass the channel choice into
                                        // the update instead of writing a separate Wx record.
                                        bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                        //插入到日志表
                                        bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "储值卡付款" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardid);
                                    }
                                    else
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + msg);
                                    }
                                }
                                catch(Exception ex)
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + ex.ToString());
                                }
                            }
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.ToString());
            }        
        }

        //储值卡充值自动推送
        protected virtual void SendMessageOfRechargeSaveCard()
        {
            try
            {
                var dt = new DataTable();
                // card_save is read as "flag/template".
                string saveCardPay = dt1.Rows[0]["card_save"].ToString();
                string[] vipm = saveCardPay.Split('/');
                if (vipm[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    //获取储值卡充值提醒的数据集合
                    dt = bllDataOfSqlServer.GetCardSave(saveStartSendTime.ToString(), saveEndSendTime.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //手机号码
                        var mobile = dt.Rows[i]["mobile"].ToString();
                        var cardId = dt.Rows[i]["card_id"].ToString();
                        var tranId = dt.Rows[i]["flow_no"].ToString();

                        //如果接收短信的手机号码不为空则执行以下代码
                        if (mobile.Trim() != "")
                        {

                            //绑定短信文本模板
                            var messcontent = bllDataOfSqlServer.SetParameters(vipm[1], mobile, tranId, cardId);
                            try
                            {
                                string msg = string.Empty;
                                // 向联建通发送短信的地址
                                bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                // 发送短信成功后数据更新~
                                if (isSended)
                                {
                                    // Flags by flow_id, whereas the card-pay kind flags by
                                    // flow_no.
                                    bllDataOfSqlServer.Eshop5UpdateSaveFlow_id(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), GlobalVar.SendType == "2");
                                    //插入到日志表
                                    bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "储值卡充值" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                }
                                else
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + msg);
                                }
                            }
                            catch(Exception ex)
                            {
                                EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + ex.ToString());
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
            }
           
        }

        //会员新发卡自动推送
        protected virtual void SendMessageOfSendNewMemberCard()
        {
            try
            {
                var dt = new DataTable();
                // vip_new is read as "flag/template".
                string vipNew = dt1.Rows[0]["vip_new"].ToString();
                string[] vipm = vipNew.Split('/');
                if (vipm[0].Equals("1") && GlobalVar.SendType != "1")
                {
                    //获取新会员办卡数据
                    dt = bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //注册时间
                        var registTime = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        if (registTime >= saveStartSendTime && registTime <= saveEndSendTime)
                        {
                            //手机号
                            var mobile = dt.Rows[i]["mobile"].ToString();
                            var cardId = dt.Rows[i]["card_id"].ToString();

                            if (mobile.Trim() != "")
                            {
                                var messcontent = bllDataOfSqlServer.SetParameters(vipm[1], mobile, "", cardId);
                                try
                                {
                                    string msg = string.Empty;
                                    // 向联建通发送短信的地址
                                    bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                    // 发送短信成功后数据更新~
                                    if (isSended)
                                    {
                                        bllDataOfSqlServer.UpdateMessFlag(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                        //插入到日志表
                                        bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "新办会员" + "自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                    }
                                    else
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + msg);
                                    }
                                }
                                catch(Exception ex)
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + ex.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
            }          
        }

        //礼券发送提醒
        protected virtual void SendMessageOfSendCoupons()
        {
            try
            {
                DataTable dt = new DataTable();
                // gift_grant is read as "flag/template".
                var gift_grant = dt1.Rows[0]["gift_grant"].ToString();
                var settingParts = gift_grant.Split('/');
                if (settingParts[0].Equals("1"))
                {
                    dt = bllDataOfSqlServer.GetGiftGrantDataList();
                    if (dt != null)
                    {
                        // Rows are not skipped for an empty mobile in this kind.
                        foreach (DataRow dr in dt.Rows)
                        {
                            var mobile = dr["mobile"].ToString();
                            var cardId = dr["card_id"].ToString();
                            var giftNo = dr["giftcert_no"].ToString();
                            // The gift tokens below are replaced in the text that SetParameters
                            // returns.
                            var giftContent = bllDataOfSqlServer.SetParameters(settingParts[1], mobile, "", cardId);
                            var giftKind = dr["gift_kind"].ToString();
                            // 判断该礼卷是否已经发送过短信了,如果没有发送过则继续执行
                            if (bllDataOfSqlServer.GetGiftGrantFromMess(cardId, giftNo))
                            {
                                // Replace changes every occurrence of a token. A DBNull value for
                                // the number or the money becomes an empty string through
                                // ToString.
                                if (giftContent.Contains("#giftcert_no"))
                                {
                                    giftContent = giftContent.Replace("#giftcert_no", dr["giftcert_no"].ToString());
                                }
                                if (giftContent.Contains("#gift_money"))
                                {
                                    giftContent = giftContent.Replace("#gift_money", dr["gift_money"].ToString());
                                }
                                if (giftContent.Contains("#gift_begin_date"))
                                {
                                    // A DBNull date becomes "", as in the expiry notice.
                                    giftContent = giftContent.Replace("#gift_begin_date", dr["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (giftContent.Contains("#gift_end_date"))
                                {
                                    giftContent = giftContent.Replace("#gift_end_date", dr["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["end_date"]).ToString("yyyy-MM-dd"));
                                }

                                try
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string msg = string.Empty;
                                        // 向联建通发送短信的地址
                                        bool isSended = sendMessage.SendMessageByJxt(giftContent, mobile,out msg);
                                        // 发送短信成功后数据更新~
                                        if (isSended)
                                        {
                                            //插入发送成功后的数据
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrant(cardId, dr["giftcert_no"].ToString(), dr["gift_money"].ToString());
                                            bllDataOfSqlServer.InsertLog(giftContent + Ended, mobile, "赠送礼券后" + "自动发送", dr["vip_name"].ToString(), cardId);
                                        }
                                        else
                                        {
                                            EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msg);
                                        }
                                    }
                                    // With "1" or "2", the Wx record is written only for gift_kind
                                    // "0", while the SMS branch above does not look at gift_kind.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        if (giftKind == "0")
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantWX(cardId, dr["giftcert_no"].ToString(), dr["gift_money"].ToString());
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.ToString());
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

        //礼券快到期提醒
        protected virtual void SendMessageOfGiftOverdate()
        {
            try
            {
                var dt = new DataTable();
                //获取礼券过期的配置信息
                var overGift = dt1.Rows[0]["gift_overdate"].ToString();
                //对配置信息进行分装处理
                var settingParts = overGift.Split('/');
                //如果第一个参数为1则执行以下代码
                if (settingParts[0].Equals("1"))
                {
                    //取得开始时间
                    DateTime dtStart = saveStartSendTime;
                    //取得结束时间
                    DateTime dtEnd = saveEndSendTime;

                    DateTime now = DateTime.Now;
                    //如果好发开始时间小于当前时间且结束时间大于当前时间则执行发送操作
                    if (DateTime.Compare(dtStart, now) < 0 && DateTime.Compare(dtEnd, now) > 0)
                    {
                        // The middle part must be an integer; it is the N in the log label and
                        // selects which certificates GetGiftOverdateList returns.
                        dt = bllDataOfSqlServer.GetGiftOverdateList(Convert.ToInt32(settingParts[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {

                            //会员手机号
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string cardid = dt.Rows[i]["card_id"].ToString();
                            string giftcert_no = dt.Rows[i]["giftcert_no"].ToString();
                            string giftKind = dt.Rows[i]["gift_kind"].ToString();

                            //如果接收短信的手机号码不为空则执行以下代码
                            if (mobile.Trim() != "")
                            {
                                var messcontent = bllDataOfSqlServer.SetParameters(settingParts[2], mobile, "", cardid);

                                if (messcontent.Contains("#giftcert_no"))
                                {
                                    messcontent = messcontent.Replace("#giftcert_no", dt.Rows[i]["giftcert_no"].ToString());
                                }
                                if (messcontent.Contains("#gift_money"))
                                {
                                    messcontent = messcontent.Replace("#gift_money", dt.Rows[i]["gift_money"].ToString());
                                }
                                if (messcontent.Contains("#gift_begin_date"))
                                {
                                    messcontent = messcontent.Replace("#gift_begin_date", dt.Rows[i]["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dt.Rows[i]["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (messcontent.Contains("#gift_end_date"))
                                {
                                    messcontent = messcontent.Replace("#gift_end_date", dt.Rows[i]["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dt.Rows[i]["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                // #gift_type is filled from the cert_type column.
                                if (messcontent.Contains("#gift_type"))
                                {
                                    messcontent = messcontent.Replace("#gift_type", dt.Rows[i]["cert_type"].ToString());
                                }
                                if (messcontent.Contains("#gift_memo"))
                                {
                                    messcontent = messcontent.Replace("#gift_memo", dt.Rows[i]["gift_memo"].ToString());
                                }
                                //如果这个订单号没有发送过短信则执行以下发送操作
                                if (bllDataOfSqlServer.GetVipGift_Overdate(cardid, giftcert_no))
                                {
                                    try
                                    {
                                        // The SMS branch is skipped only when all three hold:
                                        // OnlySendWx is true, SendType is "2" and IsOpenID returns
                                        // true for the card. For example, type "2" with OnlySendWx
                                        // false always reaches the SMS check, and IsOpenID is not
                                        // called because || stops at the first true operand.
                                        if (!GlobalVar.OnlySendWx || !(GlobalVar.SendType == "2") || !bllDataOfSqlServer.IsOpenID(cardid))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string msg = string.Empty;
                                                //向联建通发送短信
                                                bool isSended = sendMessage.SendMessageByJxt(messcontent, mobile,out msg);
                                                //发送成功后的操作
                                                if (isSended)
                                                {
                                                    //使用插入代码插入发送成功后的信息
                                                    bllDataOfSqlServer.Eshop5InsertNewGift_Overdate(cardid, giftcert_no, "T",dt.Rows[i]["gift_money"].ToString());
                                                    //插入到日志表
                                                    bllDataOfSqlServer.InsertLog((messcontent + Ended).ToString(), mobile, "会员礼券还有N天到期", dt.Rows[i]["vip_name"].ToString(), cardid);
                                                }
                                                else
                                                {
                                                    EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + msg);
                                                }
                                            }
                                        }
                                        // This record is written for types "1" and "2" whether or
                                        // not the SMS branch above ran or succeeded, unless the
                                        // SMS step threw.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            if (giftKind == "0")
                                            {
                                                //使用插入代码插入发送成功后的信息
                                                bllDataOfSqlServer.Eshop5InsertNewGift_OverdateWX(cardid, giftcert_no, "T", dt.Rows[i]["gift_money"].ToString());
                                            }

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        EVMETOR.AutoMess.Comm.ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + ex.ToString());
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
        #endregion
        //发送决策宝推送消息
        protected virtual void SendMessageOfDecisionMaker()
        {
            // Exceptions are not caught here, unlike in the chained send methods, so any failure
            // reaches the caller of StartSendMessageOfDecisionMaker.
            shop5SendMessageService.ToDecisionMakerSendMessage();
        }

        /// <summary>
        /// Parameterless and void, matching every send method chained in StartSendMessage.
        /// </summary>
        private delegate void SendMessageDelegate();
    }
}
