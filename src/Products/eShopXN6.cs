/*
 * Product class that adds nothing to eShop5, so it runs the inherited daily sales-summary sender
 * unchanged.
 */
using System.Timers;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.BLL;

namespace EVMETOR.AutoMess.Products
{
    public class eShopXN6 : eShop5
    {

        public eShopXN6() : base() { }
    }
}
