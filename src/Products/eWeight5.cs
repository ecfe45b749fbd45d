/*
 * Product class derived from Base whose only member is a parameterless constructor calling the
 * base one.
 */
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;

namespace EVMETOR.AutoMess.Products
{
    /// <summary>
    /// 超市-收银宝
    /// </summary>
    public class eWeight5 : Base
    {

        public eWeight5()
            : base()
        {
        }

    }
}
