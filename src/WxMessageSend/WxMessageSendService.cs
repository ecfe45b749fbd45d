/*
 * Hosts the automatic sending for one product database as a ServiceBase service. The constructor
 * turns the /data= argument into a ProductDataInfo and names the service after it. OnStart selects
 * that database and starts two timers: one sends member notices every auto_time minutes, the other
 * sends decision-maker turnover every minute. Each tick builds a fresh product object chosen by
 * the Product value, and logs any exception so the next tick still runs.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Products;

namespace EVMETOR.AutoMess.WxMessageSend
{
    /// <summary>
    /// 一个产品数据库的自动发送服务（ServiceHelper.ConfigService 安装：/name=服务名 /data=产品数据库）
    /// </summary>
    public class WxMessageSendService : ServiceBase
    {
        /// <summary>
        /// Parsed once in the constructor and then only read, by both timers and the error log.
        /// </summary>
        private readonly ProductDataInfo product;
        /// <summary>
        /// Held in fields so OnStop can dispose them; an unreferenced System.Threading.Timer can
        /// also be garbage-collected and stop firing.
        /// </summary>
        private Timer sendTimer;
        private Timer decisionTimer;

        /// <summary>
        /// The default name is Product + "-" + DBName; for example, Product=eWeight5 and
        /// DBName=shop1 give "eWeight5-shop1". A missing value concatenates as empty, giving for
        /// example "-shop1".
        /// </summary>
        public WxMessageSendService(string[] args)
        {
            product = ParseData(args);
            ServiceName = product.Product + "-" + product.DBName;
            foreach (string arg in args)
            {
                // Substring(6) skips the six characters of "/name=", and surrounding quotes are
                // trimmed. If /name= is given more than once, the last one wins.
                if (arg.StartsWith("/name=")) ServiceName = arg.Substring(6).Trim('"');
            }
        }

        /// <summary>
        /// 服务入口
        /// </summary>
        public static void Main(string[] args)
        {
            ServiceBase.Run(new WxMessageSendService(args));
        }

        /// <summary>
        /// 读取 /data= 后的 "ProductName=…;ProductId=…;ExampleName=…;DBPort=…;DBName=…;Account=…;Password=…;Product=…"
        /// </summary>
        public static ProductDataInfo ParseData(string[] args)
        {
            // Each pair is split at its first '=', so a value may itself contain '=':
            // "Password=a=b" gives "a=b". Pairs without '=' and unknown keys are skipped, and a
            // repeated key keeps its last value. A non-numeric ProductId makes Convert.ToInt32
            // throw, which aborts the constructor.
            ProductDataInfo p = new ProductDataInfo();
            foreach (string arg in args)
            {
                if (!arg.StartsWith("/data=")) continue;
                foreach (string pair in arg.Substring(6).Split(';'))
                {
                    int i = pair.IndexOf('=');
                    if (i < 0) continue;
                    string value = pair.Substring(i + 1);
                    switch (pair.Substring(0, i))
                    {
                        case "ProductName": p.ProductName = value; break;
                        case "ProductId": p.ProductId = Convert.ToInt32(value); break;
                        case "ExampleName": p.ExampleName = value; break;
                        case "DBPort": p.DBPort = value; break;
                        case "DBName": p.DBName = value; break;
                        case "Account": p.Account = value; break;
                        case "Password": p.Password = value; break;
                        case "Product": p.Product = value; break;
                    }
                }
            }
            return p;
        }

        protected override void OnStart(string[] args)
        {
            DataOfSqlServer.UseProduct(product);
            int minutes;
            // A missing, non-numeric or below-1 auto_time falls back to 1 minute. For example, "5"
            // gives a period of 300000 ms.
            if (!int.TryParse(SIGfunc.GetMessSysParm("auto_time", "1"), out minutes) || minutes < 1) minutes = 1;
            // A due time of 0 runs the first pass immediately at start instead of after one
            // period.
            sendTimer = new Timer(state => Run(false), null, 0, minutes * 60000);
            // The turnover timer runs every minute whatever auto_time is. The tests show daysum
            // sends only in its configured HH:mm minute, so a longer period could skip that
            // minute.
            decisionTimer = new Timer(state => Run(true), null, 0, 60000);
        }

        protected override void OnStop()
        {
            // Disposing stops further ticks; it does not wait for a tick that is already running.
            sendTimer.Dispose();
            decisionTimer.Dispose();
        }

        /// <summary>
        /// 每次新建产品类（构造时读取设置），发送会员通知或决策者营业额
        /// </summary>
        private void Run(bool decisionMaker)
        {
            try
            {
                // The value is compared with enum member names through nameof, so it must match
                // exactly, including case. eShop4 and eShopFS send nothing, and any other or null
                // value falls to BaseNew.
                switch (product.Product)
                {
                    case nameof(EProducts.eShop4):
                    case nameof(EProducts.eShopFS):
                        break;
                    case nameof(EProducts.eWeight5):
                        Send(new eWeight5New(product), decisionMaker);
                        break;
                    case nameof(EProducts.eBeauty5):
                        // Unlike the other branches, eBeauty5 is constructed without the
                        // ProductDataInfo.
                        eBeauty5 beauty = new eBeauty5();
                        if (decisionMaker) beauty.StartSendMessageOfDecisionMaker(); else beauty.StartSendMessage();
                        break;
                    default:
                        Send(new BaseNew(product), decisionMaker);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An unhandled exception in a thread-pool timer callback would end the process, so
                // the error is logged with the service name and the full exception instead.
                ErrorLog.WriteErrorLog("自动发送服务【" + ServiceName + "】出错：" + ex.ToString());
            }
        }

        private static void Send(BaseNew sender, bool decisionMaker)
        {
            if (decisionMaker) sender.StartSendMessageOfDecisionMaker(); else sender.StartSendMessage();
        }
    }
}
