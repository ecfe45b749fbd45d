/*
 * Shared data access over a product database for automatic member messaging. Subclasses supply the
 * connection string, and every query here runs through it with parameters given as alternating
 * name and value items. Flow notifications are tracked by mess_flag on each flow. One-off
 * reminders such as birthdays, thresholds and gift certificates are tracked by rows in
 * t_mess_mark, keyed by card, mark type and value. The class also fills message templates, queues
 * and logs messages, and sums the day's sales for decision makers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVMETOR.AutoMess.Comm;
using SystemManageDAL;

namespace EVMETOR.AutoMess.DAL
{
    /// <summary>
    /// 产品数据库的数据访问：会员、流水、礼券、发送标记、发送日志与参数。
    /// 全局连接（DataOfSqlServer）与指定产品的连接（SendMessingeBLL）共用此类。
    /// </summary>
    public abstract partial class SendMessageDAL
    {
        /// <summary>
        /// 本实例使用的连接字符串
        /// </summary>
        protected abstract string ConnectionString { get; }

        /// <summary>
        /// Every column is prefixed with v, so each query that uses this list must alias t_vip_info
        /// as v.
        /// </summary>
        private const string VipColumns = "v.card_id, v.vip_name, v.mobile";

        #region 基础

        private DataTable Query(string sql, params object[] parameters)
        {
            return SqlHelper.Query(ConnectionString, sql, parameters);
        }

        private int Execute(string sql, params object[] parameters)
        {
            return SqlHelper.ExecuteSql(ConnectionString, sql, parameters);
        }

        private bool Exists(string sql, params object[] parameters)
        {
            // The result depends only on the row count, so the query needs to select just one key
            // column.
            return Query(sql, parameters).Rows.Count > 0;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        public bool TestConnection(string server, string database, string user, string password)
        {
            try
            {
                // Uses a connection built from the arguments rather than this instance's
                // ConnectionString; a bad login or an unreachable server lands in the catch and
                // returns false.
                SqlHelper.Query(SqlHelper.BuildConnectionString(server, database, user, password), "SELECT 1");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 一行短信参数（t_mess_parm 按参数名成列）；time_Start、time_end 为 careSMS_sendTitem 的前后两半
        /// </summary>
        public DataTable GetMessageInfoAuto()
        {
            // careSMS_sendTitem is always a column, because ParmRow adds required names even when
            // the table has no such row.
            DataTable dt = ParmRow("t_mess_parm", "careSMS_sendTitem");
            // A stored "09:00/21:00" gives time_Start "09:00" and time_end "21:00". A value
            // without '/' leaves time_end empty, and a missing row gives an empty time_Start.
            string[] care = dt.Rows[0]["careSMS_sendTitem"].ToString().Split('/');
            dt.Columns.Add("time_Start");
            dt.Columns.Add("time_end");
            dt.Rows[0]["time_Start"] = care[0];
            dt.Rows[0]["time_end"] = care.Length > 1 ? care[1] : string.Empty;
            return dt;
        }

        /// <summary>
        /// 一行短信供应商参数（t_sys_parm 按参数名成列，如 link_net_messname）
        /// </summary>
        public DataTable GetMessageInfo()
        {
            return ParmRow("t_sys_parm", "link_net_messname");
        }

        /// <summary>
        /// 把参数表转成一行，列名为参数名；required 中缺少的参数为空
        /// </summary>
        private DataTable ParmRow(string table, params string[] required)
        {
            DataTable rows = Query("SELECT parm_id, parm_value FROM " + table);
            DataTable dt = new DataTable();
            foreach (string name in required)
            {
                // Required names are added first, so they exist even with no matching row and then
                // hold DBNull.
                dt.Columns.Add(name);
            }
            foreach (DataRow r in rows.Rows)
            {
                // A name that is already present, whether required or a repeated parm_id, is not
                // added twice.
                if (!dt.Columns.Contains(r[0].ToString())) dt.Columns.Add(r[0].ToString());
            }
            DataRow row = dt.NewRow();
            foreach (DataRow r in rows.Rows)
            {
                // When a parm_id repeats, the later row's value overwrites the earlier one.
                row[r[0].ToString()] = r[1].ToString();
            }
            // The table always has exactly one row, even when the parameter table is empty, so
            // callers can index Rows[0].
            dt.Rows.Add(row);
            return dt;
        }

        #endregion

        #region 会员与流水

        /// <summary>
        /// 有储值余额的会员（余额已加密，由调用方解密比较）
        /// </summary>
        public DataTable GetVipSaveScore(int threshold)
        {
            // Only the ciphertext is non-empty-checked here. Amounts are compared after
            // decryption, because the encrypted text does not order like the amount.
            return Query("SELECT " + VipColumns + ", v.residual_amt FROM t_vip_info v WHERE v.residual_amt IS NOT NULL AND v.residual_amt<>''");
        }

        /// <summary>
        /// 会员生日在今后 days 天内
        /// </summary>
        public DataTable GetVipBirthdayList(int days)
        {
            return BirthdayWithin("birthday", days);
        }

        /// <summary>
        /// 会员宝宝生日在今后 days 天内
        /// </summary>
        public DataTable GetBabyBirthdayList(int days)
        {
            return BirthdayWithin("baby_birthday", days);
        }

        private DataTable BirthdayWithin(string column, int days)
        {
            DataTable dt = Query("SELECT " + VipColumns + ", v." + column + " FROM t_vip_info v WHERE v." + column + " IS NOT NULL");
            DateTime today = DateTime.Today;
            // The loop runs over a copied list, because removing from dt.Rows while enumerating it
            // would throw.
            foreach (DataRow r in dt.Rows.Cast<DataRow>().ToList())
            {
                // A value that Convert.ToDateTime cannot parse throws and ends the whole call.
                DateTime b = Convert.ToDateTime(r[column]);
                DateTime next = NextBirthday(b, today);
                // A birthday today is 0 days away. With days 7, a birthday 7 days ahead stays and
                // one 8 days ahead is removed.
                if ((next - today).TotalDays > days) dt.Rows.Remove(r);
            }
            return dt;
        }

        private static DateTime NextBirthday(DateTime birthday, DateTime today)
        {
            // Starts with this year's date and moves to next year only if that date has passed, so
            // the loop runs at most twice.
            for (int year = today.Year; ; year++)
            {
                // The day is clamped to the month's length, so a 29 February birthday falls on 28
                // February in a non-leap year.
                int day = Math.Min(birthday.Day, DateTime.DaysInMonth(year, birthday.Month));
                DateTime d = new DateTime(year, birthday.Month, day);
                if (d >= today) return d;
            }
        }

        /// <summary>
        /// 累计积分达到 points 的会员
        /// </summary>
        public DataTable GetCumulativeIntegral(int points)
        {
            // The comparison is >=, so a member whose acc_num equals points exactly is included.
            return Query("SELECT " + VipColumns + ", v.acc_num FROM t_vip_info v WHERE v.acc_num>=@points", "@points", points);
        }

        /// <summary>
        /// 剩余积分达到 points 的会员（RemainderIntegral）
        /// </summary>
        public DataTable GetRemainderIntegral(int points)
        {
            return Query("SELECT " + VipColumns + ", v.now_acc_num AS RemainderIntegral FROM t_vip_info v WHERE v.now_acc_num>=@points", "@points", points);
        }

        /// <summary>
        /// 会员是否已关注微信
        /// </summary>
        public bool IsOpenID(string cardId)
        {
            // A NULL or empty openid counts as not followed.
            return Exists("SELECT card_id FROM t_vip_info WHERE card_id=@card AND openid IS NOT NULL AND openid<>''", "@card", cardId);
        }

        /// <summary>
        /// 时段内未通知的某类会员流水
        /// </summary>
        private DataTable GetFlows(string flowType, string extra, params object[] parameters)
        {
            // @type comes first and the caller's pairs follow, so each helper can add its own
            // conditions and values.
            List<object> all = new List<object> { "@type", flowType };
            all.AddRange(parameters);
            // Only flows with mess_flag '0' are returned, so UpdateMessFlag removes a flow from
            // later results. extra is appended as raw SQL before ORDER BY and must begin with "
            // AND".
            return Query("SELECT " + VipColumns + ", f.flow_id, f.flow_no, f.amount, f.acc_num, f.acc_num AS giv_acc_num, f.oper_date FROM t_vip_flow f INNER JOIN t_vip_info v ON v.card_id=f.card_id "
                + "WHERE f.flow_type=@type AND f.mess_flag='0'" + extra + " ORDER BY f.flow_id", all.ToArray());
        }

        private DataTable GetFlowsBetween(string flowType, string start, string end, string extra = "", params object[] parameters)
        {
            // Both strings are parsed with the current culture and both bounds are inclusive.
            List<object> all = new List<object> { "@start", Convert.ToDateTime(start), "@end", Convert.ToDateTime(end) };
            all.AddRange(parameters);
            return GetFlows(flowType, " AND f.oper_date>=@start AND f.oper_date<=@end" + extra, all.ToArray());
        }

        /// <summary>
        /// 时段内消费满 minAmount 的会员销售（S）
        /// </summary>
        public DataTable GetVipConsumption(decimal minAmount, string start, string end)
        {
            // The final parameter list is @type, @start, @end and then @min, because the helpers
            // prepend their own pairs.
            return GetFlowsBetween("S", start, end, " AND f.amount>=@min", "@min", minAmount);
        }

        /// <summary>
        /// 时段内的储值卡充值（C）
        /// </summary>
        public DataTable GetCardSave(string start, string end)
        {
            return GetFlowsBetween("C", start, end);
        }

        /// <summary>
        /// 时段内的储值卡付款（P）
        /// </summary>
        public DataTable GetCardPay(string start, string end)
        {
            return GetFlowsBetween("P", start, end);
        }

        /// <summary>
        /// 时段内的积分奖励（B）
        /// </summary>
        public DataTable GetVipBonusPoints(DateTime start, DateTime end)
        {
            // The round trip through text in the current culture drops any fractional seconds from
            // start and end.
            return GetFlowsBetween("B", start.ToString(), end.ToString());
        }

        /// <summary>
        /// 未通知的新办会员卡（N）
        /// </summary>
        public DataTable GetVipNewCard()
        {
            return GetFlows("N", "");
        }

        /// <summary>
        /// 未通知的积分兑换（G），giv_acc_num 为兑换积分
        /// </summary>
        public DataTable GetVipGift()
        {
            return GetFlows("G", "");
        }

        /// <summary>
        /// 流水已通知
        /// </summary>
        public void UpdateMessFlag(string cardId, string flowId)
        {
            // flowId must be numeric text, since Convert.ToInt64 throws otherwise; a card that
            // does not match the flow updates nothing.
            Execute("UPDATE t_vip_flow SET mess_flag='1' WHERE card_id=@card AND flow_id=@flow", "@card", cardId, "@flow", Convert.ToInt64(flowId));
        }

        /// <summary>
        /// 销售单参与会员卡优惠已通知（按流水号）
        /// </summary>
        public void Eshop5UpdateSaleFlag(string cardId, string flowNo)
        {
            // This sets sale_flag, not mess_flag, so the flow still appears in GetFlows results.
            Execute("UPDATE t_vip_flow SET sale_flag='1' WHERE card_id=@card AND flow_no=@no", "@card", cardId, "@no", flowNo);
        }

        /// <summary>
        /// 储值充值已通知（按 flow_id）；wx 为真时标记还需微信推送
        /// </summary>
        public void Eshop5UpdateSaveFlow_id(string cardId, string flowId, bool wx)
        {
            // mess_flag and wx_flag change in one statement, so the flow leaves the unnotified set
            // together with its WeChat marker.
            Execute("UPDATE t_vip_flow SET mess_flag='1', wx_flag=@wx WHERE card_id=@card AND flow_id=@flow", "@wx", wx ? "1" : "0", "@card", cardId, "@flow", Convert.ToInt64(flowId));
        }

        /// <summary>
        /// 储值付款已通知（按流水号）；wx 为真时标记还需微信推送
        /// </summary>
        public void Eshop5UpdateSaveFlow_no(string cardId, string flowNo, bool wx)
        {
            Execute("UPDATE t_vip_flow SET mess_flag='1', wx_flag=@wx WHERE card_id=@card AND flow_no=@no", "@wx", wx ? "1" : "0", "@card", cardId, "@no", flowNo);
        }

        #endregion

        #region 礼券

        /// <summary>
        /// Ends with the FROM and JOIN plus a trailing space, so callers append the WHERE clause
        /// directly after it.
        /// </summary>
        private const string GiftColumns = VipColumns + ", g.giftcert_no, g.gift_money, g.begin_date, g.end_date, g.cert_type, g.gift_memo, g.gift_kind FROM t_gift_cert g INNER JOIN t_vip_info v ON v.card_id=g.card_id ";

        /// <summary>
        /// 今后 days 天内到期的未用礼券
        /// </summary>
        public DataTable GetGiftOverdateList(int days)
        {
            // The window runs from the current moment to the same time days later. An end_date at
            // midnight earlier today is already before now and is not selected.
            return Query("SELECT " + GiftColumns + "WHERE g.use_flag='0' AND g.end_date>=@now AND g.end_date<=@last", "@now", DateTime.Now, "@last", DateTime.Now.AddDays(days));
        }

        /// <summary>
        /// 今天赠送的礼券
        /// </summary>
        public DataTable GetGiftGrantDataList()
        {
            // Every row with oper_date from midnight today onward counts, including rows dated
            // later.
            return Query("SELECT " + GiftColumns + "WHERE g.oper_date>=@today", "@today", DateTime.Today);
        }

        #endregion

        #region 发送标记（S 短信已发，W 待微信推送）

        private bool HasMark(string cardId, string type, string value)
        {
            // One mark is identified by card, type and value; the send_way is not part of the
            // match.
            return Exists("SELECT id FROM t_mess_mark WHERE card_id=@card AND mark_type=@type AND mark_value=@value", "@card", cardId, "@type", type, "@value", value);
        }

        private void Mark(string cardId, string type, string value, string way, string mess = "", string branchNo = "")
        {
            // Each call inserts a new row stamped with the current time; nothing here stops a
            // second identical mark.
            Execute("INSERT INTO t_mess_mark (card_id, mark_type, mark_value, send_way, mess, branch_no, oper_date) VALUES (@card, @type, @value, @way, @mess, @branch, @date)",
                "@card", cardId, "@type", type, "@value", value, "@way", way, "@mess", mess, "@branch", branchNo, "@date", DateTime.Now);
        }

        /// <summary>
        /// 该卡该余额提醒额度的标记
        /// </summary>
        public DataTable GetVipStoredAmt(string cardId, int threshold)
        {
            // Returns the matching rows rather than a bool. The threshold is matched as its
            // decimal text, so 500 matches '500'.
            return Query("SELECT id FROM t_mess_mark WHERE card_id=@card AND mark_type='D' AND mark_value=@value", "@card", cardId, "@value", threshold.ToString());
        }

        /// <summary>
        /// 该卡该累计积分的标记
        /// </summary>
        public DataTable GetVipSendScore(string cardId, int points)
        {
            return Query("SELECT id FROM t_mess_mark WHERE card_id=@card AND mark_type='J' AND mark_value=@value", "@card", cardId, "@value", points.ToString());
        }

        /// <summary>
        /// 是否已就该剩余积分通知过
        /// </summary>
        public bool IsSendRemainderIntegralMessage(string cardId, int points)
        {
            return HasMark(cardId, "R", points.ToString());
        }

        /// <summary>
        /// 今年尚未发会员生日短信时为真
        /// </summary>
        public bool GetVipBirthdaySendYear(string cardId, string year)
        {
            // The year is matched as exact text, so it must be written in the same format when the
            // mark is stored.
            return !HasMark(cardId, "7", year);
        }

        /// <summary>
        /// 今年尚未发宝宝生日短信时为真
        /// </summary>
        public bool GetBabyBirthdaySendYear(string cardId, string year)
        {
            return !HasMark(cardId, "B", year);
        }

        /// <summary>
        /// 该礼券尚未发到期提醒时为真
        /// </summary>
        public bool GetVipGift_Overdate(string cardId, string giftcertNo)
        {
            return !HasMark(cardId, "T", giftcertNo);
        }

        /// <summary>
        /// 该礼券尚未发赠送提醒时为真
        /// </summary>
        public bool GetGiftGrantFromMess(string cardId, string giftcertNo)
        {
            return !HasMark(cardId, "G", giftcertNo);
        }

        /// <summary>
        /// These writers store the value as text with send_way 'S' or 'W'. The caller chooses the
        /// type, except for gift grants, which are fixed to 'G' to match GetGiftGrantFromMess. The
        /// money argument goes into the mess column.
        /// </summary>
        public void Eshop5InsertNewVipScore(string cardId, string type, int value) { Mark(cardId, type, value.ToString(), "S"); }
        public void Eshop5InsertNewVipScoreWx(string cardId, string type, int value) { Mark(cardId, type, value.ToString(), "W"); }
        public void Eshop5InsertNewVipBirthday(string cardId, string year, string type) { Mark(cardId, type, year, "S"); }
        public void Eshop5InsertNewVipBirthdayWx(string cardId, string year, string type) { Mark(cardId, type, year, "W"); }
        public void Eshop5InsertNewGift_Overdate(string cardId, string giftcertNo, string type, string money) { Mark(cardId, type, giftcertNo, "S", money); }
        public void Eshop5InsertNewGift_OverdateWX(string cardId, string giftcertNo, string type, string money) { Mark(cardId, type, giftcertNo, "W", money); }
        public void Eshop5InsertNewGiftGrant(string cardId, string giftcertNo, string money) { Mark(cardId, "G", giftcertNo, "S", money); }
        public void Eshop5InsertNewGiftGrantWX(string cardId, string giftcertNo, string money) { Mark(cardId, "G", giftcertNo, "W", money); }

        /// <summary>
        /// 写营业额微信推送记录
        /// </summary>
        public void Eshop5InsertJugleWX(string cardId, string type, string info, string branchNo = "")
        {
            // The value is today's date. IsSendWeiXin finds these rows by oper_date and type 'K',
            // so it sees them only when the caller passes type 'K'.
            Mark(cardId, type, DateTime.Today.ToString("yyyy-MM-dd"), "W", info, branchNo);
        }

        /// <summary>
        /// 当天是否已写过该卡的营业额微信推送
        /// </summary>
        public bool IsSendWeiXin(DateTime time, string cardId)
        {
            // The half-open range from midnight to the next midnight ignores the time part of the
            // argument.
            return Exists("SELECT id FROM t_mess_mark WHERE card_id=@card AND mark_type='K' AND send_way='W' AND oper_date>=@day AND oper_date<@next",
                "@card", cardId, "@day", time.Date, "@next", time.Date.AddDays(1));
        }

        #endregion

        #region 待发送短信与日志

        /// <summary>
        /// 暂存待发送的短信
        /// </summary>
        public DataTable GetWaitForSendFlow()
        {
            // Returns rows with send_flag '0' in id order; UpdateSendFlag below takes a row out of
            // this set.
            return Query("SELECT flow_id, mobile, mess FROM t_mess_wait WHERE send_flag='0' ORDER BY flow_id");
        }

        /// <summary>
        /// 暂存短信已发送
        /// </summary>
        public void UpdateSendFlag(decimal flowId)
        {
            Execute("UPDATE t_mess_wait SET send_flag='1' WHERE flow_id=@flow", "@flow", flowId);
        }

        /// <summary>
        /// 写发送日志
        /// </summary>
        public void InsertLog(string mess, string mobile, string messType, string vipName, string cardId = "")
        {
            // cardId defaults to empty, so log rows without a member can still be written.
            Execute("INSERT INTO t_mess_log (mess, mobile, mess_type, vip_name, card_id, oper_date) VALUES (@mess, @mobile, @type, @name, @card, @date)",
                "@mess", mess, "@mobile", mobile, "@type", messType, "@name", vipName, "@card", cardId, "@date", DateTime.Now);
        }

        #endregion

        #region 决策者营业额

        private DataTable GetRmp(string sendWay)
        {
            // The wrappers below map send_way '0' to SMS, '1' to WeChat and '2' to both; rows come
            // back in id order.
            return Query("SELECT scope, mobile, area_no, branch_no, card_id, sms_mobile FROM t_decision_maker WHERE send_way=@way ORDER BY id", "@way", sendWay);
        }

        /// <summary>
        /// 接收短信的决策者
        /// </summary>
        public DataTable GetNoteRmp() { return GetRmp("0"); }
        /// <summary>
        /// 接收微信的决策者
        /// </summary>
        public DataTable GetWxrmp() { return GetRmp("1"); }
        /// <summary>
        /// 接收短信和微信的决策者
        /// </summary>
        public DataTable GetWxAndSmsrmp() { return GetRmp("2"); }

        /// <summary>
        /// 区域下的门店
        /// </summary>
        public DataTable GetBranchByArea(string areaNo)
        {
            return Query("SELECT branch_no FROM t_branch WHERE area_no=@area", "@area", areaNo);
        }

        /// <summary>
        /// 今天的销售金额、成本、毛利；branches 为 "ALL" 或门店编号；没有销售时无行
        /// </summary>
        public DataTable GetSaleData(List<string> branches)
        {
            List<object> parameters = new List<object> { "@day", DateTime.Today, "@next", DateTime.Today.AddDays(1) };
            string where = "";
            // Any element equal to "ALL" turns the branch filter off, even when branch numbers are
            // also present.
            if (!branches.Contains("ALL"))
            {
                List<string> names = new List<string>();
                for (int i = 0; i < branches.Count; i++)
                {
                    // Each branch gets its own parameter, e.g. ["01","02"] gives IN (@b0,@b1) with
                    // @b0 = "01" and @b1 = "02".
                    names.Add("@b" + i);
                    parameters.Add("@b" + i);
                    parameters.Add(branches[i]);
                }
                where = " AND branch_no IN (" + (names.Count == 0 ? "''" : string.Join(",", names)) + ")";
            }
            // An aggregate over no rows would otherwise return one row of NULLs; HAVING COUNT(*)>0
            // makes it return no row.
            return Query("SELECT SUM(amount), SUM(cost_amt), SUM(amount-cost_amt) FROM t_vip_flow WHERE flow_type='S' AND oper_date>=@day AND oper_date<@next"
                + where + " HAVING COUNT(*)>0", parameters.ToArray());
        }

        #endregion

        #region 短信内容

        /// <summary>
        /// 填写短信模板中的变量：会员、流水（flowNo，储值付款时为 flowId）与传入的积分
        /// </summary>
        public string SetParameters(string content, string mobile, string flowNo, string cardId, decimal point = 0, string flowId = "")
        {
            // A null or empty template is returned as it is, without running any query.
            if (string.IsNullOrEmpty(content)) return content;
            Dictionary<string, string> values = new Dictionary<string, string>();
            // The LEFT JOIN keeps the member even when the home branch is missing; the branch
            // columns are then DBNull and become empty text.
            DataTable vip = Query("SELECT v.*, b.branch_name, b.phone, b.address FROM t_vip_info v LEFT JOIN t_branch b ON b.branch_no=v.branch_no WHERE v.card_id=@card", "@card", cardId);
            if (vip.Rows.Count > 0)
            {
                DataRow v = vip.Rows[0];
                values["#cust"] = v["vip_name"].ToString();
                // Any value other than the female marker, including an empty one, gets the male
                // salutation.
                values["#sex"] = v["vip_sex"].ToString() == "女" ? "女士" : "先生";
                values["#card_id"] = cardId;
                values["#point_now"] = Amount(v["now_acc_num"]);
                values["#cumulative_acc"] = Amount(v["acc_num"]);
                values["#vip_grade"] = v["vip_grade"].ToString();
                values["#save"] = Residual(v["residual_amt"]);
                values["#branch_name"] = v["branch_name"].ToString();
                values["#phoneNum"] = v["phone"].ToString();
                values["#address"] = v["address"].ToString();
            }
            // A non-empty flowId takes precedence and looks the flow up by id alone. Otherwise
            // flowNo is used together with the card, and with neither, no flow values are filled.
            DataTable flow = string.IsNullOrEmpty(flowId)
                ? (string.IsNullOrEmpty(flowNo) ? new DataTable() : Query("SELECT f.*, b.branch_name, b.phone, b.address FROM t_vip_flow f LEFT JOIN t_branch b ON b.branch_no=f.branch_no WHERE f.flow_no=@no AND f.card_id=@card", "@no", flowNo, "@card", cardId))
                : Query("SELECT f.*, b.branch_name, b.phone, b.address FROM t_vip_flow f LEFT JOIN t_branch b ON b.branch_no=f.branch_no WHERE f.flow_id=@id", "@id", Convert.ToInt64(flowId));
            if (flow.Rows.Count > 0)
            {
                DataRow f = flow.Rows[0];
                string amount = Amount(f["amount"]);
                // Only types S, C, P and B fill amount tokens; any flow still fills #sale_date and
                // the branch details.
                switch (f["flow_type"].ToString())
                {
                    case "S": values["#pay_amt"] = amount; values["#point_this"] = Amount(f["acc_num"]); break;
                    case "C": values["#save_amt"] = amount; values["#send_amt"] = Amount(f["cost_amt"]); break;
                    case "P": values["#save_this"] = amount; values["#pay_amt"] = amount; break;
                    case "B": values["#point_send"] = Amount(f["acc_num"]); break;
                }
                values["#sale_date"] = Convert.ToDateTime(f["oper_date"]).ToString("yyyy-MM-dd HH:mm");
                // The flow's branch replaces the member's home branch details only when the join
                // found a branch.
                if (f["branch_name"] != DBNull.Value)
                {
                    values["#branch_name"] = f["branch_name"].ToString();
                    values["#phoneNum"] = f["phone"].ToString();
                    values["#address"] = f["address"].ToString();
                }
            }
            if (point != 0)
            {
                // e.g. 12.5 gives "12.5" and 100 gives "100"; with point 0 the token stays in the
                // text.
                values["#point_use"] = point.ToString("0.##");
            }
            values["#date"] = DateTime.Now.ToString("yyyy-MM-dd");
            // 长的变量先替换，免得 #save 先替换了 #save_amt 的前半
            foreach (var pair in values.OrderByDescending(p => p.Key.Length))
            {
                // A token with no value, such as #pay_amt when no flow was found, stays in the
                // text as written.
                content = content.Replace(pair.Key, pair.Value);
            }
            return content;
        }

        /// <summary>
        /// 解密后的储值余额（存储值为金额的 10000 倍）
        /// </summary>
        private static string Residual(object value)
        {
            decimal residual;
            // When decryption fails or the text is not a number, TryParse leaves residual at 0, so
            // the result is "0.00".
            decimal.TryParse(EncryptAndDecrypt.Decrypt(value.ToString()), out residual);
            // The value is divided and rounded to two decimals, e.g. 1234500 gives "123.45".
            return (residual / 10000).ToString("0.00");
        }

        private static string Amount(object value)
        {
            // DBNull gives "0". The format drops trailing zeros, so 12.50 gives "12.5" and 12.00
            // gives "12".
            return value == DBNull.Value ? "0" : Convert.ToDecimal(value).ToString("0.##");
        }

        #endregion
    }
}
