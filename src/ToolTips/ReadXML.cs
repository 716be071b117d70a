/*
 * Reads and writes a small XML settings file whose path is fixed when the object is built. Each
 * read method loads the whole file again and steps down one node per argument by chaining
 * SelectSingleNode calls. It returns that node's text, or an empty string when the file is absent
 * or any step fails. CreateXML builds a new file from scratch with a fixed root and six child
 * elements. UpdateXmlNode loads the file, overwrites one element's text and saves it back to the
 * same path; nothing is cached between calls.
 */
using System;
using System.Xml;
using System.IO;

namespace ToolTips
{
    /// <summary>
    /// 读取xml
    /// </summary>
    public class ReadXML
    {

        /// <summary>
        /// File every read and update method loads from; set only in the constructors, where it is
        /// given the same value as Path.
        /// </summary>
        string SRC = "";

        //定义路径
        string Path = "";

        #region 构造题函数
        /// <summary>
        /// 初始化函数
        /// </summary>
        public ReadXML()
        {
            // Default is Config.xml in the application base directory, joined by plain
            // concatenation with no separator added, e.g. base "C:\App\" gives
            // "C:\App\Config.xml".
            Path = System.AppDomain.CurrentDomain.BaseDirectory + "Config.xml";
            SRC = Path;
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="path">文件路径</param>
        public ReadXML(string path)
        {
            // The path is taken as given with no existence check, so a missing file only shows up
            // later as empty reads or a false update.
            Path = path;
            SRC = Path;
        }
        #endregion

        #region xml 数据操作
        /// <summary>
        /// 获取XMl文档节点的值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public string GetXmlNode(string parentNode, string childNode)
        {
            string str = "";
            // A missing file returns "" without throwing.
            if (File.Exists(SRC))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SRC);
                    // Each step is an XPath expression relative to the previous node, e.g.
                    // "fileList" then "DATA"; if a step finds nothing it returns null, the next
                    // call throws, and the empty catch leaves str as "".
                    XmlNode Node = doc.SelectSingleNode(parentNode).SelectSingleNode(childNode);
                    // InnerText joins the text of all descendants, so an element with nested
                    // children yields their texts run together.
                    if (Node.InnerText != null)
                        str = Node.InnerText;
                }
                catch (Exception)
                {

                }
            }
            return str;
        }

        /// <summary>
        /// 获取XMl文档节点的值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="selfNode"></param>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public string GetXmlNode(string parentNode, string selfNode, string childNode)
        {
            string str = "";
            if (File.Exists(SRC))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SRC);
                    // Same lookup as above, with three levels instead of two.
                    XmlNode Node = doc.SelectSingleNode(parentNode).SelectSingleNode(selfNode).SelectSingleNode(childNode);
                    if (Node.InnerText != null)
                        str = Node.InnerText;
                }
                catch (Exception)
                {

                }
            }
            return str;
        }

        /// <summary>
        /// 获取XMl文档节点的值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="selfNode"></param>
        /// <param name="childNode"></param>
        /// <param name="grandNode"></param>
        /// <returns></returns>
        public string GetXmlNode(string parentNode, string selfNode, string childNode, string grandNode)
        {
            string str = "";
            if (File.Exists(SRC))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SRC);
                    // Four-level variant; any missing level yields "".
                    XmlNode Node = doc.SelectSingleNode(parentNode).SelectSingleNode(selfNode).SelectSingleNode(childNode).SelectSingleNode(grandNode);
                    if (Node.InnerText != null)
                        str = Node.InnerText;
                }
                catch (Exception)
                {

                }
            }
            return str;
        }
        /// <summary>
        /// 获取XMl文档节点的值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="childNode"></param>
        /// <returns></returns>
        public string GetXmlNodeValue(string parentNode, string childNode)
        {
            string str = "";
            if (File.Exists(SRC))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(SRC);
                    XmlNode Node = doc.SelectSingleNode(parentNode).SelectSingleNode(childNode);
                    // Unlike GetXmlNode this reads Value, which is null for element nodes, so it
                    // returns "" unless the expression selects a text or attribute node, e.g.
                    // "DATA/text()".
                    if (Node.Value != null)
                        str = Node.Value;
                }
                catch (Exception)
                {

                }
            }
            return str;
        }
        #endregion

        /// <summary>
        /// 创建XML文档
        /// </summary>
        /// <param name="STClient"></param>
        /// <param name="STManage"></param>
        /// <param name="CSSOFT"></param>
        /// <param name="DATA"></param>
        /// <param name="SERVICES"></param>
        /// <param name="STUpdate"></param>
        public bool CreateXML(string path, string STClient, string STManage, string CSSOFT, string DATA, string SERVICES, string STUpdate)
        {
            bool res = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The declaration is appended before the root so the saved file starts with a
                // utf-8 XML declaration.
                XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(decl);

                // Readers reach these values with "fileList" as parentNode and the element name as
                // childNode.
                XmlElement root = doc.CreateElement("fileList");
                doc.AppendChild(root);

                XmlElement filenode2 = doc.CreateElement("STClient");
                filenode2.InnerText = STClient;
                root.AppendChild(filenode2);

                filenode2 = doc.CreateElement("STManage");
                filenode2.InnerText = STManage;
                root.AppendChild(filenode2);

                // Elements are written in the order STClient, STManage, STUpdate, CSSOFT, DATA,
                // SERVICES, not in parameter order; lookups by name don't depend on it.
                filenode2 = doc.CreateElement("STUpdate");
                filenode2.InnerText = STUpdate;
                root.AppendChild(filenode2);

                filenode2 = doc.CreateElement("CSSOFT");
                filenode2.InnerText = CSSOFT;
                root.AppendChild(filenode2);

                filenode2 = doc.CreateElement("DATA");
                filenode2.InnerText = DATA;
                root.AppendChild(filenode2);

                filenode2 = doc.CreateElement("SERVICES");
                filenode2.InnerText = SERVICES;
                root.AppendChild(filenode2);
                // Writes to path plus "\Config.xml", not to SRC, e.g. "D:\Conf" gives
                // "D:\Conf\Config.xml", replacing any file already there.
                doc.Save(path + "\\" + "Config.xml");
            }
            catch (Exception)
            {
                // Any failure, such as an unwritable folder, is reported only as false.
                res = false;
            }
            return res;
        }

        /// <summary>
        /// 更新xml文件
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="selfNode"></param>
        /// <param name="childNode"></param>
        /// <param name="str"></param>
        public bool UpdateXmlNode(string parentNode, string selfNode, string childNode, string str)
        {
            bool res = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SRC);
                // The target must already exist; a missing level throws, is caught, and the method
                // returns false without creating anything.
                XmlNode Node = doc.SelectSingleNode(parentNode).SelectSingleNode(selfNode).SelectSingleNode(childNode);

                // If the expression selects a non-element node, such as an attribute, the cast
                // throws and false is returned. Setting InnerText replaces all of the element's
                // children with one text node.
                XmlElement e = (XmlElement)Node;
                e.InnerText = str;
                // The whole document is rewritten to the same file it was loaded from.
                doc.Save(SRC);
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

    }
}
