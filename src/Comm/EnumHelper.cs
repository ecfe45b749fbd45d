/*
 * Looks up an enum value's Description attribute by reflection and falls back to the value's name
 * when none is found.
 */
using System;
using System.ComponentModel;

namespace EVMETOR.AutoMess.Comm
{
    public static class EnumHelper
    {
        /// <summary>
        /// 枚举成员的 Description，没有时返回成员名
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            string name = value.ToString();
            // GetField returns null for an undefined number or for combined flags such as "A, B",
            // so that text is returned unchanged.
            var field = value.GetType().GetField(name);
            var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr == null ? name : attr.Description;
        }
    }
}
