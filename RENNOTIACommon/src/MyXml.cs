/*
 * Reads and writes XML files through XPath lookups. MyXml loads the file afresh on every call and
 * returns one node's text or attribute. MyRecordXml<T> loads the file once in its constructor and
 * maps child elements to T's public properties by name. It keeps that in-memory document for later
 * appends and clears, and writes it to whatever path the caller passes. External resources are not
 * resolved, because each XmlDocument gets a null XmlResolver.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace RENNOTIA.Common
{
    public class MyXml
    {
        /// <summary>
        /// 根据指定节点名称，属性名称查找元素属性值；顶级节点
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nodeName"></param>
        /// <param name="attributeName"></param>
        /// <returns></returns>
        public static string FindFirstValue(string filePath, string nodeName, string attributeName)
        {
            string outstr = string.Empty;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filePath);
            XmlNode newNode = xDoc.SelectSingleNode(nodeName);
            // An empty attributeName returns the node's text instead; a missing node or attribute
            // throws NullReferenceException.
            outstr = attributeName.Equals(string.Empty) ? newNode.InnerText : newNode.Attributes[attributeName].Value;

            return outstr;
        }

        /// <summary>
        /// 根据指定节点名称查找元素文本；顶级节点
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string FindFirstInnerText(string filePath, string nodeName)
        {
            string outstr = string.Empty;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filePath);
            XmlNode newNode = xDoc.SelectSingleNode(nodeName);
            outstr = newNode.InnerText;

            return outstr;
        }
        
    }

    public class MyRecordXml<T> where T : new()
    {
        PropertyInfo[] pInfos = null;
        XmlDocument _xmlDoc = null;

        /// <summary>
        /// 构造函数，必须要传文件路径。
        /// </summary>
        /// <param name="xmlPath">文件路径</param>
        public MyRecordXml(string xmlPath)
        {
            // The property list is read once and reused by every mapping call, in both directions.
            pInfos = typeof(T).GetProperties();
            _xmlDoc = new XmlDocument();
            _xmlDoc.XmlResolver = null;
            _xmlDoc.Load(xmlPath);
        }

        public List<T> GetValue(string nodePath)
        {
            List<T> list = new List<T>();
            XmlNodeList xNodeList = this._xmlDoc.SelectNodes(nodePath);
            T t;
            string strValue;
            foreach (XmlNode node in xNodeList)
            {
                t = new T();
                foreach (PropertyInfo info in pInfos)
                {
                    // Each property needs a child element of the same name and must accept a
                    // string, since the text is assigned without conversion; otherwise the call
                    // throws.
                    strValue = node.SelectSingleNode(info.Name).InnerText;
                    info.SetValue(t,strValue,null);
                }

                list.Add(t);
            }

            return list;
        }


        /// <summary>
        /// 添加新的XML节点
        /// </summary>
        /// <param name="entityName"></param>
        /// <param name="t"></param>
        public void AddXmlNode(string entityName, T t,string xmlfilepath)
        {
            XmlElement root = _xmlDoc.CreateElement(entityName);
            XmlElement el;
            foreach (PropertyInfo info in pInfos)
            {
                el = _xmlDoc.CreateElement("", info.Name, "");
                // A null property value throws here, before anything is appended or saved.
                el.InnerText = info.GetValue(t, null).ToString();
                root.AppendChild(el);
            }
             // Changes stay in the shared document, so later calls on this instance build on them
             // even when they are saved to another path.
             _xmlDoc.DocumentElement.AppendChild(root);
            _xmlDoc.Save(xmlfilepath);            
        }

        /// <summary>
        /// 删除所有节点
        /// </summary>
        /// <param name="xmlfilepath"></param>
        public void RemoveAllXmlNode(string xmlfilepath)
        {
            // RemoveAll also drops the root's attributes, leaving an empty root element.
            _xmlDoc.DocumentElement.RemoveAll();
            _xmlDoc.Save(xmlfilepath);
        }
    }
}
