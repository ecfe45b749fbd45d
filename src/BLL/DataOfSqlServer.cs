using EVMETOR.AutoMess.DAL;
using SystemManageDAL;

namespace EVMETOR.AutoMess.BLL
{
    /// <summary>
    /// 当前产品数据库（全局连接 SqlHelper.connectionString）的数据访问
    /// </summary>
    public class DataOfSqlServer : SendMessageDAL
    {
        protected override string ConnectionString
        {
            get { return SqlHelper.connectionString; }
        }
    }
}
