using System;
using System.IO;
using System.Xml.Linq;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 读写一个 XML 配置文件：根元素下每个键一个子元素，元素文字为值。
    /// </summary>
    public class XmlConfigUtil
    {
        private readonly string _file;

        public XmlConfigUtil(string file)
        {
            _file = file;
        }

        /// <summary>
        /// 读取配置，文件或键不存在时为空串
        /// </summary>
        public string GetXmlConfig(string key)
        {
            if (!File.Exists(_file)) return string.Empty;
            XElement node = XDocument.Load(_file).Root.Element(key);
            return node == null ? string.Empty : node.Value;
        }

        /// <summary>
        /// 保存配置，文件不存在时新建
        /// </summary>
        public void SaveXmlConfig(string key, string value)
        {
            XDocument doc = File.Exists(_file) ? XDocument.Load(_file) : new XDocument(new XElement("config"));
            doc.Root.SetElementValue(key, value ?? string.Empty);
            string dir = Path.GetDirectoryName(Path.GetFullPath(_file));
            Directory.CreateDirectory(dir);
            doc.Save(_file);
        }
    }
}
