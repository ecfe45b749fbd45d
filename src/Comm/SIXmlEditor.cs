/*
 * Creates and extends the XML file that holds product database settings. SaveConfig writes a file
 * with only a declaration and an empty Config root. CreateXmlNodeAttr loads that file, appends one
 * element with its add key/value children under the root, and saves it back.
 */
using System.Collections.Generic;
using System.Xml;

namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 产品数据库配置文件（根节点 Config，每个数据库一个节点，其下 add key/value）
    /// </summary>
    public class SIXmlEditor
    {
        private readonly string fileName;

        public SIXmlEditor(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 新建只有根节点 Config 的配置文件
        /// </summary>
        public void SaveConfig()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));
            // Replaces any existing file at this path.
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// 在根节点下添加节点（带一个属性），每个键值写作 add key= value= 子节点
        /// </summary>
        public static void CreateXmlNodeAttr(string fileName, string nodeName, string attrName, string attrValue, Dictionary<string, string> attr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDoc.XmlResolver = null;
            // The file must already exist with a root element, e.g. one written by SaveConfig;
            // otherwise Load or DocumentElement fails.
            xmlDoc.Load(fileName);
            XmlElement node = xmlDoc.CreateElement(nodeName);
            node.SetAttribute(attrName, attrValue);
            foreach (KeyValuePair<string, string> kv in attr)
            {
                XmlElement add = xmlDoc.CreateElement("add");
                add.SetAttribute("key", kv.Key);
                add.SetAttribute("value", kv.Value);
                node.AppendChild(add);
            }
            // Existing nodes with the same name and attribute are not checked, so repeating a call
            // adds a second node.
            xmlDoc.DocumentElement.AppendChild(node);
            xmlDoc.Save(fileName);
        }
    }
}
