/*
 * Internal product class whose only member is an empty constructor.
 */
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;

namespace EVMETOR.AutoMess.Products
{
    /// <summary>
    /// 社区店旧版
    /// </summary>
    class eShop4
    {
        public eShop4()
        {

        }
    }
}
