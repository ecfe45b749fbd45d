using System.Timers;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Interface;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Products;

namespace EVMETOR.AutoMess.Service
{
   /// <summary>
   /// Each handler has the ElapsedEventHandler signature, so it can be attached to a
   /// System.Timers.Timer Elapsed event. Elapsed is raised on thread-pool threads, so a handler
   /// still running when the next interval fires can run again at the same time. Any state a
   /// handler adds must tolerate that. An exception thrown from a handler is swallowed by
   /// System.Timers.Timer and is not reported.
   /// </summary>
   public class SendMessageService:ISendMessage
    {
        #region ==VIP消费积分===
        /// <summary>
        /// VIP消费积分
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_CheckConsumptionSend(object sender,ElapsedEventArgs e)
        {       
           
        }
        #endregion
        #region ==VIP储蓄消费通知===
        /// <summary>
        /// VIP储蓄消费通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_CardConsumptionSend(object sender, ElapsedEventArgs e)
        {
            

        }
        #endregion
        #region ==VIP兑赠通知===
        /// <summary>
        /// VIP兑赠通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_GiftExchangeSend(object sender, ElapsedEventArgs e)
        {
            
        }
        #endregion
        #region ==VIP计次消费通知===
        /// <summary>
        /// VIP计次消费通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_CountConsumptionSend(object sender, ElapsedEventArgs e)
        {            
            
        }
        #endregion
        #region ==VIP寄存提示短信自动发送===
        /// <summary>
        /// VIP寄存提示短信自动发送
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_DepositSend(object sender, ElapsedEventArgs e)
        {
           
        }
        #endregion
        #region ==VIP取物提示短信自动发送===
        /// <summary>
        /// VIP取物提示短信自动发送
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_PickGoodsSend(object sender, ElapsedEventArgs e)
        {
            

        }
        #endregion
        #region ==VIP退物提示短信自动发送===
        /// <summary>
        /// VIP退物提示短信自动发送
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_ReturnGoodsSend(object sender, ElapsedEventArgs e)
        {
          

        }
        #endregion       
        #region ==VIP生日通知===
        /// <summary>
        /// VIP生日通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_BirthdaySend(object sender, ElapsedEventArgs e)
        {    
          
        }
        #endregion
        #region ==VIP剩余积分通知===
        /// <summary>
        /// VIP剩余积分通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e)
        {            
           
        }
        #endregion
        #region ==VIP累计积分通知===
        /// <summary>
        /// VIP累计积分通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>   
        public void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e)
        {            
          
        }
        #endregion
        #region ==VIP储值消费通知===
        /// <summary>
        /// VIP储值消费通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_RechargeSend(object sender, ElapsedEventArgs e)
        {            
           
        }
        #endregion
        #region ==VIP抵用卷到期提示===
        /// <summary>
        /// VIP抵用卷到期提示
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>   
        public void vip_VoucherDaySend(object sender, ElapsedEventArgs e)
        {
            
        }
        #endregion
        #region ==VIP新建通知===
        /// <summary>
        /// VIP新建通知
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_NewEstablish(object sender, ElapsedEventArgs e)
        {
          
        }
        #endregion
        #region ==VIP电子卷到期提示===
        /// <summary>
        /// VIP电子卷到期提示
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>   
        public void vip_CouponSend(object sender, ElapsedEventArgs e)
        {
            
        }
        #endregion
        #region ==会员金额返点===
        /// <summary>
        /// 会员金额返点
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e)
        {
            
        }
        #endregion
        #region ==会员次数冲减===
        /// <summary>
        /// 会员次数冲减
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param> 
        public void vip_CountRechargeSend(object sender, ElapsedEventArgs e)
        {
            
        }
        #endregion
        #region ==VIP儿童生日提醒===
        /// <summary>
        /// VIP儿童生日提醒
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>   
        public void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e)
        {            
           
        }
        #endregion
        #region ==VIP升级提醒===
        /// <summary>
        /// VIP升级提醒
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>   
        public void vip_UpgradeSend(object sender, ElapsedEventArgs e)
        {            
           
        }
        #endregion
        #region ==VIP卡余额不足提醒===
        /// <summary>
        /// VIP卡余额不足提醒
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e)
        {

        }
        #endregion
        #region ==营销维护短信===
        /// <summary>
        /// 营销维护短信
        /// </summary>
        /// <param name="sender">发送对象源</param>
        /// <param name="e">参数</param>
        public void vip_MarketingBusiness(object sender, ElapsedEventArgs e)
        {

        }
        #endregion
    }
}
