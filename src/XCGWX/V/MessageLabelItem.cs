/*
 * SMS label whose three values are set once by the constructor, nulls included; the private
 * setters keep them fixed afterwards.
 */
namespace EVMETOR.AutoMess.XCGWX.V
{
    /// <summary>
    /// 短信标签：字段（短信中的编码）、名称、描述
    /// </summary>
    public class MessageLabelItem
    {
        public MessageLabelItem(string field, string name, string description)
        {
            Field = field;
            Name = name;
            Description = description;
        }

        public string Field { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }
}
