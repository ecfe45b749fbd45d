/*
 * Points the shared data-access layer at the process-wide connection string, and switches that
 * global to one product database while loading that product's send settings from it.
 */
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using SystemManageDAL;

namespace EVMETOR.AutoMess.BLL
{
    /// <summary>
    /// 当前产品数据库（全局连接 SqlHelper.connectionString）的数据访问
    /// </summary>
    public class DataOfSqlServer : SendMessageDAL
    {
        /// <summary>
        /// The static is read on every access, so instances created before a later UseProduct call
        /// follow the newly selected database.
        /// </summary>
        protected override string ConnectionString
        {
            get { return SqlHelper.connectionString; }
        }

        /// <summary>
        /// 以该产品数据库为全局连接，并按其设置取产品编码、发送类型与只发微信
        /// </summary>
        public static void UseProduct(ProductDataInfo p)
        {
            // Must come first: SIGfunc reads parameters through the global connection, so the
            // three values below come from the newly selected database.
            SqlHelper.connectionString = SendMessingeBLL.GetConnectionString(p);
            GlobalVar.AppCode = p.Product.ToLower();
            GlobalVar.SendType = SIGfunc.GetSysParm("send_type", "0");
            GlobalVar.OnlySendWx = SIGfunc.GetSysParm("onlySendWx", "0") == "1";
        }
    }
}
