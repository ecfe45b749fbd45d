/*
 * Internal product class holding only an empty constructor.
 */
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using System.Timers;

namespace EVMETOR.AutoMess.Products
{
    class eShopFS
    {
        public eShopFS()
        {

        }
    }
}
