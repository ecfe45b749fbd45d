/*
 * Product task class derived from BaseNew; its only constructor passes the ProductDataInfo
 * argument on to the base constructor.
 */
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.BLL;

namespace EVMETOR.AutoMess.Products
{
    /// <summary>
    /// 称重5.0（超市新版）任务类
    /// </summary>
    public class eWeight5New : BaseNew
    {
        public eWeight5New(Model.ProductDataInfo p) : base(p)
        {
        }
    }
}
