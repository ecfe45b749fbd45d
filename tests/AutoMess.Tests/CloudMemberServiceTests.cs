/*
 * Checks CloudMemberService.PageMemberAccount against a Python member-cloud server on port 18090.
 * The server is fed a JSON file that holds one merchant entry with its key, its offset and three
 * accounts. The server is started only once: xUnit builds a new instance for each test, and the
 * static flag stops later instances from starting it again. The tests cover a matching merchant
 * and key, a wrong key, and a merchant id that is not a number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVMETOR.AutoMess.Service;
using Newtonsoft.Json;
using Xunit;

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// PageMemberAccount against the member-cloud stand-in on the port App.config's CloudMemberHost names.
    /// </summary>
    [Collection("stand-ins")]
    public class CloudMemberServiceTests
    {
        private const string Merchant = "20002", Key = "TestCloudKey0016", Offset = "TestCloudIv00016";
        /// <summary>
        /// Static so it outlives each test instance; the server process itself is held by StandIns,
        /// which kills it when the run ends.
        /// </summary>
        private static bool started;

        public CloudMemberServiceTests(StandIns s)
        {
            if (started) return;
            string data = Path.Combine(Path.GetTempPath(), "automess-cloud-" + Guid.NewGuid().ToString("N") + ".json");
            // Ids are the index plus one and balances ten times the index, giving 1/0, 2/10 and
            // 3/20, the values the first test expects.
            var accounts = new[] { "王五", "赵六", "钱七" }.Select((n, i) => new CloudMemberAccountDTO { id = i + 1, memberName = n, balance = 10 * i });
            // The data file maps the merchant id to its key, its offset and its account list.
            File.WriteAllText(data, JsonConvert.SerializeObject(new Dictionary<string, object> { [Merchant] = new { key = Key, offset = Offset, accounts } }));
            s.StartServer("python3", $"{Path.Combine(StandIns.Root, "stubs/cloud/cloud_server.py")} --port 18090 --data {data}", 18090);
            started = true;
        }

        [Fact]
        public void PageMemberAccount_ReturnsTheMerchantsAccountsAndTotal()
        {
            string err = "";
            int total = 0;
            var list = CloudMemberService.PageMemberAccount(Merchant, Key, Offset, ref err, ref total);
            Assert.Equal("", err);
            Assert.Equal(3, total);
            Assert.Equal(new[] { "1:王五:0", "2:赵六:10", "3:钱七:20" }, list.Select(a => a.id + ":" + a.memberName + ":" + a.balance));
        }

        [Fact]
        public void PageMemberAccount_WrongKeyOrMerchantId_GivesTheError()
        {
            string err = "";
            // Starts non-zero so the assertion below shows that a failed call sets total back to
            // 0.
            int total = 5;
            var list = CloudMemberService.PageMemberAccount(Merchant, "WrongCloudKey016", Offset, ref err, ref total);
            Assert.Empty(list);
            Assert.Equal(0, total);
            Assert.Equal("数据解密失败", err);
            // The id is converted before anything is posted, so the error is the conversion's own.
            list = CloudMemberService.PageMemberAccount("M20002", Key, Offset, ref err, ref total);
            Assert.Empty(list);
            // Compares with the message that Convert.ToInt64 throws for the same string, so the
            // expected text comes from the runtime itself.
            Assert.Equal(Assert.Throws<FormatException>(() => Convert.ToInt64("M20002")).Message, err);
        }
    }
}
