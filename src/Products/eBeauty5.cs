/*
 * Product task class whose constructor fills the inherited name, code, GUID and registry path from
 * the EProducts value; its VIP timer handler has an empty body.
 */
using System;
using System.Timers;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Comm;

namespace EVMETOR.AutoMess.Products
{
    public class eBeauty5 : Base
    {


        public eBeauty5()
            :base()
        {
            // The name comes from EnumHelper.GetEnumDescription, while the code is the enum
            // member's own identifier text.
            this.ProductName = EnumHelper.GetEnumDescription(EProducts.eBeauty5);
            this.ProductCode = Enum.GetName(typeof(EProducts), EProducts.eBeauty5);
            this.ProductGuid = "{6B80B198-54CE-45CB-B597-72F6B8C0FA00}.{1130";
            this.ProductRegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.0";
            
           
        }

         

        /// <summary>
        /// vip短信发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SendVipSmsMessage(object sender, ElapsedEventArgs e)
        {
            
        }
    }
}
