/*
 * Plain row whose Title and Content properties feed the selection grid's same-named columns.
 */
namespace EVMETOR.AutoMess.JsonClass
{
    /// <summary>
    /// 产品数据库保存的一条短信内容（模板选择用）
    /// </summary>
    public class SendWordsInfo
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
