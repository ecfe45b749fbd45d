/*
 * Sends the daily revenue report to decision makers. The base class always goes through eShop5.
 * The subclass compares the product code case-insensitively against two enum names, and falls back
 * to the base for any other code.
 */
using System;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Products;

namespace EVMETOR.AutoMess.BusinessService.Shop5
{
    public interface IShop5SendMessageService
    {
        /// <summary>
        /// 向决策者发送每日营业额
        /// </summary>
        void ToDecisionMakerSendMessage();
    }

    /// <summary>
    /// 决策者营业额，按 eShop5 发送
    /// </summary>
    public class Shop5SendMessageService : IShop5SendMessageService
    {
        public virtual void ToDecisionMakerSendMessage()
        {
            new eShop5().SendDetailMessageToDecisionMaker();
        }
    }

    /// <summary>
    /// 决策者营业额，按产品选择 eShopXN6、eShopfs5 或 eShop5 发送
    /// </summary>
    public class Shop5SendMessageNewService : Shop5SendMessageService
    {
        private readonly ProductDataInfo product;

        public Shop5SendMessageNewService(ProductDataInfo p)
        {
            product = p;
        }

        public override void ToDecisionMakerSendMessage()
        {
            // A null product code becomes empty, matches neither name and so reaches the base
            // call.
            string code = product.Product ?? "";
            // The comparison uses the enum member's name and ignores case, so a stored code such
            // as "eshopfs5" selects eShopfs5.
            if (code.Equals(EProducts.eShopFS5.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                new eShopfs5().SendDetailMessageToDecisionMaker();
            }
            else if (code.Equals(EProducts.eShopXN6.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                new eShopXN6().SendDetailMessageToDecisionMaker();
            }
            else
            {
                base.ToDecisionMakerSendMessage();
            }
        }
    }
}
