/*
 * Runs SQL through an ADO.NET provider factory named by the DbProvider app setting, falling back
 * to System.Data.SqlClient. Each public call opens its own connection through Open, builds a
 * command, executes it and disposes connection, command and reader before returning, so nothing
 * stays open between calls. Query and ExecuteSql take a connection string plus alternating
 * name/value arguments that CreateCommand turns into provider parameters. RunProcedure instead
 * uses the shared static connectionString, which must be assigned before it is called.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace SystemManageDAL
{
    /// <summary>
    /// 数据库访问。提供程序由 App.config 的 DbProvider 指定（默认 System.Data.SqlClient）。
    /// </summary>
    public abstract class SqlHelper
    {
        /// <summary>
        /// 当前产品数据库（全局连接）
        /// </summary>
        public static string connectionString = string.Empty;

        /// <summary>
        /// 配置的数据提供程序
        /// </summary>
        public static DbProviderFactory Factory
        {
            // Resolved on every access, so each Open looks the factory up again; a provider name
            // that is not registered makes GetFactory throw.
            get { return DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DbProvider"] ?? "System.Data.SqlClient"); }
        }

        /// <summary>
        /// 由服务器、数据库、账号、密码组成连接字符串
        /// </summary>
        public static string BuildConnectionString(string server, string database, string user, string password)
        {
            // For example server SRV, database Shop, user sa and password pw give Data
            // Source=SRV;Database=Shop;User ID=sa;Password=pw.
            return "Data Source=" + server + ";Database=" + database + ";User ID=" + user + ";Password=" + password;
        }

        /// <summary>
        /// 查询，parameters 为参数名、参数值交替
        /// </summary>
        public static DataTable Query(string connStr, string sql, params object[] parameters)
        {
            using (DbConnection conn = Open(connStr))
            using (DbCommand cmd = CreateCommand(conn, sql, parameters))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                // Load reads the reader to its end, so the table is complete and still usable
                // after the using blocks close the connection.
                dt.Load(reader);
                return dt;
            }
        }

        /// <summary>
        /// 执行语句，返回影响行数
        /// </summary>
        public static int ExecuteSql(string connStr, string sql, params object[] parameters)
        {
            using (DbConnection conn = Open(connStr))
            using (DbCommand cmd = CreateCommand(conn, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在全局连接上执行存储过程
        /// </summary>
        public static int RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            // Reads the static connectionString; while it is still the initial empty string, the
            // connection cannot open and Open throws.
            using (DbConnection conn = Open(connectionString))
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = storedProcName;
                cmd.CommandType = CommandType.StoredProcedure;
                // Only the name and value of each incoming parameter are copied, so direction,
                // type and size take the provider's defaults.
                foreach (IDataParameter p in parameters)
                {
                    DbParameter dp = cmd.CreateParameter();
                    dp.ParameterName = p.ParameterName;
                    dp.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(dp);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        private static DbConnection Open(string connStr)
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = connStr;
            conn.Open();
            return conn;
        }

        private static DbCommand CreateCommand(DbConnection conn, string sql, object[] parameters)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Reads pairs two at a time: for {"@id", 5, "@name", null} it adds @id=5 at i=0 and
            // @name at i=2. A trailing unpaired item in a length-3 array is skipped because i+1<3
            // fails at i=2. Names must be strings or the cast throws.
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)parameters[i];
                p.Value = parameters[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
