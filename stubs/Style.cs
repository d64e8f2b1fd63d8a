// Stand-in for the host program's framework (BRITEZA.DBY.Entity): a colour scheme.
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml;

namespace BRITEZA.DBY.Entity
{
    public class Style
    {
        public Style()
        {
            this.DefaultFont = SystemFonts.DefaultFont;
        }

        public Color BackColor { get; set; }
        public Color TitleColor { get; set; }
        public Color ForeColor { get; set; }
        public Color HotColor { get; set; }
        public Color TagColor { get; set; }
        public Color KDownColor { get; set; }
        public Color UpColor { get; set; }
        public Color EqualColor { get; set; }
        public Color DownColor { get; set; }
        public Color VolumeColor { get; set; }
        public Color OtherColor { get; set; }
        public Color ShadowColor { get; set; }
        public Color FlagColor { get; set; }
        public Font DefaultFont { get; set; }

        /// <summary>
        /// Sets each property named by a child element of the scheme's XML.
        /// </summary>
        public void LoadFromXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("*"))
            {
                PropertyInfo property = this.GetType().GetProperty(element.Name);
                property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(element.InnerText), null);
            }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Style"));
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                XmlElement element = doc.CreateElement(property.Name);
                element.InnerText = TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null));
                doc.DocumentElement.AppendChild(element);
            }
            return doc.OuterXml;
        }
    }
}
