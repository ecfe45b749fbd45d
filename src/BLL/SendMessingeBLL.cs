/*
 * Data access bound to one product database, fixed when the object is constructed. It also builds
 * the connection string that DataOfSqlServer uses when it switches the global connection.
 */
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using SystemManageDAL;

namespace EVMETOR.AutoMess.BLL
{
    /// <summary>
    /// 指定产品数据库的数据访问
    /// </summary>
    public class SendMessingeBLL : SendMessageDAL
    {
        private readonly string connectionString;

        public SendMessingeBLL(ProductDataInfo p)
        {
            // Computed once here, so later changes to p do not affect this instance.
            connectionString = GetConnectionString(p);
        }

        protected override string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// 产品数据库的连接字符串；有端口时写作“服务器,端口”
        /// </summary>
        public static string GetConnectionString(ProductDataInfo p)
        {
            // A non-empty port is appended after a comma, e.g. ExampleName "srv" with DBPort
            // "1433" gives "srv,1433"; a null or empty port leaves "srv".
            string server = string.IsNullOrEmpty(p.DBPort) ? p.ExampleName : p.ExampleName + "," + p.DBPort;
            return SqlHelper.BuildConnectionString(server, p.DBName, p.Account, p.Password);
        }
    }
}
