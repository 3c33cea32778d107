using System;
using System.Xml;

namespace RCF
{
    /// <summary>
    /// One XML document, read by element name. A missing element reads as "NULL".
    /// </summary>
    public class XmlDoc
    {
        private XmlDocument _doc = new XmlDocument();

        private XmlDoc() { }

        /// <summary>
        /// A file that is missing or does not parse gives an empty document.
        /// </summary>
        public XmlDoc(string path)
        {
            try
            {
                _doc.Load(path);
            }
            catch (Exception)
            {
                _doc = new XmlDocument();
            }
        }

        /// <summary>
        /// Gives null for text that does not parse.
        /// </summary>
        public static XmlDoc FromXML(string text)
        {
            XmlDoc doc = new XmlDoc();
            try
            {
                doc._doc.LoadXml(text);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The text of the first element of that name, or "NULL" when there is none.
        /// </summary>
        public static string GetValue(XmlDocument doc, string name)
        {
            XmlNodeList nodes = doc.GetElementsByTagName(name);
            if (nodes.Count == 0)
                return "NULL";
            return nodes[0].InnerText;
        }

        public string GetValue(string name)
        {
            return GetValue(_doc, name);
        }

        public bool GetBool(string name)
        {
            return Numeric.ToBool(GetValue(name));
        }

        public int GetInt(string name)
        {
            return Numeric.ToInt(GetValue(name));
        }

        public bool HasItem(string name)
        {
            return _doc.GetElementsByTagName(name).Count > 0;
        }

        public void Save(string path)
        {
            _doc.Save(path);
        }
    }
}
