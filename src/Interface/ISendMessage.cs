/*
 * Declares the timed send jobs. Every member has the (object, ElapsedEventArgs) shape of
 * ElapsedEventHandler, so an implementing method can be attached directly to a System.Timers.Timer
 * Elapsed event.
 */
using System.Timers;

namespace EVMETOR.AutoMess.Interface
{
    /// <summary>
    /// 自动发送的定时处理
    /// </summary>
    public interface ISendMessage
    {
        /// <summary>
        /// Elapsed is raised on thread-pool threads unless the timer's SynchronizingObject is set,
        /// so implementations may overlap and must marshal any UI work.
        /// </summary>
        void vip_CheckConsumptionSend(object sender, ElapsedEventArgs e);
        void vip_CardConsumptionSend(object sender, ElapsedEventArgs e);
        void vip_GiftExchangeSend(object sender, ElapsedEventArgs e);
        void vip_CountConsumptionSend(object sender, ElapsedEventArgs e);
        void vip_DepositSend(object sender, ElapsedEventArgs e);
        void vip_PickGoodsSend(object sender, ElapsedEventArgs e);
        void vip_ReturnGoodsSend(object sender, ElapsedEventArgs e);
        void vip_BirthdaySend(object sender, ElapsedEventArgs e);
        void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e);
        void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e);
        void vip_RechargeSend(object sender, ElapsedEventArgs e);
        void vip_VoucherDaySend(object sender, ElapsedEventArgs e);
        /// <summary>
        /// vip_NewEstablish and vip_MarketingBusiness lack the Send suffix but take the same
        /// handler signature as the rest.
        /// </summary>
        void vip_NewEstablish(object sender, ElapsedEventArgs e);
        void vip_CouponSend(object sender, ElapsedEventArgs e);
        void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e);
        void vip_CountRechargeSend(object sender, ElapsedEventArgs e);
        void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e);
        void vip_UpgradeSend(object sender, ElapsedEventArgs e);
        void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e);
        void vip_MarketingBusiness(object sender, ElapsedEventArgs e);
    }
}
