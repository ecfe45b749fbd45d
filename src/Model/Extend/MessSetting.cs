/*
 * Holds one message setting split into an enable flag, an optional parameter and a template.
 */
namespace EVMETOR.AutoMess.Model.Extend
{
    /// <summary>
    /// 一项短信设置的值："标志/模板" 或 "标志/参数/模板"，标志 "1" 为启用
    /// </summary>
    public class MessSetting
    {
        public bool Flag { get; set; }
        public string Param { get; set; } = "";
        public string Template { get; set; } = "";

        /// <summary>
        /// 拆开设置值；模板中的 "/" 保留
        /// </summary>
        public static MessSetting Parse(string value, bool hasParam)
        {
            // The split limit keeps later slashes inside the template, so "1/5/a/b" with hasParam
            // gives Param "5" and Template "a/b". A null value throws.
            string[] parts = value.Split(new[] { '/' }, hasParam ? 3 : 2);
            // Only exactly "1" enables the setting; "0", " 1" or an empty flag all give false.
            var s = new MessSetting { Flag = parts[0] == "1" };
            if (hasParam && parts.Length > 1) s.Param = parts[1];
            // A bare "1" leaves Template at its empty default.
            if (parts.Length > (hasParam ? 2 : 1)) s.Template = parts[hasParam ? 2 : 1];
            return s;
        }
    }
}
