// Stand-in for the host program's framework (BRITEZA.DBY.Entity): the named colour schemes,
// kept in Style.xml beside the program.
using System;
using System.IO;
using System.Xml;

namespace BRITEZA.DBY.Entity
{
    public static class StyleConfig
    {
        static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Style.xml");

        static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FileName);
            return doc;
        }

        public static string[] GetStyleNames()
        {
            XmlNodeList nodes = Load().DocumentElement.SelectNodes("Style");
            string[] names = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                names[i] = ((XmlElement)nodes[i]).GetAttribute("Name");
            }
            return names;
        }

        public static string GetStyle(string name)
        {
            return Find(Load(), name).OuterXml;
        }

        public static string GetCurrentStyleName()
        {
            return Load().DocumentElement.GetAttribute("Current");
        }

        public static void SetCurrentStyleName(string name)
        {
            XmlDocument doc = Load();
            doc.DocumentElement.SetAttribute("Current", name);
            doc.Save(FileName);
        }

        /// <summary>
        /// Stores the scheme's XML under the name, in place of a scheme of the same name.
        /// </summary>
        public static void SaveStyle(string name, string xml)
        {
            XmlDocument doc = Load();
            XmlDocument style = new XmlDocument();
            style.LoadXml(xml);
            XmlElement element = (XmlElement)doc.ImportNode(style.DocumentElement, true);
            element.SetAttribute("Name", name);
            XmlNode old = Find(doc, name);
            if (old == null)
            {
                doc.DocumentElement.AppendChild(element);
            }
            else
            {
                doc.DocumentElement.ReplaceChild(element, old);
            }
            doc.Save(FileName);
        }

        static XmlNode Find(XmlDocument doc, string name)
        {
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Style"))
            {
                if (element.GetAttribute("Name") == name)
                {
                    return element;
                }
            }
            return null;
        }
    }
}
