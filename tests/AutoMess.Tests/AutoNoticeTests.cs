/*
 * xUnit tests that run BaseNew and eWeight5 passes against a freshly created product database
 * each, then check the recorded SMS sends and the marker rows. Every test first calls Database
 * with its own name, so no test sees another's rows. Flow adds the member activity that drives
 * notices, and SetMess or SetSys supply the settings. The Collection attribute puts all tests in
 * one xUnit collection, so they run one at a time on the shared fixture.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Products;
using Xunit;

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// The automatic member notices, the waiting queue and the daily turnover, through the product
    /// classes against the database and SMS stand-ins.
    /// </summary>
    [Collection("stand-ins")]
    public class AutoNoticeTests
    {
        /// <summary>
        /// Every expected send is recorded as this mobile, a colon, and the message text.
        /// </summary>
        private const string Mobile = "13800000001";
        private readonly StandIns s;

        /// <summary>
        /// xUnit injects the collection's shared fixture here.
        /// </summary>
        public AutoNoticeTests(StandIns standIns)
        {
            s = standIns;
        }

        /// <summary>
        /// A product database with one member (card V001), every notice off and the send window the whole day.
        /// </summary>
        private ProductDataInfo Database(string name)
        {
            // The birthday falls three days ahead, inside the 7-day window used by the vip
            // setting. acc_num 1500 is what cumulative-points thresholds are tested against, and
            // residual_amt is stored encrypted.
            var p = s.CreateDatabase(name);
            s.SetMess("saleSMS_sendTitem", "/");
            s.SetMess("careSMS_sendTitem", "00:00/23:59");
            s.Exec("INSERT INTO t_branch (branch_no, branch_name, area_no) VALUES ('01', '南山店', 'A')");
            s.Exec("INSERT INTO t_vip_info (card_id, vip_name, vip_sex, mobile, birthday, residual_amt, acc_num, now_acc_num, branch_no, oper_date) "
                + "VALUES ('V001', '张三', '女', @m, @b, @r, 1500, 300, '01', @d)", "@m", Mobile, "@b", DateTime.Today.AddYears(-30).AddDays(3),
                "@r", Encrypt("200000"), "@d", DateTime.Now);
            return p;
        }

        /// <summary>
        /// Encrypts a stored amount as the product does (EncryptAndDecrypt.Decrypt reads it back).
        /// </summary>
        private static string Encrypt(string text)
        {
            // DES needs an 8-byte key, so the first 8 bytes of the MD5 hash are used, both as key
            // and as IV. The output is Base64 so it fits a text column.
            byte[] key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("EVMETOR")).Take(8).ToArray();
            using (var des = new DESCryptoServiceProvider { Key = key, IV = key })
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The type letter decides which notice the row can trigger, for example S sale, N new
        /// card, B bonus points, C recharge. cost_amt is always 60: it shows up as the 60 given
        /// with a recharge and as the cost in the turnover test.
        /// </summary>
        private void Flow(string type, string flowNo, decimal amount, decimal points = 0)
        {
            s.Exec("INSERT INTO t_vip_flow (flow_no, flow_type, card_id, branch_no, amount, cost_amt, acc_num, oper_date) VALUES (@no, @t, 'V001', '01', @a, 60, @p, @d)",
                "@no", flowNo, "@t", type, "@a", amount, "@p", points, "@d", DateTime.Now);
        }

        /// <summary>
        /// Reads the first column of the first row, as a COUNT(*) query returns.
        /// </summary>
        private int Count(string sql) { return Convert.ToInt32(s.Query(sql).Rows[0][0]); }

        [Fact]
        public void BaseNewPassSendsDueNoticesOnceWithPlaceholdersFilled()
        {
            // Each notice is set just past its trigger. The sale of 150 meets 100, the balance
            // shown as 20.00 is under 50, the birthday in 3 days is within 7, 1500 points meet
            // 1000, and the coupon ends in 2.5 days, within 3.
            var p = Database("notice_basenew");
            s.SetSys("link_net_messname", "好店");
            s.SetMess("card_little", "1/50/#cust余额#save元");
            s.SetMess("consumer_auto", "1/100/#cust#sex消费#pay_amt元于#branch_name");
            s.SetMess("vip", "1/7/#cust生日快乐");
            s.SetMess("acc_num", "1/1000/累计积分#cumulative_acc");
            s.SetMess("gift_overdate", "1/3/礼券#giftcert_no面值#gift_money将于#gift_end_date到期");
            s.SetMess("vip_new", "1/欢迎#cust，卡号#card_id");
            Flow("S", "S001", 150);
            Flow("N", "N001", 0);
            s.Exec("INSERT INTO t_gift_cert (giftcert_no, card_id, gift_money, begin_date, end_date, cert_type, gift_kind, oper_date) VALUES ('G01', 'V001', 50, @b, @e, '现金券', '0', @b)",
                "@b", DateTime.Today.AddDays(-10), "@e", DateTime.Today.AddDays(2).AddHours(12));

            new BaseNew(p).StartSendMessage();

            // The expected due date is printed as yyyy-MM-dd, without the 12 hours added above.
            Assert.Equal(new[] {
                Mobile + ":礼券G01面值50.00将于" + DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") + "到期",
                Mobile + ":张三余额20.00元",
                Mobile + ":张三生日快乐",
                Mobile + ":张三女士消费150元于南山店",
                Mobile + ":累计积分1500",
                Mobile + ":欢迎张三，卡号V001" }, s.Sent());
            // All six log rows end with the 【好店】 signature taken from link_net_messname.
            Assert.Equal(6, Count("SELECT COUNT(*) FROM t_mess_log WHERE mess LIKE '%【好店】' AND mobile='" + Mobile + "'"));
            Assert.Equal(4, Count("SELECT COUNT(*) FROM t_mess_mark WHERE send_way='S'"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM t_vip_flow WHERE mess_flag='0'"));

            // The mark rows and flagged flow rows checked above are what keep a second pass from
            // adding any send.
            new BaseNew(p).StartSendMessage();
            Assert.Equal(6, s.Sent().Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BadSettingsAndNullCouponDatesStopNoOtherNotice(bool baseNew)
        {
            // The name suffix ("notice_faultsTrue" or "notice_faultsFalse") gives each InlineData
            // case its own database.
            var p = Database("notice_faults" + baseNew);
            // This sets up an empty send window, a non-numeric day count "x", a vip_giv3 with no
            // template, and a coupon with null dates. None of these may stop the later notices.
            s.SetMess("saleSMS_sendTitem", "");
            s.SetMess("gift_overdate", "1/x/到期");
            s.SetMess("vip_giv3", "1");
            s.SetMess("gift_grant", "1/礼券#giftcert_no自#gift_begin_date起");
            s.SetMess("vip_new", "1/欢迎#cust");
            Flow("G", "G001", 0, 100);
            Flow("N", "N001", 0);
            s.Exec("INSERT INTO t_gift_cert (giftcert_no, card_id, gift_money, cert_type, gift_kind, oper_date) VALUES ('G02', 'V001', 50, '现金券', '0', @d)", "@d", DateTime.Now);

            if (baseNew) new BaseNew(p).StartSendMessage(); else new eWeight5().StartSendMessage();

            // The null begin date fills #gift_begin_date with nothing, so the text reads
            // "礼券G02自起".
            Assert.Equal(new[] { Mobile + ":礼券G02自起", Mobile + ":欢迎张三" }, s.Sent());
        }

        [Fact]
        public void BasePassSendsBonusPointsAndRechargeOnce()
        {
            Database("notice_base");
            s.SetMess("vip_bonus_points", "1/#cust获赠#point_send积分");
            s.SetMess("card_save", "1/充值#save_amt元，赠送#send_amt元");
            Flow("B", "B001", 0, 88);
            Flow("C", "C001", 500);

            // Running two passes shows that each flow row is sent only once.
            new eWeight5().StartSendMessage();
            new eWeight5().StartSendMessage();

            // The 500 recharge reports 60 given, which is the cost_amt of the C row.
            Assert.Equal(new[] { Mobile + ":充值500元，赠送60元", Mobile + ":张三获赠88积分" }, s.Sent());
            Assert.Equal(2, Count("SELECT COUNT(*) FROM t_mess_log"));
        }

        [Fact]
        public void TurnoverReachesDecisionMakerOnlyAtConfiguredMinute()
        {
            var p = Database("notice_turnover");
            s.Exec("INSERT INTO t_decision_maker (scope, mobile, send_way) VALUES ('总部', '13900000009', '0')");
            Flow("S", "S001", 100);
            // After second 55 the test waits 5 seconds, so the minute printed below and the minute
            // the pass checks cannot differ.
            if (DateTime.Now.Second > 55) System.Threading.Thread.Sleep(5000);

            // Setting the next minute must send nothing; setting the current minute below must
            // send.
            s.SetMess("daysum", "1/" + DateTime.Now.AddMinutes(1).ToString("HH:mm") + "//1");
            new BaseNew(p).StartSendMessageOfDecisionMaker();
            Assert.Empty(s.Sent());

            s.SetMess("daysum", "1/" + DateTime.Now.ToString("HH:mm") + "//1");
            new BaseNew(p).StartSendMessageOfDecisionMaker();
            // 100 of sales less 60 of cost gives the 40.00 margin.
            Assert.Equal(new[] { "13900000009:总销售金额为：100.00，总销售成本为：60.00，总销售毛利为：40.00" }, s.Sent());
        }

        [Fact]
        public void WaitingQueueSendsAndKeepsFailedRowsQueued()
        {
            var p = Database("notice_queue");
            // The row for '123' holds an invalid mobile, so its send fails.
            s.Exec("INSERT INTO t_mess_wait (flow_id, mobile, mess) VALUES (1, @m, '暂存短信'), (2, '123', '号码错误')", "@m", Mobile);

            new BaseNew(p).StartSendMessage();

            Assert.Equal(new[] { Mobile + ":暂存短信" }, s.Sent());
            // The failed row stays at send_flag '0' and is queued again; only the sent row is
            // flagged '1'.
            Assert.Equal("0", s.Query("SELECT send_flag FROM t_mess_wait WHERE flow_id=2").Rows[0][0].ToString());
            Assert.Equal(1, Count("SELECT COUNT(*) FROM t_mess_wait WHERE send_flag='1'"));
        }

        [Fact]
        public void SmsFailsForUnknownSupplierAndRefusedAccount()
        {
            Database("notice_sms");
            string text;
            s.SetSys("link_net_pass", "wrong");
            // A refused account fails with a reply starting "-01", and an unknown mess_supplier
            // fails without sending anything.
            Assert.False(new SendMessage().SendMessageByJxt("测试", Mobile, out text));
            Assert.StartsWith("-01", text);
            s.SetSys("mess_supplier", "其他");
            Assert.False(new SendMessage().SendMessageByJxt("测试", Mobile, out text));
            Assert.Equal("未找到对应短信接口", text);
            Assert.Empty(s.Sent());
        }

        [Theory]
        [InlineData("0", 1, 0)]
        [InlineData("1", 0, 1)]
        [InlineData("2", 1, 1)]
        public void SendTypeChoosesSmsWeChatOrBoth(string sendType, int sms, int wx)
        {
            var p = Database("notice_type" + sendType);
            GlobalVar.SendType = sendType;
            s.SetMess("vip", "1/7/#cust生日快乐");

            new BaseNew(p).StartSendMessage();
            new BaseNew(p).StartSendMessage();

            Assert.Equal(sms, s.Sent().Count);
            Assert.Equal(wx, Count("SELECT COUNT(*) FROM t_mess_mark WHERE send_way='W' AND mark_type='7'"));
        }

        [Fact]
        public void NothingGoesOutOutsideWindowsOrBelowThresholds()
        {
            var p = Database("notice_rules");
            // Each setting misses by its rule. A 00:00/00:00 care window admits no time, the
            // balance 20 does not fall below 20, the sale 150 is under 200, 1500 points are under
            // 2000, and vip_giv3 is off.
            s.SetMess("careSMS_sendTitem", "00:00/00:00");
            s.SetMess("vip", "1/7/生日");
            s.SetMess("card_little", "1/20/余额");
            s.SetMess("consumer_auto", "1/200/消费");
            s.SetMess("acc_num", "1/2000/积分");
            s.SetMess("vip_giv3", "0/兑换");
            Flow("S", "S001", 150);
            Flow("G", "G001", 0, 100);

            new BaseNew(p).StartSendMessage();

            Assert.Empty(s.Sent());
            // Both flow rows remain '0', so a skipped notice does not mark its flow row as
            // handled.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM t_vip_flow WHERE mess_flag='0'"));
        }
    }
}
