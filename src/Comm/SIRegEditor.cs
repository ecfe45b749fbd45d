/*
 * Reads registry values and subkey names from paths written as a full hive name followed by
 * backslash-separated subkeys. The private opener maps the hive name to its root key and returns
 * null when the key cannot be opened. Each public method turns that null into an empty list,
 * false, or the caller's default.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 注册表读取（路径写作 HKEY_LOCAL_MACHINE\SOFTWARE\...）
    /// </summary>
    public static class SIRegEditor
    {
        /// <summary>
        /// 打开注册表项，不存在或无法读取时返回 null
        /// </summary>
        private static RegistryKey OpenKey(string regPath)
        {
            // RemoveEmptyEntries tolerates doubled or trailing backslashes, e.g.
            // @"HKEY_LOCAL_MACHINE\SOFTWARE\" splits into two parts.
            string[] parts = regPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return null;
            }
            RegistryKey root;
            // Only the four full hive names below are recognized, in any letter case; short forms
            // and other hives return null.
            switch (parts[0].ToUpper())
            {
                case "HKEY_LOCAL_MACHINE": root = Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": root = Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": root = Registry.ClassesRoot; break;
                case "HKEY_USERS": root = Registry.Users; break;
                default: return null;
            }
            try
            {
                // A path naming only the hive returns the root key itself. Otherwise the rest is
                // rejoined with single backslashes and opened read-only: a missing subkey gives
                // null, and exceptions such as denied access are mapped to null below.
                return parts.Length == 1 ? root : root.OpenSubKey(string.Join("\\", parts, 1, parts.Length - 1));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 注册表项的子项名称列表
        /// </summary>
        public static List<string> GetRegistrySubList(string regPath)
        {
            List<string> list = new List<string>();
            // using accepts a null key, so an unopenable path yields an empty list instead of
            // throwing.
            using (RegistryKey key = OpenKey(regPath))
            {
                if (key != null)
                {
                    list.AddRange(key.GetSubKeyNames());
                }
            }
            return list;
        }

        /// <summary>
        /// 注册表项中是否有该值
        /// </summary>
        public static bool IsRegKeyExists(string regPath, string name)
        {
            using (RegistryKey key = OpenKey(regPath))
            {
                // A value holding an empty string still counts as present; only a missing value
                // makes GetValue return null.
                return key != null && key.GetValue(name) != null;
            }
        }

        /// <summary>
        /// 读取注册表值，没有时返回默认值
        /// </summary>
        public static string GetRegistryKey(string regPath, string name, string defaultValue)
        {
            using (RegistryKey key = OpenKey(regPath))
            {
                object value = key == null ? null : key.GetValue(name);
                // Non-string values are returned through ToString, e.g. a DWORD 1 becomes "1".
                return value == null ? defaultValue : value.ToString();
            }
        }
    }
}
