/*
 * Reads and writes key/value rows in two parameter tables, and finds a member card by mobile
 * number. Every query uses SqlHelper.connectionString, so results depend on the database that
 * DataOfSqlServer.UseProduct selected last. Reads map a missing or empty value to the caller's
 * default; writes update an existing row or insert a new one.
 */
using System.Data;
using SystemManageDAL;

namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 系统参数（t_sys_parm）与短信参数（t_mess_parm），存于当前产品数据库
    /// </summary>
    public static class SIGfunc
    {
        /// <summary>
        /// 读系统参数，不存在或为空时返回默认值
        /// </summary>
        public static string GetSysParm(string key, string defaultValue)
        {
            return GetParm("t_sys_parm", key, defaultValue);
        }

        /// <summary>
        /// 写系统参数
        /// </summary>
        public static void SetSysParm(string key, string value)
        {
            SetParm("t_sys_parm", key, value);
        }

        /// <summary>
        /// 读短信参数，不存在或为空时返回默认值
        /// </summary>
        public static string GetMessSysParm(string key, string defaultValue)
        {
            return GetParm("t_mess_parm", key, defaultValue);
        }

        /// <summary>
        /// 写短信参数
        /// </summary>
        public static void SetMessSysParm(string key, string value)
        {
            SetParm("t_mess_parm", key, value);
        }

        /// <summary>
        /// 按手机号取会员卡号，没有时返回空
        /// </summary>
        public static string GetCardIDByMobile(string mobile)
        {
            DataTable dt = SqlHelper.Query(SqlHelper.connectionString, "SELECT card_id FROM t_vip_info WHERE mobile=@mobile", "@mobile", mobile);
            // When several members share a mobile number, the first row returned wins; no match
            // gives an empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        private static string GetParm(string table, string key, string defaultValue)
        {
            DataTable dt = SqlHelper.Query(SqlHelper.connectionString, "SELECT parm_value FROM " + table + " WHERE parm_id=@key", "@key", key);
            // Only the first matching row is read; a NULL parm_value becomes an empty string here.
            string value = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
            // An empty stored value counts as missing, e.g. parm_value '' with default "0" returns
            // "0".
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        private static void SetParm(string table, string key, string value)
        {
            // An update that changes no rows means the key is absent, so a row is inserted; an
            // existing key is overwritten rather than duplicated.
            if (SqlHelper.ExecuteSql(SqlHelper.connectionString, "UPDATE " + table + " SET parm_value=@value WHERE parm_id=@key", "@value", value, "@key", key) == 0)
            {
                SqlHelper.ExecuteSql(SqlHelper.connectionString, "INSERT INTO " + table + " (parm_id, parm_value) VALUES (@key, @value)", "@key", key, "@value", value);
            }
        }
    }
}
